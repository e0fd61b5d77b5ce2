using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_BSE;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;
using static Tests.SelveLor.CorpInfoTestData;

namespace Tests.SelveLor
{
    // The BSE announcements online window (046: Corp. Info > BSE Announcements > Online): it subscribes the BSE
    // announcement broadcast (segment 3, instrument 4), asks the data web service for the day's announcements so far
    // ("|10001=1|") and shows them; each announcement the feed then hands ProcessMessage goes on top, unless it is older
    // than the newest one shown; with a symbol applied, only the announcements of symbols starting with it come in, until
    // the symbol is cleared and applied.
    public class BSEAnnouncementOnlineWindowTests
    {
        private static readonly string[] s_arrColumns = { "dtDateTime", "nScripCode:int", "sCaption", "sStoryData:bytes", "nFTCode:int", "sSymbol",
            "nNoOfAttachments:int", "nSerialNo:int", "Key" };

        private static DataSet Reply()
        {
            DataSet objDataSet = new DataSet();
            Table(objDataSet, "Announcements", s_arrColumns,
                new object[] { "04-December-2025 10:02:11", 532540, "Outcome of board meeting", new byte[0], 532540, "TCS", 0, 101, "3|1|532540" },
                new object[] { "04-December-2025 09:41:30", 500325, "Press release", new byte[0], 500325, "RELIANCE", 1, 100, "3|1|500325" });
            Table(objDataSet, "Stamp", new[] { "MaxDateTime" }, new object[] { "04-Dec-2025 10:02" });
            Table(objDataSet, "Latest", new[] { "MaxAnnouncementTime" }, new object[] { "1449309731" });
            return objDataSet;
        }

        // A BSE announcement as the feed hands it on: time in seconds from 1980.
        private static CTerminalBSEAnnouncementMsg Announcement(string f_strSymbol, int f_nFTCode, string f_strCaption, int f_nTime)
        {
            CTerminalBSEAnnouncementMsg objMsg = new CTerminalBSEAnnouncementMsg();
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(objMsg.m_btScripId, 0);
            Encoding.ASCII.GetBytes(f_strCaption).CopyTo(objMsg.m_btCaption, 0);
            objMsg.m_nFTCode = f_nFTCode;
            objMsg.m_nScripCode = f_nFTCode;
            objMsg.m_nSerialNo = f_nFTCode % 1000;
            objMsg.m_nAnnouncementTime = f_nTime;
            return objMsg;
        }

        [Fact]
        public void ShowsTheDaysAnnouncementsThenEachNewerOneTheFeedBringsOnTop()
        {
            List<string> objRequests = new List<string>();
            List<string> objSubscribed = new List<string>();
            WindowDriver.SetVisualDefaults();
            using (global::SelveLor.CFrmBSEAnnouncementOnline objForm = new global::SelveLor.CFrmBSEAnnouncementOnline(new tagInfoFeedUserLogOnResponse()))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + "/" + f_stRequest.l_nSegmentId + "/" + f_stRequest.l_nInstrumentType + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                objForm.SendBSEAnnouncementsBCastRequestEvnt += (nSegment, nInstrument) => objSubscribed.Add(nSegment + "|" + nInstrument);
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                Assert.Equal(new[] { "3|4" }, objSubscribed.ToArray());
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_BSE_ANNOUNCEMENTS_ONLINE + "/3/4:|10001=1|", objRequests[0]);
                Assert.Equal("TCS", Cell(dgvGrid, 0, "sSymbol"));

                // A newer announcement goes on top; one older than the newest shown is left out.
                objForm.ProcessMessage(Announcement("INFY", 500209, "Buyback", 1449310000), 1);
                objForm.ProcessMessage(Announcement("SBIN", 500112, "Old notice", 1449300000), 1);
                Application.DoEvents();
                Assert.Equal(3, dgvGrid.Rows.Count);
                Assert.Equal("INFY", Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("Buyback", Cell(dgvGrid, 0, "sCaption"));
                Assert.Equal("04-December-2025 10:06:40", Cell(dgvGrid, 0, "dtDateTime"));

                // With "RE" applied, RELIANCE's announcements come in and TATAMOTORS' do not.
                FormFields.Get<TextBox>(objForm, "m_TextBoxSrchSymbol").Text = "RE";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                Application.DoEvents();
                Assert.Equal(1, dgvGrid.Rows.Count);
                objForm.ProcessMessage(Announcement("TATAMOTORS", 500570, "Sales update", 1449310100), 1);
                objForm.ProcessMessage(Announcement("RELIANCE", 500325, "Dividend", 1449310200), 1);
                Application.DoEvents();
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("Dividend", Cell(dgvGrid, 0, "sCaption"));
                Assert.Equal("Press release", Cell(dgvGrid, 1, "sCaption"));

                // The symbol cleared, Apply shows every announcement again, and any symbol's come in.
                FormFields.Get<TextBox>(objForm, "m_TextBoxSrchSymbol").Text = "";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                objForm.ProcessMessage(Announcement("SBIN", 500112, "Results", 1449310300), 1);
                Application.DoEvents();
                Assert.Equal(6, dgvGrid.Rows.Count);
                Assert.Equal("SBIN", Cell(dgvGrid, 0, "sSymbol"));
            }
        }

        // With "RE" and a portfolio of RELIANCE and TATAMOTORS applied, the window shows RELIANCE's announcement, and each
        // new one of RELIANCE comes in once; TATAMOTORS', of the portfolio but not of the symbol, does not.
        [Fact]
        public void WithASymbolAndAPortfolioAppliedShowsThePortfoliosAnnouncementsOfThatSymbol()
        {
            WindowDriver.SetVisualDefaults();
            using (global::SelveLor.CFrmBSEAnnouncementOnline objForm = new global::SelveLor.CFrmBSEAnnouncementOnline(new tagInfoFeedUserLogOnResponse()))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = Reply();
                };
                objForm.m_eventApplyPorfolioProfile += delegate (global::SelveLor.CFrmBSEAnnouncementOnline f_objWindow, string f_strPortfolio, ref System.Collections.ArrayList f_objKeys)
                {
                    f_objWindow.m_objProfileKeyCollection.Add("3|1|500325", "3|1|500325");
                    f_objWindow.m_objProfileKeyCollection.Add("3|1|500570", "3|1|500570");
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                ComboBox cmbPortfolio = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxPortfolio");
                cmbPortfolio.SelectedIndex = cmbPortfolio.Items.Add("MY PORTFOLIO");
                FormFields.Get<TextBox>(objForm, "m_TextBoxSrchSymbol").Text = "RE";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                Application.DoEvents();
                Assert.Equal(1, dgvGrid.Rows.Count);
                Assert.Equal("Press release", Cell(dgvGrid, 0, "sCaption"));

                objForm.ProcessMessage(Announcement("RELIANCE", 500325, "Dividend", 1449310200), 1);
                objForm.ProcessMessage(Announcement("TATAMOTORS", 500570, "Sales update", 1449310300), 1);
                Application.DoEvents();
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("Dividend", Cell(dgvGrid, 0, "sCaption"));
                Assert.Equal("Press release", Cell(dgvGrid, 1, "sCaption"));
            }
        }
    }
}
