/*
 * Opens or refreshes the terminal's predefined-portfolio child windows (market watch, index watch,
 * bulk deal and market eye) inside this MDI frame, checks the broadcast subscription limit, and
 * resolves a query-module portfolio file name to an exchange index. A new window is subscribed by
 * adding its ProcessMessage handlers to the frame's shared multicast delegates, so data pumped
 * through those delegates reaches each window added that way, and its UI events are wired back to
 * frame handlers. When m_nMarketWatch, m_nBulkDeal or m_nMarketEye is nonzero, the existing window
 * held in a field is reused and only its portfolio is changed. The index resolver checks BSE, NSE
 * and MCXSE index name lists in that order, appends a segment and instrument key, then runs the
 * portfolio search.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Net.Sockets;
using System.Configuration.Install;
using System.IO;

using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_BSE;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_QueryModule;
using System.Windows.Forms.VisualStyles;

namespace BriroDor 
{
	/// <summary>
	/// Main MDI terminal window.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        public short OpenPredefinedMarketWatch(out TickerPlant_UI.CfrmMarketWatch f_objfrmMarketWatch, string f_strProfileName)
        {
            CMarketWatchAttribute l_objMarketWatchAttribute = new CMarketWatchAttribute();
            CColumnInfo l_objColInfo = new CColumnInfo();
            string l_strDefaultProfileName = "";
            string l_strLastSavedProfile = "";
            XmlDocument l_objProfileDocument = new XmlDocument();
            XmlDocument l_objDoc = new XmlDocument();
            XmlDocument l_objMarketWatchPfDoc = new XmlDocument();
            string l_strProfileNameSent = "";
            // Per-user preference file path: startup folder, then the logged-on user id with
            // trailing null characters removed, then Preferences.dat; the column profile folder on
            // the next line is built the same way.
            string strPreferancesFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + @"\Preferences.dat";
            string strColumnProfilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + @"\" + "COLUMNPROFILE";


            // A missing preference file is not an error; the default profile name then stays empty
            // and no column profile is chosen from it.
            if (File.Exists(strPreferancesFilePath) == true)
            {
                try
                {
                    l_objDoc.LoadXml(File.ReadAllText(strPreferancesFilePath));
                    XmlElement l_objRootNode = l_objDoc.DocumentElement;
                    if (l_objRootNode.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode xn in l_objRootNode.ChildNodes)
                        {
                            if (xn.Name == "Portfolio")
                            {
                                if (xn.HasChildNodes)
                                {
                                    // Only the first child of each section is examined, and it
                                    // must be named Setting for its attributes to be read.
                                    if (xn.ChildNodes[0].Name == "Setting")
                                    {
                                        string l_strLastUsedProfile = xn.ChildNodes[0].Attributes["Marketwatch"].Value;
                                    }
                                }
                            }
                            if (xn.Name == "ColumnProfile")
                            {
                                if (xn.HasChildNodes)
                                {
                                    if (xn.ChildNodes[0].Name == "Setting")
                                    {
                                        // If DefaultColumnProfile is absent, the indexer yields
                                        // null and reading Value throws, which lands in the catch
                                        // below like any parse failure.
                                        l_strDefaultProfileName = xn.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure while loading or reading the preferences is logged and the file
                    // is deleted, so the next open starts without it rather than failing again.
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenMarketWatch()", e.Message, 1);
                    File.Delete(strPreferancesFilePath);
                }
            }

            

			if(l_strLastSavedProfile != "")
			{
                string strColumnProfileLastSaved = strColumnProfilePath + @"\" + l_strLastSavedProfile + ".pf";
                if (File.Exists(strColumnProfileLastSaved) == false)
				{
					l_strProfileNameSent = "";
				}
				else
				{
					l_strProfileNameSent = l_strLastSavedProfile;
				}
			}

			// The default profile is used only when it is set, is not the literal NONE, and no
			// other profile has already been chosen.
			if(l_strDefaultProfileName != "" && l_strDefaultProfileName != "NONE" && l_strProfileNameSent == "")
			{
				l_strProfileNameSent = l_strDefaultProfileName;
			}

			l_objMarketWatchAttribute.ColumnProfileName = "";
			l_objMarketWatchAttribute.PortFolioName = f_strProfileName;
            // The reader fills l_objColInfo with the column layout for the chosen profile name;
            // the same name is then stored on the attribute passed to the window.
            CColumnProfileReader l_objColumnProfileReader = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, l_strProfileNameSent);
            l_objColumnProfileReader.GetColumnInfo(l_strProfileNameSent, ref l_objColInfo);
			l_objMarketWatchAttribute.ColumnProfileName = l_strProfileNameSent;

            
			// A zero count means no predefined market watch exists yet, so a new form is built;
			// otherwise the window held in m_objfrmMarketWatch is reused.
			if(m_nMarketWatch == 0)
			{
                // ShowGrid is copied onto the attribute before construction, because the attribute
                // object is handed to the constructor together with the column layout.
                l_objMarketWatchAttribute.ShowGrid = CUIFunctions.ShowGrid;
                f_objfrmMarketWatch = new CfrmMarketWatch(l_objColInfo, l_objMarketWatchAttribute,0, m_stMarketWatchProperties);
				f_objfrmMarketWatch.MdiParent = this;
                f_objfrmMarketWatch.TickColorForBackGround = TickerPlant_UI.CUIFunctions.MktWatchTickColorForBackGround;

                // Adds this window's maximise handler to the shared multicast delegate i, creating
                // the delegate when it is still null, so one invocation reaches each window added
                // this way.
                if (i == null)
                    i = new m_objDelegateToPumpDataToMWForMiniMaxi(f_objfrmMarketWatch.WindowStateMaximised);
                else
                    i += new m_objDelegateToPumpDataToMWForMiniMaxi(f_objfrmMarketWatch.WindowStateMaximised);

                // Subscribes the window to market data: every message pumped through
                // m_objMasterDelegateToPumpData is passed to this window's ProcessMessage along
                // with any earlier subscribers.
                if (m_objMasterDelegateToPumpData == null)
                    m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(f_objfrmMarketWatch.ProcessMessage);
                else
                {
                    m_objDelegateToPumpData l_objTemp = new m_objDelegateToPumpData(f_objfrmMarketWatch.ProcessMessage);
                    m_objMasterDelegateToPumpData += l_objTemp;
                }

                // News messages get their own multicast delegate, so news and market data are
                // routed to ProcessNewsMessage and ProcessMessage separately.
                if (m_objMasterDelegateToPumpNewsData == null)
                    m_objMasterDelegateToPumpNewsData = new m_objDelegateToPumpNewsData(f_objfrmMarketWatch.ProcessNewsMessage);
                else
                {
                    m_objDelegateToPumpNewsData l_objTemp = new m_objDelegateToPumpNewsData(f_objfrmMarketWatch.ProcessNewsMessage);
                    m_objMasterDelegateToPumpNewsData += l_objTemp;
                }


                // Requests both news feeds from the info feed server each time a new market watch
                // is created here.
                SendDJNewsAddRequestToInfofeedServer((short)TP_NewsFeed_TW.DJ_NEWS_ID, (short)TP_NewsFeed_TW.TP_SET_DJ_NEWS);
                SendTPNewsAddRequestToInfofeedServer((short)TP_NewsFeed_TW.COMMON_NEWS_CONTENTS_ID, (short)TP_NewsFeed_TW.TP_SET_COMMON_NEWS_FEED);

                // Frame-level event handlers are attached before the title is set and before the
                // caller receives the form through the out parameter.
                AttachMarketWatchEvents(f_objfrmMarketWatch);
				f_objfrmMarketWatch.SetMarketWatchTitle(f_strProfileName);
			}
			else
			{
				// Reuse path: the existing window takes the new portfolio name both as its
				// PortfolioName and on its attribute, and the column profile chosen above.
				f_objfrmMarketWatch = this.m_objfrmMarketWatch;
                f_objfrmMarketWatch.PortfolioName = f_strProfileName;
				f_objfrmMarketWatch.m_objMarketWatchAttribute.PortFolioName = f_strProfileName;
				f_objfrmMarketWatch.m_objMarketWatchAttribute.ColumnProfileName = l_strProfileNameSent;

                // The freshly read column layout is applied through InitializeMarketWatch, and
                // DeInitializeMarketWatch(true) then runs on the same window before its other
                // state is updated.
                f_objfrmMarketWatch.InitializeMarketWatch(l_objColInfo, f_objfrmMarketWatch.m_objMarketWatchAttribute);
                f_objfrmMarketWatch.DeInitializeMarketWatch(true);
                // Clearing the workspace flag marks the window as now showing a predefined
                // portfolio rather than one restored from a workspace.
                f_objfrmMarketWatch.m_bLoadedFromWorkSpace = false;
                f_objfrmMarketWatch.SetMarketWatchTitle(f_strProfileName);

                // Registers the portfolio in the window's combo box after the title has been
                // updated.
                f_objfrmMarketWatch.AddInMktWatchComboBox();
			}
			// Every path through the method returns 0; failures while reading preferences are
			// handled by logging and deleting the file, not through the return value.
			return 0;
        }//end of OpenPredefinedMarketWatch()
        //##########################################################################################



        //##########################################################################################
        /// <summary>
        /// This function opens a new MarketWatch window for the given index portfolio
        /// with the default column profile.
        /// </summary>
        /// <param name="f_objfrmMarketWatch">MarketWatch form</param>
        /// <param name="f_strProfileName">name of profile window to open</param>
        /// <returns>Returns 0</returns>
        
        public short OpenIndexWatchPreDefinedMarketWatch(out TickerPlant_UI.CfrmMarketWatch f_objfrmMarketWatch, string f_strProfileName)
        {
            // The portfolio name is set on the attribute before the form is created, so the new
            // window receives it at construction.
            CMarketWatchAttribute l_objMarketWatchAttribute = new CMarketWatchAttribute();
            l_objMarketWatchAttribute.ColumnProfileName = "";
            l_objMarketWatchAttribute.PortFolioName = f_strProfileName;
            CColumnInfo l_objColInfo = new CColumnInfo();

            // An empty profile name is passed to both the reader and GetColumnInfo, so no
            // preference file is consulted here, unlike OpenPredefinedMarketWatch.
            CColumnProfileReader l_objColumnProfileReader = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, "");

            l_objColumnProfileReader.GetColumnInfo("", ref l_objColInfo);
            l_objMarketWatchAttribute.ColumnProfileName = "";
            l_objMarketWatchAttribute.ShowGrid = CUIFunctions.ShowGrid;
            // A new window is built on every call, with no check of m_nMarketWatch, so each call
            // adds another form and another entry to each shared delegate below.
            f_objfrmMarketWatch = new CfrmMarketWatch(l_objColInfo, l_objMarketWatchAttribute, 0, m_stMarketWatchProperties);
            f_objfrmMarketWatch.MdiParent = this;

            f_objfrmMarketWatch.TickColorForBackGround = TickerPlant_UI.CUIFunctions.MktWatchTickColorForBackGround;

            // Same subscription pattern as OpenPredefinedMarketWatch: maximise handler, market
            // data handler and news handler are each appended to their multicast delegate.
            if (i == null)
                i = new m_objDelegateToPumpDataToMWForMiniMaxi(f_objfrmMarketWatch.WindowStateMaximised);
            else
                i += new m_objDelegateToPumpDataToMWForMiniMaxi(f_objfrmMarketWatch.WindowStateMaximised);

            if (m_objMasterDelegateToPumpData == null)
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(f_objfrmMarketWatch.ProcessMessage);
            else
            {
                m_objDelegateToPumpData l_objTemp = new m_objDelegateToPumpData(f_objfrmMarketWatch.ProcessMessage);
                m_objMasterDelegateToPumpData += l_objTemp;
            }

            if (m_objMasterDelegateToPumpNewsData == null)
                m_objMasterDelegateToPumpNewsData = new m_objDelegateToPumpNewsData(f_objfrmMarketWatch.ProcessNewsMessage);
            else
            {
                m_objDelegateToPumpNewsData l_objTemp = new m_objDelegateToPumpNewsData(f_objfrmMarketWatch.ProcessNewsMessage);
                m_objMasterDelegateToPumpNewsData += l_objTemp;
            }

            // Unlike OpenPredefinedMarketWatch, no news add requests are sent to the server from
            // this method.
            AttachMarketWatchEvents(f_objfrmMarketWatch);
            f_objfrmMarketWatch.SetMarketWatchTitle(f_strProfileName);

            // Always returns 0.
            return 0;
        }//end of OpenIndexWatchPreDefinedMarketWatch()
        //##########################################################################################


        


        //##########################################################################################
        /// <summary>
        /// This function opens a new PredefinedBulkDeal window or refresh current PredefinedBulkDeal  window 
        /// according to following conditions.
        /// 1) if no Predefined BulkDeal window is opened till now (ie m_nBulkDeal=0) then opens a new window else
        /// refresh current PredefinedBulkDeal window by changing its porfolio name and applying the porfolio
        /// </summary>
        /// <param name="f_objFrmOnlineBulkDeal">PredefinedBulkDeal form</param>
        /// <param name="f_strProfileName">name of profile window to open</param>
        /// <returns>Returns 0</returns>
        public short OpenPredefinedBulkDeal(out TickerPlant_UI.CFrmOnlineBulkDeal f_objFrmOnlineBulkDeal, string f_strProfileName)
        {
            // A zero count means no bulk deal window exists yet; otherwise the one held in
            // m_objFrmOnlineBulkDeal is reused.
            if (m_nBulkDeal == 0)
            {
                // EnableColumnProfile(false) is called before the bulk deal window is created.
                EnableColumnProfile(false);

                f_objFrmOnlineBulkDeal = new CFrmOnlineBulkDeal();

                // Appends the window's ProcessMessage to the bulk deal multicast delegate,
                // creating it when null, so bulk deal data pumped by the frame reaches this
                // window.
                if (m_objMasterDelegateToPumpDataToBulkDeal == null)
                    m_objMasterDelegateToPumpDataToBulkDeal = new m_objDelegateToPumpDataToBulkDeal(f_objFrmOnlineBulkDeal.ProcessMessage);
                else
                {
                    m_objDelegateToPumpDataToBulkDeal l_objTemp = new m_objDelegateToPumpDataToBulkDeal(f_objFrmOnlineBulkDeal.ProcessMessage);
                    m_objMasterDelegateToPumpDataToBulkDeal += l_objTemp;
                }

                f_objFrmOnlineBulkDeal.StartPosition = FormStartPosition.CenterScreen;
                // Shared UI form events are attached first; the handlers below add the
                // bulk-deal-specific ones.
                AttachUIFormEvents(f_objFrmOnlineBulkDeal);

                // The window raises these events and the frame answers them: applying a profile,
                // sending and deleting broadcast requests to the info feed server, supplying
                // expiry positions, processing filtered scrip portfolios, and reusing the market
                // watch row double-click handler.
                f_objFrmOnlineBulkDeal.m_eventApplyProfile += new CFrmOnlineBulkDeal.m_objApplyProfile(this.f_objFrmOnlineBulkDeal_m_eventApplyProfile);
                f_objFrmOnlineBulkDeal.SendEventBCastRequestEvnt += new CFrmOnlineBulkDeal.SendEventBCastRequest(this.SendIntradDayBlockDRequestToInfoFeedServer);
                f_objFrmOnlineBulkDeal.SendEventDelBCastRequestEvnt += new CFrmOnlineBulkDeal.SendEventDelBCastRequest(this.SendDelProfileBasedBulkDealRequest);
                f_objFrmOnlineBulkDeal.GetEventExpiryListForNearNextFar += new CFrmOnlineBulkDeal.GetDelEventExpiryListForNearNextFar(this.GetEventExpiryPositionForMktEye);
                f_objFrmOnlineBulkDeal.m_eventFilteredScripPortfolioProcess += new CFrmOnlineBulkDeal.m_objFilteredScripPortfolioProcess(this.l_objfrmMarketWatch_m_eventFilteredScripPortfolioProcess);
                f_objFrmOnlineBulkDeal.m_eventRowDoubleClick += new frmUIBase.m_DelRowDoubleClick(this.f_objfrmMarketWatch_m_eventRowDoubleClick);

                // Link, unlink and scrip code lookups go to the same frame handlers used by the
                // other predefined windows.
                f_objFrmOnlineBulkDeal.m_eventLinked += new CFrmOnlineBulkDeal.m_DelLinked(this.f_objfrm_m_eventBtnClickLinked);
                f_objFrmOnlineBulkDeal.m_eventUnlinked += new CFrmOnlineBulkDeal.m_DelUnlinked(this.f_objfrm_m_eventBtnClickUnlinked);
                f_objFrmOnlineBulkDeal.m_eventGetScripCode += new frmUIBase.m_DelGetScripCode(this.GetScripCode);

                // MdiParent is set before Show so the window opens inside this frame.
                f_objFrmOnlineBulkDeal.MdiParent = this;
                f_objFrmOnlineBulkDeal.Show();
            }//end of if(m_nBulkDeal==0)
            else
            {
                // Reuse path: the existing window takes the new portfolio name,
                // DeInitializeBulkDeal runs, the workspace flag is cleared and the portfolio is
                // added to its combo box, in that order.
                f_objFrmOnlineBulkDeal = m_objFrmOnlineBulkDeal;

                f_objFrmOnlineBulkDeal.PortfolioName = f_strProfileName;
                f_objFrmOnlineBulkDeal.DeInitializeBulkDeal();
                f_objFrmOnlineBulkDeal.m_bIsComingFromWorkSpace = false;
                f_objFrmOnlineBulkDeal.AddInBulkDealComboBox();
            }
            // Always returns 0.
            return 0;
        }//end of OpenPredefinedBulkDeal()
        //##########################################################################################


        //##########################################################################################
        /// <summary>
        /// This function opens a new PredefinedMarketEye window or refresh current PredefinedMarketEye window 
        /// according to following conditions.
        /// 1) if no PredefinedMarketEye window is opened till now (ie m_nMarketEye=0) then opens a new window else
        /// refresh current PredefinedMarketEye window by changing its porfolio name and applying the porfolio
        /// </summary>
        /// <param name="f_objFrmProfileBasedMarketEye">PredefinedMarketEye form</param>
        /// <param name="f_strProfileName">name of profile window to open</param>
        /// <returns>Returns 0</returns>
        public short OpenPredefinedMarketEye(out TickerPlant_UI.CFrmProfileBasedMarketEye f_objFrmProfileBasedMarketEye, string f_strProfileName)
        {
            // A zero count means no market eye window exists yet; otherwise the one held in
            // m_objFrmProfileBasedMarketEye is reused.
            if (m_nMarketEye == 0)
            {
                EnableColumnProfile(false);

                f_objFrmProfileBasedMarketEye = new CFrmProfileBasedMarketEye();

                // Appends the window's ProcessMessage to the event tracker multicast delegate,
                // creating it when null, so event tracker data pumped by the frame reaches this
                // window.
                if (m_objMasterDelegateToPumpDataToEventTracker == null)
                    m_objMasterDelegateToPumpDataToEventTracker = new m_objDelegateToPumpDataToEventTracker(f_objFrmProfileBasedMarketEye.ProcessMessage);
                else
                {
                    m_objDelegateToPumpDataToEventTracker l_objTemp = new m_objDelegateToPumpDataToEventTracker(f_objFrmProfileBasedMarketEye.ProcessMessage);
                    m_objMasterDelegateToPumpDataToEventTracker += l_objTemp;
                }

                f_objFrmProfileBasedMarketEye.StartPosition = FormStartPosition.CenterScreen;
                AttachUIFormEvents(f_objFrmProfileBasedMarketEye);

                // Apply profile and the broadcast add and delete requests are routed to event
                // tracker handlers; filtering, double click, link, unlink, scrip code and expiry
                // events share handlers with the bulk deal window.
                f_objFrmProfileBasedMarketEye.m_eventApplyProfile += new CFrmProfileBasedMarketEye.m_objApplyProfile(this.f_objFrmProfileBasedMarketEye_m_eventApplyProfile);
                f_objFrmProfileBasedMarketEye.SendEventBCastRequestEvnt += new CFrmProfileBasedMarketEye.SendEventBCastRequest(this.SendEventTrackerRequestToInfoFeedServer);
                f_objFrmProfileBasedMarketEye.SendEventDelBCastRequestEvnt += new CFrmProfileBasedMarketEye.SendEventDelBCastRequest(this.SendDelEventTrackerRequest);
                f_objFrmProfileBasedMarketEye.m_eventFilteredScripPortfolioProcess += new CFrmProfileBasedMarketEye.m_objFilteredScripPortfolioProcess(this.l_objfrmMarketWatch_m_eventFilteredScripPortfolioProcess);
                f_objFrmProfileBasedMarketEye.m_eventRowDoubleClick += new frmUIBase.m_DelRowDoubleClick(this.f_objfrmMarketWatch_m_eventRowDoubleClick);
                f_objFrmProfileBasedMarketEye.m_eventLinked += new CFrmProfileBasedMarketEye.m_DelLinked(this.f_objfrm_m_eventBtnClickLinked);
                f_objFrmProfileBasedMarketEye.m_eventUnlinked += new CFrmProfileBasedMarketEye.m_DelUnlinked(this.f_objfrm_m_eventBtnClickUnlinked);
                f_objFrmProfileBasedMarketEye.m_eventGetScripCode += new frmUIBase.m_DelGetScripCode(this.GetScripCode);
                f_objFrmProfileBasedMarketEye.GetEventExpiryListForNearNextFar += new CFrmProfileBasedMarketEye.GetDelEventExpiryListForNearNextFar(this.GetEventExpiryPositionForMktEye);

                // MdiParent is set before Show so the window opens inside this frame.
                f_objFrmProfileBasedMarketEye.MdiParent = this;
                f_objFrmProfileBasedMarketEye.Show();
            }//end of if(m_nMarketEye==0)
            else
            {
                // Reuse path: after the portfolio name changes, DeleteRequest is called on the
                // window instead of a deinitialize call, then the workspace flag is cleared and
                // the combo box updated.
                f_objFrmProfileBasedMarketEye = this.m_objFrmProfileBasedMarketEye;

                f_objFrmProfileBasedMarketEye.PortfolioName = f_strProfileName;
                f_objFrmProfileBasedMarketEye.DeleteRequest();
                f_objFrmProfileBasedMarketEye.m_bIsComingFromWorkSpace = false;
                f_objFrmProfileBasedMarketEye.AddInMarketEyeComboBox();
            }
            // Always returns 0.
            return 0;
        }//end of OpenPredefinedMarketEye()
        //##########################################################################################


        //##########################################################################################
        /// <summary>
        /// This function checks whether one more subscription for the key is allowed.
        /// </summary>
        /// <param name="f_strKey">key to be checked</param>
        /// <returns>Returns 0 on success and -1 if the subscription limit is exceeded</returns>
        public short CheckKeyIntegrity(string f_strKey)
        {
            // Blocks only a key that is not yet in the fixed broadcast monitor (result 0) when one
            // more would pass the limit; a known key passes regardless of the count. Example:
            // limit 100 and 100 sent gives 100 < 101, so it is blocked; with 99 sent, 100 < 100 is
            // false and it is allowed.
            if ((m_objControlBCastMonitor.IsKeyExistForFixedBCast(f_strKey) == 0) &&
                (m_nMaxBCastLimitFoMarketwatch < (m_nBCastSentForMarketWatch + 1)))
            {
                // The user is warned in a top-most box and -1 is returned; this method does not
                // change the sent count itself.
                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            return 0;
        }//end of CheckKeyIntegrity()
        //##########################################################################################




        //##########################################################################################
        private short ProcessQueryModulePredefinedPortFolio(CFrmQueryModuleOutput f_objFrmQueryModuleOutput, string f_strProfileName, ref ArrayList f_objKeyArrayList)
        {
            // Each list is filled with the index names of one exchange and used only for the
            // membership checks below.
            ArrayList l_arrGarnoTecNamesHolder = new ArrayList();
            ArrayList l_arrNSEAllIndexNamesHolder = new ArrayList();
            ArrayList l_arrMCXSEAllIndexNamesHolder = new ArrayList();

            // If any of the three name lookups fails, the method logs and returns -1 before any
            // key is appended to f_objKeyArrayList.
            if (-1 == this.m_objBSEDataInfo.GetBSEEQIndexNames(l_arrGarnoTecNamesHolder))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessQueryModulePredefinedPortFolio()", "GetBSEEQIndexNames() Failed .", 1);
                return -1;
            }

            if (-1 == this.m_objNSEDataInfo.GetNSEEQIndexNames(l_arrNSEAllIndexNamesHolder))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessQueryModulePredefinedPortFolio()", "GetNSEEQIndexNames() Failed .", 1);
                return -1;
            }
            if (-1 == this.m_objMCXSEDataInfo.GetMCXSEEQIndexNames(l_arrMCXSEAllIndexNamesHolder))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessQueryModulePredefinedPortFolio()", "GetNSEEQIndexNames() Failed .", 1);
                return -1;
            }


            // Turns a portfolio file name into an index name: every '#' is dropped, then
            // everything from the last dot is removed. Example: #ABC.pf becomes ABC.pf, the last
            // dot is at index 3, and Remove(3, 3) leaves ABC. A name with no dot gives index -1
            // and Remove throws.
            f_strProfileName = f_strProfileName.Replace('#'.ToString(), "");
            int l_nExtentionIndex = f_strProfileName.LastIndexOf('.');
            f_strProfileName = f_strProfileName.Remove(l_nExtentionIndex, f_strProfileName.Length - l_nExtentionIndex);
            // BSE is checked first, then NSE, then MCXSE, so a name found in more than one list is
            // resolved by the first; a name in none adds no key and the method returns 0.
            if (l_arrGarnoTecNamesHolder.Contains(f_strProfileName))
            {
                ArrayList l_arrGarnoTecFTCodeHolder = new ArrayList();
                string l_strIndexName = f_strProfileName;

                CTickerPlantPortFolioInfo l_objTPMPortFolioInfo = new CTickerPlantPortFolioInfo();
                CTerminalGarnoTecMasterInfo l_objTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();
                // The index master record supplies the FT code that identifies the index for the
                // portfolio search.
                if (-1 == this.m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strIndexName, ref l_objTerminalGarnoTecMasterInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessQueryModulePredefinedPortFolio()", "GetBSEEQIndexMasterRecord() Failed .", 1);
                    return -1;
                }

                // The header carries the BSE equity index segment and the index instrument type,
                // which are also used to build the key below.
                l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)BSESegmentTypeForDetailsInfoFeed.MKT_BSE_EQ_IN;
                l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)BSEInstrumentType.INDEX;
                l_objTPMPortFolioInfo.m_nIndexFTCode = l_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode;

                // Key format is segment|instrumentType|contractType, using the numeric enum values
                // with DAILY as the contract type. The key is appended before the search, so it
                // stays in the caller's list even if the search fails.
                f_objKeyArrayList.Add(Convert.ToString(l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId) + '|' + Convert.ToString(l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType) + Convert.ToString('|') + Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.DAILY));

                // PredefinedPortFolioSearch receives the output form and the filled portfolio
                // info; a -1 result is logged and passed back to the caller.
                if (-1 == (PredefinedPortFolioSearch(f_objFrmQueryModuleOutput, ref l_objTPMPortFolioInfo)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessQueryModulePredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", 1);
                    return -1;
                }
            }//end of if(l_arrGarnoTecNamesHolder.Contains(f_strProfileName))
            else if (l_arrNSEAllIndexNamesHolder.Contains(f_strProfileName))
            {
                ArrayList l_arrGarnoTecFTCodeHolder = new ArrayList();
                string l_strIndexName = f_strProfileName;

                CTickerPlantPortFolioInfo l_objTPMPortFolioInfo = new CTickerPlantPortFolioInfo();
                CTickerPlantNSEEQIndexMasterInfo l_objLorvaDexNSEEQIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();
                // NSE branch: same steps as BSE, with the FT code taken from the NSE index master
                // record.
                if (-1 == this.m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strIndexName, ref l_objLorvaDexNSEEQIndexMasterInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessQueryModulePredefinedPortFolio()", "GetNSEIndexMasterRecord() Failed .", 1);
                    return -1;
                }

                // The NSE equity segment and the NSE index instrument type go into both the header
                // and the key.
                l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)NSESegmentType.MKT_NSE_EQ;
                l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)NSEInstrumentType.INDEX;
                l_objTPMPortFolioInfo.m_nIndexFTCode = l_objLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;

                f_objKeyArrayList.Add(Convert.ToString(l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId) + '|' + Convert.ToString(l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType) + Convert.ToString('|') + Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.DAILY));

                if (-1 == (PredefinedPortFolioSearch(f_objFrmQueryModuleOutput, ref l_objTPMPortFolioInfo)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessQueryModulePredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", 1);
                    return -1;
                }
            }
            else if (l_arrMCXSEAllIndexNamesHolder.Contains(f_strProfileName))
            {
                ArrayList arrMCXSEIndexFTCodeHolder = new ArrayList();
                string l_strIndexName = f_strProfileName;

                CTickerPlantPortFolioInfo l_objTPMPortFolioInfo = new CTickerPlantPortFolioInfo();
                CTickerPlantMCXSEEQIndexMasterInfo l_objLorvaDexMCXSEEQIndexMasterInfo = new CTickerPlantMCXSEEQIndexMasterInfo();

                // MCXSE branch: same steps, with the FT code taken from the MCXSE index master
                // record.
                if (-1 == this.m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_strIndexName, ref l_objLorvaDexMCXSEEQIndexMasterInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessQueryModulePredefinedPortFolio()", "GetMCXSEIndexMasterRecord() Failed .", 1);
                    return -1;
                }

                // The MCXSE equity segment and the MCXSE index instrument type go into both the
                // header and the key.
                l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)MCXSESegmentTypeForDetailsInfoFeed.MKT_MCXSE_EQ;
                l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)MCXSEInstrumentType.INDEX;
                l_objTPMPortFolioInfo.m_nIndexFTCode = l_objLorvaDexMCXSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;

                f_objKeyArrayList.Add(Convert.ToString(l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId) + '|' + Convert.ToString(l_objTPMPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType) + Convert.ToString('|') + Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.DAILY));

                if (-1 == (PredefinedPortFolioSearch(f_objFrmQueryModuleOutput, ref l_objTPMPortFolioInfo)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessQueryModulePredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", 1);
                    return -1;
                }
            }
            // 0 means every lookup and search that ran succeeded, including the case where the
            // name matched no index list.
            return 0;
        }//end of ProcessQueryModulePredefinedPortFolio()
        //########################################################################################################


    }//end of CMDITerminalApp

}
