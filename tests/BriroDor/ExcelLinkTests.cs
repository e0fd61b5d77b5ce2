using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dde.Client;
using TickerPlant_UI;
using Tests.OleDb;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The main program's links to Excel, as a sheet uses them: by DDE (=LorvadexDDEServer|Topic!Item, the terminal's
    // MyServer) and by RTD (the add-in's "MyDataStream" CopyData channel). The main window starts as Main starts it and
    // logs on through File -> Login against the feed's stand-in (as FeedTests), whose touchlines file holds INFY and TCS:
    // the log-on's post-login work opens the Excel channel (loadExcelDataChannel) and registers the DDE server. Excel's
    // switches are on, as the start's Excel probe sets them where Excel is installed (Mono has no Excel or COM to find).
    public class ExcelLinkTests
    {
        private const string USERS = "user|demo|demo123|0|Logon Successful.|1|1|0|500|0|4:1:0:1,2:1:0:1\n";

        // a sheet's key for an NSE cash scrip: segment|instrument type|message code|FT code|series|market type, the code the
        // terminal gives an NSE cash touchline (MessageCodes.EMT_ORDERINSERTION_NSE_RCCD, GetMsgCode)
        private const string INFY = "4|1|141|1594|EQ|N";
        private const string TCS = "4|1|141|11536|EQ|N";

        private static string Touchline(int f_nFTCode, string f_strSymbol, int f_nPrice)
        {
            return "NSEEQ|FTCode=" + f_nFTCode + "|Symbol=" + f_strSymbol + "|Series=EQ|MarketType=N|LastTradedPrice=" + f_nPrice +
                "|InfoFeedNSEEQOHLC.ClosingPrice=" + f_nPrice + "|PreviousClosePrice=" + f_nPrice + "|TotalTradedQty=1000\n";
        }

        private sealed class Terminal : IDisposable
        {
            private readonly string m_strFolder = Path.Combine(Path.GetTempPath(), "ExcelLinkTests" + Guid.NewGuid().ToString("N"));
            private readonly List<string> m_lstWritten;
            private readonly Process m_objServer;
            private readonly System.Windows.Forms.Timer m_objAnswerTimer = new System.Windows.Forms.Timer { Interval = 100 };
            private readonly bool[] m_arrSwitches = { CUIFunctions.UseTPExcelRTDUtil, CUIFunctions.UseTPExcelDDEUtil, CUIFunctions.ExportToExcelRTD };
            private bool m_bLogOn;
            public readonly string TouchlinesFile;
            public readonly global::BriroDor.CMDITerminalApp App;

            public Terminal()
            {
                MasterTable.OpenDataLayer();
                string strFields = "nPartnId N 2 0, nFTCode N 10 0, nToken N 10 0, sSymbol C 10 0, sSeries C 2 0, nIssuedCap N 20 0, " +
                    "nNorSecSta N 5 0, nNorMktAlw N 5 0, nRegulrLot N 10 0, nPriceTick N 10 0, nfrezPerc N 10 0, nLstUpdTim N 10 0, sDelFlag C 1 0, " +
                    "nFaceValue N 10 0, sSecDesc C 25 0, sISIN C 12 0";
                MasterTable.Write("NSEEQScripMaster", strFields,
                    new object[] { 1, 1594, 1594, "INFY", "EQ", 2070000000, 0, 1, 1, 5, 20, 1000, "N", 5, "INFOSYS LIMITED", "INE009A01021" },
                    new object[] { 1, 11536, 11536, "TCS", "EQ", 3620000000, 0, 1, 1, 5, 20, 1000, "N", 1, "TATA CONSULTANCY", "INE467B01029" });

                Directory.CreateDirectory(m_strFolder);
                string strUsers = Path.Combine(m_strFolder, "users.txt");
                TouchlinesFile = Path.Combine(m_strFolder, "touchlines.txt");
                File.WriteAllText(strUsers, USERS);
                File.WriteAllText(TouchlinesFile, Touchline(1594, "INFY", 150025) + Touchline(11536, "TCS", 389025));
                TcpListener objFree = new TcpListener(IPAddress.Loopback, 0);
                objFree.Start();
                int nPort = ((IPEndPoint)objFree.LocalEndpoint).Port;
                objFree.Stop();
                m_objServer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../stubs/FeedServer/bin/Debug/FeedServer.exe")) +
                    "\" " + nPort + " \"" + strUsers + "\" \"" + TouchlinesFile + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                m_objServer.OutputDataReceived += (s, e) => { };
                m_objServer.BeginOutputReadLine();
                WaitFor(() => Accepts(nPort), 20000);

                m_lstWritten = StartTests.PutStartFolder();
                string strConfig = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Configuration>\n  <LBS>127.0.0.1:" + nPort + ":0</LBS>\n" +
                    "  <Local-Addr>0:0:0</Local-Addr>\n  <Remote-Addr>127.0.0.1:" + nPort + ":0</Remote-Addr>\n</Configuration>\n";
                foreach (string strTarget in new[] { Path.Combine(Application.StartupPath, "ClientConfiguration.xml"), Application.StartupPath + "\\ClientConfiguration.xml" })
                {
                    File.WriteAllText(strTarget, strConfig);
                }
                CUIFunctions.UseTPExcelRTDUtil = CUIFunctions.UseTPExcelDDEUtil = CUIFunctions.ExportToExcelRTD = true;
                bool bUpdateDue;
                App = StartTests.StartAsMain(out bUpdateDue);
                m_objAnswerTimer.Tick += Answer;
                m_objAnswerTimer.Start();
            }

            private static bool Accepts(int f_nPort)
            {
                try
                {
                    using (TcpClient objClient = new TcpClient())
                    {
                        objClient.Connect(IPAddress.Loopback, f_nPort);
                        return true;
                    }
                }
                catch (SocketException)
                {
                    return false;
                }
            }

            // File -> Login, the dialog filled in and Login pressed, the terms accepted; until the data menus are enabled
            public void LogOn()
            {
                m_bLogOn = true;
                FormFields.Get<ToolStripMenuItem>(App, "m_MenuItemLogin").PerformClick();
                WaitFor(() => FormFields.Get<ToolStripMenuItem>(App, "m_MenuItemMarket").Enabled, 60000);
            }

            private void Answer(object sender, EventArgs e)
            {
                foreach (Form objForm in Application.OpenForms.Cast().Where(f => f.Visible).ToList())
                {
                    if (objForm is CFrmLogin && m_bLogOn)
                    {
                        m_bLogOn = false;
                        FormFields.Get<TextBox>(objForm, "m_TxtBoxUserId").Text = "demo";
                        FormFields.Get<TextBox>(objForm, "m_TxtBoxPassword").Text = "demo123";
                        FormFields.Get<Button>(objForm, "m_BtnLogIn").PerformClick();
                    }
                    else if (objForm is CFrmWorkSpaceManager)
                    {
                        objForm.BeginInvoke(new Action(objForm.Close));
                    }
                    else if (objForm is CFrmTermsAndConditions && !FormFields.Get<CheckBox>(objForm, "m_CheckBoxIAgree").Checked)
                    {
                        objForm.BeginInvoke(new Action(() =>
                        {
                            FormFields.Get<CheckBox>(objForm, "m_CheckBoxIAgree").Checked = true;
                            FormFields.Get<Button>(objForm, "m_btnOk").PerformClick();
                        }));
                    }
                }
            }

            public void Dispose()
            {
                m_objAnswerTimer.Dispose();
                // as the program's CleanUp at exit: the DDE server disposed, the Excel consumer thread ended
                IDisposable objServer = FormFields.Get<IDisposable>(App, "server");
                if (objServer != null)
                {
                    objServer.Dispose();
                }
                if (App.consumerThread != null)
                {
                    App.consumerThread.Abort();
                }
                // the news refresh timer stopped, as the program's log-off stops it (CMDITerminalApp.LoginConfigurationAndCleanUp.cs): a disposed window's timer
                // would still tick into the next test and ask the news service
                App.CloseRefreshTimer();
                App.Dispose();
                // under Mono a NativeWindow given a window's handle hears nothing of the window's end: the terminal's channel
                // window is closed here, or the next test's add-in would reach this terminal too
                IDisposable objChannel = FormFields.Get<IDisposable>(App, "m_objMasterPumpForExcel");
                if (objChannel != null)
                {
                    objChannel.Dispose();
                }
                CUIFunctions.UseTPExcelRTDUtil = m_arrSwitches[0];
                CUIFunctions.UseTPExcelDDEUtil = m_arrSwitches[1];
                CUIFunctions.ExportToExcelRTD = m_arrSwitches[2];
                if (!m_objServer.HasExited)
                {
                    m_objServer.Kill();
                }
                m_objServer.WaitForExit(5000);
                m_lstWritten.ForEach(File.Delete);
                File.Delete(Application.StartupPath + "\\LoginInfo.dat");
                Directory.Delete(m_strFolder, true);
            }
        }

        private static void WaitFor(Func<bool> f_objCondition, int f_nTimeoutMs)
        {
            Stopwatch objWatch = Stopwatch.StartNew();
            while (!f_objCondition())
            {
                Assert.True(objWatch.ElapsedMilliseconds < f_nTimeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Excel's part of a DDE link, in the same process (stubs/NDde's DdeClient): connected to the terminal's service,
        // two items advised (INFY's and TCS's last traded price); their values come as the feed's touchlines for the two
        // scrips (subscribed by the advise) pass the terminal's dispatch, and INFY's changes with its next touchline.
        [Fact]
        public void DdeLinkedItemsTakeTheTouchlinesValues()
        {
            using (new MessageBoxCatcher())
            using (Terminal objTerminal = new Terminal())
            {
                objTerminal.LogOn();
                Dictionary<string, string> objValues = new Dictionary<string, string>();
                using (DdeClient objExcel = new DdeClient("LorvadexDDEServer", "Quote"))
                {
                    objExcel.Advise += (s, e) => { lock (objValues) { objValues[e.Item] = e.Text; } };
                    objExcel.Connect();
                    string strInfy = INFY.Replace("|", "#") + "#LTP";
                    string strTcs = TCS.Replace("|", "#") + "#LTP";
                    objExcel.StartAdvise(strInfy, 1);
                    objExcel.StartAdvise(strTcs, 1);
                    Func<string, string> objValue = strItem => { lock (objValues) { string strText; return objValues.TryGetValue(strItem, out strText) ? strText : null; } };
                    WaitFor(() => objValue(strInfy) == "1500.25" && objValue(strTcs) == "3890.25", 30000);

                    File.AppendAllText(objTerminal.TouchlinesFile, Touchline(1594, "INFY", 151050));
                    WaitFor(() => objValue(strInfy) == "1510.5", 30000);
                    Assert.Equal("1510.5", Encoding.ASCII.GetString(objExcel.Request(strInfy, 1)));
                }
            }
        }

        // File > LogOff in a named workspace (File > New WorkSpace), Yes to log off and then Cancel at "Do You Want to Save
        // WorkSpace?": the log-off is given up, the user stays logged on, and a sheet's DDE link still takes the touchlines.
        [Fact]
        public void DdeLinkStillTakesTheTouchlinesAfterALogOffCancelledAtTheWorkSpacePrompt()
        {
            List<string> lstAsked = new List<string>();
            try
            {
                using (System.Windows.Forms.Timer objAnswer = new System.Windows.Forms.Timer { Interval = 50 })
                using (Terminal objTerminal = new Terminal())
                {
                    // the message boxes answered as the user does: Yes to log off, Cancel at the workspace's save, OK else
                    objAnswer.Tick += (s, e) =>
                    {
                        foreach (Form objBox in Application.OpenForms.Cast().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                        {
                            string strText = (string)objBox.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(objBox);
                            lstAsked.Add(strText);
                            objBox.DialogResult = strText == "Do You Want to Save WorkSpace?" ? DialogResult.Cancel : strText == "Are You Sure, You Want To Logoff?" ? DialogResult.Yes : DialogResult.OK;
                        }
                    };
                    objAnswer.Start();
                    objTerminal.LogOn();
                    WorkSpaceTests.Click(objTerminal.App, "m_MenuItemNewWorkSpace");
                    Dictionary<string, string> objValues = new Dictionary<string, string>();
                    using (DdeClient objExcel = new DdeClient("LorvadexDDEServer", "Quote"))
                    {
                        objExcel.Advise += (s, e) => { lock (objValues) { objValues[e.Item] = e.Text; } };
                        objExcel.Connect();
                        string strInfy = INFY.Replace("|", "#") + "#LTP";
                        objExcel.StartAdvise(strInfy, 1);
                        Func<string> objValue = () => { lock (objValues) { string strText; return objValues.TryGetValue(strInfy, out strText) ? strText : null; } };
                        WaitFor(() => objValue() == "1500.25", 30000);

                        lstAsked.Clear();
                        FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemLogOff").PerformClick();
                        Assert.Equal(new[] { "Are You Sure, You Want To Logoff?", "Do You Want to Save WorkSpace?" }, lstAsked);

                        File.AppendAllText(objTerminal.TouchlinesFile, Touchline(1594, "INFY", 151050));
                        WaitFor(() => objValue() == "1510.5", 30000);
                        Assert.True(objExcel.IsConnected);
                    }
                }
            }
            finally
            {
                WorkSpaceTests.DeleteUserEntries("WorkSpace");
            }
        }

        // The add-in's part of the RTD link, in the same process: a window with the "MyDataStream" channel open (as the
        // add-in's message window), told that the terminal is up, asks for two scrips as the add-in does ("handle~Add<key>");
        // the text the terminal hands to the channel for each scrip's touchline is read back.
        [Fact]
        public void RtdChannelGetsTheTouchlinesText()
        {
            using (new MessageBoxCatcher())
            using (Form objSheetWindow = new Form())
            using (global::BriroDor.CopyData objAddIn = new global::BriroDor.CopyData(null, null))
            {
                List<string> lstReceived = new List<string>();
                objAddIn.AssignHandle(objSheetWindow.Handle);
                objAddIn.Channels.Add("MyDataStream");
                objAddIn.DataReceived += (s, e) => { lock (lstReceived) { lstReceived.Add(Convert.ToString(e.Data)); } };
                using (Terminal objTerminal = new Terminal())
                {
                    objTerminal.LogOn();
                    // a touchline's text: "1@" (online) and key#field=value for each field, '|' between them
                    Func<string, string> objText = strKey => { lock (lstReceived) { return lstReceived.FirstOrDefault(t => t.StartsWith("1@" + strKey.Replace("|", "#") + "#")); } };
                    Assert.Contains("AppUP", lstReceived);
                    objAddIn.Channels["MyDataStream"].Send(objSheetWindow.Handle + "~Add" + INFY, null);
                    objAddIn.Channels["MyDataStream"].Send(objSheetWindow.Handle + "~Add" + TCS, null);
                    WaitFor(() => objText(INFY) != null && objText(TCS) != null, 30000);
                    Assert.StartsWith("1@4#1#141#1594#EQ#N#LTP=1500.25|4#1#141#1594#EQ#N#LTQ=0|", objText(INFY));
                    Assert.Contains("|4#1#141#1594#EQ#N#Close=1500.25|4#1#141#1594#EQ#N#ATP=0|4#1#141#1594#EQ#N#Volume=1000|", objText(INFY));
                    Assert.StartsWith("1@4#1#141#11536#EQ#N#LTP=3890.25|", objText(TCS));
                }
            }
        }

        // The add-in's symbol search, as a sheet's cell asks it ("handle~SearchOnSymbol<symbol>#<column>#..."): the terminal
        // answers with the request and an RTD formula for each column it accepts, keyed by the scrip's row key and the
        // column's heading (a name with a dash, as Date-Time, is a column, not a formula); a formula whose bracket is never
        // closed gets none.
        [Fact]
        public void SymbolSearchGivesAFormulaForEachValidColumn()
        {
            using (new MessageBoxCatcher())
            using (Form objSheetWindow = new Form())
            using (global::BriroDor.CopyData objAddIn = new global::BriroDor.CopyData(null, null))
            {
                List<string> lstReceived = new List<string>();
                objAddIn.AssignHandle(objSheetWindow.Handle);
                objAddIn.Channels.Add("MyDataStream");
                objAddIn.DataReceived += (s, e) => { lock (lstReceived) { lstReceived.Add(Convert.ToString(e.Data)); } };
                using (Terminal objTerminal = new Terminal())
                {
                    objTerminal.LogOn();
                    const string REQUEST = "SearchOnSymbolINFY.NSE#Prev Settlement Price#Date-Time#(LTP+Close";
                    objAddIn.Channels["MyDataStream"].Send(objSheetWindow.Handle + "~" + REQUEST, null);
                    Func<string> objReply = () => { lock (lstReceived) { return lstReceived.FirstOrDefault(t => t.StartsWith(REQUEST)); } };
                    WaitFor(() => objReply() != null, 30000);
                    Assert.Equal(REQUEST + ";=RTD(\"LorvadexRTDServer\",,\"4#1#141#1594#EQ#N#Prev Settlement Price\");=RTD(\"LorvadexRTDServer\",,\"4#1#141#1594#EQ#N#S#Date-Time\")", objReply());
                }
            }
        }
    }
}
