/*
 * Handles events on the main MDI terminal form that open and reconfigure data windows: exporting a
 * list of instrument keys into a new market watch or bond calculator view, opening a market depth
 * window from a market watch row, and rebuilding open market watch windows when a column profile,
 * field selection or visual setting changes. A new window has its events attached before its keys
 * are processed and before it is shown. Market watch and bond views also add their ProcessMessage
 * to the shared master pump delegates before that processing. Shared state includes
 * m_objfrmMarketWatch as the current market watch, the key hashtables for each window type, the
 * broadcast monitor with its subscription limit, and m_objFloatWindowsCollection for floating
 * windows. Reloads after a layout change use ProcessPortfolioWithoutBCast, so no new broadcast
 * requests are sent, while smaller handlers hook a forex report's maximize event, delete workspace
 * files and forward index watch requests.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.IO;

using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using NorviNor;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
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
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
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
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using DalvaRix;
using SelveLor;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Event_Handlers

        #region f_objfrmDocument_GetForexReportDetail
        /// <summary>
        /// Hooks a forex report detail window's maximize event to ControlWindowSize so the main
        /// form handles its sizing. The sender arrives as object and is cast to frmUIBase; a failed
        /// cast or subscription is caught and logged without rethrowing.
        /// </summary>
        private void GetForexReportDetail(object f_objFrmForexReportDetail, string f_strInstrument, string f_strSymbol)
        {
            try
            {
                frmUIBase objFrmForexReportDetail = (frmUIBase)f_objFrmForexReportDetail;
                objFrmForexReportDetail.MaximizeWindowEvent += new frmUIBase.MaximizeWindow(ControlWindowSize);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetForexReportDetail()", "GetForexReportDetail() failed.", (short)TickerPlant_Common.EnumErrorLevel.NORMAL);
            }
        }
        #endregion f_objfrmDocument_GetForexReportDetail

        /// <summary>
        /// Opens a new market watch for portfolio f_strProfileName filled with the keys in
        /// f_objArrayKeyCollection, after applying saved general preferences and choosing a column
        /// profile. Returns 0 on success, and -1 when portfolio processing fails or an exception is
        /// caught while the window is being built.
        /// </summary>
        private int ExportToMarketWatch(string f_strProfileName, System.Collections.ArrayList f_objArrayKeyCollection)
        {
            string strDefaultColumnProfileName = "";
            string strColumnProfileName = "";
            string strFilePath = "";
            XmlDocument PortFolioXMLDoc = new XmlDocument();
            string strPortFolioName = "";
            string handle = "";
            string strShowGrid = "";
            string strTimeformst = "";
            string strMKTTimeformat = "";
            string strMktDateTimeFormat = "";
            string strPortfolioColumn = "";
            // Every per-user folder and file sits under the startup path plus the logged-on user
            // id, with trailing null characters stripped by RemoveTrailingNullChar before the id
            // is used in a path.
            String strAppStartUpPathPortFolio = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + @"\Portfolio\Market Watch";
            
            String strAppStartUpPathPreferences = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + @"\Preferences.dat";

            String strAppStartUpPathColumnProfile = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + @"\COLUMNPROFILE";

            // Preferences are optional. Without the file, the time format, market time format and
            // grid settings held by CUIFunctions keep their current values, and no default column
            // profile is known.
            if (System.IO.File.Exists(strAppStartUpPathPreferences))
            {
                try
                {
                    // The whole file is parsed as XML and only the root's direct children are
                    // examined. A ColumnProfile or General node is read only when its first child
                    // is named Setting.
                    PortFolioXMLDoc.LoadXml(File.ReadAllText(strAppStartUpPathPreferences));
                    XmlElement root = PortFolioXMLDoc.DocumentElement;
                    if (root.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode f_objPaths in root.ChildNodes)
                        {
                            switch (f_objPaths.Name)
                            {
                                case ("ColumnProfile"):
                                    {
                                        if (f_objPaths.HasChildNodes == true && f_objPaths.ChildNodes[0].Name == "Setting")
                                        {
                                            // DefaultColumnProfile is read through the attribute
                                            // indexer, so a Setting element without it throws and
                                            // lands in the catch below.
                                            strDefaultColumnProfileName = f_objPaths.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                        }

                                    } break;
                                case ("General"):
                                    {
                                        if (f_objPaths.HasChildNodes == true && f_objPaths.ChildNodes[0].Name == "Setting")
                                        {
                                            strTimeformst = f_objPaths.ChildNodes[0].Attributes["TimeFormat"].Value;
                                            // A Setting without MktTimeFormat gets the HH:mm:ss
                                            // pattern. That value is nonempty, so the market watch
                                            // time format is always set whenever a General Setting
                                            // is present.
                                            if (f_objPaths.ChildNodes[0].Attributes.GetNamedItem("MktTimeFormat") != null)
                                            {
                                                strMKTTimeformat = f_objPaths.ChildNodes[0].Attributes["MktTimeFormat"].Value;
                                            }
                                            else
                                            {
                                                strMKTTimeformat = "HH:mm:ss";
                                            }
                                            if (f_objPaths.ChildNodes[0].Attributes.GetNamedItem("MktDateTimeFormat") != null)
                                            {
                                                strMktDateTimeFormat = f_objPaths.ChildNodes[0].Attributes["MktDateTimeFormat"].Value;
                                            }

                                            // TimeFormat and ShowGrid must be present here. Each
                                            // setting is pushed to CUIFunctions only when
                                            // nonempty, so an empty attribute keeps the current
                                            // value.
                                            strShowGrid = f_objPaths.ChildNodes[0].Attributes["ShowGrid"].Value;
                                            if (strTimeformst != "")
                                            {
                                                CUIFunctions.SetTimeFormat(strTimeformst);
                                            }
                                            if (strMKTTimeformat != "")
                                            {
                                                CUIFunctions.SetTimeFormatForMarketWatch(strMKTTimeformat);
                                            }
                                            if (strShowGrid != "")
                                            {
                                                CUIFunctions.SetShowGrid(strShowGrid);
                                            }
                                        }
                                    } break;
                            }
                        }
                    }
                }
                catch (System.Exception f_objException)
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " m_MenuItemMarketwatch_Click()", f_objException.Message, (short)TickerPlant_Common.EnumErrorLevel.NORMAL);
                    // Any parse or attribute error deletes the preferences file, so the next call
                    // proceeds as if no preferences existed. Settings already pushed to
                    // CUIFunctions before the failure stay applied.
                    System.IO.File.Delete(strAppStartUpPathPreferences);
                }
            }
            XmlNodeList root1;
            // When the portfolio file exists and its root element is named strPortFolioName, the
            // column profile it names is taken from the first attribute of its first ColumnProfile
            // element.
            strFilePath = strAppStartUpPathPortFolio + "\\" + strPortFolioName + ".pf";
            if (System.IO.File.Exists(strFilePath))
            {
                PortFolioXMLDoc.LoadXml(File.ReadAllText(strFilePath));
                if (PortFolioXMLDoc.DocumentElement.Name == strPortFolioName)
                {
                    root1 = PortFolioXMLDoc.GetElementsByTagName("ColumnProfile");
                    if (root1.Count > 0 && root1.Item(0).Name == "ColumnProfile" && root1.Item(0).Attributes[0].Value != null)
                    {
                        strPortfolioColumn = root1.Item(0).Attributes[0].Value;
                    }

                }
            }
            // Column profile precedence: a profile named by the portfolio wins only if its file
            // exists under COLUMNPROFILE; otherwise the preferences default is used unless it is
            // empty or NONE. Example: the portfolio names P1 and COLUMNPROFILE\P1.pf exists, so P1
            // is used. If P1.pf is missing and the default is D2, D2 is used. If the default is
            // NONE, the name stays empty.
            if (strPortfolioColumn != "")
            {
                handle = strAppStartUpPathColumnProfile + "\\" + strPortfolioColumn + ".pf";
                if (!System.IO.File.Exists(handle))
                {
                    strColumnProfileName = "";
                }
                else
                {
                    strColumnProfileName = strPortfolioColumn;
                }
            }
            if (strDefaultColumnProfileName != "")
            {
                if (strDefaultColumnProfileName != "NONE")
                {
                    if (strColumnProfileName == "")
                    {
                        strColumnProfileName = strDefaultColumnProfileName;
                    }
                }
            }

            // m_nMarketWatch is set to zero right before the test below, so this call takes the
            // branch that builds and shows a new window.
            m_nMarketWatch = 0;
            try
            {
                CColumnInfo f_objColumnInfo = new CColumnInfo();

                // The reader is built for the chosen name, which may be empty, and fills
                // f_objColumnInfo with that profile's columns.
                CColumnProfileReader f_objColumnProfileReader = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, strColumnProfileName);
                CMarketWatchAttribute f_objMarketWatchAttribute = new CMarketWatchAttribute();

                // Gets ColumnInfo for a uder-defined profile
                f_objColumnProfileReader.GetColumnInfo(strColumnProfileName, ref f_objColumnInfo);

                // The attribute carries the profile name, the portfolio name and the current grid
                // flag into the new CfrmMarketWatch. The window opens with the default opening
                // type and the form's shared market watch properties.
                f_objMarketWatchAttribute.ColumnProfileName = strColumnProfileName;
                f_objMarketWatchAttribute.PortFolioName = f_strProfileName;
                f_objMarketWatchAttribute.ShowGrid = CUIFunctions.ShowGrid;
                m_objfrmMarketWatch = new CfrmMarketWatch(f_objColumnInfo, f_objMarketWatchAttribute, (short)TickerPlant_Global.EnumOpeningTypes.DEFAULT_OPENING, m_stMarketWatchProperties);
                m_objfrmMarketWatch.TickColorForBackGround = CUIFunctions.MktWatchTickColorForBackGround;
                // New window path: the form becomes an MDI child and joins the maximize, data and
                // news delegate chains. It then triggers news requests and gets its events
                // attached. Only after that are its portfolio keys processed and the window shown.
                if (m_nMarketWatch == 0)
                {
                    ((Form)m_objfrmMarketWatch).MdiParent = this;

                    // The maximize delegate i collects WindowStateMaximised from each market watch
                    // opened here, so one invocation notifies all of them.
                    if (i == null)
                    {
                        i = new m_objDelegateToPumpDataToMWForMiniMaxi(m_objfrmMarketWatch.WindowStateMaximised);
                    }
                    else
                    {
                        i += new m_objDelegateToPumpDataToMWForMiniMaxi(m_objfrmMarketWatch.WindowStateMaximised);
                    }

                    // Each market watch opened here is appended to the master pump delegate. One
                    // invocation then reaches the ProcessMessage of every chained window, in the
                    // order they were added.
                    if (m_objMasterDelegateToPumpData == null)
                    {
                        m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(((CfrmMarketWatch)m_objfrmMarketWatch).ProcessMessage);
                    }
                    else
                    {
                        m_objDelegateToPumpData f_objDelegateToPumpData = new m_objDelegateToPumpData(((CfrmMarketWatch)m_objfrmMarketWatch).ProcessMessage);
                        m_objMasterDelegateToPumpData += f_objDelegateToPumpData;
                    }

                    // News messages use a separate master delegate, chained the same way to each
                    // window's ProcessNewsMessage.
                    if (m_objMasterDelegateToPumpNewsData == null)
                    {
                        m_objMasterDelegateToPumpNewsData = new m_objDelegateToPumpNewsData(m_objfrmMarketWatch.ProcessNewsMessage);
                    }
                    else
                    {
                        m_objDelegateToPumpNewsData f_objDelegateToPumpNewsData = new m_objDelegateToPumpNewsData(m_objfrmMarketWatch.ProcessNewsMessage);
                        m_objMasterDelegateToPumpNewsData += f_objDelegateToPumpNewsData;
                    }

                    // News add requests are sent for both provider types with ACTIVE status each
                    // time a market watch is opened through this path.
                    SendDJNewsAddRequestToInfofeedServer((int)EnumNewsProviderType.DOWJONES, (int)EnumStatusType.ACTIVE);
                    SendTPNewsAddRequestToInfofeedServer((int)EnumNewsProviderType.LORVADEX, (int)EnumStatusType.ACTIVE);

                    // Events are attached before the portfolio keys are processed, so handlers are
                    // already in place for anything raised during that processing.
                    AttachMarketWatchEvents(m_objfrmMarketWatch);
                    // A -1 from ProcessPortfolioInfo ends the call with -1 before the window is
                    // shown.
                    if (-1 == ProcessPortfolioInfo(m_objfrmMarketWatch, f_objArrayKeyCollection))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenMarketWatch()", "ProcessPortfolioInfo() failed.", (short)TickerPlant_Common.EnumErrorLevel.NORMAL);
                        return -1;
                    }

                    // The parent is repainted before the child is shown. The two flags are set
                    // only after Show, marking the window's portfolio as changed and as opened by
                    // broadcast.
                    this.Refresh();
                    ((Control)m_objfrmMarketWatch).Show();
                    m_objfrmMarketWatch.m_bPortfolioChanged = true;

                    m_objfrmMarketWatch.m_bIsPortfolioOpenByBroadCast = true;
                }
                else
                {
                    // Reuse path: an existing market watch keeps its own attribute object and
                    // takes the new column profile name and column set. It then reprocesses the
                    // keys and refreshes its combo box. With no market watch at all, the main form
                    // is closed.
                    if (m_objfrmMarketWatch != null)
                    {
                        f_objMarketWatchAttribute = this.m_objfrmMarketWatch.m_objMarketWatchAttribute;
                        f_objMarketWatchAttribute.ColumnProfileName = strColumnProfileName;
                        m_objfrmMarketWatch.InitializeMarketWatch(f_objColumnInfo, f_objMarketWatchAttribute);

                        if (-1 == ProcessPortfolioInfo(m_objfrmMarketWatch, f_objArrayKeyCollection))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenMarketWatch()", "ProcessPortfolioInfo() failed.", (short)TickerPlant_Common.EnumErrorLevel.NORMAL);
                            return -1;
                        }
                        m_objfrmMarketWatch.AddInMktWatchComboBox();
                    }
                    else
                    {
                        Close();
                    }
                }
            }
            catch (System.Exception exception)
            {
                // On any exception the portfolio file path computed above is deleted and the user
                // is told the profile was corrupt. The current market watch is then de-initialized
                // before -1 is returned.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "ExportToMarketWatch()", exception.Message, (short)TickerPlant_Common.EnumErrorLevel.NORMAL);
                System.IO.File.Delete(strFilePath);
                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_objfrmMarketWatch.DeInitializeMarketWatch(true);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Opens a bond calculator view for the first key of f_objArrayKeyCollection, subject to
        /// the window and subscription limits, and wires its requests and events to this form.
        /// Returns 0 when the view is shown or when a limit or processing failure stops it, and -1
        /// only when an exception is caught.
        /// </summary>
        private int ExportToBondView(string f_strProfileName, System.Collections.ArrayList f_objArrayKeyCollection)
        {
            try
            {
                string f_strKey;
                string strCode;
                string strISIN = string.Empty;

                f_strKey = string.Empty;

                // Only the first key is used. An empty collection leaves the key empty, which
                // shows a blank view with no broadcast processing below.
                if ((int)f_objArrayKeyCollection.Count > 0)
                {
                    f_strKey = f_objArrayKeyCollection[0].ToString();
                }

                strISIN = string.Empty;
                strCode = string.Empty;


                // The key is a pipe-separated record: fields 0 and 1 are parsed as integers, field
                // 4 becomes the ISIN and field 7 the code. Example: 2|1|a|b|I1|c|d|X9 gives
                // subsegment 2, instrument type 1, ISIN I1 and code X9. A key with fewer than
                // eight fields or with non-numeric leading fields throws, and the catch returns
                // -1.
                if (f_strKey.ToString() != null && f_strKey != "")
                {
                    // Get Segment and SubSegment IDS
                    string[] f_objKeyArr = f_strKey.ToString().Split('|');
                    int nSubSegmentID = Convert.ToInt32(f_objKeyArr[0]);
                    int nInstrumentTypeID = Convert.ToInt32(f_objKeyArr[1]);

                    strCode = f_objKeyArr[7];
                    strISIN = f_objKeyArr[4];
                }

                // When CheckMaxWindowsLimitInWorkSheet returns -1 the view is not opened, and the
                // method still returns 0.
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return 0;
                }


                // To maintain the count of child windows 
                // Check whether request for the instrument 
                // is already processed.

                if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                {
                    // Reached only for a key that is not yet being broadcast, when one more
                    // subscription would pass the limit. Example: with a limit of 100 and 100
                    // sent, a new key is refused, while a key already being broadcast passes the
                    // check.
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    f_strKey = "";
                    return 0;

                }
                // If BCast Key Does not Exists Then Only Create the Child Window
                m_objFrmBondCalcView = null;

                // l_bKeyAdded records whether this call registered the key. The failure path then
                // removes only a key it added and leaves entries that were already present.
                bool l_bKeyAdded = false;
                if (!m_objFrmBondCalcViewKeyInfoHashTable.ContainsKey(f_strKey))
                {
                    m_objFrmBondCalcViewKeyInfoHashTable.Add(f_strKey, f_strKey);
                    l_bKeyAdded = true;
                }

                // The view is built with the raw key and then chained into the master bond pump
                // delegate. Messages pumped through that delegate reach this view's ProcessMessage
                // alongside any earlier views.
                m_objFrmBondCalcView = new CFrmBondCalcView(f_strKey);
                /// Create Delegate Chain
                AttachUIFormEvents(m_objFrmBondCalcView);

                if (m_objMasterDelegateToPumpDataToBondCalcView == null)
                {
                    m_objMasterDelegateToPumpDataToBondCalcView = new m_objDelegateToPumpDataToBondCalcView(m_objFrmBondCalcView.ProcessMessage);
                }
                else
                {
                    m_objDelegateToPumpDataToBondCalcView f_objDelegateToPumpData = new m_objDelegateToPumpDataToBondCalcView(m_objFrmBondCalcView.ProcessMessage);
                    m_objMasterDelegateToPumpDataToBondCalcView += f_objDelegateToPumpData;
                }

                // Symbol and ISIN come from the parsed key, and both stay empty when the key is
                // empty.
                m_objFrmBondCalcView.m_strSymbol = strCode;
                m_objFrmBondCalcView.m_strISIN = strISIN;
                m_objFrmBondCalcView.m_bIsBondFromOtherWindow = true;
                // Request, delete, schedule, timestamp, search-window and link events are routed
                // to this form's handlers before the view is processed or shown.
                m_objFrmBondCalcView.SendEventBCastRequestEvnt += new CFrmBondCalcView.SendEventBCastRequest(SendBondCalculatorViewRequestToInfoFeedServer);
                m_objFrmBondCalcView.GetEventBondScheduleInfoEvnt += new CFrmBondCalcView.GetEventBondScheduleInfo(l_objFrmBondCalculator_GetEventBondScheduleInfoEvnt);

                m_objFrmBondCalcView.SendEventDelBCastRequestEvnt += new CFrmBondCalcView.SendEventDelBCastRequest(SendDelBondCalcViewRequest);
                m_objFrmBondCalcView.EventScheduleDateInfoformShowEvnt += new CFrmBondCalcView.EventScheduleDateInfoformShow(l_objFrmBondCalcview_EventScheduleDateInfoformShowEvnt);

                m_objFrmBondCalcView.GetEventBCastRequestEvnt += new CFrmBondCalcView.GetEventBCastRequest(l_objfrm_GetEventBCastRequestEvnt);

                m_objFrmBondCalcView.m_eventGetTimeStamp += new CFrmBondCalcView.m_objGetTimeStamp(m_objform_m_eventGetTimeStamp);

                m_objFrmBondCalcView.GetEventIsBondScheduleKeyExistEvnt += new CFrmBondCalcView.GetEventIsBondScheduleKeyExist(IsBondSensitivityKeyExist);

                m_objFrmBondCalcView.m_eventGetBondViewSearchWindow += new CFrmBondCalcView.GetBondViewSearchWindow(l_objBondViewSearch_GetSearchWindow);


                m_objFrmBondCalcView.m_eventLinked += new frmUIBase.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                m_objFrmBondCalcView.m_eventUnlinked += new frmUIBase.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);

                // An empty key opens the view as a plain MDI child with no broadcast processing.
                if (f_strKey == "")
                {
                    m_objFrmBondCalcView.MdiParent = this;
                    m_objFrmBondCalcView.Show();
                }
                else
                {
                    // On failure, the view's ProcessMessage is removed from the chain; a new
                    // delegate with the same target and method matches the one added earlier. The
                    // key is removed only if this call added it, the view is disposed, and 0 is
                    // returned.
                    if (-1 == ProcessBondCalcViewInfoForMostActive(m_objFrmBondCalcView, f_strKey))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmMarketWatch_m_eventCallMarketDepth()", "ProcessMarketDepthInfo() Failed.", (short)EnumErrorLevel.NORMAL);
                        m_objMasterDelegateToPumpDataToBondCalcView -= new m_objDelegateToPumpDataToBondCalcView(m_objFrmBondCalcView.ProcessMessage);
                        if (l_bKeyAdded)
                        {
                            m_objFrmBondCalcViewKeyInfoHashTable.Remove(f_strKey);
                        }
                        m_objFrmBondCalcView.Dispose();
                        return 0;
                    }
                    m_objFrmBondCalcView.MdiParent = this;
                    m_objFrmBondCalcView.Show();
                }
            }
            catch (System.Exception exception)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "ExportToBondView()", exception.Message, (short)TickerPlant_Common.EnumErrorLevel.NORMAL);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Sets the message header of the given portfolio info to the segment id BSEEQ and
        /// instrument type EQ, as selected by the two local constants, and returns 0.
        /// </summary>
        private short FillPortfolioInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            string f_strExchangeName = "BSE";
            string strInstrumentType = "EQUITY";

            if (f_strExchangeName == "BSE")
            {
                f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)TickerPlant_Common.EnumSegmentId.BSEEQ;
                switch (strInstrumentType)
                {
                    case "EQUITY":
                        {
                            f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)TickerPlant_Common.EnumInstrumentId.EQ;
                        }
                        break;
                }
            }


            return 0;
        }

        /// <summary>
        /// Function Handles the Event of Column Selection Of MarketWatch
        /// </summary>
        private void m_objFrmColumnProfile_m_eventColumnProfileProcess(object f_objColumnProfile, string f_strProfileName, System.EventArgs e)
        {
            CFrmColumnProfile f_objFrmColumnProfile = (CFrmColumnProfile)f_objColumnProfile;
            CColumnInfo f_objColumnInfo = new CColumnInfo();
            // CheckDeleteProfile chooses where the columns come from. False takes the columns
            // edited in the dialog. True rereads them through a reader built for f_strProfileName,
            // passing an empty name to GetColumnInfo.
            if (f_objFrmColumnProfile.CheckDeleteProfile == false)
            {
                // GEts ColumnInfo from the Column Profile Form
                f_objColumnInfo = f_objFrmColumnProfile.ColumnInfo;
            }
            else
            {
                CColumnProfileReader f_objColumnProfileReader = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, f_strProfileName);
                // Gets ColumnInfo for a uder-defined profile
                f_objColumnProfileReader.GetColumnInfo("", ref f_objColumnInfo);

            }

            // With no current market watch nothing is applied and the dialog stays open.
            if (m_objfrmMarketWatch != null)
            {
                // The current market watch's attribute object is reused. It receives the profile
                // name and a sort flag that is true only when SortOnColumn is positive.
                CMarketWatchAttribute f_objMarketWatchAttribute = m_objfrmMarketWatch.m_objMarketWatchAttribute;
                f_objMarketWatchAttribute.ColumnProfileName = f_strProfileName;
                if (f_objFrmColumnProfile.SortOnColumn > 0)
                {
                    f_objMarketWatchAttribute.IsSortApply = true;
                }
                else
                {
                    f_objMarketWatchAttribute.IsSortApply = false;
                }

                // Delete path: each market watch using this profile, both MDI children and
                // floating windows, is rebuilt with the new columns and its own portfolio name,
                // then reloaded without new broadcast requests. The first reload failure returns
                // and leaves the dialog open.
                if (f_objFrmColumnProfile.CheckDeleteProfile == true)
                {
                    for (int i = 0; i < MdiChildren.Length; i++)
                    {
                        // MDI children are matched first by the market watch window name and then
                        // by column profile name.
                        if (MdiChildren[i].Name == CfrmMarketWatch.GetMarketWatchString())
                        {
                            CfrmMarketWatch f_objMarketWhat = (TickerPlant_UI.CfrmMarketWatch)MdiChildren[i];
                            if (f_objMarketWhat.ColumnProfile == f_strProfileName)
                            {
                                f_objMarketWatchAttribute.PortFolioName = f_objMarketWhat.PortfolioName;
                                f_objMarketWhat.InitializeMarketWatch(f_objColumnInfo, f_objMarketWatchAttribute);
                                if (-1 == ProcessPortfolioWithoutBCast(f_objMarketWhat, f_objMarketWhat.PortfolioName))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmColumnProfile_m_eventColumnProfileProcess()", "ProcessPortfolioInfo() Failed.", (short)EnumErrorLevel.NORMAL);
                                    return;
                                }
                            }
                        }
                    }


                    // Floating windows are held in m_objFloatWindowsCollection, so they are
                    // scanned separately with the same two-step match.
                    foreach (DictionaryEntry f_objHashObject in m_objFloatWindowsCollection)
                    {
                        // Initialize MarketWatch with new column profile

                        Form f_objFrm = (Form)f_objHashObject.Value;
                        if (f_objFrm.Name == CfrmMarketWatch.GetMarketWatchString())
                        {
                            CfrmMarketWatch f_objMarketWhat = (TickerPlant_UI.CfrmMarketWatch)f_objFrm;
                            if (f_objMarketWhat.ColumnProfile == f_strProfileName)
                            {

                                f_objMarketWatchAttribute.PortFolioName = f_objMarketWhat.PortfolioName;
                                f_objMarketWhat.InitializeMarketWatch(f_objColumnInfo, f_objMarketWatchAttribute);
                                if (-1 == ProcessPortfolioWithoutBCast(f_objMarketWhat, f_objMarketWhat.PortfolioName))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmColumnProfile_m_eventColumnProfileProcess()", "ProcessPortfolioInfo() Failed.", (short)EnumErrorLevel.NORMAL);
                                    return;
                                }
                            }
                        }
                    }

                }
                else
                {
                    // Non-delete path: only the current market watch is rebuilt, keeping its
                    // portfolio name, and then reloaded without broadcast requests.
                    if (f_objFrmColumnProfile.SortOnColumn > 0)
                    {
                        f_objMarketWatchAttribute.IsSortApply = true;
                    }
                    else
                    {
                        f_objMarketWatchAttribute.IsSortApply = false;
                    }
                    f_objMarketWatchAttribute.PortFolioName = m_objfrmMarketWatch.PortfolioName;
                    m_objfrmMarketWatch.InitializeMarketWatch(f_objColumnInfo, f_objMarketWatchAttribute);
                    // A failed reload returns before the dialog is closed. On success,
                    // m_objFrmColumnProfile_FormClosed is subscribed just before Close, so it runs
                    // for this close.
                    if (-1 == ProcessPortfolioWithoutBCast(m_objfrmMarketWatch, m_objfrmMarketWatch.PortfolioName))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmColumnProfile_m_eventColumnProfileProcess()", "ProcessPortfolioInfo() Failed.", (short)TickerPlant_Common.EnumErrorLevel.NORMAL);
                        return;
                    }
                }

                ((Form)f_objFrmColumnProfile).FormClosed += new FormClosedEventHandler(m_objFrmColumnProfile_FormClosed);
                ((Form)f_objFrmColumnProfile).Close();
            }
        }
        /// <summary>
        /// Function Handles the Event of Column Selection Of MarketWatch
        /// </summary>
        private void f_objfrmMarketWatch_m_eventDefaultColumnProfile(object f_objMarketWatch, CColumnInfo f_objColumnInfo, string f_strProfileName, System.EventArgs e)
        {
            // Applies a default column profile raised by a market watch. The raising form is
            // rebuilt only when its own profile equals f_strProfileName, and is then reloaded
            // without new broadcast requests. Nothing happens without a current market watch.
            if (m_objfrmMarketWatch != null)
            {
                // The attribute object comes from the current market watch, even when the raising
                // form is a different window.
                CMarketWatchAttribute f_objMarketWatchAttribute = m_objfrmMarketWatch.m_objMarketWatchAttribute;
                f_objMarketWatchAttribute.ColumnProfileName = f_strProfileName;

                CfrmMarketWatch f_objFrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objMarketWatch;
                if (f_objFrmMarketWatch.ColumnProfile == f_strProfileName)
                {
                    f_objFrmMarketWatch.InitializeMarketWatch(f_objColumnInfo, f_objMarketWatchAttribute);
                    if (-1 == ProcessPortfolioWithoutBCast(f_objFrmMarketWatch, f_objFrmMarketWatch.PortfolioName))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmColumnProfile_m_eventColumnProfileProcess()", "ProcessPortfolioInfo() Failed.", (short)TickerPlant_Common.EnumErrorLevel.NORMAL);
                        return;
                    }
                }

                foreach (DictionaryEntry f_objHashObject in m_objFloatWindowsCollection)
                {
                    // Initialize MarketWatch with new column profile

                    Form f_objFrm = (Form)f_objHashObject.Value;
                    if (f_objFrm.Name == CfrmMarketWatch.GetMarketWatchString())
                    {
                        if (f_objFrmMarketWatch.ColumnProfile == f_strProfileName)
                        {
                            f_objFrmMarketWatch.InitializeMarketWatch(f_objColumnInfo, f_objMarketWatchAttribute);
                            /// Process Broadcast again as all keys are sent again
                            if (-1 == ProcessPortfolioWithoutBCast(f_objFrmMarketWatch, f_objFrmMarketWatch.PortfolioName))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmColumnProfile_m_eventColumnProfileProcess()", "ProcessPortfolioInfo() Failed.", (short)TickerPlant_Common.EnumErrorLevel.NORMAL);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the caller's CColumnInfo through ref with the columns of the named profile. The
        /// same name is given to both the reader's constructor and GetColumnInfo.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventUserDefinedColumnProfile(string f_strProfileName, ref CColumnInfo f_objColumnInfo)
        {
            // Gets ColumnInfo for a uder-defined profile
            CColumnProfileReader f_objColumnProfileReader = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, f_strProfileName);
            f_objColumnProfileReader.GetColumnInfo(f_strProfileName, ref f_objColumnInfo);
        }

        /// <summary>
        /// Deletes name.wsp from the user's WorkSpace folder, with the path built from m_strUserId.
        /// A missing file is ignored.
        /// </summary>
        private void m_objFrmLoadworkSpace_m_eventDeleteWorkSpaceProcess(string f_strProfileName, System.EventArgs e)
        {
            String strPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\WorkSpace\\" + f_strProfileName + ".wsp";
            if (System.IO.File.Exists(strPath))
            {
                System.IO.File.Delete(strPath);
            }
        }
        private void m_objFrmLoadworkSpace_m_eventLoadWorkSpaceProcess(string f_strProfileName, System.EventArgs e)
        {
        }

        /// <summary>
        /// Function Handles the Event of Column Selection Of MarketWatch
        /// </summary>
        private void m_objFrmSelectFields_m_eventSelectFieldsProcess(object f_objFrmSelectFields, CColumnInfo f_objColumnInfo, CMarketWatchAttribute f_objMarketWatchAttribute)
        {
            // Applies a field selection to the current market watch, keeping its portfolio name,
            // and reloads it without broadcast requests. The selection dialog closes only when the
            // reload succeeds.
            CFrmSelectFields f_objFrmSelFlds = (CFrmSelectFields)f_objFrmSelectFields;
            f_objMarketWatchAttribute.PortFolioName = m_objfrmMarketWatch.PortfolioName;
            m_objfrmMarketWatch.InitializeMarketWatch(f_objColumnInfo, f_objMarketWatchAttribute);

            if (-1 == ProcessPortfolioWithoutBCast(m_objfrmMarketWatch, m_objfrmMarketWatch.PortfolioName))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmSelectFields_m_eventSelectFieldsProcess()", "ProcessPortfolioWithoutBCast() Failed.", (short)TickerPlant_Common.EnumErrorLevel.NORMAL);
                return;
            }
            ((Form)f_objFrmSelFlds).Close();
        }

        /// <summary>
        /// Function Handles the Event of Setting the Visual Settings
        /// </summary>
        private void m_objFrmVisualSettings_m_eventVisualSettingsProcess()
        {
            // Visual settings are applied to the current market watch and the dialog is closed.
            // With no current watch the dialog stays open.
            if (m_objfrmMarketWatch != null)
            {
                m_objfrmMarketWatch.SetVisualSettings(m_objFrmVisualSettings);
                ((Form)m_objFrmVisualSettings).Close();
            }
        }

        /// <summary>
        /// Function Handles the Event of Setting the Visual Settings Arbitrage
        /// </summary>
        private void m_objFrmVisualSettings_m_eventVisualSettingsArbitrageProcess()
        {
            if (m_objFrmVisualSettingsArbitrageWatch != null)
            {
                m_objfrmArbitrageWatch.SetVisualSettings(m_objFrmVisualSettingsArbitrageWatch);
                ((Form)m_objFrmVisualSettingsArbitrageWatch).Close();
            }
        }
        #region m_objFrmIndexWatch_m_eventIndexName
        /// <summary>
        /// Raiseded as event from UI to get index name
        /// </summary>
        /// <param name="f_strIndexName">Index Name</param>
        private void m_objFrmIndexWatch_m_eventIndexName(string f_strIndexName)
        {
            // Each recognised index name selects a data source whose index master info is loaded
            // into a fresh list. One case clears the list reference, one case does nothing, and
            // any other name matches no case.
            CLINKLIST f_dlnIndexMasterList = new CLINKLIST();
            switch (f_strIndexName)
            {
                case "BSE":
                    {
                        m_objBSEDataInfo.GetBSEEQIndexMasterInfo(f_dlnIndexMasterList);
                    }
                    break;
                case "ADSM":
                    {
                        f_dlnIndexMasterList = null;
                    }
                    break;
                case "NCDEX":
                    {
                        m_objNCDEXDataInfo.GetNCDEXIndexMasterInfo(f_dlnIndexMasterList);
                    }
                    break;
                case "MCX":
                    {
                        m_objMCXDataInfo.GetMCXIndexMasterInfo(f_dlnIndexMasterList);
                    }
                    break;
                case "NSE":
                    {
                    }
                    break;
            }
        }
        #endregion m_objFrmIndexWatch_m_eventIndexName
        #region m_objFrmIndexWatch_m_eventProcessBcast
        /// <summary>
        /// Raisign as event from UI to trigger process bcast of indices
        /// </summary>
        private void m_objFrmIndexWatch_m_eventProcessBcast(object sender)
        {
            // The sender must be a CIndicesSegment. Any other type makes the cast throw, and this
            // handler has no catch.
            TickerPlant_UI.CIndicesSegment f_objCIndicesSegment = new CIndicesSegment();
            f_objCIndicesSegment = (CIndicesSegment)sender;
            ProcessIndicesBCastRequest(f_objCIndicesSegment);

        }
        #endregion m_objFrmIndexWatch_m_eventProcessBcast

        /// <summary>
        /// Function Handles the Event of Clicking on MarketWatch Position
        /// Opens a Market Depth
        /// </summary>
        private void l_objfrmMarketWatch_m_eventCallMarketDepth(object f_objMarketWatch, string f_strKey, int f_nContarctType)
        {
            // Fetch InstrumentType form key to pass it on to Market Depth
            int nInstrumentTypeID = 0;

            int nSubSegmentID = 0;

            // Subsegment and instrument type come from the first two pipe-separated key fields and
            // stay 0 for an empty key. Non-numeric fields throw, and this handler has no catch.
            if (f_strKey.ToString() != null && f_strKey != "")
            {
                // Get Segment and SubSegment IDS
                string[] f_objKeyArr = f_strKey.ToString().Split('|');
                nSubSegmentID = Convert.ToInt32(f_objKeyArr[0]);
                nInstrumentTypeID = Convert.ToInt32(f_objKeyArr[1]);
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // To maintain the count of child windows 
            // Check whether request for the instrument 
            // is already processed.

            if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
            {
                // Same subscription rule as the bond view: a new key is refused only when one more
                // subscription would exceed m_nMaxBCastLimitFoMarketwatch.
                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                f_strKey = "";
                return;

            }
            m_objfrmMarketDepth = null;

            // The raising market watch becomes the current one, so later handlers that act on
            // m_objfrmMarketWatch target this window.
            m_objfrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objMarketWatch;

            // If BCast Key Does not Exists Then Only Create the Child Window
            string f_strKey1 = f_strKey;

            // The key is registered only once, so repeated depth requests for the same key leave
            // the table unchanged.
            if (!m_objMarketDepthKeyInfoHashTable.ContainsKey(f_strKey))
            {
                m_objMarketDepthKeyInfoHashTable.Add(f_strKey1, f_strKey1);
            }

            // Create form
            m_objfrmMarketDepth = new TickerPlant_UI.CFrmMarketDepth(m_stInfoFeedUserLogOnResponse);

            // Depth levels, order display, precision and bid/ask highlighting come from the global
            // CUIFunctions settings. The preference table is cloned as a shallow copy, so adding
            // or removing entries in the window leaves the shared table unchanged.
            m_objfrmMarketDepth.MarketDepthLevels = CUIFunctions.MarketDepthLevels;
            m_objfrmMarketDepth.IsShowOrder = CUIFunctions.ShowOrder;
            m_objfrmMarketDepth.IsMarketDepthPrecision = CUIFunctions.MarketDepthPrecision;
            m_objfrmMarketDepth.IsMarketDepthHighlightBidAsk = CUIFunctions.MarketDepthHighlightBidAsk;
            m_objfrmMarketDepth.m_objHashTableUserDefinedPreferences = (System.Collections.Hashtable)CUIFunctions.m_objHashTableUserDefinedPreferences.Clone();

            m_objfrmMarketDepth.TempKeyInfo = f_strKey;

            /// Create Delegate Chain
            AttachMarketDepthEvents(m_objfrmMarketDepth);

            // Columns are laid out for the subsegment after events are attached and before any
            // processing. The MCXSEQ subsegment also enables its search criteria for the
            // instrument type.
            m_objfrmMarketDepth.AddColumnsInListView(nSubSegmentID);

            if (nSubSegmentID == (int)EnumSegmentId.MCXSEQ)
            {
                m_objfrmMarketDepth.EnableSearchCriteriaForMCXSE(nSubSegmentID, nInstrumentTypeID);

            }
            // An empty key shows the blank depth window directly. Otherwise ProcessMarketDepthInfo
            // must succeed first; on -1 the handler returns without showing the window. The
            // contract type is set only after success, just before Show.
            if (f_strKey1 == "")
            {
                ((Form)m_objfrmMarketDepth).MdiParent = this;
                ((Form)m_objfrmMarketDepth).Show();
            }
            else
            {
                if (-1 == ProcessMarketDepthInfo(m_objfrmMarketDepth, f_strKey1))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmMarketWatch_m_eventCallMarketDepth()", "ProcessMarketDepthInfo() Failed.", (short)TickerPlant_Common.EnumErrorLevel.NORMAL);
                    return;
                }
                m_objfrmMarketDepth.ContractTypeInfo = f_nContarctType;
                ((Form)m_objfrmMarketDepth).MdiParent = this;
                ((Form)m_objfrmMarketDepth).Show();


            }

        }

        #endregion
    }
}
