using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // Report windows whose requests got no data set, or one in another shape than the window reads, opened from
    // their menus as ReportData4Tests opens its windows, over the data sets that run.sh serves (BriroDor/ReportData):
    // on the exchange picked, each grid shows the rows served in the shape its bind reads.
    public class ReportData5Tests : IClassFixture<WrittenWindowsTests.MainProgram>
    {
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        public ReportData5Tests(WrittenWindowsTests.MainProgram f_objMain)
        {
            m_objMain = f_objMain;
            m_objMain.Start();
            foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData"))))
            {
                // once a run: a window of the case before may still be reading its data set
                if (!File.Exists(Path.Combine(m_objMain.Folder, Path.GetFileName(strFile))))
                {
                    File.Copy(strFile, Path.Combine(m_objMain.Folder, Path.GetFileName(strFile)));
                }
            }
        }

        // f_strExchange picked (and Apply, where the window has one) after the window opened with the user's segment pairs
        // and exchanges f_strPairs (segment|instrument, or segment=exchange); the rows of the grid, each its cells of
        // f_strColumns joined by spaces, joined by commas.
        [Theory]
        [InlineData("m_MenuItemAdvanceDeclinesReport", "NSE", "Blank,EQ,BE,NIFTY 50,TOTAL", "Advances 820 40 31 1100,Declines 610 22 19 900,Unchanged 15   20", "4|1,3|1")]
        [InlineData("m_MenuItemAdvanceDeclinesReport", "BSE", "Blank,A,B,T,TOTAL", "Advances 820 240 40 1100,Declines 610 270 20 900,Unchanged 15 4 1 20", "4|1,3|1")]
        [InlineData("m_MenuItemIndexTrendToolStrip", "BSE", "sIndexName,nClose", "SENSEX 81245.6,BSE 100 25840.3,BSE 200 11210.7,BSE MIDCAP 45890.2", "4|1,3|1")]
        [InlineData("m_MenuItemActiveContract", "MCX", "sSymbol,sExpiryDateValue,nLastTradedPrice,nTradedValue", "CRUDEOIL 19-Jan-2027 6215.00 2996.25,GOLD 05-Feb-2027 76123.00 1631.32,NATURALGAS 27-Jan-2027 265.40 659.29,SILVER 05-Mar-2027 91230.00 416.23,COPPER 30-Jan-2027 812.35 124.29", "2=MCX,9=NCDEX")]
        [InlineData("m_MenuItemActiveContract", "NCDEX", "sSymbol,sExpiryDateValue,nLastTradedPrice,nTradedValue", "SOYBEAN 20-Jan-2027 4620.00 71.24,CHANA 20-Jan-2027 5870.00 57.70", "2=MCX,9=NCDEX")]
        [InlineData("m_MenuItemUnusual", "MCX", "sExchangeSymbol,nPrevTradedVolume,nPercentChgOI", "NATURALGAS 8120 25.00,CRUDEOIL 25400 10.03,COPPER 3310 8.57,ZINC 2210 4.61", "2=MCX,9=NCDEX")]
        public void ReportShowsTheRowsServedForTheExchangePicked(string f_strMenuItem, string f_strExchange, string f_strColumns, string f_strRows, string f_strPairs)
        {
            string[] arrPairs = f_strPairs.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Where(p => !p.Contains("=")).ToArray();
            string[] arrExchanges = f_strPairs.Split(',').Where(p => p.Contains("=") && !TickerPlant_UI.CUIFunctions.m_objExchangeList.ContainsKey(p.Split('=')[0])).ToArray();
            Array.ForEach(arrPairs, p => TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash[p] = p);
            Array.ForEach(arrExchanges, p => TickerPlant_UI.CUIFunctions.m_objExchangeList[p.Split('=')[0]] = p.Split('=')[1]);
            ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Enabled = true;
            }
            try
            {
                using (new MessageBoxCatcher())
                {
                    Form[] arrBefore = m_objMain.App.MdiChildren;
                    objItem.PerformClick();
                    Application.DoEvents();
                    using (Form objWindow = m_objMain.App.MdiChildren.Except(arrBefore).Single())
                    {
                        ComboBox objExchange = (ComboBox)objWindow.Controls.Find("m_TPComboBoxExchange", true).Concat(objWindow.Controls.Find("m_TPExchangeComboBox", true)).First();
                        DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                        // The windows fill one data set from each reply: the opening exchange's reply is awaited, so that
                        // it cannot come in after the picked exchange's.
                        DateTime dtOpened = DateTime.Now.AddSeconds(5);
                        while (objGrid.DataSource == null && DateTime.Now < dtOpened)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        objExchange.SelectedItem = f_strExchange;
                        if (objWindow.Controls.Find("m_BtnApply", true).FirstOrDefault() is Button objApply)
                        {
                            objApply.PerformClick();
                        }
                        Func<string> objShown = () => string.Join(",", objGrid.Rows.Cast<DataGridViewRow>()
                            .Select(r => string.Join(" ", f_strColumns.Split(',').Select(c => objGrid.Columns.Contains(c) ? Convert.ToString(r.Cells[c].Value) : "-"))));
                        DateTime dtUntil = DateTime.Now.AddSeconds(20);
                        while (objShown() != f_strRows && DateTime.Now < dtUntil)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        Assert.Equal(f_strRows, objShown());
                    }
                }
            }
            finally
            {
                Array.ForEach(arrPairs, p => TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash.Remove(p));
                Array.ForEach(arrExchanges, p => TickerPlant_UI.CUIFunctions.m_objExchangeList.Remove(p.Split('=')[0]));
            }
        }
    }
}
