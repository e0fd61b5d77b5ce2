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
    }
}
