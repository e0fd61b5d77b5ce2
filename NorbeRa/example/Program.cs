// Does what Excel does with the add-in, and no more: loads Connect (OnConnection with the Excel stand-in's
// application, then OnStartupComplete), starts the RTD server with a callback, connects two =RTD topics as a user
// types them, hands the add-in two touchlines in the form the terminal sends over WM_COPYDATA (a window message built
// in this process, read by CopyData's own handling) and calls RefreshData, printing what comes back.
using System;
using System.Reflection;
using System.Windows.Forms;
using Extensibility;
using Microsoft.Office.Core;
using NorbeRa;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    public static class Program
    {
        private class CUpdateEvent : Excel.IRTDUpdateEvent
        {
            public int HeartbeatInterval { get; set; }
            public void UpdateNotify() { Console.WriteLine("UpdateNotify: new data waits"); }
            public void Disconnect() { }
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Excel.Application l_objExcel = new Excel.Application();
            l_objExcel.Workbooks.Add(Missing.Value);

            Connect l_objAddIn = new Connect();
            Array l_arrCustom = new object[0];
            l_objAddIn.OnConnection(l_objExcel, ext_ConnectMode.ext_cm_Startup, null, ref l_arrCustom);
            l_objAddIn.OnStartupComplete(ref l_arrCustom);
            foreach (CommandBarControl l_objControl in l_objExcel.CommandBars["Worksheet Menu Bar"].Controls)
                Console.WriteLine("menu: " + l_objControl.Caption + " (enabled: " + l_objControl.Enabled + ")");

            RTDServerMain l_objServer = new RTDServerMain();
            l_objServer.ServerStart(new CUpdateEvent());
            string[] l_strTopics = { "NSE#RELIANCE#LTP", "NSE#TCS#LTP" };
            for (int l_nTopic = 0; l_nTopic < l_strTopics.Length; l_nTopic++)
            {
                bool l_bGetNewValues = false;
                Array l_arrStrings = new object[] { l_strTopics[l_nTopic] };
                object l_objFirst = l_objServer.ConnectData(l_nTopic + 1, ref l_arrStrings, ref l_bGetNewValues);
                Console.WriteLine("ConnectData " + (l_nTopic + 1) + " " + l_strTopics[l_nTopic] + ": \"" + l_objFirst + "\"");
            }

            // The terminal's side of the channel, in this process.
            Form l_frmTerminal = new Form();
            CopyData l_objTerminal = new CopyData();
            l_objTerminal.AssignHandle(l_frmTerminal.Handle);
            l_objTerminal.Channels.Add("MyDataStream");
            l_objTerminal.Channels["MyDataStream"].Send("1@NSE#RELIANCE#LTP=2450.5");
            l_objTerminal.Channels["MyDataStream"].Send("1@NSE#TCS#LTP=3890.25");

            int l_nTopicCount = 0;
            object[,] l_objValues = (object[,])l_objServer.RefreshData(ref l_nTopicCount);
            for (int l_nIndex = 0; l_nIndex < l_nTopicCount; l_nIndex++)
                Console.WriteLine("RefreshData: topic " + l_objValues[0, l_nIndex] + " = " + l_objValues[1, l_nIndex]);

            l_objTerminal.Channels.Remove("MyDataStream");
            l_objTerminal.ReleaseHandle();
            l_objServer.ServerTerminate();
            l_objAddIn.OnBeginShutdown(ref l_arrCustom);
            l_objAddIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref l_arrCustom);
            Environment.Exit(0);
        }
    }
}
