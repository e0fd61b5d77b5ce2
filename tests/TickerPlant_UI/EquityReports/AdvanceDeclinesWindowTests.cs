using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.EquityReports
{
    // The advance/declines window, online (046: EQ > Advance Declines > Online): it asks the data web service for the
    // segment's counts, shows them as Advances / Declines / Unchanged rows, then subscribes to the segment's
    // advance/declines broadcast and rebuilds the grid from each one the main program pumps into ProcessMessage.
    public class AdvanceDeclinesWindowTests
    {
        // The NSE snapshot: the advances, declines and unchanged of each group (one table each), then the time stamps.
        private static DataSet Snapshot()
        {
            DataSet objReply = new DataSet();
            string[][] arrCounts = { new[] { "820", "40", "31", "1100" }, new[] { "610", "22", "19", "900" }, new[] { "15", "0", "0", "20" } };
            foreach (string[] arrRow in arrCounts)
            {
                DataTable objTable = objReply.Tables.Add();
                foreach (string strColumn in new[] { "EQ", "BE", "NIFTY 50", "TOTAL" })
                    objTable.Columns.Add(strColumn);
                objTable.Rows.Add(arrRow);
            }
            DataTable objStamps = objReply.Tables.Add("Stamps");
            objStamps.Columns.Add("MaxTimeStamp");
            objStamps.Columns.Add("nMsgTimeStamp");
            objStamps.Rows.Add("1765467000", "2026-12-11 15:30:00");
            return objReply;
        }

        // An advance/declines broadcast as the feed hands it: the event tracker's header, its message text.
        private static CTickerPlantEventTracker Broadcast(int f_nSegmentId, string f_strMessage)
        {
            CTickerPlantEventTracker objMessage = new CTickerPlantEventTracker();
            objMessage.m_objTickerPlantMsgHeader.m_nSegmentId = f_nSegmentId;
            objMessage.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objMessage.m_nFTCode = 26000;
            Buffer.BlockCopy(Encoding.ASCII.GetBytes("NIFTY"), 0, objMessage.m_btSymbol, 0, 5);
            Buffer.BlockCopy(Encoding.ASCII.GetBytes("EQ"), 0, objMessage.m_btSeries, 0, 2);
            byte[] btText = Encoding.ASCII.GetBytes(f_strMessage);
            Buffer.BlockCopy(btText, 0, objMessage.m_btMessage, 0, btText.Length);
            return objMessage;
        }

        private static string[] Column(DataGridView f_dgvGrid, string f_strColumn)
        {
            return new[] { Cell(f_dgvGrid, 0, f_strColumn), Cell(f_dgvGrid, 1, f_strColumn), Cell(f_dgvGrid, 2, f_strColumn) };
        }

        [Fact]
        public void ShowsTheSnapshotThenTheBroadcastsOfItsSegment()
        {
            LogOnWith(4, 1);   // NSE equity
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            List<int[]> objSubscriptions = new List<int[]>();
            using (CFrmAdvanceDeclines objForm = new CFrmAdvanceDeclines(true))
            {
                // As 046's menu handler: the web service, and the broadcast requests the window raises.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Snapshot();
                };
                objForm.SendEventBCastRequestEvnt += delegate (int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventId)
                {
                    objSubscriptions.Add(new[] { f_nSegmentId, f_nInstrumentType, f_nVASMessageType, f_nEventId });
                };
                objForm.SendEventDelBCastRequestEvnt += delegate (int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventId) { };
                objForm.GetEQAdvanceDeclinesBCastRequestEvnt += delegate (ref int f_nBCastSent, ref int f_nMaxBCastLimit) { };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objSubscriptions.Count >= 1 && dgvGrid.Rows.Count == 3);

                // The whole NSE equity snapshot was asked for, then the segment's broadcast (VAS type 36).
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_ADVANCE_DECLINES, objRequests[0].l_nMsgCode);
                Assert.Equal(new[] { 4, 1 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });
                Assert.Equal("1195=-1", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                Assert.Equal(new[] { 4, 1, 36, 1 }, objSubscriptions[0]);
                Assert.Equal(new[] { "Advances", "Declines", "Unchanged" }, Column(dgvGrid, "Blank"));
                Assert.Equal(new[] { "820", "610", "15" }, Column(dgvGrid, "EQ"));
                Assert.Equal(new[] { "40", "22", "" }, Column(dgvGrid, "BE"));   // a zero is shown blank
                Assert.Contains("11-December-2026 15:30", Convert.ToString(objForm.Tag));

                // A broadcast of the segment replaces the counts; one of another segment (BSE) is left out.
                objForm.ProcessMessage(Broadcast(4, "|ALL:A=1180\tD=870\tU=22|EQ:A=900\tD=580\tU=12|BE:A=41\tD=25\tU=3|NIFTY 50:A=33\tD=17\tU=0|"));
                Assert.Equal(new[] { "900", "580", "12" }, Column(dgvGrid, "EQ"));
                Assert.Equal(new[] { "33", "17", "" }, Column(dgvGrid, "NIFTY 50"));
                Assert.Equal(new[] { "1180", "870", "22" }, Column(dgvGrid, "TOTAL"));
                objForm.ProcessMessage(Broadcast(3, "|ALL:A=1\tD=2\tU=3|EQ:A=1\tD=2\tU=3|"));
                Assert.Equal(new[] { "900", "580", "12" }, Column(dgvGrid, "EQ"));
            }
        }
    }
}
