using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_Global;
using Xunit;

namespace Tests.BriroDor
{
    // The windows whose pick lists come from the masters of the start folder (BriroDor/start/MarketViewTerminalMasters),
    // put where the build puts them (the masters folder's files under the one name "MarketViewTerminalMasters\NAME" in the
    // working folder, and StartupPath + "\MarketViewTerminalMasters\NAME" for the readers that spell it so), the main
    // program started as WrittenWindowsTests starts it. The log-on's answer grants the pairs that the loading steps check;
    // the post-log-on steps that read the masters (InitialiseFileInfo, DownloadMastersAsync) run once, as the post-log-on
    // worker runs them, and each window is opened from its menu item.
    public class ShippedMastersTests : IClassFixture<WrittenWindowsTests.MainProgram>, IClassFixture<ShippedMastersTests.Masters>
    {
        public sealed class Masters : IDisposable
        {
            private readonly List<string> m_lstCopied = new List<string>();

            public Masters()
            {
                Directory.CreateDirectory("MarketViewTerminalMasters");
                foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/start/MarketViewTerminalMasters"))))
                {
                    foreach (string strTarget in new[] { "MarketViewTerminalMasters\\", Application.StartupPath + "\\MarketViewTerminalMasters\\" })
                    {
                        File.Copy(strFile, strTarget + Path.GetFileName(strFile), true);
                        m_lstCopied.Add(strTarget + Path.GetFileName(strFile));
                    }
                }
            }

            public void Dispose()
            {
                m_lstCopied.ForEach(File.Delete);
            }
        }

        // MF (28, 1) and insurance (43, 1) of the masters download, LME metals (7, 1), and the pairs InitialiseFileInfo checks
        // for the AgriWatch (29, 1) and precious metal (13, 1) masters (CTERMINALENUM).
        private static readonly int[,] s_arrPrivileges = { { 28, 1 }, { 43, 1 }, { 7, 1 }, { 29, 1 }, { 13, 1 } };
        private static bool s_bLoaded;
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        public ShippedMastersTests(WrittenWindowsTests.MainProgram f_objMain, Masters f_objMasters)
        {
            m_objMain = f_objMain;
            m_objMain.Start();
            if (!s_bLoaded)
            {
                s_bLoaded = true;
                tagInfoFeedUserLogOnResponse stResponse = m_objMain.Get<tagInfoFeedUserLogOnResponse>("m_stInfoFeedUserLogOnResponse");
                int nRecords = stResponse.UserPrivilegesResponseInfo.nNoOfRecord;
                for (int i = 0; i < s_arrPrivileges.GetLength(0); i++)
                {
                    stResponse.UserPrivilegesResponseInfo.SegmentAllowed[nRecords + i].SegmentId = s_arrPrivileges[i, 0];
                    stResponse.UserPrivilegesResponseInfo.SegmentAllowed[nRecords + i].InstrumentType = s_arrPrivileges[i, 1];
                }
                stResponse.UserPrivilegesResponseInfo.nNoOfRecord = nRecords + s_arrPrivileges.GetLength(0);
                m_objMain.Set("m_stInfoFeedUserLogOnResponse", stResponse);
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "SetPrivilegesSettings"));
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "InitialiseFileInfo"));
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "DownloadMastersAsync"));
            }
        }

        private Form Open(string f_strMenuItem)
        {
            ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Enabled = true;
            }
            List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
            objItem.PerformClick();
            Application.DoEvents();
            return m_objMain.App.MdiChildren.Except(lstBefore).Single();
        }

        private static string[] Items(ComboBox f_objCombo)
        {
            return f_objCombo.Items.Cast<object>().Select(f_objCombo.GetItemText).ToArray();
        }

        private static void Pump(Func<bool> f_objUntil)
        {
            DateTime dtUntil = DateTime.Now.AddSeconds(20);
            while (!f_objUntil() && DateTime.Now < dtUntil)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // COMDTY > LME Report > Ring: the metals of LMEMetalScripMaster, through the main program's LME symbol handler.
        [Fact]
        public void LmeRingListsTheShippedMetals()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open("m_MenuItemLMEReportRing"))
            {
                Assert.Equal(new[] { "AL", "CO", "CU", "MO", "NI", "PB", "SN", "ZN" }, Items(FormFields.Get<ComboBox>(objWindow, "m_TPSymbolComboBox")));
            }
        }

        // COMDTY > Mandi Prices > SPOT: MandiScripMaster narrowed down combo by combo (the first entry after the category's
        // and the state's "All"), down to the mandi's sources; Add asks for that mandi's prices (287, segment 2, the data set
        // run.sh serves for its criteria) and shows them.
        [Fact]
        public void MandiSpotNarrowsTheShippedMandisDownToTheirSourcesAndShowsTheMandisPrices()
        {
            foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), "Data_287_2_*"))
            {
                File.Copy(strFile, Path.Combine(m_objMain.Folder, Path.GetFileName(strFile)), true);
            }
            using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
            using (Form objWindow = Open("sToolStripMenuItemMandiSpot"))
            {
                Dictionary<string, string[]> dictShown = new Dictionary<string, string[]>();
                foreach (string strCombo in new[] { "m_ComboBoxCategory", "m_ComboBoxCommodity", "m_ComboBoxVariety", "m_ComboBoxState", "m_ComboBoxMandi", "m_ComboBoxMandiSource" })
                {
                    ComboBox objCombo = FormFields.Get<ComboBox>(objWindow, strCombo);
                    dictShown[strCombo] = Items(objCombo);
                    objCombo.SelectedIndex = dictShown[strCombo][0] == "All" ? 1 : 0;
                    Application.DoEvents();
                }
                Assert.Equal(new[] { "All", "PULSES", "SPICES" }, dictShown["m_ComboBoxCategory"]);
                Assert.Equal(new[] { "All", "RAJASTHAN", "MADHYA PRADESH" }, dictShown["m_ComboBoxState"]);
                Assert.Equal(new[] { "BIKANER" }, dictShown["m_ComboBoxMandi"]);
                Assert.Equal(new[] { "AGMARKNET" }, dictShown["m_ComboBoxMandiSource"]);
                FormFields.Call(objWindow, "m_BtnApply_Click", null, EventArgs.Empty);
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                Func<string> objRow = () => objGrid.Rows.Count == 0 ? "" : string.Join(" ", new[] { "Mandi Name", "sMandiSourceName", "MANDI_MIN_PRICE", "MANDI_MAX_PRICE", "Price" }
                    .Select(c => Convert.ToString(objGrid.Rows[0].Cells[c].Value)));
                Pump(() => objRow() != "");
                Assert.Empty(objCatcher.Texts);
                Assert.Equal("BIKANER AGMARKNET 5400 5650 5525", objRow());
            }
        }

        // COMDTY > Mandi Prices > SPOT, PULSES, CHANA, DESI: MADHYA PRADESH, a two-word state, lists its mandi (INDORE), and
        // RAJASTHAN chosen after it lists its own.
        [Fact]
        public void MandiSpotListsTheMandisOfATwoWordState()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open("sToolStripMenuItemMandiSpot"))
            {
                List<string> lstMandis = new List<string>();
                foreach (string[] arrChoice in new[] { new[] { "m_ComboBoxCategory", "PULSES" }, new[] { "m_ComboBoxCommodity", "CHANA" }, new[] { "m_ComboBoxVariety", "DESI" },
                    new[] { "m_ComboBoxState", "MADHYA PRADESH" }, new[] { "m_ComboBoxState", "RAJASTHAN" } })
                {
                    FormFields.Get<ComboBox>(objWindow, arrChoice[0]).SelectedItem = arrChoice[1];
                    Application.DoEvents();
                    lstMandis.Add(string.Join(",", Items(FormFields.Get<ComboBox>(objWindow, "m_ComboBoxMandi"))));
                }
                Assert.Equal(new[] { "INDORE", "BIKANER" }, lstMandis.Skip(3));
            }
        }

        // MF > Rankings > Gainers and Insurance > NAV Report: the masters download hands the scheme types and categories
        // and the insurers, their plans and fund options to the windows; the NAV report opens on its default insurer (LIC).
        [Fact]
        public void MutualFundAndInsuranceWindowsListTheShippedMasters()
        {
            using (new MessageBoxCatcher())
            using (Form objRankings = Open("m_MenuItemRankingsTopGainers"))
            using (Form objNavReport = Open("m_ToolStripMenuItemNAVReport"))
            {
                Assert.Equal(new[] { "ALL", "Open Ended", "Close Ended" }, Items(FormFields.Get<ComboBox>(objRankings, "m_TPComboBoxSchemeType")));
                Assert.Equal(new[] { "ALL", "Equity - Diversified", "Debt - Gilt", "Liquid" }, Items(FormFields.Get<ComboBox>(objRankings, "m_TPComboBoxSchemeCategory")));
                Assert.Equal(new[] { "HDFC Life", "LIC" }, Items(FormFields.Get<ComboBox>(objNavReport, "m_TPComboBoxCompany")));
                Assert.Equal("LIC", FormFields.Get<ComboBox>(objNavReport, "m_TPComboBoxCompany").Text);
                Assert.Equal(new[] { "ALL", "Bima Gold", "Jeevan Plus" }, Items(FormFields.Get<ComboBox>(objNavReport, "m_TPComboBoxPlan")));
            }
        }

        // MF > AUM Report: the periods of the shipped AUM months, newest first; the period chosen shows its own data set's fund
        // houses (67, |1037=Jun-2026|); a double click on a fund house opens its schemes (68), by the shipped id, a number.
        [Fact]
        public void AumReportOffersTheShippedPeriodsAndShowsTheChosenOnesFundHouses()
        {
            foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), "Data_6?_0*"))
            {
                File.Copy(strFile, Path.Combine(m_objMain.Folder, Path.GetFileName(strFile)), true);
            }
            using (new MessageBoxCatcher())
            using (Form objWindow = Open("m_MenuItemAUMReport"))
            {
                ComboBox objPeriods = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxMonthYear");
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                Func<string> objShown = () => string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sMutualFundName"].Value + " " + r.Cells["nAUM"].Value));
                Assert.Equal(new[] { "Sep2026-Nov2026", "Jun2026-Aug2026", "Mar2026-May2026" }, Items(objPeriods));
                Pump(() => objShown() == "HDFC Mutual Fund 215340.12,SBI Mutual Fund 98765.40");
                // The details window is modal: read it from a timer in its loop, then close it.
                string strSchemes = null;
                System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 100 };
                objTimer.Tick += delegate
                {
                    Form objDetails = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is TorveZo.CFrmAUMReportDetails && f.Visible);
                    if (objDetails == null)
                        return;
                    objTimer.Stop();
                    strSchemes = string.Join(",", FormFields.Get<DataGridView>(objDetails, "m_dgvGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sSchemeName"].Value));
                    objDetails.Close();
                };
                objTimer.Start();
                FormFields.Call(objWindow, "m_dgvGridView_CellDoubleClick", objGrid, new DataGridViewCellEventArgs(0, 0));
                Pump(() => strSchemes != null);
                objTimer.Stop();
                Assert.Equal("GrandTotal,HDFC Top 100 Fund,HDFC Gilt Fund", strSchemes);
                objPeriods.SelectedIndex = 1;
                Pump(() => objShown() == "HDFC Mutual Fund 208112.55,SBI Mutual Fund 95310.25");
                Assert.Equal("HDFC Mutual Fund 208112.55,SBI Mutual Fund 95310.25", objShown());
            }
        }

        // COMDTY > Spot Prices and > International Spot > Market Report: the AgriWatch and precious metal masters (.dat)
        // that InitialiseFileInfo reads, handed to the UI (the metals' symbols as the market report asks them).
        [Fact]
        public void SpotPricesAndInternationalSpotListTheShippedScrips()
        {
            using (new MessageBoxCatcher())
            using (Form objSpotPrices = Open("m_MenuItemCommoditySpotPricesReport"))
            using (Form objIntlSpot = Open("m_MenuItemIntlSpotMarketReport"))
            {
                Assert.Equal(new[] { "ALL", "CHANA", "GUAR" }, Items(FormFields.Get<ComboBox>(objSpotPrices, "m_TPComboBoxSymbol")));
                Assert.Equal(new[] { "ALL", "FAQ", "PREMIUM" }, Items(FormFields.Get<ComboBox>(objSpotPrices, "m_TPComboBoxGrade")));
                Assert.Equal(new[] { "GOLD", "SILVER" }, Items(FormFields.Get<ComboBox>(objIntlSpot, "m_TPComboBoxSymbol")));
            }
        }

        // A row of the international spot market report double-clicked: its source list offers the contributors of
        // IntlContributorMaster.dat, which the main program hands over.
        [Fact]
        public void InternationalSpotSourceListOffersTheShippedContributors()
        {
            DataSet objData = new DataSet();
            DataTable objRows = objData.Tables.Add("Rows");
            foreach (string strColumn in new[] { "Symbol", "sDescription", "sSource", "CommodityName", "nBid" })
            {
                objRows.Columns.Add(strColumn);
            }
            objRows.Rows.Add("GOLD", "Gold London AM Fix", "LBMA", "GOLD LONDON", "2401.50");
            string strFile = Path.Combine(m_objMain.Folder, "Data_" + (int)TickerPlant_UI.WebServiceConstant.MsgCode.TERMINAL_INTLSPOT_MARKET_REPORT + "_13.xml");
            objData.WriteXml(strFile, XmlWriteMode.WriteSchema);
            string[] arrSources = null;
            try
            {
                using (new MessageBoxCatcher())
                using (Form objWindow = Open("m_MenuItemIntlSpotMarketReport"))
                using (System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    Pump(() => objGrid.Rows.Count > 0);
                    objTimer.Tick += (s, e) =>
                    {
                        Form objList = Application.OpenForms.Cast().FirstOrDefault(f => f is TickerPlant_UI.CFrmIntlSpotSourceList && f.Visible);
                        if (objList != null)
                        {
                            arrSources = Items(FormFields.Get<ComboBox>(objList, "m_TPComboBoxSource"));
                            objList.Close();
                        }
                    };
                    objTimer.Start();
                    FormFields.Call(objWindow, "m_dgvGridView_CellContentDoubleClick", objGrid, new DataGridViewCellEventArgs(objGrid.Columns["sDescription"].Index, 0));
                }
            }
            finally
            {
                File.Delete(strFile);
            }
            Assert.Equal(new[] { "ALL", "LBMA", "Zurich" }, arrSources);
        }

        // The quick watch bar with MCX chosen: its F&O instruments.
        [Fact]
        public void QuickWatchBarOffersMcxFuturesAndOptions()
        {
            ToolStripComboBox objExchange = m_objMain.Get<ToolStripComboBox>("m_ComboBoxExchange");
            objExchange.SelectedItem = "MCX";
            Application.DoEvents();
            Assert.Equal("F&O", m_objMain.Get<ToolStripComboBox>("m_ComboBoxInstrumentType").Text);
            Assert.Equal(new object[] { "FUTCOM", "FUTIDX", "OPTFUT", "OPTCOM" }, m_objMain.Get<ToolStripComboBox>("m_ComboBoxInstrument").Items.Cast<object>().ToArray());
        }

        // The MCX-SX index, futures and options masters that the log-on's download serves (BriroDor/Masters), held as
        // the download puts them: the MCX-SX masters' step (for a user with MCX-SX futures, 1:3) reads them into the
        // market watch's symbol search.
        [Fact]
        public void McxSxMastersFillTheSymbolSearch()
        {
            List<string> lstCopied = new List<string>();
            try
            {
                foreach (string strMaster in new[] { "MCXSXIndexMaster.dbf", "MCXSXDERFuturesScripMaster.dbf", "MCXSXDEROptionsScripMaster.dbf" })
                {
                    foreach (string strTarget in new[] { "MarketViewTerminalMasters\\", Application.StartupPath + "\\MarketViewTerminalMasters\\" })
                    {
                        File.Copy(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/Masters", strMaster)), strTarget + strMaster, true);
                        lstCopied.Add(strTarget + strMaster);
                    }
                }
                tagInfoFeedUserLogOnResponse stResponse = m_objMain.Get<tagInfoFeedUserLogOnResponse>("m_stInfoFeedUserLogOnResponse");
                stResponse.UserPrivilegesResponseInfo.SegmentAllowed[stResponse.UserPrivilegesResponseInfo.nNoOfRecord].SegmentId = 1;
                stResponse.UserPrivilegesResponseInfo.SegmentAllowed[stResponse.UserPrivilegesResponseInfo.nNoOfRecord].InstrumentType = 3;
                stResponse.UserPrivilegesResponseInfo.nNoOfRecord++;
                m_objMain.Set("m_stInfoFeedUserLogOnResponse", stResponse);
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "SetPrivilegesSettings"));
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "ProcessMCXSEMasters"));
                System.Collections.SortedList objFound = null;
                TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.Sort();
                TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.GetFilteredList(true, "SX40", ref objFound);
                Assert.Equal(new[] { "SX40 FAR.SX", "SX40 NEAR.SX", "SX40 NEXT.SX", "SX40.SX" }, objFound.Keys.Cast<string>().ToArray());
                TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllEquity.GetFilteredList(true, "C.SX40", ref objFound);
                Assert.Contains("C.SX40 JAN 18000.SX", objFound.Keys.Cast<string>());
            }
            finally
            {
                lstCopied.ForEach(File.Delete);
            }
        }

        // The index watch tool bar's GOLD and CRUDEOIL: the front futures of the COMEX and NYMEX masters that the masters
        // download serves (BriroDor/Masters), which the tool bar asks for its COMEX and NYMEX entries; and its USDINR:
        // the contributors' spot scrip USDINRCOMP (FT code 6069) of the shipped spot master, loaded as the log-on loads it
        // (a user with the contributors' spot, 17:19, and their forex touchlines, 17:1).
        [Fact]
        public void IndexWatchToolBarAsksTheServedGoldAndCrudeOilFuturesAndTheShippedUsdInr()
        {
            List<string> lstCopied = new List<string>();
            try
            {
                foreach (string strName in new[] { "COMEXScripMaster", "NYMEXScripMaster" })
                {
                    foreach (string strTarget in new[] { "MarketViewTerminalMasters\\", Application.StartupPath + "\\MarketViewTerminalMasters\\" })
                    {
                        File.Copy(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/Masters/" + strName + ".dbf")), strTarget + strName + ".dbf", true);
                        lstCopied.Add(strTarget + strName + ".dbf");
                    }
                }
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "ProcessBCast", 5, 0));
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "ProcessBCast", 8, 0));
            }
            finally
            {
                lstCopied.ForEach(File.Delete);
            }
            Assert.Equal("5|1|5001|F:GC\\G27", m_objMain.Get<string>("l_strComexKey"));
            Assert.Equal("8|1|8001|F:CL\\G27", m_objMain.Get<string>("l_strNymexKey"));

            tagInfoFeedUserLogOnResponse stResponse = m_objMain.Get<tagInfoFeedUserLogOnResponse>("m_stInfoFeedUserLogOnResponse");
            foreach (int[] arrPair in new[] { new[] { 17, 19 }, new[] { 17, 1 } })
            {
                stResponse.UserPrivilegesResponseInfo.SegmentAllowed[stResponse.UserPrivilegesResponseInfo.nNoOfRecord].SegmentId = arrPair[0];
                stResponse.UserPrivilegesResponseInfo.SegmentAllowed[stResponse.UserPrivilegesResponseInfo.nNoOfRecord].InstrumentType = arrPair[1];
                stResponse.UserPrivilegesResponseInfo.nNoOfRecord++;
            }
            m_objMain.Set("m_stInfoFeedUserLogOnResponse", stResponse);
            Assert.Equal((short)0, FormFields.Call(m_objMain.App, "SetPrivilegesSettings"));
            Assert.Equal((short)0, FormFields.Call(m_objMain.App, "InitializeTPContributorInfo"));
            // The tool bar's touchline step for it (its subscription, sent next, needs the feed's connection).
            Assert.Equal((short)0, FormFields.Call(m_objMain.App, "ProcessTPContributorFOREXSpotTouchlineScrip", null, 6069, System.Text.Encoding.ASCII.GetBytes("USDINRCOMP")));
        }

        // A live BURSA MALAYSIA financial spread contract (expiring in 2040) of its master, loaded as the log-on loads it, for
        // a user with the financial spreads (50:4): its touchline step, as a market watch's add takes it, reaches the windows.
        [Fact]
        public void LiveBursaFinancialSpreadContractReachesTheWindows()
        {
            const string MASTER = "BURSAMALAYSIAFinancialSPREADScripMaster.dat";
            byte[] btRecord = Tests.BURSAMALAYSIA.BURSAMALAYSIATests.Record(702, "FKLI", "FKLI\\F40", (int)(new DateTime(2040, 1, 31) - new DateTime(1980, 1, 1)).TotalSeconds, 1500);
            // the master is read through its file class's stream and checked under the startup path (see BURSAMALAYSIATests)
            FileStream objStream = TickerPlant_BURSAMALAYSIA.CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFINANCIALSPREAD;
            string strMaster = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" + MASTER;
            try
            {
                objStream.SetLength(0);
                objStream.Write(btRecord, 0, btRecord.Length);
                objStream.Flush();
                File.WriteAllBytes(strMaster, btRecord);
                tagInfoFeedUserLogOnResponse stResponse = m_objMain.Get<tagInfoFeedUserLogOnResponse>("m_stInfoFeedUserLogOnResponse");
                stResponse.UserPrivilegesResponseInfo.SegmentAllowed[stResponse.UserPrivilegesResponseInfo.nNoOfRecord].SegmentId = 50;
                stResponse.UserPrivilegesResponseInfo.SegmentAllowed[stResponse.UserPrivilegesResponseInfo.nNoOfRecord].InstrumentType = 4;
                stResponse.UserPrivilegesResponseInfo.nNoOfRecord++;
                m_objMain.Set("m_stInfoFeedUserLogOnResponse", stResponse);
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "SetPrivilegesSettings"));
                Assert.Equal(0, m_objMain.Get<TickerPlant_BURSAMALAYSIA.CBURSAMALAYSIADataInfo>("m_objBURSAMALAYSIADataInfo").InitialiseBURSAMALAYSIAFINANCIALSPREADScripMasterFileInfo(MASTER));
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip", null, 702, System.Text.Encoding.ASCII.GetBytes("FKLI\\F40"), 1));
            }
            finally
            {
                objStream.SetLength(0);
                File.Delete(strMaster);
            }
        }

        // Tools > Bond Sensitivity Analysis > Search (the calculator's search, 046's l_objBondSearch_GetSearchWindow): with the
        // exchange ALL, the CCIL NDS-OM bonds of CCILRBINDSOMScripMaster whose ISIN has a schedule in BondScheduleInfo; the
        // key of the bond added is one that the calculator's check (IsBondSensitivityKeyExist) finds.
        [Fact]
        public void BondSearchListsTheShippedBondsAndAddsOneTheCalculatorKnows()
        {
            string[] arrShown = null;
            System.Collections.ArrayList objKeys = new System.Collections.ArrayList();
            EventHandler objIdle = null;
            objIdle = delegate
            {
                TickerPlant_UI.FrmBondSearch objSearch = Application.OpenForms.Cast().OfType<TickerPlant_UI.FrmBondSearch>().FirstOrDefault();
                if (objSearch == null || !objSearch.Visible)
                {
                    return;
                }
                Application.Idle -= objIdle;
                FormFields.Call(objSearch, "m_btnSearch_Click", null, EventArgs.Empty);
                DataGridView objGrid = FormFields.Get<DataGridView>(objSearch, "m_dgvGridView");
                arrShown = objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Exch."].Value + " " + r.Cells["ISIN"].Value + " " + r.Cells["Desc."].Value).ToArray();
                if (objGrid.Rows.Count > 0)
                {
                    objSearch.m_objKeyList.Add(Convert.ToString(objGrid.Rows[0].Cells["Key"].Value));
                }
                FormFields.Call(objSearch, "m_btnAdd_Click", null, EventArgs.Empty);
            };
            Application.Idle += objIdle;
            object[] arrArgs = { 0, objKeys };
            using (new MessageBoxCatcher())
            {
                FormFields.Call(m_objMain.App, "l_objBondSearch_GetSearchWindow", arrArgs);
            }
            Application.Idle -= objIdle;
            // the shipped CCIL bonds (a FIMMDA master that OleDb's tests leave in the startup folder may add its own)
            Assert.Equal(new[] { "CCIL IN0020230085 07.18 GS 2033", "CCIL IN0020240019 07.10 GS 2034", "CCIL IN2220240157 07.45 MH SDL 2035" }, arrShown.Where(s => s.StartsWith("CCIL ")));
            string strKey = (string)((System.Collections.ArrayList)arrArgs[1])[0];
            Assert.Equal("24|1|5611|IN0020230085|CGXX|T1XX|07.18 GS 2033|CONT|RGLR|P", strKey);
            object[] arrCheck = { strKey, false };
            FormFields.Call(m_objMain.App, "IsBondSensitivityKeyExist", arrCheck);
            Assert.True((bool)arrCheck[1]);
        }
    }
}
