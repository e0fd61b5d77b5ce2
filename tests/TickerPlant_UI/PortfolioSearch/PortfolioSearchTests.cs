using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.PortfolioSearch
{
    // The portfolio search (046: Markets > My Portfolio > Market Watch, LoadPortfolio): the user picks an exchange
    // and instrument type among the segments the logon allows, types a symbol and searches; the window hands the
    // request to the main program (m_eventProfileSearch), which answers with the matching scrips of its store
    // (ProcessProfileSearchInfo); the window lists them, and Add All copies them into the portfolio being built.
    // A search without a symbol is refused with a message and sends no request.
    public class PortfolioSearchTests
    {
        [Fact]
        public void SearchesTheExchangeAndListsTheScripsTheMainProgramFinds()
        {
            List<string> objRequests = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CfrmPortfolioSearch objForm = NewSearch("", 1, "Market Watch", objRequests))
            {
                objForm.Show();
                Application.DoEvents();

                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_ComboExchange");
                Assert.Equal(new[] { "BSE", "NSE" }, ItemTexts(cmbExchange.Items));
                cmbExchange.SelectedItem = "NSE";
                Application.DoEvents();
                Assert.Equal("EQUITY", FormFields.Get<ComboBox>(objForm, "m_ComboInstrumentType").Text);
                Assert.Equal("ALL", FormFields.Get<ComboBox>(objForm, "m_ComboIndex").Text);
                Assert.Equal("ALL", FormFields.Get<ComboBox>(objForm, "m_ComboSector").Text);

                // No symbol: the window asks for one and sends nothing.
                TextBox txtSymbol = FormFields.Get<TextBox>(objForm, "m_TxtBoxSymbol");
                txtSymbol.Text = "";
                FormFields.Get<Button>(objForm, "m_BtnPortFolioSearch").PerformClick();
                Assert.Contains("Please Enter Symbol", objBoxes.Texts);
                Assert.Empty(objRequests);

                txtSymbol.Text = "REL";
                FormFields.Get<Button>(objForm, "m_BtnPortFolioSearch").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "4|1|REL" }, objRequests.ToArray());

                ListView lvwFound = FormFields.Get<ListView>(objForm, "m_ListViewPortfolio");
                Assert.Equal(2, lvwFound.Items.Count);
                Assert.Equal(new[] { "NSE", "EQUITY", "RELIANCE", "EQ" }, RowTexts(lvwFound.Items[0], 4));
                Assert.Equal("RELINFRA", lvwFound.Items[1].SubItems[2].Text);
                Assert.Equal("4|1|1|2885|EQ|N", lvwFound.Items[0].Name);

                // Add All: both rows go into the portfolio being built, under the same keys.
                FormFields.Get<Button>(objForm, "m_BtnAddAll").PerformClick();
                ListView lvwPortfolio = FormFields.Get<ListView>(objForm, "m_ListViewCreatePortfolio");
                Assert.Equal(2, lvwPortfolio.Items.Count);
                Assert.Equal("4|1|1|553|EQ|N", lvwPortfolio.Items[1].Name);
                Assert.Equal("RELINFRA", lvwPortfolio.Items[1].SubItems[2].Text);

                // A domestic forex spot rate that the main program finds is listed as a spot rate.
                CLINKLIST objSpot = new CLINKLIST();
                TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo objRate = new TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo();
                objRate.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode = 5001;
                Encoding.ASCII.GetBytes("USDINR").CopyTo(objRate.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0);
                Encoding.ASCII.GetBytes("USDINR").CopyTo(objRate.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0);
                objSpot.AddNode(objRate);
                objForm.ProcessProfileSearchInfo((int)ENUM_TICKERPLANT_SEGMENT_ID.DOMESTICFOREX, 2, objSpot);   // 2: spot
                Assert.Equal(new[] { "FOREX", "SPOT", "USDINR" }, RowTexts(lvwFound.Items[0], 3));
            }
        }

        // The window as 046 opens it for the user ps03 (BSE and NSE equity), answering its search as 046's
        // PortFolioSearch does: the NSE equity scrips of its store whose symbol starts with the text.
        private static CfrmPortfolioSearch NewSearch(string f_strProfileName, short f_nCheck, string f_strProfileType, List<string> f_objRequests)
        {
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("ps03\0\0\0\0");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0].SegmentId = 3;     // BSE equity
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0].InstrumentType = 1;
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[1].SegmentId = 4;     // NSE equity
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[1].InstrumentType = 1;
            stLogOn.UserPrivilegesResponseInfo.nNoOfRecord = 2;
            CfrmPortfolioSearch objForm = new CfrmPortfolioSearch(stLogOn, f_strProfileName, f_nCheck, f_strProfileType);
            objForm.m_eventProfileSearch += delegate (CTickerPlantPortFolioInfo f_objRequest, EventArgs e)
            {
                string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objRequest.m_btCodeSymbol);
                f_objRequests.Add(f_objRequest.m_objTickerPlantMsgHeader.m_nSegmentId + "|" + f_objRequest.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" + strSymbol);
                CLINKLIST objFound = new CLINKLIST();
                foreach (string strScrip in new[] { "RELIANCE|2885", "RELINFRA|553", "TCS|11536" })
                {
                    if (strScrip.StartsWith(strSymbol))
                        objFound.AddNode(NseScrip(strScrip.Split('|')[0], Convert.ToInt32(strScrip.Split('|')[1])));
                }
                objForm.ProcessProfileSearchInfo(f_objRequest.m_objTickerPlantMsgHeader.m_nSegmentId, f_objRequest.m_objTickerPlantMsgHeader.m_nInstrumentType, objFound);
            };
            // The index and sector filters' lists, from 046's masters.
            objForm.m_eventGetNSEIndexNames += delegate (System.Collections.ArrayList f_objNames) { f_objNames.Add("NIFTY 50"); };
            objForm.m_eventGetSectorName += delegate (ref System.Collections.Hashtable f_objSectors) { f_objSectors.Add(1, "BANKS"); };
            return objForm;
        }

        // An alerts portfolio (Tools > Alerts > Set Alert: "Default") saved, Yes answered: written to the user's Alerts
        // folder and read back without a word (the read took the file's path for a URL under Mono, found nothing, told
        // the user the profile was corrupt and deleted it).
        [Fact]
        public void SavedAlertsPortfolioIsWrittenAndReadBack()
        {
            // the user's folder, as the log-on makes it, with no portfolio saved yet (a saved one is listed, and its save asks to
            // overwrite it)
            Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ps03");
            File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ps03\\Portfolio\\Alerts\\Default.pf");
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.Yes))
            using (CfrmPortfolioSearch objForm = NewSearch("Default", 0, "Alerts", new List<string>()))
            {
                objForm.Show();
                Application.DoEvents();
                FormFields.Get<ComboBox>(objForm, "m_ComboExchange").SelectedItem = "NSE";
                Application.DoEvents();
                FormFields.Get<TextBox>(objForm, "m_TxtBoxSymbol").Text = "RELIANCE";
                FormFields.Get<Button>(objForm, "m_BtnPortFolioSearch").PerformClick();
                FormFields.Get<Button>(objForm, "m_BtnAddAll").PerformClick();
                FormFields.Get<Button>(objForm, "m_BtnSave").PerformClick();
                Application.DoEvents();

                Assert.Equal(new[] { "Do You Want To Save Portfolio ?" }, objBoxes.Texts.ToArray());
                Assert.Contains(">4|1|1|2885|EQ|N<", File.ReadAllText(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ps03\\Portfolio\\Alerts\\Default.pf"));
            }
        }

        // Set Alert's portfolio: a scrip added gets its alert button on its row, in the last column (under Mono it stayed
        // hidden: the columns' order, read with a Windows message, was not found), and a click on it asks the main program
        // to open the scrip's alerts.
        [Fact]
        public void AlertButtonStandsOnItsRowAndOpensTheScripsAlerts()
        {
            List<string> objOpened = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
            using (CfrmPortfolioSearch objForm = NewSearch("Default", 0, "Alerts", new List<string>()))
            {
                objForm.m_eventProcessAlerts += delegate (string f_strKey, bool f_bActive) { objOpened.Add(f_strKey); };
                objForm.Show();
                Application.DoEvents();
                FormFields.Get<ComboBox>(objForm, "m_ComboExchange").SelectedItem = "NSE";
                Application.DoEvents();
                FormFields.Get<TextBox>(objForm, "m_TxtBoxSymbol").Text = "RELIANCE";
                FormFields.Get<Button>(objForm, "m_BtnPortFolioSearch").PerformClick();
                FormFields.Get<Button>(objForm, "m_BtnAddAll").PerformClick();

                ListView lvwPortfolio = FormFields.Get<ListView>(objForm, "m_ListViewCreatePortfolio");
                Button btnAlert = null;
                foreach (Control objControl in lvwPortfolio.Controls)
                    if (objControl is Button)
                        btnAlert = (Button)objControl;
                lvwPortfolio.Refresh();
                int nLastColumnLeft = 0;
                for (int i = 0; i < lvwPortfolio.Columns.Count - 1; i++)
                    nLastColumnLeft += lvwPortfolio.Columns[i].Width;
                Assert.True(btnAlert.Visible);
                Assert.Equal(new System.Drawing.Point(nLastColumnLeft, lvwPortfolio.Items[0].Bounds.Top), btnAlert.Location);

                btnAlert.PerformClick();
                Assert.Equal(new[] { "4|1|1|2885|EQ|N" }, objOpened.ToArray());
            }
        }

        // An LME option searched on its expiry day, in Set Alert's portfolio: listed with its alert button on its row, for
        // metals, plastics and steel alike (it was left out after midnight of that day, and the alert button then looked
        // for the row before it, none in an empty list, and the window failed).
        [Fact]
        public void LmeOptionIsListedWithItsAlertButtonOnItsExpiryDay()
        {
            int nExpiry = (int)(new DateTime(2026, 12, 18) - new DateTime(1980, 1, 1)).TotalSeconds;
            for (short nInstrumentType = 1; nInstrumentType <= 3; nInstrumentType++)   // metal, plastic, steel
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                using (CfrmPortfolioSearch objForm = NewSearch("LME", 0, "Alerts", new List<string>()))
                {
                    objForm.m_eventGetTimeStamp += delegate (ref int f_nSeconds) { f_nSeconds = nExpiry + 12 * 3600; };
                    objForm.Show();
                    Application.DoEvents();
                    TickerPlant_LME.CTickerPlantLMEScripInfo objOption = new TickerPlant_LME.CTickerPlantLMEScripInfo();
                    objOption.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
                    objOption.m_objTickerPlantMsgHeader.m_nInstrumentType = nInstrumentType;
                    objOption.m_objScripDetail.m_nFTCode = 7001;
                    objOption.m_objScripDetail.m_nExpiryDate = nExpiry;
                    Encoding.ASCII.GetBytes("OPTION").CopyTo(objOption.m_objScripDetail.m_btInstrumentName, 0);
                    Encoding.ASCII.GetBytes("CA DEC26 2000").CopyTo(objOption.m_objScripDetail.m_btSymbolDetailInfo, 0);
                    Encoding.ASCII.GetBytes("CADC262000").CopyTo(objOption.m_objScripDetail.m_btExchangeSymbol, 0);
                    CLINKLIST objFound = new CLINKLIST();
                    objFound.AddNode(objOption);
                    objForm.ProcessProfileSearchInfo(7, nInstrumentType, objFound);

                    ListView lvwPortfolio = FormFields.Get<ListView>(objForm, "m_ListViewCreatePortfolio");
                    Assert.Equal(1, lvwPortfolio.Items.Count);
                    Assert.Equal("18 DEC 2026", lvwPortfolio.Items[0].SubItems[4].Text);
                    List<string> objKeys = new List<string>();
                    foreach (Control objControl in lvwPortfolio.Controls)
                        if (objControl is Button)
                            objKeys.Add(objControl.AccessibleName);
                    Assert.Equal(new[] { "7|" + nInstrumentType + "|1|7001|CADC262000" }, objKeys.ToArray());
                }
            }
        }

        // A portfolio being built is kept when the user stops short: Remove answered No leaves it as it is (it was
        // cleared), and Close answered Yes with no name asks for one, and closed again asks again (it closed at once).
        [Fact]
        public void UnsavedPortfolioIsKeptWhenRemoveOrCloseStopsShort()
        {
            using (CfrmPortfolioSearch objForm = NewSearch("", 1, "Market Watch", new List<string>()))
            {
                objForm.Show();
                Application.DoEvents();
                FormFields.Get<ComboBox>(objForm, "m_ComboExchange").SelectedItem = "NSE";
                Application.DoEvents();
                FormFields.Get<TextBox>(objForm, "m_TxtBoxSymbol").Text = "RELIANCE";
                FormFields.Get<Button>(objForm, "m_BtnPortFolioSearch").PerformClick();
                FormFields.Get<Button>(objForm, "m_BtnAddAll").PerformClick();
                ListView lvwPortfolio = FormFields.Get<ListView>(objForm, "m_ListViewCreatePortfolio");
                ComboBox cmbProfile = FormFields.Get<ComboBox>(objForm, "m_ComboProfile");

                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                {
                    cmbProfile.Text = "MYWATCH";
                    FormFields.Get<Button>(objForm, "m_BtnProfileRemove").PerformClick();
                    Assert.Equal(1, lvwPortfolio.Items.Count);
                }
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.Yes))
                {
                    cmbProfile.Text = "";
                    FormFields.Get<Button>(objForm, "m_BtnClose").PerformClick();
                    FormFields.Get<Button>(objForm, "m_BtnClose").PerformClick();
                    Assert.Equal(2, objBoxes.Texts.FindAll(t => t.StartsWith("Portfolio is Changed")).Count);
                    Assert.True(objForm.Visible);
                }
            }
        }

        // A future already in a saved portfolio added again under another contract type (NEAR, then NEXT): Save writes the
        // new type (the row's type was replaced before it was compared, so nothing counted as changed and Save wrote nothing).
        [Fact]
        public void ContractTypeChangedOnAFutureInThePortfolioIsSaved()
        {
            string strFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ps03\\Portfolio\\Market Watch\\FUTPF.pf";
            Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ps03");
            File.Delete(strFile);
            CTickerPlantNSEFAOScripInfo objFuture = new CTickerPlantNSEFAOScripInfo();
            objFuture.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objFuture.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
            objFuture.m_objTickerPlantScripDetail.m_nFTCode = 35001;
            Encoding.ASCII.GetBytes("FUTSTK").CopyTo(objFuture.m_objTickerPlantScripDetail.m_btInstrumentName, 0);
            Encoding.ASCII.GetBytes("RELIANCE").CopyTo(objFuture.m_objTickerPlantScripDetail.m_btSymbol, 0);
            CLINKLIST objFound = new CLINKLIST();
            objFound.AddNode(objFuture);
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.Yes))
            using (CfrmPortfolioSearch objForm = NewSearch("", 1, "Market Watch", new List<string>()))
            {
                // the saved rows read back as 046 does: each under its contract type
                objForm.m_objEventGetProfileData += delegate (System.Collections.ArrayList f_objRows)
                {
                    objForm.ContractType = Convert.ToInt32(f_objRows[0].ToString().Split('@')[0]);
                    objForm.ProcessProfileSearchInfo(4, 2, objFound);
                };
                objForm.Show();
                Application.DoEvents();
                FormFields.Get<ComboBox>(objForm, "m_ComboExchange").SelectedItem = "NSE";
                Application.DoEvents();
                FormFields.Get<TextBox>(objForm, "m_TxtBoxSymbol").Text = "RELIANCE";
                FormFields.Get<CheckBox>(objForm, "m_ChkBoxContractType").Checked = true;
                foreach (int nContractType in new[] { 0, 1 })   // NEAR, NEXT
                {
                    FormFields.Get<ComboBox>(objForm, "m_ComboContractType").SelectedIndex = nContractType;
                    FormFields.Get<Button>(objForm, "m_BtnPortFolioSearch").PerformClick();
                    objForm.ProcessProfileSearchInfo(4, 2, objFound);
                    FormFields.Get<Button>(objForm, "m_BtnAddAll").PerformClick();
                    FormFields.Get<ComboBox>(objForm, "m_ComboProfile").Text = "FUTPF";
                    FormFields.Get<Button>(objForm, "m_BtnSave").PerformClick();
                    Application.DoEvents();
                }

                Assert.Equal(new[] { "Do You Want To Save Portfolio ?", "Do You Want To Over Write Portfolio ?" }, objBoxes.Texts.ToArray());
                Assert.Contains(">2@@4|2|1|35001|RELIANCE<", File.ReadAllText(strFile));
            }
        }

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

        private static string[] ItemTexts(ComboBox.ObjectCollection f_objItems)
        {
            List<string> objTexts = new List<string>();
            foreach (object objItem in f_objItems)
                objTexts.Add(objItem.ToString());
            return objTexts.ToArray();
        }

        private static string[] RowTexts(ListViewItem f_objRow, int f_nCount)
        {
            List<string> objTexts = new List<string>();
            for (int i = 0; i < f_nCount; i++)
                objTexts.Add(f_objRow.SubItems[i].Text);
            return objTexts.ToArray();
        }
    }
}
