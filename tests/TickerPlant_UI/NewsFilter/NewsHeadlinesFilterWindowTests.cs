using System.Linq;
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.NewsFilter
{
    // The news headline filter list (046: Tools > News Headlines Filter): lists the headline filters the main program
    // loaded (news filters by FT code, economic-calendar filters by key), sorted by symbol, and deletes the one chosen.
    public class NewsHeadlinesFilterWindowTests
    {
        private static CNewsHeadLineConfigData Filter(int f_nFTCode, string f_strKey, string f_strSymbol, string f_strHeadLine, bool f_bActive)
        {
            CNewsHeadLineConfigData objData = new CNewsHeadLineConfigData();
            objData.m_nFTCode = f_nFTCode;
            objData.m_strKey = f_strKey;
            objData.m_strSymbolInfo = f_strSymbol;
            objData.m_strHeadLine = f_strHeadLine;
            objData.m_bActive = f_bActive;
            return objData;
        }

        [Fact]
        public void ListsTheFiltersBySymbolAndDeletesTheChosenOne()
        {
            CCommonFunctions.m_objHashNewsConfigRecords.Clear();
            CCommonFunctions.m_objHashEconNewsConfigRecords.Clear();
            // As 046 loads them at logon.
            CCommonFunctions.m_objHashNewsConfigRecords[1594] = Filter(1594, "4|1|1594", "NSE INFY", "dividend", true);
            CCommonFunctions.m_objHashNewsConfigRecords[11536] = Filter(11536, "4|1|11536", "NSE TCS", "results", false);
            CCommonFunctions.m_objHashEconNewsConfigRecords["ECO|CPI"] = Filter(0, "ECO|CPI", "ECON CPI", "inflation", true);
            try
            {
                using (CFrmNewsHeadlinesFilterList objForm = new CFrmNewsHeadlinesFilterList())
                {
                    objForm.Show();
                    Application.DoEvents();
                    ListView objList = FormFields.Get<ListView>(objForm, "m_ListViewHeadlines");

                    // The rows' order is the native list view's (it sorts by the text on Windows; the control's own
                    // sorter compares no column), so the rows are looked up by symbol.
                    Assert.Equal(new[] { "ECON CPI", "NSE INFY", "NSE TCS" },
                        objList.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray());
                    Assert.Equal("dividend", objList.Items.Cast<ListViewItem>().First(i => i.Text == "NSE INFY").SubItems[1].Text);
                    Assert.Equal("Yes", objList.Items.Cast<ListViewItem>().First(i => i.Text == "NSE INFY").SubItems[2].Text);
                    Assert.Equal("No", objList.Items.Cast<ListViewItem>().First(i => i.Text == "NSE TCS").SubItems[2].Text);

                    // Delete with nothing selected removes nothing.
                    FormFields.Call(objForm, "m_BtnDelete_Click", objForm, EventArgs.Empty);
                    Assert.Equal(3, objList.Items.Count);

                    // An economic filter is found by its key, a news filter by its FT code.
                    objList.Items.Cast<ListViewItem>().First(i => i.Text == "ECON CPI").Selected = true;
                    FormFields.Call(objForm, "m_BtnDelete_Click", objForm, EventArgs.Empty);
                    Assert.False(CCommonFunctions.m_objHashEconNewsConfigRecords.Contains("ECO|CPI"));
                    objList.Items.Cast<ListViewItem>().First(i => i.Text == "NSE TCS").Selected = true;
                    FormFields.Call(objForm, "m_BtnDelete_Click", objForm, EventArgs.Empty);
                    Assert.False(CCommonFunctions.m_objHashNewsConfigRecords.Contains(11536));

                    Assert.Equal(1, objList.Items.Count);
                    Assert.Equal("NSE INFY", objList.Items[0].Text);
                }
            }
            finally
            {
                CCommonFunctions.m_objHashNewsConfigRecords.Clear();
                CCommonFunctions.m_objHashEconNewsConfigRecords.Clear();
            }
        }
    }
}
