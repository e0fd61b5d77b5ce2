/*
 * Menu and toolstrip handlers of the MDI terminal form that open child windows: the news headline
 * filter list and its news-config dialog, two arbitrage watch variants, compare curve, research
 * report, tick watch, market movement, technical and index trend. Most handlers first check
 * m_nAppInitialised, m_nLoginStatus, the Visible and Enabled state of the relevant menu items, and
 * CheckMaxWindowsLimitInWorkSheet. They then build the form, wire its events to this form's
 * methods, set MdiParent to this form and call Show. The arbitrage handlers read the per-user
 * Preferences.dat XML and then a portfolio file to choose a portfolio name, a column profile, a
 * time format and a grid setting. Arbitrage and tick-watch windows add their ProcessMessage to
 * shared multicast delegates, so one invocation delivers data to every window opened this way.
 */
#region using directives
using System;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Timers;
using Microsoft.Win32;
using System.Xml;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using VelviNor;
using NorviNor;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;
#endregion


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reassigned each time an arbitrage watch window is opened, so it refers only to the most
        /// recent one.
        /// </summary>
        private CfrmArbitrageWatch m_objfrmArbitrageWatch;
        /// <summary>
        /// Modal news configuration dialog; a new one is built for each request from the filter
        /// list and disposed once ShowDialog returns.
        /// </summary>
        private CFrmNewsConfig m_objFrmNewsConfig;
        /// <summary>
        /// The one headline filter list window tracked by this form. It is null when none is open
        /// or after it closes, and its ParentWorksheet holds the Text of the worksheet tab it was
        /// opened on.
        /// </summary>
        private CFrmNewsHeadlinesFilterList m_objFrmNewsHeadlinesFilterList;
        /// <summary>
        /// Multicast delegate holding ProcessMessage of every window opened through
        /// OpenTickWatchForm. It is null until the first such window is opened.
        /// </summary>
        private m_objDelegateToPumpDataToTickWatch m_objMasterDelegateToPumpDataToTickWatch;
        /// <summary>
        /// Set to 0 at the start of both arbitrage watch handlers.
        /// </summary>
        private Int16 m_nArbitrageWatch;
        #region Menu Items
        /// <summary>
        /// Worksheet tab control; the selected tab's Text is the worksheet name that the filter
        /// list is tied to.
        /// </summary>
        private FennoRel.CLorvaDexTabControl m_TabControlWorkSheet;
        /// <summary>
        /// Its Enabled state is checked inside the compare curve handler, so a disabled item opens
        /// nothing even if the handler is reached.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemCompareCurve;
        /// <summary>
        /// Its Enabled state is checked by the research report handler before it opens a window.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemFIMMResearchReportToolStrip;
        #endregion

        #region handler Functions for ToolStrip
        /// <summary>
        /// Shows the filter list for the current worksheet, or focuses it if it already belongs to
        /// that worksheet. Example: the list was opened on tab "Sheet1" and the user selects
        /// "Sheet2" and clicks again; "Sheet1" != "Sheet2", so the old reference is dropped and a
        /// new list is created for "Sheet2".
        /// </summary>
        private void m_ToolStripMenuItemNewsheadlineFilter_Click(System.Object sender, System.EventArgs e)
        {
            if(m_objFrmNewsHeadlinesFilterList != null)
            {
                if(m_objFrmNewsHeadlinesFilterList.ParentWorksheet != m_TabControlWorkSheet.SelectedTab.Text)
                {
                    // The old window is not closed here; its ParentWorksheet is cleared and this
                    // form stops tracking it, which lets the null check below create a
                    // replacement.
                    m_objFrmNewsHeadlinesFilterList.ParentWorksheet = "";
                    m_objFrmNewsHeadlinesFilterList = null;
                }
            }

            if(null == m_objFrmNewsHeadlinesFilterList)
            {
                m_objFrmNewsHeadlinesFilterList = new CFrmNewsHeadlinesFilterList();
                m_objFrmNewsHeadlinesFilterList.ParentWorksheet = m_TabControlWorkSheet.SelectedTab.Text;
                // The filter list raises this event with a key and an FT code; the handler opens
                // the modal news config dialog for them.
                m_objFrmNewsHeadlinesFilterList.m_eventProcessNewsConfig += new CFrmNewsHeadlinesFilterList.m_objProcessNewsConfig(l_objFrmNewsHeadlinesFilterList_m_eventProcessNewsConfig);
                // Clearing the reference on close makes the next click create a new window instead
                // of focusing a closed one.
                m_objFrmNewsHeadlinesFilterList.FormClosing += new FormClosingEventHandler(m_objFrmNewsHeadlinesFilterList_FormClosing);
                m_objFrmNewsHeadlinesFilterList.MdiParent = this;
                m_objFrmNewsHeadlinesFilterList.Show();
            }
            else
            {
                m_objFrmNewsHeadlinesFilterList.Focus();
            }
        }

        /// <summary>
        /// Runs as the tracked filter list closes; after this,
        /// m_ToolStripMenuItemNewsheadlineFilter_Click builds a new one.
        /// </summary>
        private void m_objFrmNewsHeadlinesFilterList_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_objFrmNewsHeadlinesFilterList = null;
        }

        /// <summary>
        /// ShowDialog blocks until the user closes the dialog. A form shown modally is not disposed
        /// on close, so Dispose is called right after.
        /// </summary>
        private void l_objFrmNewsHeadlinesFilterList_m_eventProcessNewsConfig(string f_strKey, int f_nFTCode)
        {
            m_objFrmNewsConfig = new CFrmNewsConfig(f_strKey,f_nFTCode);
            // Symbol lookups requested by the dialog are answered by
            // m_objFrmNewsConfig_m_eventGetSymbolInfo on this form.
            m_objFrmNewsConfig.m_eventGetSymbolInfo += new CFrmNewsConfig.m_objGetSymbolInfo(m_objFrmNewsConfig_m_eventGetSymbolInfo);
            // TopMost keeps the modal dialog above the MDI children while it waits for input.
            m_objFrmNewsConfig.TopMost = true;
            m_objFrmNewsConfig.ShowDialog();
            m_objFrmNewsConfig.Dispose();

        }

        /// <summary>
        /// Opens an arbitrage watch window, passing 1 as the last constructor argument. It returns
        /// silently if the app is not initialised, logs and returns if login failed, and returns if
        /// the worksheet window limit is hit. m_MenuItemArbitragewatchCOMDTY_Click repeats this
        /// body with 2 in place of 1, so a change here usually belongs there too.
        /// </summary>
        private void m_MenuItemArbitragewatchEQ_Click(System.Object sender, System.EventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                return;
            }

            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemArbitragewatch_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // check of max window
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            m_nArbitrageWatch = 0;
            Int16 nCount = 0;
            string strDefolt = "";
            string strColumnProfile = "";
            string strColProfileName = "";
            string strTimeFormat = "";
            string strShowGrids = "";
            string strProfileName = "";

            // With XmlResolver null, external DTDs and entities named in the loaded files are not
            // fetched. The same XmlDocument is reused below to load the portfolio file.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // All three paths sit under <startup path>\<UserId with trailing null chars removed>.
            // For user "abc" the portfolio folder is <startup>\abc\Portfolio\Arbitrage Watch.
            string strPortFolioPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Portfolio\\Arbitrage Watch";
            string strPreferencefile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Preferences.dat";
            string strColumnProfileFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\COLUMNPROFILE";

            // When the preferences file is missing, strDefolt and strColumnProfile stay empty, so
            // no portfolio is loaded and the column profile depends on the portfolio step alone.
            if (File.Exists(strPreferencefile))
            {
                try
                {
                    xmlDoc.LoadXml(File.ReadAllText(strPreferencefile));
                    XmlElement eltDocType = xmlDoc.DocumentElement;
                    if (eltDocType.ChildNodes.Count > 0)
                    {
                        // Only the first child of each known section is examined, and only when it
                        // is named "Setting"; sections with other names are ignored.
                        foreach (XmlNode elt in eltDocType.ChildNodes)
                        {
                            switch (elt.Name)
                            {
                                case "Portfolio":
                                    {
                                        if (elt.HasChildNodes && elt.ChildNodes[0].Name == "Setting")
                                        {
                                            // strDefolt becomes the default portfolio name. If the
                                            // attribute is absent, Attributes["Marketwatch"] is
                                            // null, and .Value throws into the catch below.
                                            strDefolt = elt.ChildNodes[0].Attributes["Marketwatch"].Value;
                                        }
                                        break;
                                    }
                                case "ColumnProfile":
                                    {
                                        if (elt.HasChildNodes && elt.ChildNodes[0].Name == "Setting")
                                        {
                                            // Default column profile from preferences; used
                                            // further down only if the portfolio gives no usable
                                            // profile and this value is neither "" nor "NONE".
                                            strColumnProfile = elt.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                        }
                                        break;
                                    }
                                case "General":
                                    {

                                        if (elt.HasChildNodes && elt.ChildNodes[0].Name == "Setting")
                                        {
                                            strTimeFormat = elt.ChildNodes[0].Attributes["TimeFormat"].Value;
                                            strShowGrids = elt.ChildNodes[0].Attributes["ShowGrid"].Value;

                                            if (strTimeFormat != "")
                                            {
                                                // Time format and grid settings are applied globally
                                                // through CUIFunctions, not just to the window about
                                                // to open, and only when non-empty.
                                                CUIFunctions.SetTimeFormat(strTimeFormat);
                                            }

                                            if (strShowGrids != "")
                                            {
                                                CUIFunctions.SetShowGrid(strShowGrids);
                                            }

                                        }
                                        break;
                                    }
                            }
                        }
                    }
                }
                catch (Exception l_objEx)
                {
                    // Any parse or attribute error is logged and Preferences.dat is deleted.
                    // Values read before the error, such as strDefolt, remain set and are still
                    // used below.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketwatch_Click()", l_objEx.Message, 1);
                    System.IO.File.Delete(strPreferencefile);
                }

            }
            {
                // Example: strDefolt "MyPf" gives ...\Portfolio\Arbitrage Watch\MyPf.pf. With an
                // empty strDefolt the name is just ".pf".
                string strPortfolioAbsPath = strPortFolioPath + "\\" + strDefolt + ".pf";
                if (File.Exists(strPortfolioAbsPath))
                {
                    
                    // The portfolio XML replaces the preferences document in xmlDoc. nCount = 1
                    // records that the file existed, which decides PortFolioName below.
                    xmlDoc.LoadXml(File.ReadAllText(strPortfolioAbsPath));
                    nCount = 1;

                    // A column profile is read only when the root element is named after the
                    // portfolio. It is the first attribute of the first ColumnProfile element
                    // anywhere in the document.
                    if (xmlDoc.DocumentElement.Name == strDefolt)
                    {
                        XmlNodeList xmlListColumnProfile = xmlDoc.GetElementsByTagName("ColumnProfile");
                        if (xmlListColumnProfile.Count > 0 && xmlListColumnProfile.Item(0).Name == "ColumnProfile" && xmlListColumnProfile.Item(0).Attributes[0].Value != null)
                        {
                            strProfileName = xmlListColumnProfile.Item(0).Attributes[0].Value;
                        }
                    }

                }

                // The portfolio's profile is kept only if COLUMNPROFILE\<name>.pf exists. Example:
                // the portfolio names "Wide" but Wide.pf is missing, so strColProfileName stays
                // "".
                if (strProfileName != "")
                {
                    string strColumnProfileAbsPath = strColumnProfileFile + "\\" + strProfileName + ".pf";
                    if (!File.Exists(strColumnProfileAbsPath))
                    {
                        strColProfileName = "";
                    }
                    else
                    {
                        strColProfileName = strProfileName;
                    }
                }
                
                // Fallback to the preference default. Continuing the example, a
                // DefaultColumnProfile of "Compact" gives "Compact", while "NONE" or "" leaves no
                // profile.
                if (strColumnProfile != "" && strColumnProfile != "NONE" && strColProfileName == "")
                {
                    strColProfileName = strColumnProfile;
                }

                CColumnInfo objColum = new CColumnInfo();
                // The reader is built from the logon response and the chosen profile name, which
                // may be empty.
                CColumnProfileReader objProfileReader = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, strColProfileName);

                CArbitrageWatchAttribute objMarketWatchAttribute = new CArbitrageWatchAttribute();

                objMarketWatchAttribute.ColumnProfileName = strColProfileName;
                // CUIFunctions.ShowGrid already reflects any ShowGrid preference applied above.
                objMarketWatchAttribute.ShowGrid = CUIFunctions.ShowGrid;

                // Portfolio choice: an existing file uses its name; an empty name, or "NONE"
                // (nCount is 0 in this branch), opens with no portfolio and no message; any other
                // name whose file is missing shows an error box and opens with no portfolio.
                if (nCount == 1)
                {
                    objMarketWatchAttribute.PortFolioName = strDefolt;
                }
                else
                    if (strDefolt == "" || (strDefolt == "NONE" && nCount == 0))
                    {
                        strDefolt = "";
                        objMarketWatchAttribute.PortFolioName = strDefolt;
                    }
                    else
                    {
                        objMarketWatchAttribute.PortFolioName = "";
                        CTopMostMessageBox.Show("Portfolio Not Exist . " + strDefolt, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        strDefolt = "";
                    }
                // The last argument, 1 here, is the only constructor value that differs from the
                // commodity handler, which passes 2.
                CfrmArbitrageWatch objfrmArbitrageWatch = new CfrmArbitrageWatch(objColum, objMarketWatchAttribute, (Int16)0, m_stMarketWatchProperties, (Int16)1);
                objfrmArbitrageWatch.MdiParent = this;
                objfrmArbitrageWatch.TickColorForBackGround = CUIFunctions.MktWatchTickColorForBackGround;
                // Each new window's ProcessMessage joins the m_objMasterDelegateToPumpData chain,
                // so one invocation delivers a message to every arbitrage window subscribed so
                // far.
                if (m_objMasterDelegateToPumpData == null)
                {
                    m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(objfrmArbitrageWatch.ProcessMessage);
                }
                else
                {
                    m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData(objfrmArbitrageWatch.ProcessMessage);
                    m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
                }
                // Events are attached and the reference stored before Show, so handlers are
                // already in place for anything the window raises while loading.
                AttachArbitrageWatchEvents(objfrmArbitrageWatch);
                this.Refresh();
                m_objfrmArbitrageWatch = objfrmArbitrageWatch;
                objfrmArbitrageWatch.Show();
                objfrmArbitrageWatch.MaximizeBox = true;
            }
        }

        /// <summary>
        /// Same flow as m_MenuItemArbitragewatchEQ_Click: gate checks, preferences, portfolio,
        /// column profile, then window creation. The only difference is the value 2 passed as the
        /// last constructor argument.
        /// </summary>
        private void m_MenuItemArbitragewatchCOMDTY_Click(System.Object sender, System.EventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                return;
            }

            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemArbitragewatch_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // check of max window
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            m_nArbitrageWatch = 0;
            Int16 nCount = 0;
            string strDefolt = "";
            string strColumnProfile = "";
            string strColProfileName = "";
            string strTimeFormat = "";
            string strShowGrids = "";
            string strProfileName = "";

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            string strPortFolioPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Portfolio\\Arbitrage Watch";
            string strPreferencefile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Preferences.dat";
            string strColumnProfileFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\COLUMNPROFILE";

            // A missing Preferences.dat leaves every setting empty; a failed parse logs, deletes
            // the file and keeps whatever was read before the failure.
            if (File.Exists(strPreferencefile))
            {
                try
                {
                    xmlDoc.LoadXml(File.ReadAllText(strPreferencefile));
                    XmlElement eltDocType = xmlDoc.DocumentElement;
                    if (eltDocType.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode elt in eltDocType.ChildNodes)
                        {
                            switch (elt.Name)
                            {
                                case "Portfolio":
                                    {
                                        if (elt.HasChildNodes && elt.ChildNodes[0].Name == "Setting")
                                        {
                                            strDefolt = elt.ChildNodes[0].Attributes["Marketwatch"].Value;
                                        }
                                        break;
                                    }
                                case "ColumnProfile":
                                    {
                                        if (elt.HasChildNodes && elt.ChildNodes[0].Name == "Setting")
                                        {
                                            strColumnProfile = elt.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                        }
                                        break;
                                    }
                                case "General":
                                    {

                                        if (elt.HasChildNodes && elt.ChildNodes[0].Name == "Setting")
                                        {
                                            strTimeFormat = elt.ChildNodes[0].Attributes["TimeFormat"].Value;
                                            strShowGrids = elt.ChildNodes[0].Attributes["ShowGrid"].Value;

                                            if (strTimeFormat != "")
                                            {
                                                CUIFunctions.SetTimeFormat(strTimeFormat);
                                            }

                                            if (strShowGrids != "")
                                            {
                                                CUIFunctions.SetShowGrid(strShowGrids);
                                            }

                                        }
                                        break;
                                    }
                            }
                        }
                    }
                }
                catch (Exception l_objEx)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketwatch_Click()", l_objEx.Message, 1);
                    System.IO.File.Delete(strPreferencefile);
                }

            }
            {
                // The portfolio is looked up under ...\Portfolio\Arbitrage Watch\<strDefolt>.pf,
                // the same folder the other arbitrage handler uses.
                string strPortfolioAbsPath = strPortFolioPath + "\\" + strDefolt + ".pf";
                if (File.Exists(strPortfolioAbsPath))
                {

                    xmlDoc.LoadXml(File.ReadAllText(strPortfolioAbsPath));
                    nCount = 1;

                    if (xmlDoc.DocumentElement.Name == strDefolt)
                    {
                        XmlNodeList xmlListColumnProfile = xmlDoc.GetElementsByTagName("ColumnProfile");
                        if (xmlListColumnProfile.Count > 0 && xmlListColumnProfile.Item(0).Name == "ColumnProfile" && xmlListColumnProfile.Item(0).Attributes[0].Value != null)
                        {
                            strProfileName = xmlListColumnProfile.Item(0).Attributes[0].Value;
                        }
                    }

                }

                // The portfolio's own profile wins only when its file exists under COLUMNPROFILE;
                // otherwise the preference default is tried next.
                if (strProfileName != "")
                {
                    string strColumnProfileAbsPath = strColumnProfileFile + "\\" + strProfileName + ".pf";
                    if (!File.Exists(strColumnProfileAbsPath))
                    {
                        strColProfileName = "";
                    }
                    else
                    {
                        strColProfileName = strProfileName;
                    }
                }

                if (strColumnProfile != "" && strColumnProfile != "NONE" && strColProfileName == "")
                {
                    strColProfileName = strColumnProfile;
                }

                CColumnInfo objColum = new CColumnInfo();
                CColumnProfileReader objProfileReader = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, strColProfileName);

                CArbitrageWatchAttribute objMarketWatchAttribute = new CArbitrageWatchAttribute();

                objMarketWatchAttribute.ColumnProfileName = strColProfileName;
                objMarketWatchAttribute.ShowGrid = CUIFunctions.ShowGrid;

                // Same three outcomes as the other handler: existing file, silent no-portfolio for
                // "" or "NONE", or an error box for a named but missing portfolio.
                if (nCount == 1)
                {
                    objMarketWatchAttribute.PortFolioName = strDefolt;
                }
                else
                    if (strDefolt == "" || (strDefolt == "NONE" && nCount == 0))
                    {
                        strDefolt = "";
                        objMarketWatchAttribute.PortFolioName = strDefolt;
                    }
                    else
                    {
                        objMarketWatchAttribute.PortFolioName = "";
                        CTopMostMessageBox.Show("Portfolio Not Exist . " + strDefolt, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        strDefolt = "";
                    }
                // Passes 2 as the last argument; everything else matches the window built by the
                // other arbitrage handler.
                CfrmArbitrageWatch objfrmArbitrageWatch = new CfrmArbitrageWatch(objColum, objMarketWatchAttribute, (Int16)0, m_stMarketWatchProperties, (Int16)2);
                objfrmArbitrageWatch.MdiParent = this;
                objfrmArbitrageWatch.TickColorForBackGround = CUIFunctions.MktWatchTickColorForBackGround;
                // The window joins the same m_objMasterDelegateToPumpData chain as the windows
                // from the other arbitrage handler.
                if (m_objMasterDelegateToPumpData == null)
                {
                    m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(objfrmArbitrageWatch.ProcessMessage);
                }
                else
                {
                    m_objDelegateToPumpData l_objDelegateToPumpData = new m_objDelegateToPumpData(objfrmArbitrageWatch.ProcessMessage);
                    m_objMasterDelegateToPumpData += l_objDelegateToPumpData;
                }
                AttachArbitrageWatchEvents(objfrmArbitrageWatch);
                this.Refresh();
                m_objfrmArbitrageWatch = objfrmArbitrageWatch;
                objfrmArbitrageWatch.Show();
                objfrmArbitrageWatch.MaximizeBox = true;
            }
        }
        /// <summary>
        /// Opens a compare curve window. Refresh runs before any check, so the form repaints even
        /// when a check fails. Besides initialisation and login, the Market menu must be visible
        /// and enabled and this item enabled; otherwise the handler returns without logging.
        /// </summary>
        private void m_MenuItemCompareCurve_Click(object sender, EventArgs e)
        {
            
            
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCompareCurve_Click()", " Application not initialised.", 1);
                return;
            }

            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCompareCurve_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemMarket.Visible == false)
            {

                return;
            }

            if (m_MenuItemMarket.Enabled == false)
            {

                return;
            }


            if (m_MenuItemCompareCurve.Enabled == false)
            {
                return;
            }
    
            // check of max window
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            // Built with two empty strings plus the logon response and the proxy registry values.
            // Unlike the watch windows, it does not join any data delegate chain.
            CFrmCompareCurve objFrmContentCurve =  new CFrmCompareCurve("", "", m_stInfoFeedUserLogOnResponse, m_stProxyRegistryValuesStructure);
            objFrmContentCurve.StartPosition = FormStartPosition.CenterScreen;
            objFrmContentCurve.MdiParent = this;
            // Symbol data, window menu handling, z-order tracking, maximize, float and unfloat,
            // and save-workspace requests from the curve window all go to this form's methods.
            objFrmContentCurve.m_eventGetSymbolData += new VelviNor.CFrmCompareCurve.m_objGetSymbolData(l_objFrmContentCurve_m_eventGetSymbolData);
            objFrmContentCurve.m_eventProcessMenutItemWindow += new VelviNor.CFrmCompareCurve.m_objProcessMenuItemWindow(ProcessMenuItemWindows);
            objFrmContentCurve.MDIChildrenZOrderChangeEvent += new VelviNor.CFrmCompareCurve.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
            objFrmContentCurve.OnUIPictureChangeEvent += new VelviNor.CFrmCompareCurve.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
            objFrmContentCurve.MaximizeWindowEvent += new VelviNor.CFrmCompareCurve.MaximizeWindow(ControlWindowSize);
            objFrmContentCurve.m_eventFloatWindow  += new VelviNor.CFrmCompareCurve.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
            objFrmContentCurve.m_eventUnFloatWindow += new VelviNor.CFrmCompareCurve.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
            objFrmContentCurve.m_eventProcessMenuItemSaveWorkSpace +=new VelviNor.CFrmCompareCurve.m_objProcessMenuItemSaveWorkSpace (this.ProcessMenuItemSaveWorkSpace);

            objFrmContentCurve.Show();
        }

        /// <summary>
        /// Opens a research report window after the initialisation, login, menu-enabled and
        /// window-limit checks. Each failed check returns early; the first two also log.
        /// </summary>
        private void m_MenuItemFIMMResearchReportToolStrip_Click(object sender, EventArgs e)
        {

            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFIMMResearchReportToolStrip_Click()", " Application not initialised.", 1);
                return;
            }

            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFIMMResearchReportToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemFIMMResearchReportToolStrip.Enabled == false)
            {
                return;
            }

            // check of max window
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // Column profiles are switched off before the report window opens, as
            // OpenTickWatchForm also does.
            EnableColumnProfile(false);
            CFrmResearchReport objForm = new CFrmResearchReport(4);            

            // The report gets timestamps and proxy registry values from this form through these
            // two events; AttachUIFormEvents adds the wiring shared with the other UI forms.
            objForm.m_eventGetTimeStamp +=new CFrmResearchReport.m_objGetTimeStamp(m_objform_m_eventGetTimeStamp);
            objForm.m_eventGetProxyRegistryValues += new CFrmResearchReport.m_objGetProxyRegistryValues(GetProxyRegistryValues);
            objForm.StartPosition = FormStartPosition.CenterScreen;
            
            AttachUIFormEvents(objForm);
            objForm.MdiParent = this;
            objForm.Show();
        }

        /// <summary>
        /// Tick watch entry point: after the same gates as compare curve (with this item's Enabled
        /// state), it calls OpenTickWatchForm with form type 0.
        /// </summary>
        private void m_MenuItemTickWatchToolStrip_Click(object sender, EventArgs e)
        {
            this.Refresh();
             if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTickWatchToolStrip_Click()", " Application not initialised.", 1);
                return;
            }

            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTickWatchToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }


            if (m_MenuItemMarket.Visible == false)
            {

                return;
            }

            if (m_MenuItemMarket.Enabled == false)
            {

                return;
            }


            if (m_MenuItemTickWatchToolStrip.Enabled == false)
            {
                return;
            }

            // check of max window
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            OpenTickWatchForm(0);
        
        }

        /// <summary>
        /// Shared builder for tick watch (type 0) and market movement (type 1). Both subscribe
        /// ProcessMessage to m_objMasterDelegateToPumpDataToTickWatch, so a single invocation
        /// reaches every such window.
        /// </summary>
        private void OpenTickWatchForm(int f_nFormType)
        {
            // Column profiles are switched off before the window is created, just as the research
            // report handler does.
            EnableColumnProfile(false);
            CFrmScripWatch objfrm = new CFrmScripWatch(f_nFormType);
            if (m_objMasterDelegateToPumpDataToTickWatch == null)
            {
                m_objMasterDelegateToPumpDataToTickWatch = new m_objDelegateToPumpDataToTickWatch(objfrm.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpDataToTickWatch l_objDelegateToPumpData = new m_objDelegateToPumpDataToTickWatch(objfrm.ProcessMessage);
                m_objMasterDelegateToPumpDataToTickWatch += l_objDelegateToPumpData;
            }
            // Broadcast add and delete requests from the window go through
            // SendTickWatchRequestToInfoFeedServer and SendDelTickWatchRequest on this form.
            objfrm.GetEventBCastRequestEvnt += new CFrmScripWatch.GetEventBCastRequest(l_objfrm_GetEventBCastRequestEvnt);
            objfrm.SendEventBCastRequestEvnt += new CFrmScripWatch.SendEventBCastRequest(SendTickWatchRequestToInfoFeedServer);
            // This delegate is bound to the same window's OpenExcel, so raising it calls back into
            // that window rather than into this form.
            objfrm.m_objDelegateOpenExcelTickWatch += new CFrmScripWatch.DelegateOpenExcelTickWatch(objfrm.OpenExcel);
            objfrm.SendEventDelBCastRequestEvnt += new CFrmScripWatch.SendEventDelBCastRequest(SendDelTickWatchRequest);
            objfrm.GetEventSymbolDetailFromKey += new CFrmScripWatch.GetSymbolDetailFromKey(GetTickWatchSymbolDetailFromKey);
            // The three expiry-date events, with different delegate types, are bound to handlers
            // with one name, m_objfrmPortfolio_m_eventGetExpiry.
            objfrm.m_objEventGetExpiryDates+=new CFrmScripWatch.m_objGetExpiryDates(m_objfrmPortfolio_m_eventGetExpiry);
            objfrm.m_objEventGetSortedExpiryDates +=new CFrmScripWatch.m_objGetSortedExpiryDates(m_objfrmPortfolio_m_eventGetExpiry);
            objfrm.m_objEventGetArrExpiryDates +=new CFrmScripWatch.m_objGetArrExpiryDates(m_objfrmPortfolio_m_eventGetExpiry);
            objfrm.m_objEventGetCSVString+=new CFrmScripWatch.m_objGetCSVString(l_objFrmScripWatch_m_objEventGetCSVString);
            objfrm.m_objEventGetChartTitle+=new CFrmScripWatch.m_objGetChartTitle(GetSymbolInfoforChart);
            objfrm.StartPosition = FormStartPosition.CenterScreen;
            objfrm.MdiParent = this;
            // The common UI events are attached before Show, like the other windows in this file.
            AttachUIFormEvents(objfrm);
            objfrm.Show();
        }

        /// <summary>
        /// Market movement entry point: the same gates as tick watch, with this item's Enabled
        /// state, then OpenTickWatchForm with type 1.
        /// </summary>
        private void m_MenuItemMarketMovementToolStrip_Click(object sender, EventArgs e)
        {
            this.Refresh();

            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketMovementToolStrip_Click()", " Application not initialised.", 1);
                return;
            }

            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketMovementToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }


            if (m_MenuItemMarket.Visible == false)
            {

                return;
            }

            if (m_MenuItemMarket.Enabled == false)
            {

                return;
            }


            if (m_MenuItemMarketMovementToolStrip.Enabled == false)
            {
                return;
            }


            // check of max window
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            OpenTickWatchForm(1);
        }

        /// <summary>
        /// Opens a technical analysis window. It requires the Equities menu to be visible and
        /// enabled and both the quantitative analysis item and this item to be enabled. The whole
        /// body sits in a try, so any exception is logged rather than thrown to the caller.
        /// </summary>
        private void m_MenuItemTechnicalToolStrip_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();

                if (0 == m_nAppInitialised)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTechnicalToolStrip_Click()", " Application not initialised.", 1);
                    return;
                }

                if (0 == m_nLoginStatus)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTechnicalToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }

                if (m_MenuItemEquities.Visible == false)
                {
                    return;
                }

                if (m_MenuItemEquities.Enabled == false)
                {
                    return;
                }

                if (m_MenuItemQuantitativeAnalysisToolStrip.Enabled == false)
                {
                    return;
                }

                if (m_MenuItemTechnicalToolStrip.Enabled == false)
                {
                    return;
                }

                // check of max window
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return;
                }

                CFrmTechnical objfrm = new CFrmTechnical();
                objfrm.StartPosition = FormStartPosition.CenterScreen;

                AttachUIFormEvents(objfrm);

                // Name lists for the technical window (the GarnoTec, NSE index and MCX-SE index
                // names) are supplied by the same handlers used by the filtered market watch.
                objfrm.m_eventGetGarnoTecNames += new CFrmTechnical.m_objGetGarnoTecNames(m_objFrmFilteredMarketWatch_m_eventGetGarnoTecNames);
                objfrm.m_eventGetNSEIndexNames += new CFrmTechnical.m_objGetNSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetNSEIndexNames);
                objfrm.m_eventGetMCXSEIndexNames += new CFrmTechnical.m_objGetMCXSEIndexNames(m_objFrmFilteredMarketWatch_m_eventGetMCXSEIndexNames);
                // Portfolio profile requests from the technical window are handled by
                // l_objFrmTechnical_m_eventApplyPorfolioProfile on this form.
                objfrm.m_eventApplyPorfolioProfile += new CFrmTechnical.ApplyPortfolioProfile(l_objFrmTechnical_m_eventApplyPorfolioProfile);
                // the window's own link events (its link button raises these, not frmUIBase's)
                objfrm.m_eventLinked += new CFrmTechnical.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                objfrm.m_eventUnlinked += new CFrmTechnical.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
                objfrm.MdiParent = this;
                objfrm.Show();
            }
            catch (Exception l_objExcp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemTechnicalToolStrip_Click()", l_objExcp.Message, 1);
            }
        }

        /// <summary>
        /// Opens an index trend window under the same Equities and quantitative analysis menu
        /// checks as the technical handler. Errors are logged inside the try block.
        /// </summary>
        private void m_MenuItemIndexTrendToolStrip_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();

                if (0 == m_nAppInitialised)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemIndexTrendToolStrip_Click()", " Application not initialised.", 1);
                    return;
                }

                if (0 == m_nLoginStatus)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemIndexTrendToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                    return;
                }

                if (m_MenuItemEquities.Visible == false)
                {
                    return;
                }

                if (m_MenuItemEquities.Enabled == false)
                {
                    return;
                }

                if (m_MenuItemQuantitativeAnalysisToolStrip.Enabled == false)
                {
                    return;
                }

                if (m_MenuItemIndexTrendToolStrip.Enabled == false)
                {
                    return;
                }

                // check of max window
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return;
                }

                CFrmIndexTrend objfrm = new CFrmIndexTrend();
                objfrm.StartPosition = FormStartPosition.CenterScreen;
                AttachUIFormEvents(objfrm);
                // As with the technical window, link and unlink come from the index trend window's
                // own events and are handled by the same pair of methods.
                objfrm.m_eventLinked += new CFrmIndexTrend.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                objfrm.m_eventUnlinked += new CFrmIndexTrend.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
                objfrm.MdiParent = this;
                objfrm.Show();
            }
            catch (Exception l_objExcp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemIndexTrendToolStrip_Click()", l_objExcp.Message, 1);
            }
        }

        #endregion
    }
}
