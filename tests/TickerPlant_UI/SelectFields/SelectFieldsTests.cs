using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // The market watch's Select Fields dialog: it lists the watch's columns ticked, in their order, then every other
    // column unticked; OK hands the ticked ones back as the watch's new column info.
    public class SelectFieldsTests
    {
        [Fact]
        public void DialogListsTheWatchColumnsFirstAndHandsBackTheTickedOnes()
        {
            // The watch shows LTP (widened to 95) then Symbol, sorted on Symbol.
            CColumnInfo objColumns = new CColumnInfo();
            objColumns.m_objColumnAttr[0].m_nColoumnId = GlobalDefines.RD_LATPRICE;
            objColumns.m_objColumnAttr[0].m_btDisplayName = Encoding.ASCII.GetBytes("LTP");
            objColumns.m_objColumnAttr[0].m_nWidth = 95;
            objColumns.m_objColumnAttr[1].m_nColoumnId = GlobalDefines.RD_SYMBOL;
            objColumns.m_objColumnAttr[1].m_btDisplayName = Encoding.ASCII.GetBytes("Symbol");
            objColumns.m_objColumnAttr[1].m_nWidth = 100;
            objColumns.m_objColumnAttr[1].m_nColumnSort = 1;
            objColumns.ColumnProperites.m_nNoOfSelectedColumns = 2;
            CMarketWatchAttribute objAttribute = new CMarketWatchAttribute();

            CColumnInfo objChosen = null;
            using (CFrmSelectFields objSelect = new CFrmSelectFields(objColumns, objAttribute, "user1"))
            {
                objSelect.m_eventSelectFieldsProcess += (objWatch, objInfo, objAttr) => objChosen = objInfo;
                objSelect.Show();

                ListView objList = FormFields.Get<ListView>(objSelect, "m_ListViewControlSelectFields");
                // Rows are looked up by text: the list view's sorter compares no column, and Mono's unstable sort
                // (unlike the native control's) may move rows that compare equal.
                Assert.True(objList.Items.Find("LTP", false)[0].Checked);
                Assert.True(objList.Items["Symbol"].Checked);
                Assert.False(objList.Items["Exch."].Checked);
                // Every other column is offered once, unticked.
                Assert.Equal(1, objList.Items.Find("LTP", false).Length);
                Assert.True(objList.Items.Count > 150);
                Assert.Equal(2, objList.CheckedItems.Count);

                // The user drops Symbol and adds Exch., then OK.
                objList.Items["Symbol"].Checked = false;
                objList.Items["Exch."].Checked = true;
                FormFields.Call(objSelect, "m_BtnOK_Click", null, EventArgs.Empty);
            }

            Assert.Equal(2, objChosen.ColumnProperites.m_nNoOfSelectedColumns);
            // LTP keeps the width the user gave it; Exch. gets its default width.
            Assert.Equal(new[] { GlobalDefines.RD_LATPRICE, GlobalDefines.RD_EXCH }, new[] { objChosen.m_objColumnAttr[0].m_nColoumnId, objChosen.m_objColumnAttr[1].m_nColoumnId });
            Assert.Equal(new[] { 95, 70 }, new[] { objChosen.m_objColumnAttr[0].m_nWidth, objChosen.m_objColumnAttr[1].m_nWidth });
            Assert.Equal(1, objChosen.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS);
            Assert.Equal(2, objChosen.m_objColumnPos.MARKETWATCH_EXCHANGE_POS);
            // The sort column (Symbol) is gone, so no column is sorted.
            Assert.Equal(0, objChosen.m_objColumnAttr[0].m_nColumnSort + objChosen.m_objColumnAttr[1].m_nColumnSort);
            Assert.True(objAttribute.ColumnSettingsChanged);
        }
    }
}
