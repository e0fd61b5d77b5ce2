using System;
using System.Reflection;
using Extensibility;
using Microsoft.Office.Core;
using NorbeRa;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests.NorbeRa
{
    public class AddInTests
    {
        // Excel loads the add-in: Connect is created, OnConnection gets the application, the menu goes on the
        // worksheet menu bar, and a click on it reaches the add-in's handler.
        [Fact]
        public void ConnectPutsQuickWatchOnTheWorksheetMenuBar()
        {
            Excel.Application l_objExcel = new Excel.Application();
            l_objExcel.Workbooks.Add(Missing.Value);
            Connect l_objConnect = new Connect();
            Array l_arrCustom = new object[0];

            l_objConnect.OnConnection(l_objExcel, ext_ConnectMode.ext_cm_AfterStartup, null, ref l_arrCustom);
            l_objConnect.OnStartupComplete(ref l_arrCustom);

            CommandBar l_objBar = l_objExcel.CommandBars["Worksheet Menu Bar"];
            Assert.Equal(1, l_objBar.Controls.Count);
            CommandBarButton l_objButton = (CommandBarButton)l_objBar.Controls[1];
            Assert.Equal("QuickWatch", l_objButton.Caption);
            Assert.Equal("QuickWatch", l_objButton.Tag);
        }

        // The RTD server gets Excel from the add-in at ServerStart and writes tick rows into a sheet: each new
        // tick goes in just below the heading row, and the earlier ones move down.
        [Fact]
        public void TicksWrittenIntoASheetReadBackNewestFirst()
        {
            Excel.Application l_objExcel = new Excel.Application();
            l_objExcel.Workbooks.Add(Missing.Value);
            Connect l_objConnect = new Connect();
            Array l_arrCustom = new object[0];
            l_objConnect.OnConnection(l_objExcel, ext_ConnectMode.ext_cm_AfterStartup, null, ref l_arrCustom);
            RTDServerMain l_objServer = new RTDServerMain();
            l_objServer.ServerStart(new CUpdateEvent());
            Excel.Worksheet l_objSheet = (Excel.Worksheet)l_objExcel.ActiveSheet;

            int l_nRowCount = 1;
            Excel.Range l_objRange = null;
            l_objServer.WriteToExcel(l_objSheet, 1, 1, 2, 0, 1, new object[,] { { "10:00", 101.5 } }, ref l_nRowCount, ref l_objRange, -1);
            l_objServer.WriteToExcel(l_objSheet, 1, 1, 2, 0, 1, new object[,] { { "10:01", 102.25 } }, ref l_nRowCount, ref l_objRange, -1);

            Assert.Equal("10:01", l_objSheet.Cells[2, 1].Value2);
            Assert.Equal(102.25, l_objSheet.Cells[2, 2].Value2);
            Assert.Equal("10:00", l_objSheet.Cells[3, 1].Value2);
            Assert.Equal(101.5, l_objSheet.Cells[3, 2].Value2);
        }

        // Excel asks for two =RTD topics; the terminal sends a touchline over WM_COPYDATA on the "MyDataStream"
        // channel ("flag@key=value|..."), the server tells Excel, and RefreshData hands the value to the topic
        // whose key it names. The topic for a scrip the touchline does not name gets "" at ConnectData and is left
        // out of RefreshData.
        [Fact]
        public void RtdTopicGetsTheValueOfItsTouchline()
        {
            Excel.Application l_objExcel = new Excel.Application();
            l_objExcel.Workbooks.Add(Missing.Value);
            Connect l_objConnect = new Connect();
            Array l_arrCustom = new object[0];
            l_objConnect.OnConnection(l_objExcel, ext_ConnectMode.ext_cm_AfterStartup, null, ref l_arrCustom);
            CUpdateEvent l_objCallback = new CUpdateEvent();
            RTDServerMain l_objServer = new RTDServerMain();
            l_objServer.ServerStart(l_objCallback);

            bool l_bGetNewValues = false;
            Array l_arrTopic = new object[] { "NSE#RELIANCE#LTP" };
            l_objServer.ConnectData(1, ref l_arrTopic, ref l_bGetNewValues);
            Array l_arrUnknown = new object[] { "NSE#NOSUCHSCRIP#LTP" };
            Assert.Equal("", l_objServer.ConnectData(2, ref l_arrUnknown, ref l_bGetNewValues));

            System.Windows.Forms.Form l_frmTerminal = new System.Windows.Forms.Form();
            CopyData l_objTerminal = new CopyData();
            l_objTerminal.AssignHandle(l_frmTerminal.Handle);
            l_objTerminal.Channels.Add("MyDataStream");
            l_objTerminal.Channels["MyDataStream"].Send("1@NSE#RELIANCE#LTP=2450.5|NSE#TCS#LTP=3890");
            l_objTerminal.Channels.Remove("MyDataStream");
            l_objTerminal.ReleaseHandle();
            l_frmTerminal.Dispose();

            Assert.True(l_objCallback.m_nNotified > 0);
            int l_nTopicCount = 0;
            object[,] l_objValues = (object[,])l_objServer.RefreshData(ref l_nTopicCount);
            Assert.Equal(1, l_nTopicCount);
            Assert.Equal(1, l_objValues[0, 0]);
            Assert.Equal(2450.5, l_objValues[1, 0]);
            l_objServer.ServerTerminate();
        }

        // A minute-data topic whose sheet is in the second workbook open: that sheet keeps the topic's columns in a
        // custom property named after the topic's key, and ConnectData asks the terminal for the key with them
        // ("handle~Add<key>##<columns>").
        [Fact]
        public void MinuteDataTopicInAnotherWorkbookIsAskedFor()
        {
            Excel.Application l_objExcel = new Excel.Application();
            l_objExcel.Workbooks.Add(Missing.Value);
            Excel.Workbook l_objBook = l_objExcel.Workbooks.Add(Missing.Value);
            l_objBook.Worksheets[1].CustomProperties.Add("MINUTE_DATA|T1|1|1|3|2|0|INFY", "dtDateTime^Open^Close");
            Connect l_objConnect = new Connect();
            Array l_arrCustom = new object[0];
            l_objConnect.OnConnection(l_objExcel, ext_ConnectMode.ext_cm_AfterStartup, null, ref l_arrCustom);
            RTDServerMain l_objServer = new RTDServerMain();
            l_objServer.ServerStart(new CUpdateEvent());

            System.Windows.Forms.Form l_frmTerminal = new System.Windows.Forms.Form();
            CopyData l_objTerminal = new CopyData();
            System.Collections.Generic.List<string> l_lstReceived = new System.Collections.Generic.List<string>();
            l_objTerminal.DataReceived += (s, e) => l_lstReceived.Add(Convert.ToString(e.Data));
            l_objTerminal.AssignHandle(l_frmTerminal.Handle);
            l_objTerminal.Channels.Add("MyDataStream");
            bool l_bGetNewValues = false;
            Array l_arrTopic = new object[] { "MINUTE_DATA#T1#1#1#3#2#0#INFY#1" };
            l_objServer.ConnectData(1, ref l_arrTopic, ref l_bGetNewValues);
            l_objTerminal.Channels.Remove("MyDataStream");
            l_objTerminal.ReleaseHandle();
            l_frmTerminal.Dispose();

            Assert.Contains(l_lstReceived, t => t.EndsWith("~AddMINUTE_DATA|T1|1|1|3|2|0|INFY##dtDateTime^Open^Close"));
            l_objServer.ServerTerminate();
        }

        private class CUpdateEvent : Excel.IRTDUpdateEvent
        {
            public int HeartbeatInterval { get; set; }
            public int m_nNotified;
            public void UpdateNotify() { m_nNotified++; }
            public void Disconnect() { }
        }
    }
}
