/*
 * Builds a log-on that allows BSE and NSE equity, opens the custom index window with it, and wires
 * the search event to a handler that plays the main program. The handler records each request as
 * "segment|instrument|symbol", picks from a fixed list of three NSE scrips those whose symbol
 * starts with the typed text, and feeds them straight back through ProcessProfileSearchInfo. The
 * test then drives the window's private click handlers and checks the found list, the index list
 * and the message boxes. NseScrip builds the scrip records the handler returns, and ItemTexts
 * reads a combo's entries as strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.PortfolioSearch
{
    // The custom index portfolio (046's LoadCustomIndexPortfolio: FrmCompSharePortfolio with view type "Custom
    // Index", shown as a dialog): its exchanges are the NSE and MCX-SX segments the logon allows; a search hands the
    // main program an NSE equity request (segment 4, instrument 1) and lists the scrips it answers with (symbol,
    // series), which Add copies into the index being built. A search without a symbol is refused.
    public class CompSharePortfolioTests
    {
        [Fact]
        public void SearchesNseEquityAndListsTheScripsForTheIndex()
        {
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("cs03\0\0\0\0");
            // Only the first nNoOfRecord entries of the 500-slot array are filled; the rest keep
            // their default values.
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0].SegmentId = 3;     // BSE equity: not offered here
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0].InstrumentType = 1;
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[1].SegmentId = 4;     // NSE equity
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[1].InstrumentType = 1;
            stLogOn.UserPrivilegesResponseInfo.nNoOfRecord = 2;

            List<string> objRequests = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (FrmCompSharePortfolio objForm = new FrmCompSharePortfolio(stLogOn, "", 1, "Custom Index"))
            {
                objForm.m_eventGetNSEIndexNames += delegate (System.Collections.ArrayList f_objNames) { f_objNames.Add("NIFTY 50"); };
                objForm.m_eventGetSectorName += delegate (ref System.Collections.Hashtable f_objSectors) { f_objSectors.Add(1, "BANKS"); };
                // The answer comes back inside the click, before the search call returns, so the
                // assertions right after the click already see the listed rows.
                objForm.m_eventProfileSearch += delegate (CTickerPlantPortFolioInfo f_objRequest, EventArgs e)
                {
                    string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objRequest.m_btCodeSymbol);
                    objRequests.Add(f_objRequest.m_objTickerPlantMsgHeader.m_nSegmentId + "|" + f_objRequest.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" + strSymbol);
                    CLINKLIST objFound = new CLINKLIST();
                    // With "INF" typed, INFY and INFIBEAM match and TCS does not, which gives the
                    // two rows checked below.
                    foreach (string strScrip in new[] { "INFY|1594", "INFIBEAM|8485", "TCS|11536" })
                    {
                        if (strScrip.StartsWith(strSymbol))
                            objFound.AddNode(NseScrip(strScrip.Split('|')[0], Convert.ToInt32(strScrip.Split('|')[1])));
                    }
                    // The segment and instrument type are echoed from the request, so the answer
                    // lands under the segment that was asked for (4 and 1 here).
                    objForm.ProcessProfileSearchInfo(f_objRequest.m_objTickerPlantMsgHeader.m_nSegmentId, f_objRequest.m_objTickerPlantMsgHeader.m_nInstrumentType, objFound);
                };
                // The handlers are attached before Show, so any call the form makes to them while
                // it loads already finds them.
                objForm.Show();
                Application.DoEvents();

                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_ComboExchange");
                Assert.Equal(new[] { "NSE" }, ItemTexts(cmbExchange.Items));
                cmbExchange.SelectedItem = "NSE";
                Application.DoEvents();

                TextBox txtSymbol = FormFields.Get<TextBox>(objForm, "m_TxtBoxSymbol");
                txtSymbol.Text = "";
                // The private handler is invoked directly with a null sender, which is enough for
                // the blank-symbol check to run.
                FormFields.Call(objForm, "m_BtnPortFolioSearch_Click", null, EventArgs.Empty);
                Assert.Contains("Please Enter Symbol", objBoxes.Texts);
                Assert.Empty(objRequests);

                txtSymbol.Text = "INF";
                FormFields.Call(objForm, "m_BtnPortFolioSearch_Click", null, EventArgs.Empty);
                Application.DoEvents();
                Assert.Equal(new[] { "4|1|INF" }, objRequests.ToArray());

                ListView lvwFound = FormFields.Get<ListView>(objForm, "m_ListViewPortfolio");
                Assert.Equal(2, lvwFound.Items.Count);
                Assert.Equal("INFY", lvwFound.Items[0].Text);
                Assert.Equal("EQ", lvwFound.Items[0].SubItems[1].Text);
                Assert.Equal("INFIBEAM", lvwFound.Items[1].Text);
                // The row's key carries the FTCode and series that NseScrip put into the record,
                // 1594 and EQ for INFY.
                Assert.Equal("4|1|1|1594|EQ|N", lvwFound.Items[0].Name);

                // Only the selected row is copied by Add, so selecting the second row alone puts
                // just INFIBEAM into the index.
                lvwFound.Items[1].Selected = true;
                FormFields.Call(objForm, "m_BtnAdd_Click", null, EventArgs.Empty);
                ListView lvwIndex = FormFields.Get<ListView>(objForm, "m_ListViewCreatePortfolio");
                Assert.Equal(1, lvwIndex.Items.Count);
                Assert.Equal("INFIBEAM", lvwIndex.Items[0].Text);
                // Add keeps the found row's key unchanged, here INFIBEAM's FTCode 8485.
                Assert.Equal("4|1|1|8485|EQ|N", lvwIndex.Items[0].Name);

                // MW Portfolio: the index's scrips are offered as a new market watch portfolio.
                FormFields.Get<ComboBox>(objForm, "m_ComboProfile").Text = "CS03PF";
                FormFields.Call(objForm, "m_butMarketWatchPortfolio_Click", null, EventArgs.Empty);
                // Only the last message is checked, because the catcher still holds the
                // blank-symbol message from earlier in the test.
                Assert.Equal("Do You Want To Save Portfolio ?", objBoxes.Texts[objBoxes.Texts.Count - 1]);
            }
        }

        /// <summary>
        /// The text is copied into the record's own byte arrays from offset 0, so each array must
        /// be at least as long as the text, or CopyTo throws.
        /// </summary>
        private static CTickerPlantNSEEQScripInfo NseScrip(string f_strSymbol, int f_nFTCode)
        {
            CTickerPlantNSEEQScripInfo objScrip = new CTickerPlantNSEEQScripInfo();
            objScrip.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objScrip.m_objScripDetail.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(objScrip.m_objScripDetail.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EQ").CopyTo(objScrip.m_objScripDetail.m_btSeries, 0);
            return objScrip;
        }

        /// <summary>
        /// The items are returned in combo order, so the array comparison checks their order as
        /// well as their values.
        /// </summary>
        private static string[] ItemTexts(ComboBox.ObjectCollection f_objItems)
        {
            List<string> objTexts = new List<string>();
            foreach (object objItem in f_objItems)
                objTexts.Add(objItem.ToString());
            return objTexts.ToArray();
        }
    }
}
