/*
 * Drives the LME report windows as live forms under xUnit and checks what they ask for, show and
 * subscribe. Open builds a window by reflection and hooks its web-service request event to a stub.
 * The stub records each request and hands back a fixed DataSet. Open also binds the window's
 * broadcast events by name to a Subscriber that answers for the main program. Each test waits
 * through WindowDriver.Wait for the window's load to subscribe keys or fill its grid, then checks
 * the recorded message code, segment and filter string, the grid cells and the subscribed keys.
 * Subscriber.Sent sets how many broadcasts are counted against the limit of 100.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.Commodity
{
    // The LME report windows that ask the data web service for their report as they load, show the rows it returns and
    // subscribe the rows' LME touchline keys (046: COMDTY > LME Report > Select, CFrmLMEReport; > 24 Hours >
    // Composite, CFrmLMEReport24HrsInterofficeComposite: the same path).
    public class LMEReportWindowTests
    {
        /// <summary>
        /// The default reply is one table of two rows in segment 7 with instrument type 1. The
        /// expected keys, such as "7|1|1001|AL", join a row's segment, type, FT code and exchange
        /// symbol with bars.
        /// </summary>
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("LME");
            foreach (string strColumn in new[] { "nSegmentId", "nInstrumentType", "nFTCode", "sExchangeSymbol", "sDescription",
                "nLastTradedPrice", "nBestBuyQty", "nBestBuyPrice", "nBestSellQty", "nBestSellPrice" })
            {
                // Columns added by name alone are string columns, so every cell holds text and the
                // asserts compare strings such as "2250.5".
                objRows.Columns.Add(strColumn);
            }
            // Row order matters: the tests read Rows[0] as Aluminium and Rows[1] as Copper.
            objRows.Rows.Add("7", "1", "1001", "AL", "Aluminium", "2250.5", "10", "2250", "12", "2251");
            objRows.Rows.Add("7", "1", "1002", "CU", "Copper", "8400", "5", "8399", "6", "8401");
            return objReply;
        }

        // Opens the window as 046's menu handler does; the broadcast count the main program reports is f_nSent of 100.
        private static Form Open(Type f_objType, List<tagInfoFeedRequestStructure> f_lstRequests, ArrayList f_lstSubscribed, int f_nSent,
            Func<DataSet> f_fnReply = null)
        {
            // The window is built through its parameterless constructor, so each type passed in
            // needs one, and the cast below needs each to derive from frmUIBase.
            Form objForm = (Form)Activator.CreateInstance(f_objType);
            ((frmUIBase)objForm).GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
            {
                // The list is locked while the stub adds to it, because the request can arrive on
                // a thread other than the one polling the list.
                lock (f_lstRequests)
                {
                    f_lstRequests.Add(f_stRequest);
                }
                // With no reply function given, the stub falls back to Reply. The window receives
                // the DataSet only through the ref parameter.
                f_objDataSet = (f_fnReply ?? Reply)();
            };
            // Count reports Sent against a fixed limit of 100, so passing 0 leaves the whole limit
            // free.
            Subscriber objMain = new Subscriber(f_lstSubscribed) { Sent = f_nSent };
            // Attach skips any event a window lacks, which lets one Open serve every window type.
            Attach(objForm, "SendEventBCastRequestEvnt", objMain, "Add");
            Attach(objForm, "SendEventDelBCastRequestEvnt", objMain, "Remove");
            // The warehouse and cash-price count events both go to Count, so either window sees
            // the same sent count and limit.
            Attach(objForm, "GetWareHouseBCastRequestEvnt", objMain, "Count");
            Attach(objForm, "GetLMECashPriceBCastRequestEvnt", objMain, "Count");
            // Symbols answers CU before AL, so a sorted symbol list in a window comes from the
            // window itself.
            Attach(objForm, "m_eventGetLMESymbol", objMain, "Symbols");
            // Show starts the window's load. The tests then wait for its results instead of
            // asserting at once.
            objForm.Show();
            return objForm;
        }

        // The main program's handler for the named event, where the window has it.
        private static void Attach(Form f_objForm, string f_strEvent, Subscriber f_objMain, string f_strMethod)
        {
            // GetEvent with a name alone finds public events only, so a non-public event counts as
            // absent and stays unbound.
            System.Reflection.EventInfo objEvent = f_objForm.GetType().GetEvent(f_strEvent);
            if (objEvent != null)
            {
                // CreateDelegate binds the Subscriber method to the event's own delegate type and
                // throws if the method's signature does not match it.
                objEvent.AddEventHandler(f_objForm, Delegate.CreateDelegate(objEvent.EventHandlerType, f_objMain, f_strMethod));
            }
        }

        // What 046 answers: the LME metals it holds (given in no order), the subscriptions, the broadcast count.
        private sealed class Subscriber
        {
            /// <summary>
            /// This is the caller's list, so Add and Remove change the same list the test asserts
            /// on.
            /// </summary>
            private readonly ArrayList m_lstKeys;
            public int Sent;
            public Subscriber(ArrayList f_lstKeys) { m_lstKeys = f_lstKeys; }
            /// <summary>
            /// Every key is appended in the order given, duplicates included; the window and type
            /// arguments are ignored.
            /// </summary>
            public void Add(IGeneralUIWindow f_objWindow, ArrayList f_objKey, short f_nType) { m_lstKeys.AddRange(f_objKey); }
            /// <summary>
            /// ArrayList.Remove drops only the first equal entry, so each removed key takes away
            /// one occurrence.
            /// </summary>
            public void Remove(ArrayList f_objKey, short f_nType) { foreach (object objKey in f_objKey) m_lstKeys.Remove(objKey); }
            /// <summary>
            /// The keys asked about are ignored; the answer is always Sent out of 100.
            /// </summary>
            public void Count(ref int f_nSent, ref int f_nLimit, ArrayList f_objKeys) { f_nSent = Sent; f_nLimit = 100; }
            /// <summary>
            /// The names are appended to the list the window passes in rather than replacing it.
            /// </summary>
            public void Symbols(TickerPlant_Common.CTickerPlantPortFolioInfo f_objInfo, ref ArrayList f_lstSymbols) { f_lstSymbols.Add("CU"); f_lstSymbols.Add("AL"); }
        }

        /// <summary>
        /// Runs once for each window type, together with the message code that window must send.
        /// </summary>
        [Theory]
        [InlineData(typeof(CFrmLMEReport), WebServiceConstant.MsgCode.TERMINAL_LME_REPORT)]
        [InlineData(typeof(CFrmLMEReport24HrsInterofficeComposite), WebServiceConstant.MsgCode.TERMINAL_24HRS_INTEROFFICE_COMPOSITE_LME_REPORT)]
        public void AsksForTheLMEReportShowsItsRowsAndSubscribesTheirKeys(Type f_objType, WebServiceConstant.MsgCode f_enCode)
        {
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();
            ArrayList lstSubscribed = new ArrayList();
            using (Form objForm = Open(f_objType, lstRequests, lstSubscribed, 0))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Subscriptions and rows are awaited separately, since the window may finish one
                // before the other.
                WindowDriver.Wait(() => lstSubscribed.Count >= 2);
                // Under the window's built-in columns.
                WindowDriver.Wait(() => dgvGrid.Rows.Count >= 2);
                // The expected code is cast to short to match the type of the request's message
                // code field.
                Assert.Equal((short)f_enCode, lstRequests[0].l_nMsgCode);
                // The request carries segment 7, the same segment as the reply's rows.
                Assert.Equal(7, lstRequests[0].l_nSegmentId);
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("Aluminium", Convert.ToString(dgvGrid.Rows[0].Cells["sDescription"].Value));
                Assert.Equal("8400", Convert.ToString(dgvGrid.Rows[1].Cells["nLastTradedPrice"].Value));
                // Keys are expected in grid order, each as segment|type|FT code|symbol.
                Assert.Equal(new[] { "7|1|1001|AL", "7|1|1002|CU" }, lstSubscribed.ToArray());
            }
        }

        // A touchline that raises a row's last price colours it as an up tick; new visual settings then give it the new
        // up-tick colour, which the next paint keeps (046: COMDTY > LME Report > 24 Hours > Composite, Visual Settings).
        [Fact]
        public void AnUpTickTakesTheNewUpTickColourOfNewVisualSettings()
        {
            // Starting from the default visual settings keeps settings from an earlier test out of
            // the colours compared here.
            WindowDriver.SetVisualDefaults();
            using (Form objForm = Open(typeof(CFrmLMEReport24HrsInterofficeComposite), new List<tagInfoFeedRequestStructure>(), new ArrayList(), 0))
            {
                CFrmLMEReport24HrsInterofficeComposite objWindow = (CFrmLMEReport24HrsInterofficeComposite)objForm;
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Waiting for row 0 to hold AL's key ensures the touchline built below has a row
                // to match.
                WindowDriver.Wait(() => dgvGrid.Rows.Count >= 2 && Convert.ToString(dgvGrid.Rows[0].Cells["Key"].Value) == "7|1|1001|AL");
                // The touchline's segment, instrument type, FT code and symbol are set to match
                // the key "7|1|1001|AL".
                TickerPlant_LME.CTickerPlantLMETouchline objTouchline = new TickerPlant_LME.CTickerPlantLMETouchline();
                objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
                objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                objTouchline.m_nFTCode = 1001;
                Encoding.ASCII.GetBytes("AL").CopyTo(objTouchline.m_btExchangeSymbol, 0);
                // A close rate of 22600000 with multiplier 4 gives 22600000 / 10^4 = 2260. That is
                // above the row's 2250.5, so the row takes an up tick.
                objTouchline.m_nPriceMultiplier = 4;
                objTouchline.m_objTickerPlantLMEOHLC.m_nCloseRate = 22600000;
                // The message is processed on the test thread, so the cell is updated before the
                // next line reads it.
                objWindow.ProcessMessage(objTouchline);
                // The new price is shown with four decimal places, so 2260 appears as "2260.0000".
                Assert.Equal("2260.0000", Convert.ToString(dgvGrid.Rows[0].Cells["nLastTradedPrice"].Value));

                // The window's current settings are taken as they stand, and only the up-tick
                // colour is changed.
                CVisualSettingStructure objSettings = (CVisualSettingStructure)FormFields.Call(objForm, "FillSettingStructure");
                objSettings.m_stColorUpTick = System.Drawing.Color.Orange;
                typeof(CFrmLMEReport24HrsInterofficeComposite).GetField("m_objVisualSettings", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(objForm, new CFrmUIVisualSettings());
                // The false argument is passed as it stands; the test relies only on the new
                // colour reaching the ticked cell.
                objWindow.m_objVisualSettings_SetNewVisualSettings(objSettings, false);
                // Refresh followed by DoEvents lets a paint run, so the assert checks that the
                // colour survives painting.
                dgvGrid.Refresh();
                Application.DoEvents();

                Assert.Equal(System.Drawing.Color.Orange, dgvGrid.Rows[0].Cells["nLastTradedPrice"].Style.ForeColor);
            }
        }

        // The user widens the window, then right-clicks its grid: the window keeps the size the user gave it
        // (046: COMDTY > LME Report > Evaluation > Daily Unofficial Prices).
        [Fact]
        public void OpeningTheMenuKeepsTheSizeTheUserGave()
        {
            // The evening evaluation window stands for all windows that share this context menu.
            using (Form objForm = Open(typeof(CFrmLMEReportEveningEvaluation), new List<tagInfoFeedRequestStructure>(), new ArrayList(), 0))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // A bound data source marks the end of the load, so the resize that follows is not
                // undone by the load itself.
                WindowDriver.Wait(() => dgvGrid.DataSource != null);
                objForm.Size = new System.Drawing.Size(objForm.Width + 120, objForm.Height + 60);
                // The size is read back after being set, so the compare uses what the form
                // actually took.
                System.Drawing.Size objSize = objForm.Size;
                ContextMenuStrip cmsMenu = FormFields.Get<ContextMenuStrip>(objForm, "m_ContextMenuStrip");
                // Opening the menu at a point inside the grid stands in for a right-click there.
                cmsMenu.Show(dgvGrid, new System.Drawing.Point(10, 40));
                // DoEvents lets the menu's opening handlers run before it is closed and the size
                // compared.
                Application.DoEvents();
                cmsMenu.Close();

                Assert.Equal(objSize, objForm.Size);
            }
        }

        // The LME windows that list the metals the main program holds (sorted), ask for the first one's report as
        // they load and again for the metal the user picks, and show its rows (046: COMDTY > LME Report > Ring,
        // > 24 Hours > Brokers Quote, > Prompt Dates, > Evaluation > Daily Official Prices and
        // Daily Unofficial Prices: the same path; the last two add the date field 1127, -1 for the latest).
        // The filter names the metal by the scrip-name field (1106); the brokers quote by its own field, whose number
        // the joined WebServiceConstant gives.
        [Theory]
        [InlineData(typeof(CFrmLMEReportRing), WebServiceConstant.MsgCode.TERMINAL_LME_REPORT_RING, 1106, "")]
        [InlineData(typeof(CFrmLMEReport24HrsBrokersQuote), WebServiceConstant.MsgCode.TERMINAL_LME_REPORT_24HRS_BROKERS_QUOTE_STRING,
            (int)WebServiceConstant.TouchlineDetailResponseId.LME_BROKER_NAME, "")]
        [InlineData(typeof(CFrmLMEReportPromptDates), WebServiceConstant.MsgCode.TERMINAL_LME_PROMPT_DATES_REPORT, 1106, "")]
        [InlineData(typeof(CFrmLMEReportMorningEvaluation), WebServiceConstant.MsgCode.TERMINAL_MORNING_EVALUATION_LME_REPORT, 1106, "1127=-1|")]
        [InlineData(typeof(CFrmLMEReportEveningEvaluation), WebServiceConstant.MsgCode.TERMINAL_EVENING_EVALUATION_LME_REPORT, 1106, "1127=-1|")]
        public void AsksForTheReportOfEachMetalPickedAndShowsIt(Type f_objType, WebServiceConstant.MsgCode f_enCode, int f_nField, string f_strAfter)
        {
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();
            using (Form objForm = Open(f_objType, lstRequests, new ArrayList(), 0))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cmbSymbol = FormFields.Get<ComboBox>(objForm, "m_TPSymbolComboBox");
                // Both the first request and a bound grid are awaited, so the pick below does not
                // race the load.
                WindowDriver.Wait(() => lstRequests.Count >= 1 && dgvGrid.DataSource != null);
                // Choosing CU in the symbol box sends the second request.
                cmbSymbol.SelectedItem = "CU";
                WindowDriver.Wait(() => lstRequests.Count >= 2);
                WindowDriver.Wait(() => dgvGrid.Rows.Count >= 2);

                // The list comes out sorted as AL, CU, although Symbols gave CU first.
                Assert.Equal(new[] { "AL", "CU" }, cmbSymbol.Items.Cast<string>().ToArray());
                Assert.All(lstRequests, stRequest => Assert.Equal((short)f_enCode, stRequest.l_nMsgCode));
                // The first request names the first sorted metal, for example "|1106=AL|1127=-1|"
                // for the evaluation windows.
                Assert.Equal("|" + f_nField + "=AL|" + f_strAfter, Encoding.ASCII.GetString(lstRequests[0].l_btFilterCriteria));
                Assert.Equal("|" + f_nField + "=CU|" + f_strAfter, Encoding.ASCII.GetString(lstRequests[lstRequests.Count - 1].l_btFilterCriteria));
                // The stub returns the same two rows for every request, so the grid holds
                // Aluminium and Copper whichever metal was picked.
                Assert.Equal("Copper", Convert.ToString(dgvGrid.Rows[1].Cells["sDescription"].Value));
                Assert.Equal("2250.5", Convert.ToString(dgvGrid.Rows[0].Cells["nLastTradedPrice"].Value));
            }
        }

        // The monthly average (046: COMDTY > LME Report > Monthly Average) asks for the first metal's latest month (date
        // field 1127, -1) and shows its days under its built-in columns, with an AVERAGE row after a blank one.
        [Fact]
        public void ShowsTheMonthsDaysAndTheirAverage()
        {
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();
            // This reply has two days priced 2240 and 2260 under the cash bid column that the
            // window's average reads.
            Func<DataSet> fnReply = () =>
            {
                DataSet objReply = new DataSet();
                DataTable objRows = objReply.Tables.Add("Days");
                objRows.Columns.Add("Date");
                objRows.Columns.Add(CUIConstants.TERMINAL_COLUMN_CASH_NBID_RATE);
                objRows.Rows.Add("01-Dec-2026", "2240");
                objRows.Rows.Add("02-Dec-2026", "2260");
                return objReply;
            };
            using (Form objForm = Open(typeof(CFrmLMEReportMonthlyAvg), lstRequests, new ArrayList(), 0, fnReply))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Four rows are expected: the two days, a blank row and the AVERAGE row.
                WindowDriver.Wait(() => dgvGrid.Rows.Count >= 4);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MONTHLY_AVERAGE_LME_REPORT, lstRequests[0].l_nMsgCode);
                Assert.Equal("|1106=AL|1127=-1|", Encoding.ASCII.GetString(lstRequests[0].l_btFilterCriteria));
                Assert.Equal("02-Dec-2026", Convert.ToString(dgvGrid.Rows[1].Cells["Date"].Value));
                Assert.Equal("AVERAGE", Convert.ToString(dgvGrid.Rows[3].Cells["Date"].Value));
                // The average is (2240 + 2260) / 2 = 2250, shown with four decimals.
                Assert.Equal("2250.0000", Convert.ToString(dgvGrid.Rows[3].Cells[CUIConstants.TERMINAL_COLUMN_CASH_NBID_RATE].Value));
            }
        }

        // The cash price window (046: COMDTY > LME Report > Cash Price) asks for the latest prices as it loads; each row
        // pairs a metal's cash and 3-month contracts ("cash|3 months" exchange symbols) and subscribes both keys.
        [Fact]
        public void AsksForTheCashPricesShowsThemAndSubscribesBothContractsOfEachRow()
        {
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();
            ArrayList lstSubscribed = new ArrayList();
            // Each price column comes in a pair: suffix 1 for the cash contract and suffix 2 for
            // the 3-month contract of the same row.
            Func<DataSet> fnReply = () =>
            {
                DataSet objReply = new DataSet();
                DataTable objRows = objReply.Tables.Add("Cash");
                objRows.Columns.Add("nFTCode");
                objRows.Columns.Add("sExchangeSymbol");
                objRows.Columns.Add("sScripName");
                objRows.Columns.Add("Key1");
                objRows.Columns.Add("Key2");
                foreach (string strPrice in new[] { "nBidrate", "nAskrate", "nOpen", "nHighrate", "nLowrate", "nCloserate", "nLtprate" })
                {
                    objRows.Columns.Add(strPrice + "1");
                    objRows.Columns.Add(strPrice + "2");
                }
                // After the five leading columns the values pair up in the order added, so
                // nLtprate1 is 2245 and nLtprate2 is 2265.
                objRows.Rows.Add("1001", "ALC|AL3", "Aluminium", "", "", "2240", "2260", "2241", "2261", "2230", "2250", "2250", "2270", "2220", "2240", "2235", "2255", "2245", "2265");
                objRows.Rows.Add("1002", "CUC|CU3", "Copper", "", "", "8390", "8420", "8391", "8421", "8380", "8410", "8400", "8430", "8370", "8400", "8385", "8415", "8395", "8425");
                return objReply;
            };
            using (Form objForm = Open(typeof(CFrmLMECashPriceReport), lstRequests, lstSubscribed, 0, fnReply))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Four keys are awaited, two contracts for each of the two rows.
                WindowDriver.Wait(() => lstSubscribed.Count >= 4);
                // Waiting for a non-empty name in row 1 makes sure the grid holds the reply's
                // values and not just empty rows.
                WindowDriver.Wait(() => dgvGrid.Rows.Count >= 2 && Convert.ToString(dgvGrid.Rows[1].Cells["sScripName"].Value) != "");


                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_LME_CASH_PRICE_REPORT, lstRequests[0].l_nMsgCode);
                // Only the start of the filter is checked; whatever follows 1195= is not asserted.
                Assert.StartsWith("|1029=1|1195=", Encoding.ASCII.GetString(lstRequests[0].l_btFilterCriteria));
                Assert.Equal("Copper", Convert.ToString(dgvGrid.Rows[1].Cells["sScripName"].Value));
                Assert.Equal("2245", Convert.ToString(dgvGrid.Rows[0].Cells["nLtprate1"].Value));
                // Segment 7 and type 1 are not in this reply, so they come from the window, while
                // the symbols come from splitting "ALC|AL3" and "CUC|CU3".
                Assert.Equal(new[] { "7|1|1001|ALC", "7|1|1001|AL3", "7|1|1002|CUC", "7|1|1002|CU3" }, lstSubscribed.ToArray());
            }
        }

        /// <summary>
        /// With Count reporting 95 of 100 already sent, the report window is expected to refuse the
        /// subscription.
        /// </summary>
        [Fact]
        public void ShowsNothingAndSaysSoWhenTheSubscriptionLimitWouldBePassed()
        {
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();
            ArrayList lstSubscribed = new ArrayList();
            // The catcher records message box texts so the test can read the limit message.
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (Form objForm = Open(typeof(CFrmLMEReport), lstRequests, lstSubscribed, 95))
            {
                // The message box is the signal that the window has made its decision.
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0);

                Assert.Contains(objBoxes.Texts, strText => strText.Contains("Maximum subscription limit exceeded"));
                // The refusal leaves no key subscribed and no data bound to the grid.
                Assert.Empty(lstSubscribed);
                Assert.Null(FormFields.Get<DataGridView>(objForm, "m_dgvGridView").DataSource);
            }
        }
    }
}
