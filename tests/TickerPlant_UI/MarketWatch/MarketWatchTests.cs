using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_DGCX;
using TickerPlant_Global;
using TickerPlant_SGX;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.MarketWatch
{
    // The market watch (046: Markets > Market Watch): opened with the default column profile, it takes the store's
    // touchline of each scrip being added (ProcessMessage with flag 0) and the main window's broadcasts (ACTIVE_WINDOW),
    // and shows their values in its cells; a broadcast for a scrip it does not hold adds no row.
    public class MarketWatchTests
    {
        [Fact]
        public void ShowsTheTouchlinesOfItsScripsAndTheirUpdates()
        {
            using (CfrmMarketWatch objForm = NewWatch())
            {
                objForm.Show();
                Application.DoEvents();

                Assert.Equal(0, objForm.ProcessMessage(SgxTouchline(101, "NK", 1850000, 1800000, 1849500, 1850500), 0));
                Assert.Equal(0, objForm.ProcessMessage(SgxTouchline(102, "CN", 1200000, 1250000, 1199000, 1201000), 0));
                Assert.Equal(2, objForm.GetNoOfItemsInMarketWatch());

                CColumnPos objPos = objForm.m_objColumnInfo.m_objColumnPos;
                Assert.Equal("NK", Cell(objForm, "45|1|101|NK", objPos.MARKETWATCH_SYMBOL_POS));
                Assert.Equal("18500.00", Cell(objForm, "45|1|101|NK", objPos.MARKETWATCH_LAST_TRADED_PRICE_POS));
                Assert.Equal("18000.00", Cell(objForm, "45|1|101|NK", objPos.MARKETWATCH_CLOSE_POS));
                Assert.Equal("500.00", Cell(objForm, "45|1|101|NK", objPos.MARKETWATCH_NETCHANGE_POS));
                Assert.Equal("2.78", Cell(objForm, "45|1|101|NK", objPos.MARKETWATCH_PERCENTAGECHANGE_POS));
                Assert.Equal("18495.00", Cell(objForm, "45|1|101|NK", objPos.MARKETWATCH_BUY_PRICE_POS));
                Assert.Equal("-4.00", Cell(objForm, "45|1|102|CN", objPos.MARKETWATCH_PERCENTAGECHANGE_POS));

                // A broadcast: the row's price moves up, with an up tick.
                Assert.Equal(0, objForm.ProcessMessage(SgxTouchline(101, "NK", 1860000, 1800000, 1859500, 1860500), BROADCAST));
                Assert.Equal("18600.00", Cell(objForm, "45|1|101|NK", objPos.MARKETWATCH_LAST_TRADED_PRICE_POS));
                Assert.Equal(1, Cells(objForm, "45|1|101|NK")[objPos.MARKETWATCH_LAST_TRADED_PRICE_POS].value);

                // A broadcast for a scrip the window does not hold adds no row.
                Assert.Equal(0, objForm.ProcessMessage(SgxTouchline(103, "TW", 500000, 490000, 499000, 501000), BROADCAST));
                Assert.Equal(2, objForm.GetNoOfItemsInMarketWatch());
                Assert.False(objForm.m_objMarketPictureHash.ContainsKey("45|1|103|TW"));
            }
        }

        // A DGCX contract's second touchline updates its row as the first one filled it.
        [Fact]
        public void ShowsTheUpdatesOfADgcxContract()
        {
            using (CfrmMarketWatch objForm = NewWatch())
            {
                objForm.Show();
                Assert.Equal(0, objForm.ProcessMessage(DgcxTouchline(350000), 0));
                Assert.Equal(0, objForm.ProcessMessage(DgcxTouchline(351000), BROADCAST));
                string strKey = CFrmTimeSales.GetKeyInfoForWindowMessages(DgcxTouchline(0));
                Assert.Equal("3510.00", Cell(objForm, strKey, objForm.m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS));
            }
        }

        // A right click on a column header offers, under User Defined, the column profiles that the user saved in the
        // user's COLUMNPROFILE folder (Tools > ColumnProfile), each by its name.
        [Fact]
        public void HeaderMenuOffersTheSavedColumnProfiles()
        {
            string strUserId = "mw" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strUserPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + strUserId;
            File.WriteAllText(strUserPath + "\\COLUMNPROFILE\\CP1.pf", "");
            try
            {
                using (CfrmMarketWatch objForm = NewWatch())
                {
                    // as 046 answers it, with the logged-on user's id
                    objForm.m_eventGetUserId += (ref string strId) => strId = strUserId;
                    objForm.Show();
                    FormFields.Call(objForm, "HandleRightClickOnHeader", objForm.MarketWatchListView.Columns[0]);
                    ToolStripMenuItem objUserDefined = FormFields.Get<ToolStripMenuItem>(objForm, "m_UserDefinedCPMenuItem");
                    Assert.Equal(new[] { "CP1" }, objUserDefined.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                }
            }
            finally
            {
                foreach (string strPath in Directory.GetFileSystemEntries(Path.GetDirectoryName(strUserPath), Path.GetFileName(strUserPath) + "*"))
                {
                    if (Directory.Exists(strPath)) Directory.Delete(strPath, true); else File.Delete(strPath);
                }
            }
        }

        // Chart > Normal Chart on a selected row hands 046 the row's key to chart, also under a saved column profile
        // that leaves out the Descr. column.
        [Fact]
        public void NormalChartHandsOnTheSelectedScrip()
        {
            string strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\mw03\\COLUMNPROFILE\\NoDescr.pf";
            File.WriteAllText(strPath, "<ColumnProfile><ColumnInfo ColID=\"103\" Width=\"80\"/><ColumnInfo ColID=\"111\" Width=\"80\"/></ColumnProfile>");
            try
            {
                using (CfrmMarketWatch objForm = NewWatch("NoDescr"))
                {
                    string strKey = null;
                    objForm.m_eventCallSelectChart += (k, c, t, title, v) => strKey = k;
                    objForm.Show();
                    objForm.ProcessMessage(SgxTouchline(101, "NK", 1850000, 1800000, 1849500, 1850500), 0);
                    objForm.MarketWatchListView.Items[0].Selected = true;
                    FormFields.Call(objForm, "m_MenuItemNormalChart_Click", null, EventArgs.Empty);
                    Assert.Equal("45|1|101|NK", strKey);
                }
            }
            finally
            {
                File.Delete(strPath);
            }
        }

        // The flag of the main window's broadcast to every window.
        private const short BROADCAST = (short)TickerPlant_UI.CGlobalVariables.enMessageDestination.ACTIVE_WINDOW;

        // As 046's menu handler builds it: the default column profile of the user, the portfolio's attribute and the
        // visual settings of its preferences.
        private static CfrmMarketWatch NewWatch(string f_strColumnProfile = "")
        {
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("mw03\0\0\0\0");
            CColumnInfo objColumnInfo = new CColumnInfo();
            new CColumnProfileReader(stLogOn, "").GetColumnInfo(f_strColumnProfile, ref objColumnInfo);
            CMarketWatchAttribute objAttribute = new CMarketWatchAttribute();
            objAttribute.ColumnProfileName = "";
            objAttribute.PortFolioName = "MW03";
            MarketWatchProperties stProperties = new MarketWatchProperties();
            stProperties.m_ObjFont = new Font("Tahoma", 8);
            stProperties.m_ObjBackColor = Color.Black;
            stProperties.m_ObjForeColor = Color.White;
            stProperties.m_ObjUpTickColor = Color.Blue;
            stProperties.m_ObjDownTickColor = Color.Red;

            return new CfrmMarketWatch(objColumnInfo, objAttribute, 0, stProperties);
        }

        // The shown watch's rows, one of them selected, are painted and then left: drawing a cell asks for no new paint
        // (under Mono, a sub-item's colour set as column 0 was drawn repainted its row without end, and selecting a row
        // hung the program).
        [Fact]
        public void PaintingItsRowsEnds()
        {
            using (CfrmMarketWatch objForm = NewWatch())
            {
                objForm.Show();
                objForm.ProcessMessage(SgxTouchline(101, "NK", 1850000, 1800000, 1849500, 1850500), 0);
                objForm.ProcessMessage(SgxTouchline(102, "CN", 1200000, 1250000, 1199000, 1201000), 0);
                // a paint without end is cut off (no more owner drawing) past far more cells than the window shows
                int nPainted = 0;
                objForm.MarketWatchListView.DrawSubItem += (s, e) => { if (++nPainted == 5000) objForm.MarketWatchListView.OwnerDraw = false; };
                objForm.MarketWatchListView.Items[0].Selected = true;
                Pump(2000);
                int nFirstPaints = nPainted;
                Pump(1000);
                Assert.Equal(nFirstPaints, nPainted);
                Assert.InRange(nPainted, 1, 4999);
            }
        }

        // The rows' sort (a click on a column header): on a time column (Last Traded Time) by the time the cells show;
        // on another column a cell of digits and dots that is no number sorts as text.
        [Fact]
        public void SortsATimeColumnByTimeAndADottedCellAsText()
        {
            CNumberCaseInsensitiveComparer objComparer = new CNumberCaseInsensitiveComparer();
            CListViewControl.m_bIsTimeColumnUnderSorting = true;
            try
            {
                Assert.True(objComparer.Compare("18 Dec 2026 10:15:00", "18 Dec 2026 09:30:00") > 0);
            }
            finally
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = false;
            }
            Assert.True(objComparer.Compare("1.2.3", "4") < 0);
        }

        private static void Pump(int f_nMilliseconds)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(f_nMilliseconds);
            while (DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        // An SGX futures touchline (segment 45, instrument type 1, message code 1) as the SGX store hands it; prices
        // in hundredths (no price multiplier).
        private static CGeneralMessage SgxTouchline(int f_nFTCode, string f_strSymbol, int f_nLTP, int f_nPreviousClose, int f_nBid, int f_nAsk)
        {
            CTickerPlantSGXTouchline objTouchline = new CTickerPlantSGXTouchline();
            objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 45;
            objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            objTouchline.m_nFTCode = f_nFTCode;
            objTouchline.m_nPriceMultiplier = 2;
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(objTouchline.m_btSymbol, 0);
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(objTouchline.m_btExchangeSymbol, 0);
            objTouchline.m_objTickerPlantSGXOHLC.m_nCloseRate = f_nLTP;
            objTouchline.m_nLastTradedRate = f_nLTP;
            objTouchline.m_nPreviousCloseRate = f_nPreviousClose;
            objTouchline.m_nBidRate = f_nBid;
            objTouchline.m_nBidVolume = 10;
            objTouchline.m_nAskRate = f_nAsk;
            objTouchline.m_nAskVolume = 12;
            return objTouchline;
        }

        // A DGCX futures touchline (segment 10, instrument type 1, message code 1) of the FUTCOM contract GOLD, prices
        // in hundredths.
        private static CGeneralMessage DgcxTouchline(int f_nLTP)
        {
            CTickerPlantDGCXTouchline objTouchline = new CTickerPlantDGCXTouchline();
            objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 10;
            objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            objTouchline.m_nFTCode = 201;
            objTouchline.m_nIdentifierOfTheUnderlying = 7;
            objTouchline.m_nPriceMultiplier = 2;
            Encoding.ASCII.GetBytes("GOLD").CopyTo(objTouchline.m_btDisplaySymbol, 0);
            Encoding.ASCII.GetBytes("FUTCOM").CopyTo(objTouchline.m_btInstrumentName, 0);
            objTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate = f_nLTP;
            return objTouchline;
        }

        private static m_stSubitem[] Cells(CfrmMarketWatch f_objForm, string f_strKey)
        {
            return (m_stSubitem[])f_objForm.m_objMarketPictureHashforOwnerDraw[f_strKey];
        }

        private static string Cell(CfrmMarketWatch f_objForm, string f_strKey, int f_nColumnPos)
        {
            Assert.True(f_nColumnPos > 0, "column not shown");
            return Cells(f_objForm, f_strKey)[f_nColumnPos].text;
        }
    }
}
