/*
 * Builds the main form's module toolbar and carries its spreadsheet-export and time-and-sales
 * helpers. InitialiseModuleListToolBar creates every button and drop-down item, wires each Click
 * to a handler here, and most of those handlers pass the call to an existing menu-item handler, so
 * toolbar and menu share one code path. GetDailyMinuteDataFromDataBase pushes static and
 * minute-level data for one scrip through the "MyDataStream" channel of m_objMasterPumpForExcel,
 * tagging each send with the caller's key as a window handle.
 * l_objFrmTimeAndSales_m_objEventGetCSVString fetches trades through the web-service request path
 * and turns them into tab-separated rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the whole toolbar into m_ToolStripModuleListTools and always returns 0. Every
        /// button and item field is replaced with a new instance, so handlers wired to earlier
        /// instances stay on the old objects. The order of the AddRange array sets the on-screen
        /// order. Icon size and tooltip visibility are read from m_bUseLargeIcons and
        /// m_bShowToolBarToolTips at call time, so later changes to those flags need another call.
        /// </summary>
        public short InitialiseModuleListToolBar(DockStyle f_objDockStyle)
        {

            #region "Tool Bar Setting"
            // All item fields are created before any is configured, because the AddRange below
            // refers to every one of them.
            m_ToolStripModuleListTools = new CLorvaDexToolStrip();

            m_ToolStripButtonMarketWatch = new ToolStripButton();
            m_ToolStripButtonMarketDepth = new ToolStripButton();
            m_ToolStripButtonChart = new ToolStripButton();
            m_ToolStripButtonExcel = new ToolStripButton();
            m_ToolStripButtonTimeNSales = new ToolStripButton();
            m_ToolStripButtonAlerts = new ToolStripButton();

            m_ToolStripDropDownButtonNews = new ToolStripDropDownButton();
            m_ToolStripDropDownItemDowJones = new ToolStripMenuItem();
            m_ToolStripDropDownItemPTI = new ToolStripMenuItem();
            m_ToolStripDropDownItemTickerWire = new ToolStripMenuItem();
            m_ToolStripDropDownItemMoneyLife = new ToolStripMenuItem();
            m_ToolStripDropDownItemAgriwatch = new ToolStripMenuItem();
            m_ToolStripDropDownItemBSENews = new ToolStripMenuItem();
            m_ToolStripDropDownItemCMOTSNews = new ToolStripMenuItem();

            m_ToolStripButtonPortfolio = new ToolStripButton();
            m_ToolStripButtonLogout = new ToolStripButton();

            m_ToolStripButtonOpenWorkSpace = new ToolStripButton();
            m_ToolStripButtonSaveWorkSpace = new ToolStripButton();
            m_ToolStripButtonNewWorkSpace = new ToolStripButton();

            m_ToolStripButtonHelp = new ToolStripButton();
            m_ToolStripButtonLinkAll = new ToolStripButton();

            m_ToolStripButtonOpenWorkSpace.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_ToolStripButtonOpenWorkSpace.Image = BriroDor.Properties.Resources.openfolder;
            m_ToolStripButtonOpenWorkSpace.ToolTipText = "Open Workspace Manager";
            m_ToolStripButtonOpenWorkSpace.Click += new System.EventHandler(this.m_ToolStripButtonOpen_Click);

            m_ToolStripButtonSaveWorkSpace.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_ToolStripButtonSaveWorkSpace.Image = BriroDor.Properties.Resources.SaveWorkspace;
            m_ToolStripButtonSaveWorkSpace.ToolTipText = "Save WorkSpace";
            m_ToolStripButtonSaveWorkSpace.Click += new System.EventHandler(this.m_ToolStripButtonSave_Click);


            m_ToolStripButtonMarketWatch.ToolTipText = "MarketWatch";
            m_ToolStripButtonMarketWatch.Image = BriroDor.Properties.Resources.Marketwatch;
            m_ToolStripButtonMarketWatch.Click += new System.EventHandler(this.m_ToolStripButtonMarketWatch_Click);


            m_ToolStripButtonPortfolio.ToolTipText = "MarketWatch Portfolio";
            m_ToolStripButtonPortfolio.Image = BriroDor.Properties.Resources.Portfolio;
            m_ToolStripButtonPortfolio.Click += new System.EventHandler(this.m_ToolStripButtonPortfolio_Click);


            m_ToolStripButtonLogout.ToolTipText = "LogOff";
            m_ToolStripButtonLogout.Image = BriroDor.Properties.Resources.Logout;
            m_ToolStripButtonLogout.Click += new System.EventHandler(this.m_ToolStripButtonLogout_Click);


            m_ToolStripButtonMarketDepth.ToolTipText = "MarketDepth";
            m_ToolStripButtonMarketDepth.Image = BriroDor.Properties.Resources.MarketDepth;
            m_ToolStripButtonMarketDepth.Click += new System.EventHandler(this.m_ToolStripButtonMarketDepth_Click);


            m_ToolStripButtonChart.ToolTipText = "Chart";
            m_ToolStripButtonChart.Image = BriroDor.Properties.Resources.charts;
            m_ToolStripButtonChart.Click += new System.EventHandler(this.m_ToolStripButtonChart_Click);


            m_ToolStripButtonTimeNSales.ToolTipText = "Time & Sales";
            m_ToolStripButtonTimeNSales.Image = BriroDor.Properties.Resources.timensale;
            m_ToolStripButtonTimeNSales.Click += new System.EventHandler(this.m_ToolStripButtonTimeNSales_Click);


            m_ToolStripButtonAlerts.ToolTipText = "Alerts";
            m_ToolStripButtonAlerts.Image = BriroDor.Properties.Resources.Alert2;
            m_ToolStripButtonAlerts.Click += new System.EventHandler(this.m_ToolStripButtonAlerts_Click);


            m_ToolStripButtonExcel.ToolTipText = "Export to Excel";
            m_ToolStripButtonExcel.Image = BriroDor.Properties.Resources.excel;
            m_ToolStripButtonExcel.Click += new System.EventHandler(this.m_ToolStripButtonExcel_Click);
            // The export button starts disabled; its handler also checks m_objfrmMarketWatch for
            // null, so a click does nothing while no market watch form is set.
            m_ToolStripButtonExcel.Enabled = false;

            m_ToolStripButtonLinkAll.Click += new System.EventHandler(this.m_ToolStripButtonLinkAll_Click);
            m_ToolStripButtonLinkAll.ToolTipText = "Link All";
            m_ToolStripButtonLinkAll.Image = BriroDor.Properties.Resources.Link;

            m_ToolStripButtonHelp.ToolTipText = "Live Support";
            m_ToolStripButtonHelp.Image = BriroDor.Properties.Resources.help3;
            m_ToolStripButtonHelp.Click += new System.EventHandler(this.m_ToolStripButtonHelp_Click);


            m_ToolStripDropDownItemDowJones.Text = "DowJones";
            m_ToolStripDropDownItemDowJones.Click += new System.EventHandler(this.m_ToolStripDropDownItemDowJones_Click);
            m_ToolStripDropDownItemPTI.Text = "PTI";
            m_ToolStripDropDownItemPTI.Click += new System.EventHandler(this.m_ToolStripDropDownItemPTI_Click);
            m_ToolStripDropDownItemTickerWire.Text = "TickerNews";
            m_ToolStripDropDownItemTickerWire.Click += new System.EventHandler(this.m_ToolStripDropDownItemTickerWire_Click);
            m_ToolStripDropDownItemMoneyLife.Text = "Moneylife";
            m_ToolStripDropDownItemMoneyLife.Click += new System.EventHandler(this.m_ToolStripDropDownItemMoneyLife_Click);
            m_ToolStripDropDownItemAgriwatch.Text = "AgriWatch";
            m_ToolStripDropDownItemAgriwatch.Click += new System.EventHandler(this.m_ToolStripDropDownItemAgriwatch_Click);
            m_ToolStripDropDownItemBSENews.Text = "BSE News";
            m_ToolStripDropDownItemBSENews.Click += new System.EventHandler(this.m_ToolStripDropDownItemBSENews_Click);
            m_ToolStripDropDownItemCMOTSNews.Text = "CMOTS";
            m_ToolStripDropDownItemCMOTSNews.Click += new System.EventHandler(this.m_ToolStripDropDownItemCMOTSNews_Click);


            // The news items are added in this order, which differs from the order they were
            // created, and the add order is what the drop-down shows.
            m_ToolStripDropDownButtonNews.ToolTipText = "News";
            m_ToolStripDropDownButtonNews.Image = BriroDor.Properties.Resources.news;
            m_ToolStripDropDownButtonNews.DropDownItems.Add(m_ToolStripDropDownItemTickerWire);
            m_ToolStripDropDownButtonNews.DropDownItems.Add(m_ToolStripDropDownItemDowJones);
            m_ToolStripDropDownButtonNews.DropDownItems.Add(m_ToolStripDropDownItemPTI);
            m_ToolStripDropDownButtonNews.DropDownItems.Add(m_ToolStripDropDownItemAgriwatch);
            m_ToolStripDropDownButtonNews.DropDownItems.Add(m_ToolStripDropDownItemBSENews);
            m_ToolStripDropDownButtonNews.DropDownItems.Add(m_ToolStripDropDownItemMoneyLife);
            m_ToolStripDropDownButtonNews.DropDownItems.Add(m_ToolStripDropDownItemCMOTSNews);


            // StackWithOverflow moves buttons that don't fit into the strip's overflow menu
            // instead of hiding them.
            this.m_ToolStripModuleListTools.LayoutStyle = ToolStripLayoutStyle.StackWithOverflow;
            this.m_ToolStripModuleListTools.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_ToolStripModuleListTools.Items.AddRange(new ToolStripItem[]{m_ToolStripButtonOpenWorkSpace, m_ToolStripButtonSaveWorkSpace,    m_ToolStripButtonMarketWatch
		    ,m_ToolStripButtonMarketDepth, m_ToolStripButtonChart,m_ToolStripButtonPortfolio, m_ToolStripButtonExcel,
m_ToolStripButtonTimeNSales, m_ToolStripDropDownButtonNews,m_ToolStripButtonAlerts, m_ToolStripButtonLinkAll,m_ToolStripButtonHelp,m_ToolStripButtonLogout});

            // Large icons scale images to 22x22 pixels, otherwise to 16x16; the images are scaled
            // to this size whatever their native size.
            if (m_bUseLargeIcons)
            {
                m_ToolStripModuleListTools.ImageScalingSize = new System.Drawing.Size(22, 22);
            }
            else
            {
                m_ToolStripModuleListTools.ImageScalingSize = new System.Drawing.Size(16, 16);
            }

            #endregion

            #region "Setting Of ToolBar After Initilizing"
            // Tooltips are shown only when the setting is on and the strip reports no DockingForm;
            // while DockingForm is set they are turned off even if the setting is on.
            if (m_bShowToolBarToolTips && m_ToolStripModuleListTools.DockingForm == null)
            {

                m_ToolStripModuleListTools.ShowItemToolTips = true;
            }
            else
            {
                m_ToolStripModuleListTools.ShowItemToolTips = false;
            }

            #endregion
            return 0;
        }
        #region "Menu Items OF ModuleListTools"

        /// <summary>
        /// Starts the system's default handler for a fixed address; Process.Start throws if no
        /// handler can be started, and nothing here catches it.
        /// </summary>
        private void m_ToolStripButtonHelp_Click(System.Object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.gotoassist.com/ph/LorvaDex");
        }
        /// <summary>
        /// These toolbar handlers forward to the matching menu handlers with null sender and event
        /// args, so those menu handlers must not depend on either argument when reached from here.
        /// </summary>
        private void m_ToolStripDropDownItemMoneyLife_Click(object sender, EventArgs e)
        {
            this.m_MenuItemMoneyLifeNews_Click(null, null);
        }
        private void m_ToolStripButtonLogout_Click(object sender, EventArgs e)
        {
            this.m_MenuItemLogOff_Click(null, null);
        }
        private void m_ToolStripButtonPortfolio_Click(object sender, EventArgs e)
        {
            this.m_MenuItemProfile_Click(null, null);
        }
        private void m_ToolStripDropDownItemAgriwatch_Click(object sender, EventArgs e)
        {
            m_MenuItemAgriWatchNews_Click(null, null);
        }
        private void m_ToolStripDropDownItemBSENews_Click(object sender, EventArgs e)
        {
            m_ToolStripMenuItemBSENews_Click(null, null);
        }
        private void m_ToolStripDropDownItemCMOTSNews_Click(object sender, EventArgs e)
        {
            m_MenuItemCMOTSNews_Click(null, null);
        }
        /// <summary>
        /// Unlike the handlers above, these pass the toolbar item's own sender and event args
        /// through to the menu handler.
        /// </summary>
        private void m_ToolStripDropDownItemTickerWire_Click(object sender, EventArgs e)
        {
            m_MenuItemTickerWireNews_Click(sender, e);
        }
        private void m_ToolStripDropDownItemPTI_Click(object sender, EventArgs e)
        {
            m_MenuItemPTINews_Click(sender, e);
        }
        private void m_ToolStripDropDownItemDowJones_Click(object sender, EventArgs e)
        {
            m_MenuItemDowJonesNewsReportInfo_Click(sender, e);
        }



        private void m_ToolStripButtonChart_Click(object sender, EventArgs e)
        {

            this.m_MenuitemNewChart_Click(sender, e);

        }
        private void m_ToolStripButtonTimeNSales_Click(object sender, EventArgs e)
        {
            this.m_MenuItemTimeSales_Click(sender, e);

        }
        private void m_ToolStripButtonAlerts_Click(object sender, EventArgs e)
        {
            this.m_MenuItemSetAlert_Click(sender, e);
        }
        /// <summary>
        /// Export only acts on the current market watch form through OpenExcel; with no such form
        /// the click is silently ignored.
        /// </summary>
        private void m_ToolStripButtonExcel_Click(object sender, EventArgs e)
        {
            if (m_objfrmMarketWatch != null)
            {
                m_objfrmMarketWatch.OpenExcel(sender, e);
            }

        }
        private void m_ToolStripButtonMarketDepth_Click(object sender, EventArgs e)
        {


            this.m_MenuItemMarketDepth_Click(sender, e);
        }
        private void m_ToolStripButtonMarketWatch_Click(object sender, EventArgs e)
        {
            this.m_MenuItemMarketwatch_Click(sender, e);

        }
        /// <summary>
        /// Only clears the menu item's check mark; a true argument leaves the menu item's state
        /// unchanged.
        /// </summary>
        private void l_objLorvaDexToolBarModuleListToolsDockHolder_m_eventUnCheckMenuItem(bool f_bCheck)
        {
            if (!f_bCheck)
            {
                m_MenuItemModuleListToolBar.Checked = f_bCheck;
            }

        }
        #endregion
        #region "Workspace ToolTip events"

        /// <summary>
        /// Saving the workspace from the toolbar happens only while m_bTabCotrolVisible is true;
        /// otherwise the click does nothing.
        /// </summary>
        private void m_ToolStripButtonSave_Click(object sender, EventArgs e)
        {
            if (m_bTabCotrolVisible)
            {
                this.m_MenuItemSaveWorkSpace_Click(sender, e);
            }
        }
        /// <summary>
        /// Opens the workspace manager through its menu handler, which receives null sender and
        /// args.
        /// </summary>
        private void m_ToolStripButtonOpen_Click(object sender, EventArgs e)
        {
            this.m_ToolStripMenuItemWrkSpaceMngr_Click(null, null);
        }
        #endregion "Workspace Events"

        #region  EXCEL_EXPORT

        #region INTRADAY_EXCEL_DOWNLOAD

        /// <summary>
        /// f_objValue holds, by index, the pipe-separated exchange symbol, the scrip details, the
        /// "^"-joined field names with an optional "|time" suffix, and an integer key that is sent
        /// as the target handle. The static-minute message always goes first, then a minute message
        /// built from the cached row in m_objExcelTickDataCollectionHash when one exists. Any
        /// failure is logged, and the finally block always reports status back through
        /// m_objDelProcessStatus.
        /// </summary>
        private void GetDailyMinuteDataFromDataBase(System.Windows.Forms.Form f_objForm, object[] f_objValue)
        {
            string l_strExchangeIdSymbol = "";
            string l_strScripDetails = "";


            try
            {
                l_strExchangeIdSymbol = Convert.ToString(f_objValue[0]);
                string l_strExcelData = "";
                CMarketWatchDataInfo objMarketWatchDataInfo = new CMarketWatchDataInfo();
                StringBuilder l_strExcelKey = new StringBuilder(RALRAVEL_LORVADEX_MAX_NO_OF_SCRIP_KEYS);
                // Pipes in the symbol become "#" so the symbol can sit inside a "|"-delimited
                // message; for example "A|B" becomes "A#B".
                string l_strSystemSymbolTemp = l_strExchangeIdSymbol.Replace("|", "#");
                l_strExcelKey.Append("1@");
                l_strExcelKey.Append("STATICMINUTE_DATA#" + l_strSystemSymbolTemp + "#" + l_strScripDetails.Replace("|", "#") + "#" + '|');
                // The caller's key is saved before slot 3 is overwritten with 1, because the
                // helper below reads the array and the saved key is still needed as the handle for
                // both sends.
                int l_intExcelKey = Convert.ToInt32(f_objValue[3]);
                f_objValue[3] = 1;
                // The helper fills l_strExcelData by reference; an empty result means no static
                // message is sent at all.
                l_objFrmScripWatch_m_objEventGetCSVString(f_objValue, ref l_strExcelData, objMarketWatchDataInfo);
                // Scrip details are read only after the helper has run, and this value is what the
                // cache lookup and the minute message use.
                l_strScripDetails = Convert.ToString(f_objValue[1]);
                if (l_strExcelData != "")
                {
                    l_strExcelKey.Append(l_strExcelData);
                    List<IntPtr> l_objStaticWindowsHandleValue = new List<IntPtr>();
                    l_objStaticWindowsHandleValue.Add(new IntPtr(l_intExcelKey));
                    // The integer key is wrapped as an IntPtr and sent as a one-element handle
                    // list along with the key string to the "MyDataStream" channel; the channel
                    // name must already exist in Channels or the indexer fails into the catch.
                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(l_strExcelKey), l_objStaticWindowsHandleValue);
                    // Blocks this thread for one second after the static send, so the minute
                    // message below always follows it by at least that long.
                    System.Threading.Thread.Sleep(1000);

                }


                // The fifth "|" field of the exchange symbol is parsed as a line count; a symbol
                // with fewer than five fields throws and ends in the catch, and a count of 0 or
                // less skips the minute message.
                string[] l_vntSystemSymbol = l_strExchangeIdSymbol.Split('|');
                int l_strNoOfLines = Convert.ToInt32(l_vntSystemSymbol[4]);
                // The cache key is the exchange symbol, "|", and the scrip details; for example
                // "A|B|C|D|5" and "4|2" give "A|B|C|D|5|4|2".
                if (l_strNoOfLines > 0 && m_objExcelTickDataCollectionHash.Contains(l_strExchangeIdSymbol + "|" + l_strScripDetails))
                {
                    StringBuilder l_strNewExcelData = new StringBuilder(1000);
                    string l_strTimeDetails = Convert.ToString(f_objValue[2]);
                    string[] l_strTime = l_strTimeDetails.Split('|');

                    string l_strFieldNames = l_strTime[0];
                    // Both dates are January 1st 1980, and "01/01/1980" parses to that date under
                    // either day-first or month-first cultures.
                    DateTime l_objReferenceDate = DateTime.Parse("01/01/1980");
                    DateTime tickupdatetime = new DateTime(1980, 1, 1);
                    // Without a time suffix the threshold stays at 1980-01-01, so any cached row
                    // dated on or after that passes the check below.
                    if (l_strTime.Length > 1)
                    {
                        tickupdatetime = DateTime.Parse(l_strTime[1]);
                        TimeSpan l_objTickDataTime = tickupdatetime.Subtract(l_objReferenceDate);
                        double l_dblTickDataSeconds = l_objTickDataTime.TotalSeconds;
                    }

                    DataRow l_objNewValue = (DataRow)m_objExcelTickDataCollectionHash[l_strExchangeIdSymbol + "|" + l_strScripDetails];

                    // The row's dtDateTime is turned into a string and parsed back, so the value
                    // must round-trip through the current culture's format.
                    string l_strDate = Convert.ToString(l_objNewValue["dtDateTime"]);
                    DateTime l_objReceivedDateTime = DateTime.Parse(l_strDate);
                    // The minute message is sent only when the cached row is no older than the
                    // requested time; for example a row at 10:05 with a request time of 10:00 is
                    // sent, one at 09:55 is not.
                    if (System.DateTime.Compare(l_objReceivedDateTime, tickupdatetime) >= 0)
                    {
                        string[] fieldNames = l_strFieldNames.Split('^');
                        l_strNewExcelData = new StringBuilder(1000);
                        l_strNewExcelData.Append("1@");
                        l_strNewExcelData.Append("MINUTE_DATA#" + l_strSystemSymbolTemp + "#" + l_strScripDetails.Replace("|", "#") + "#" + '|');
                        foreach (var s in fieldNames)
                        {
                            // The first two "|" fields of the scrip details are the exchange id
                            // and instrument type; since && binds tighter than ||, open interest
                            // is cached only for the pairs (4,2), (9,1) and (35,1).
                            int intExchangeId = Convert.ToInt32(l_strScripDetails.Split('|')[0]);
                            int intInstrumentType = Convert.ToInt32(l_strScripDetails.Split('|')[1]);

                            //Add OpenInterest into hashtable.
                            if (intExchangeId == 4 && intInstrumentType == 2 || intExchangeId == 9 && intInstrumentType == 1 || intExchangeId == 35 && intInstrumentType == 1)
                            {
                                if (s == "nOpenInterest")
                                {
                                    int m_nOpeningPrice = 0;
                                    string strExcelKeySystemsymbol = ExctractSystemkeyFromExcelKeywhiledeletion(l_strScripDetails, ref m_nOpeningPrice);
                                    // Only the first open-interest value for a key is stored;
                                    // later calls for the same key leave the stored value
                                    // unchanged.
                                    if (!m_objTickDataOpenInterestHashTable.ContainsKey(strExcelKeySystemsymbol))
                                    {
                                        m_objTickDataOpenInterestHashTable.Add(strExcelKeySystemsymbol, l_objNewValue[s]);
                                    }
                                }
                            }
                            // Each requested field becomes "S#name=value|"; a field name missing
                            // from the row's table makes the indexer throw into the catch.
                            l_strNewExcelData.Append("S#" + s + "=" + Convert.ToString(l_objNewValue[s]) + '|');

                        }
                        List<IntPtr> l_intWindowsHandleValue = new List<IntPtr>();
                        l_intWindowsHandleValue.Add(new IntPtr(l_intExcelKey));
                        // Drops the final "|" so the message ends on the last field; for example
                        // "...|S#nLTP=10|" becomes "...|S#nLTP=10".
                        l_strNewExcelData.Replace("|", "", l_strNewExcelData.Length - 1, 1);
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(l_strNewExcelData), l_intWindowsHandleValue);
                    }
                }

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("ExcelRTDApp.cs", " GetDailyMinuteDataFromDataBase()", ex.Message, 1);
            }
            finally
            {
                // Invoke runs the status delegate on the form's thread and waits for it; because
                // it sits in finally, the status is reported whether the exports succeeded or
                // failed.
                this.Invoke(m_objDelProcessStatus, new object[] { l_strScripDetails, l_strExchangeIdSymbol });

            }

        }
        #endregion INTRADAY_EXCEL_DOWNLOAD
        /// <summary>
        /// Returns true only for an exact, case-sensitive match against twelve column names, one of
        /// them the volume constant; any other value, including null, gives false.
        /// </summary>
        private bool IsColumnIncuded(string f_strColumnName)
        {
            if (f_strColumnName == "dtDateTime" ||

                f_strColumnName == "nBestBuyQty" ||
                f_strColumnName == "nBestBuyPrice" ||
                f_strColumnName == "nBestSellPrice" ||
                f_strColumnName == "nBestSellQty" ||

                f_strColumnName == "nOpeningPrice" ||
                f_strColumnName == "nHighPrice" ||
                f_strColumnName == "nLowPrice" ||
                f_strColumnName == "nClosingPrice" ||
                f_strColumnName == TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE ||
                f_strColumnName == "TickVolume" ||
                f_strColumnName == "nOpenInterest")
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Appends the row id and then thirteen "S#field;" entries in a fixed order, each ending in
        /// ";", including the last one; for example an id of "R1" gives
        /// "R1;S#dtDateTime;S#nBestBuyQty;...;S#nClosingPrice;". The builder is appended to and not
        /// cleared, so the caller controls what precedes it.
        /// </summary>
        private void GenerateExcelKey(string f_strRowHashId, ref StringBuilder f_strExcelData)
        {
            f_strExcelData.Append(f_strRowHashId + ";");

            f_strExcelData.Append("S#dtDateTime;");

            f_strExcelData.Append("S#nBestBuyQty;");

            f_strExcelData.Append("S#nBestBuyPrice;");

            f_strExcelData.Append("S#nLTP;");

            f_strExcelData.Append("S#nBestSellPrice;");

            f_strExcelData.Append("S#nBestSellQty;");

            f_strExcelData.Append("S#" + TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE + ";");

            f_strExcelData.Append("S#TickVolume;");

            f_strExcelData.Append("S#nOpenInterest;");

            f_strExcelData.Append("S#nOpeningPrice;");

            f_strExcelData.Append("S#nHighPrice;");

            f_strExcelData.Append("S#nLowPrice;");

            f_strExcelData.Append("S#nClosingPrice;");
        }
        #endregion  EXCEL_EXPORT


        /// <summary>
        /// f_objValue holds the row key, the symbol details, and the "^"-joined field names
        /// followed by optional "|start|end" times. The output is tab-separated with one CRLF-ended
        /// line per emitted trade, and it stays empty when no table comes back or any step throws,
        /// since the result is assigned only at the end.
        /// </summary>
        private void l_objFrmTimeAndSales_m_objEventGetCSVString(object[] f_objValue, ref string f_strCSVString)
        {
            f_strCSVString = "";
            string l_strRequestedSymbolDetails = "";

            try
            {
                string l_strRequestedRowkey = Convert.ToString(f_objValue[0]);
                l_strRequestedSymbolDetails = Convert.ToString(f_objValue[1]);

                string l_strExcelData = Convert.ToString(f_objValue[2]);

                string[] l_vntTime = l_strExcelData.Split('|');

                string l_strFieldName = l_vntTime[0];
                // -1 marks a missing bound; a given bound is converted to seconds since
                // 1980-01-01, for example 1980-01-01 02:00 becomes 7200.
                double l_dblStartInSec = -1, l_dblEndInSec = -1;
                DateTime refdate = DateTime.Parse("01/01/1980");
                DateTime start = new DateTime(1980, 1, 1);
                DateTime end = new DateTime(1980, 1, 1);

                if (l_vntTime.Length > 1)
                {

                    start = DateTime.Parse(l_vntTime[1]);
                    TimeSpan timeStart = start.Subtract(refdate);
                    l_dblStartInSec = timeStart.TotalSeconds;
                }


                if (l_vntTime.Length > 2)
                {
                    end = DateTime.Parse(l_vntTime[2]);
                    TimeSpan timeEnd = end.Subtract(refdate);

                    l_dblEndInSec = timeEnd.TotalSeconds;
                }

                DataSet l_objDataSet = new DataSet();

                // This call fills the shared m_stRequestStructure that the next call sends, so the
                // two must run in this order with nothing changing that field between them.
                FormAndProcessRequestForTimeAndSales(l_strRequestedSymbolDetails, l_dblStartInSec, l_dblEndInSec);

                this.GetMessageFromWebServiceInterface(null, m_stRequestStructure, ref l_objDataSet);
                string[] l_addlstFieldName = l_strFieldName.Split('^');


                StringBuilder l_strCSVString = new StringBuilder(RALRAVEL_LORVADEX_MAX_NO_OF_SCRIP_KEYS);
                if (l_objDataSet.Tables.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < l_objDataSet.Tables[0].Rows.Count; i++)
                {
                    bool l_strSeparator = false;
                    int gap = 0;
                    // cs is the row's nMsgTimeStamp in the current culture's default date-time
                    // format, and every output line uses it for the nMsgTimeStamp column.
                    DateTime time = System.Convert.ToDateTime(l_objDataSet.Tables[0].Rows[i]["nMsgTimeStamp"]);
                    string cs = time.ToString();
                    // When nBusinessTimeStamp exists it decides whether two neighbouring rows fall
                    // on the same day; otherwise nMsgTimeStamp does.
                    if (l_objDataSet.Tables[0].Columns.Contains("nBusinessTimeStamp"))
                    {
                        if (i != l_objDataSet.Tables[0].Rows.Count - 1)
                        {
                            DateTime dtDate = System.Convert.ToDateTime(l_objDataSet.Tables[0].Rows[i]["nBusinessTimeStamp"]);
                            if (dtDate.Date == System.Convert.ToDateTime(l_objDataSet.Tables[0].Rows[i + 1]["nBusinessTimeStamp"]).Date)
                            {
                                // gap is this row's traded volume minus the next row's when both
                                // are on the same day, otherwise it stays 0; for example 500 then
                                // 300 on one day gives 200.
                                gap = System.Convert.ToInt32(l_objDataSet.Tables[0].Rows[i]["nTradedVolume"]) - System.Convert.ToInt32(l_objDataSet.Tables[0].Rows[i + 1]["nTradedVolume"]);
                            }
                        }
                    }
                    else
                    {
                        if (i != l_objDataSet.Tables[0].Rows.Count - 1)
                        {
                            DateTime dtDate = System.Convert.ToDateTime(l_objDataSet.Tables[0].Rows[i]["nMsgTimeStamp"]);
                            if (dtDate.Date == System.Convert.ToDateTime(l_objDataSet.Tables[0].Rows[i + 1]["nMsgTimeStamp"]).Date)
                            {
                                gap = System.Convert.ToInt32(l_objDataSet.Tables[0].Rows[i]["nTradedVolume"]) - System.Convert.ToInt32(l_objDataSet.Tables[0].Rows[i + 1]["nTradedVolume"]);
                            }
                        }
                    }
                    // A row is written only when its volume differs from the next row's, and the
                    // last row is always written with a gap of 0. For example volumes 500, 500,
                    // 300 emit rows 1 and 2 but skip row 0.
                    if (i != l_objDataSet.Tables[0].Rows.Count - 1 && System.Convert.ToInt32(l_objDataSet.Tables[0].Rows[i]["nTradedVolume"]) != System.Convert.ToInt32(l_objDataSet.Tables[0].Rows[i + 1]["nTradedVolume"]))
                    {
                        foreach (string s in l_addlstFieldName)
                        {
                            // The tab goes before every field except the first, so each line has
                            // one tab fewer than it has fields.
                            if (l_strSeparator)
                            {
                                l_strCSVString.Append("\t");
                            }
                            l_strSeparator = true;

                            // A field name with no case here still gets its tab but no value,
                            // leaving an empty column in that position.
                            switch (s)
                            {
                                case "nMsgTimeStamp":
                                    l_strCSVString.Append(cs);
                                    break;
                                case "nLastTradedPrice":
                                    l_strCSVString.Append(l_objDataSet.Tables[0].Rows[i]["nLastTradedPrice"]);
                                    break;
                                case "nBestBuyPrice":
                                    l_strCSVString.Append(l_objDataSet.Tables[0].Rows[i]["nBestBuyPrice"]);
                                    break;
                                case "nBestSellPrice":
                                    l_strCSVString.Append(l_objDataSet.Tables[0].Rows[i]["nBestSellPrice"]);
                                    break;
                                case "sBuySellText":
                                    l_strCSVString.Append(l_objDataSet.Tables[0].Rows[i]["sBuySellText"]);
                                    break;
                                case "nTradedVolume":
                                    l_strCSVString.Append(l_objDataSet.Tables[0].Rows[i]["nTradedVolume"]);
                                    break;
                                case "nDiffInVolume":
                                    l_strCSVString.Append(gap.ToString());
                                    break;
                            }
                        }
                        l_strCSVString.Append("\r\n");
                    }
                    else if (i == l_objDataSet.Tables[0].Rows.Count - 1)
                    {
                        // Same field layout as above, used only for the final row so the series
                        // always ends with its last trade.
                        foreach (string s in l_addlstFieldName)
                        {
                            if (l_strSeparator)
                            {
                                l_strCSVString.Append("\t");
                            }
                            l_strSeparator = true;

                            switch (s)
                            {
                                case "nMsgTimeStamp":
                                    l_strCSVString.Append(cs);
                                    break;
                                case "nLastTradedPrice":
                                    l_strCSVString.Append(l_objDataSet.Tables[0].Rows[i]["nLastTradedPrice"]);
                                    break;
                                case "nBestBuyPrice":
                                    l_strCSVString.Append(l_objDataSet.Tables[0].Rows[i]["nBestBuyPrice"]);
                                    break;
                                case "nBestSellPrice":
                                    l_strCSVString.Append(l_objDataSet.Tables[0].Rows[i]["nBestSellPrice"]);
                                    break;
                                case "sBuySellText":
                                    l_strCSVString.Append(l_objDataSet.Tables[0].Rows[i]["sBuySellText"]);
                                    break;
                                case "nTradedVolume":
                                    l_strCSVString.Append(l_objDataSet.Tables[0].Rows[i]["nTradedVolume"]);
                                    break;
                                case "nDiffInVolume":
                                    l_strCSVString.Append(gap.ToString());
                                    break;
                            }
                        }
                        l_strCSVString.Append("\r\n");
                    }
                }

                // StringBuilder's ToString gives the finished text, so the caller receives it only
                // after all rows are built.
                f_strCSVString = Convert.ToString(l_strCSVString);
            }
            catch (Exception)
            {
            }

        }
    }
}
