using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Tests.SolveLia.EquityReports;
using Xunit;

namespace Tests.SolveLia.MarketProfile
{
    // The volume profile (046: Markets > Volume Profile): the main program hands it a scrip (StartProcessing, as its
    // drag-drop handler does), the window asks the data web service for the scrip's volume by price range and shows
    // the ranges, the day's quote in its header and the last update in its title; it refuses a scrip whose segment
    // the user is not entitled to.
    public class MarketProfileWindowTests
    {
        internal static DataSet Reply(DateTime f_dtLastUpdate)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRanges = objDataSet.Tables.Add("Ranges");
            foreach (string strColumn in new string[] { "Range", "Volume", frmUIBase.TERMINAL_COLUMN_BUYVOLUME, frmUIBase.TERMINAL_COLUMN_SELLVOLUME, frmUIBase.TERMINAL_COLUMN_VOLUME_PERCENTAGE })
                objRanges.Columns.Add(strColumn);
            objRanges.Rows.Add("100.00-105.00", "1200", "700", "500", "60");
            objRanges.Rows.Add("105.00-110.00", "800", "300", "500", "40");
            DataTable objQuote = objDataSet.Tables.Add("Quote");
            foreach (string strColumn in new string[] { frmUIBase.TERMINAL_COLUMN_NOPENING_PRICE, "nHighPrice", "nLowPrice", "nLastTradedPrice", "%Change", "nTradedVolume", frmUIBase.TERMINAL_COLUMN_NCLOSING_PRICE })
                objQuote.Columns.Add(strColumn);
            objQuote.Rows.Add("101.5", "109", "100.2", "107.35", "1.25", "2000", "106");
            DataTable objStamp = objDataSet.Tables.Add("Stamp");
            objStamp.Columns.Add(frmUIBase.TERMINAL_COLUMN_NMSG_TIME_STAMP);
            // Seconds since 1 Jan 1980, as the feed stamps its messages.
            objStamp.Rows.Add(((long)(f_dtLastUpdate - new DateTime(1980, 1, 1)).TotalSeconds).ToString());
            return objDataSet;
        }

        private static void PumpUntil(Func<bool> f_objDone, [System.Runtime.CompilerServices.CallerArgumentExpression("f_objDone")] string f_strAwaited = "")
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (!f_objDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Xunit.Assert.True(f_objDone(), "Waited 10 s for what did not come: " + f_strAwaited);
        }

        [Fact]
        public void ShowsTheScripsVolumeByRangeAsksAgainWithTheIntervalAndDaysChosenAndRefusesAnUnentitledScrip()
        {
            // The user is entitled to NSE equities (segment 4, instrument 1) only.
            EquityReportsTestData.LogOnWith(4, 1);
            List<string> objFilters = new List<string>();
            List<short> objCodes = new List<short>();
            bool bAnswered = false;
            // The time zone and the segment's feed delay the request carries are the terminal's own settings.
            string strZoneAndDelay = "|1183=" + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET + "|1071=" + CCommonFunctions.GetDelay(4, 1);
            // 046 opens it with its form type (ETickerFormType.MARKETPROFILE), kept only for the workspace.
            using (CFrmMarketProfile objForm = new CFrmMarketProfile(1))
            {
                objForm.m_objEventGetChartTitle += delegate (string f_strKey, ref string f_strName)
                {
                    f_strName = f_strKey == "4|1|2885|EQ|N@@1" ? "RELIANCE EQ" : "?";
                    return 0;
                };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                    {
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                        objCodes.Add(f_stRequest.l_nMsgCode);
                    }
                    f_objDataSet = Reply(new DateTime(2026, 12, 11, 15, 30, 0));
                    bAnswered = true;
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");

                objForm.StartProcessing(4, 1, 1, "4|1|2885|EQ|N");
                PumpUntil(() => bAnswered && dgvGrid.Rows.Count == 2 && Convert.ToString(objForm.Tag).Contains("RELIANCE"));

                // The ranges, under the default profile's columns (the volume percentage as a bar).
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("100.00-105.00", Convert.ToString(dgvGrid.Rows[0].Cells["Range"].Value));
                Assert.Equal("1200", Convert.ToString(dgvGrid.Rows[0].Cells["Volume"].Value));
                Assert.Equal("500", Convert.ToString(dgvGrid.Rows[1].Cells[frmUIBase.TERMINAL_COLUMN_SELLVOLUME].Value));
                Assert.Equal("40", Convert.ToString(dgvGrid.Rows[1].Cells[frmUIBase.TERMINAL_COLUMN_VOLUME_PERCENTAGE].Value));
                // The day's quote in the header, the scrip and its last update in the title.
                Assert.Equal("101.5", FormFields.Get<Label>(objForm, "m_labelOpenPriceValue").Text);
                Assert.Equal("109", FormFields.Get<Label>(objForm, "m_labelHighPriceValue").Text);
                Assert.Equal("107.35", FormFields.Get<Label>(objForm, "m_labelLTPValue").Text);
                Assert.Equal("106", FormFields.Get<Label>(objForm, "m_labelPreviousClosePriceValue").Text);
                Assert.Equal("Volume Profile : RELIANCE EQ - LUT : 11-December-2026 15:30 IST", Convert.ToString(objForm.Tag));
                // The request: the scrip's segment, instrument and key ('|' sent as '#'), today only, no interval.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MARKET_PROFILE_DATA, objCodes[0]);
                Assert.Equal("|1073=4|1074=1|1003=500|1=0|1076=4#1#2885#EQ#N|1078=1" + strZoneAndDelay + "|1075=0|1243=0|", objFilters[0]);

                // The user ticks Interval and Previous Day, clears the interval and applies: both days are asked for, the
                // interval left to the service, and the width of the first range it returns (105 - 100) is shown.
                FormFields.Get<CheckBox>(objForm, "m_CheckBoxInterval").Checked = true;
                FormFields.Get<CheckBox>(objForm, "m_CheckBoxPreviousDayData").Checked = true;
                TextBox txtInterval = objForm.TextBoxDuration;
                txtInterval.Text = "";
                bAnswered = false;
                FormFields.Get<Button>(objForm, "m_BtnApply").PerformClick();
                PumpUntil(() => bAnswered && txtInterval.Text != "");
                Assert.Equal("|1073=4|1074=1|1003=500|1=0|1076=4#1#2885#EQ#N|1078=3" + strZoneAndDelay + "|1075=0|1243=0|", objFilters[1]);
                Assert.Equal("5.00", txtInterval.Text);

                // Enter in the interval box asks again with the interval shown.
                bAnswered = false;
                FormFields.Call(objForm, "m_TPTextBoxDuration_KeyDown", txtInterval, new KeyEventArgs(Keys.Return));
                PumpUntil(() => bAnswered);
                Assert.EndsWith("|1078=3" + strZoneAndDelay + "|1075=0|1243=5.00|", objFilters[2]);

                // A BSE scrip (segment 3), which the user is not entitled to: nothing is asked, the NSE scrip stays.
                objForm.StartProcessing(3, 1, 1, "3|1|500325|A");
                DateTime dtEnd = DateTime.Now.AddMilliseconds(500);
                PumpUntil(() => DateTime.Now > dtEnd);
                Assert.Equal(3, objFilters.Count);
                Assert.Equal("4|1|2885|EQ|N", objForm.KeyInfo);
                Assert.Equal("100.00-105.00", Convert.ToString(dgvGrid.Rows[0].Cells["Range"].Value));
            }
        }

        // A reply without its last-update table (ranges and quote only) is shown, and the window keeps refreshing.
        [Fact]
        public void KeepsRefreshingAfterAReplyWithoutItsLastUpdateTable()
        {
            EquityReportsTestData.LogOnWith(4, 1);
            bool bAnswered = false;
            using (CFrmMarketProfile objForm = new CFrmMarketProfile(1))
            {
                objForm.m_objEventGetChartTitle += delegate (string f_strKey, ref string f_strName)
                {
                    f_strName = "RELIANCE EQ";
                    return 0;
                };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    DataSet objReply = Reply(new DateTime(2026, 12, 11, 15, 30, 0));
                    objReply.Tables.RemoveAt(2);
                    f_objDataSet = objReply;
                    bAnswered = true;
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                System.Windows.Forms.Timer objRefresh = FormFields.Get<System.Windows.Forms.Timer>(objForm, "m_objRefreshTimer");
                objForm.StartProcessing(4, 1, 1, "4|1|2885|EQ|N");
                PumpUntil(() => bAnswered && dgvGrid.Rows.Count == 2 && objRefresh.Enabled);
                Assert.Equal("107.35", FormFields.Get<Label>(objForm, "m_labelLTPValue").Text);
                Assert.True(objRefresh.Enabled);
            }
        }
    }
}
