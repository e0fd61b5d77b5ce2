using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_Common;
using TickerPlant_Global;
using Xunit;
using MsgCode = TickerPlant_UI.WebServiceConstant.MsgCode;

namespace Tests.BriroDor
{
    // One window of each kind that the main program joins, opened as a user opens it: the main window started as Main
    // starts it with the log-on's privileges (WrittenWindowsTests.MainProgram), the window's menu item clicked, the window
    // found among the MDI children, its data reaching it through the main program's own dispatch, what it shows read back.
    public class MenuTests : IClassFixture<WrittenWindowsTests.MainProgram>
    {
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        public MenuTests(WrittenWindowsTests.MainProgram f_objMain)
        {
            m_objMain = f_objMain;
            m_objMain.Start();
        }

        // Clicks the item (it, unless f_bAsLeft, and the menus above it enabled, as the log-on's privileges and a workspace
        // leave them) and returns the window of type T that it opened among the main window's MDI children.
        private T Open<T>(string f_strMenuItem, bool f_bAsLeft = false) where T : Form
        {
            ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
            for (ToolStripItem objMenu = f_bAsLeft ? objItem.OwnerItem : objItem; objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Enabled = true;
            }
            List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
            objItem.PerformClick();
            Application.DoEvents();
            return m_objMain.App.MdiChildren.Except(lstBefore).OfType<T>().Single();
        }

        private static void PumpUntil(Func<bool> f_objCondition)
        {
            DateTime dtUntil = DateTime.Now.AddSeconds(20);
            while (!f_objCondition() && DateTime.Now < dtUntil)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(f_objCondition());
        }

        // A report window of the first commit (DERV > Most Active NSE Underlyings): it raises GetWebServiceDataEvent,
        // which the main program answers from the data web service (the stand-in, serving Data_<MsgCode>_<SegmentId>.xml);
        // its grid shows the rows served.
        [Fact]
        public void ReportWindowShowsTheDataSetOfTheDataWebService()
        {
            DataTable objServed = new DataTable("Table");
            foreach (string strColumn in new[] { "sSymbol", "sOptionType", "nContractsTraded", "nOpenInterest" })
            {
                objServed.Columns.Add(strColumn, typeof(string));
            }
            objServed.Rows.Add("NIFTY", "CE", "125400", "3100");
            objServed.Rows.Add("RELIANCE", "PE", "45120", "2200");
            DataSet objData = new DataSet();
            objData.Tables.Add(objServed);
            string strFile = Path.Combine(m_objMain.Folder, "Data_" + (int)MsgCode.TERMINAL_DERIVATIVES_MOST_ACTIVE_UDERLYINGS + "_4.xml");
            objData.WriteXml(strFile, XmlWriteMode.WriteSchema);
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<global::BelbeNor.CFrmMostActiveUnderlyings>("m_MenuItemMostActiveUnderlyings"))
            {
                // it opens at its designer's size (its constructor's m_nWidth x m_nHeight), not as a bare title bar
                Assert.True(objWindow.ClientSize.Width >= 820 && objWindow.ClientSize.Height >= 257, objWindow.ClientSize.ToString());
                // and with its title and control box, as its designer checks the Title menu item (a new window's title was
                // hidden, and a window that takes its titled size back then shrank to nothing)
                Assert.True(objWindow.ControlBox && FormFields.Get<ToolStripMenuItem>(objWindow, "m_ToolStripMenuItemTitle").Checked);
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                PumpUntil(() => objGrid.Rows.Count == 2);
                Assert.Equal(new[] { "NIFTY 125400", "RELIANCE 45120" },
                    objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sSymbol"].Value + " " + r.Cells["nContractsTraded"].Value));
            }
            File.Delete(strFile);
        }

        // Corp. Info > NSE Announcements: the log-on's NSE corporate data privilege (results or announcements) enables it.
        [Fact]
        public void NSEAnnouncementsOpensWithTheLogOnsPrivilege()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<global::SelveLor.CFrmNSEAnnouncements>("m_ToolStripNSEAnnouncementsMenuItem", true))
            {
            }
        }

        // A live window (EQ > Top Gainers > Online): on opening, and at each exchange picked, it subscribes to the feed's
        // price analysis broadcast through the main program (ProcessEQPriceAnalysisCntrlBCast, on the link the log-on
        // opened: here one not connected); the broadcast, handed to the main program's dispatch as the feed library hands
        // it on (ProcessCommCliMultipleMessages), reaches it, and it lists the records ranked by % change.
        [Fact]
        public void LiveToppersWindowShowsThePriceAnalysisBroadcast()
        {
            if (m_objMain.Get<CCommCliInterfaceInfo>("m_objCommCliInterfaceInfo") == null)
            {
                m_objMain.Set("m_objCommCliInterfaceInfo", new CCommCliInterfaceInfo());
            }
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<TickerPlant_UI.CFrmTopGainers>("m_MenuItemTopGainerOnline"))
            {
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").SelectedItem = "NSE";
                // NSE's cash market (segment 4, instrument type 1); prices in paise, in the feed's (network) byte order
                tagInfoFeedEQMultiPriceAnalysisInfo stInfo = new tagInfoFeedEQMultiPriceAnalysisInfo();
                stInfo.InfoFeedMsgHeader.SegmentId = IPAddress.HostToNetworkOrder(4);
                stInfo.InfoFeedMsgHeader.InstrumentType = IPAddress.HostToNetworkOrder(1);
                stInfo.InfoFeedMsgHeader.MsgCode = IPAddress.HostToNetworkOrder(global::BriroDor.CMDITerminalApp.enumNSE.INFOFEED_MULTI_PA);
                stInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
                stInfo.InfoFeedMsgHeader.MsgLength = IPAddress.HostToNetworkOrder(Marshal.SizeOf(typeof(tagInfoFeedEQMultiPriceAnalysisInfo)));
                stInfo.Group = new byte[3];
                stInfo.NumberOfRecords = IPAddress.HostToNetworkOrder(3);
                stInfo.InfoFeedEQPriceAnalysisDetail = new tagInfoFeedEQPriceAnalysisDetail[20];
                string[] arrSymbols = { "INFY", "TCS", "SBIN" };
                int[,] arrPrices = { { 100000, 110000 }, { 200000, 210000 }, { 50000, 60000 } };
                for (int i = 0; i < 20; i++)
                {
                    stInfo.InfoFeedEQPriceAnalysisDetail[i].Symbol = new byte[16];
                    stInfo.InfoFeedEQPriceAnalysisDetail[i].Group = new byte[3];
                    if (i < arrSymbols.Length)
                    {
                        Encoding.ASCII.GetBytes(arrSymbols[i]).CopyTo(stInfo.InfoFeedEQPriceAnalysisDetail[i].Symbol, 0);
                        stInfo.InfoFeedEQPriceAnalysisDetail[i].PreviousClosePrice = IPAddress.HostToNetworkOrder(arrPrices[i, 0]);
                        stInfo.InfoFeedEQPriceAnalysisDetail[i].ClosePrice = IPAddress.HostToNetworkOrder(arrPrices[i, 1]);
                    }
                }
                byte[] btMessage = new byte[Marshal.SizeOf(typeof(tagInfoFeedEQMultiPriceAnalysisInfo))];
                IntPtr objBuffer = Marshal.AllocCoTaskMem(btMessage.Length);
                Marshal.StructureToPtr(stInfo, objBuffer, false);
                Marshal.Copy(objBuffer, btMessage, 0, btMessage.Length);
                Marshal.FreeCoTaskMem(objBuffer);
                FormFields.Call(m_objMain.App, "ProcessCommCliMultipleMessages", btMessage, btMessage.Length);
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                PumpUntil(() => objGrid.Rows.Count == 3);
                Assert.Equal(new[] { "SBIN 20", "INFY 10", "TCS 5" },
                    objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Symbol"].Value + " " + r.Cells["% Change"].Value));
            }
        }

        // Tools > Calculators > Risk starts the risk calculator, RiskCalculator.exe beside the program (run.sh's build puts
        // its stand-in there): a process runs it.
        [Fact]
        public void RiskCalculatorIsStarted()
        {
            ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_MenuItemRiskCalculator");
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Enabled = true;
            }
            Func<int[]> objStarted = () => Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(n => n.All(char.IsDigit)
                && File.Exists("/proc/" + n + "/cmdline") && File.ReadAllText("/proc/" + n + "/cmdline").Contains("RiskCalculator.exe")).Select(int.Parse).ToArray();
            objItem.PerformClick();
            PumpUntil(() => objStarted().Length > 0);
            foreach (int nProcess in objStarted())
            {
                System.Diagnostics.Process.GetProcessById(nProcess).Kill();
            }
        }
    }
}
