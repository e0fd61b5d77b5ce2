/*
 * Holds menu click handlers of the main MDI form that open child windows for arbitrage watch,
 * dashboard, option chain, strategy optimizer, expired-contract chart, LME composite report and
 * market profile, along with helpers that rebuild GeneralConfig.xml and send start-up and
 * terms-acceptance requests to the web service. Most handlers follow the same order: check
 * m_nAppInitialised, m_nLoginStatus, menu-item state and the window limit; build the form;
 * subscribe its events; set MdiParent; then Show. Forms that take live data add their
 * ProcessMessage to one of the shared master delegates, so a single pumped message reaches every
 * open window of that kind.
 */
#region

using System;
using System.Configuration.Install;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using VelviNor;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_QueryModule;
using TickerPlant_UI;
using Encoding = System.Text.Encoding;

#endregion

namespace BriroDor
{
   public partial class CMDITerminalApp : Form
   {
		/// <summary>
		/// Opens an Arbitrage Watch window. It takes the portfolio name, the default column
		/// profile, the time format and the grid setting from the user's Preferences.dat, then
		/// loads the named portfolio file to decide which column profile and portfolio the new
		/// window starts with.
		/// </summary>
		private void m_MenuItemArbitragewatchFX_Click(object sender, EventArgs e)
      {

			// A zero m_nAppInitialised ends the click silently, before login is checked or any
			// file is read.
			if(0==m_nAppInitialised)
      {
				return;
      }

         if(0==m_nLoginStatus)
         {
				  CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemArbitragewatch_Click()",
					  " m_nLoginStatus Failed.", CErrorLog.ERRORLOG);
            return;
         }

         // A result of -1 ends the handler before any file is read or any form is built.
         if (-1 == CheckMaxWindowsLimitInWorkSheet())
         {
            return;
         }

			m_nArbitrageWatch = 0;

			CfrmArbitrageWatch l_objFrmArbitrageWatch;
			short l_nMarketWatchFlag = 0;
			String l_strColumnProfileName = "";
			String l_strPortFolioName = "";
			String l_strTimeFormatXml = "";
			String l_strShowGridXml = "";
			String l_strPreviousShowGridXML = "";
			String l_strTempShowGridXml = "";
			String l_strColumnProfileNameXML = "";
			System.Xml.XmlDocument l_objDoc = new System.Xml.XmlDocument();

			// All three paths sit under the start-up folder in a subfolder named by the logged-on
			// user id, which first passes through RemoveTrailingNullChar. Portfolios for this
			// window live in "Portfolio\Arbitrage Watch", and column profiles live in
			// "COLUMNPROFILE".
			String l_strProtFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Portfolio\\Arbitrage Watch";
			String l_strPreferencesFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" +
				CCommonFunctions.RemoveTrailingNullChar
				(m_stInfoFeedUserLogOnResponse.UserId) + "\\Preferences.dat";
			String l_strColumnProfilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH +
				"\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\COLUMNPROFILE";

			#region GetXmlData
			// With no preferences file, all names stay empty and the window opens with no
			// portfolio and no column profile unless the portfolio lookup below finds one.
			if (File.Exists(l_strPreferencesFilePath))
			{
				try
				{
					l_objDoc.LoadXml(File.ReadAllText(l_strPreferencesFilePath));

					XmlElement l_objRoot = l_objDoc.DocumentElement;
					// Under each recognised top-level tag, only the first child is read, and only
					// when it is a TAG_SETTING element. Other tags are ignored.
					if (l_objRoot.ChildNodes.Count > 0)
					{
						foreach (System.Xml.XmlNode l_xmlNode in l_objRoot.ChildNodes)
						{
							switch (l_xmlNode.Name)
							{
								case CCommonConstants.TAG_PORTFOLIO:
									if (l_xmlNode.HasChildNodes && l_xmlNode.ChildNodes[0].Name == CCommonConstants.TAG_SETTING)
									{
										// If the attribute is absent, the indexer returns null and
										// reading .Value throws, which sends control to the catch
										// below.
										l_strPortFolioName = l_xmlNode.ChildNodes[0].Attributes[CCommonConstants.TAG_CHILDATTRIB_MARKETWATCH].Value;
									}
									break;
								case CCommonConstants.TAG_COLUMN_PROFILE:
									if (l_xmlNode.HasChildNodes && l_xmlNode.ChildNodes[0].Name == CCommonConstants.TAG_SETTING)
									{
										l_strColumnProfileNameXML = l_xmlNode.ChildNodes[0].Attributes[CCommonConstants.TAG_SETTING_DEFAULTCOLUMNPROFILE].Value;
									}
									break;
								case CCommonConstants.TAG_GENERAL:
									if (l_xmlNode.HasChildNodes && l_xmlNode.ChildNodes[0].Name == CCommonConstants.TAG_SETTING)
									{
										// Time format and show-grid are applied globally through
										// CUIFunctions as soon as they are read. An empty value
										// leaves the current global setting unchanged.
										// CUIFunctions.ShowGrid is read back later for the
										// window's attributes.
										l_strTimeFormatXml = l_xmlNode.ChildNodes[0].Attributes["TimeFormat"].Value;
										l_strShowGridXml = l_xmlNode.ChildNodes[0].Attributes[CCommonConstants.TAG_CHILDATTRIB_SHOWGRID].Value; 
									if (l_strTimeFormatXml != "")
									{
										CUIFunctions.SetTimeFormat(l_strTimeFormatXml);
									}

									if (l_strShowGridXml != "")
									{
										CUIFunctions.SetShowGrid(l_strShowGridXml);
									}
									}
									break;
							}
						}
					}

				}
				catch (System.Exception l_objException)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
					" m_MenuItemMarketwatch_Click()",
					l_objException.Message, CErrorLog.ERRORLOG);
					// Any failure while parsing preferences deletes Preferences.dat, so the next
					// open starts without it. Values read before the failure are still used by the
					// code below.
					System.IO.File.Delete(l_strPreferencesFilePath);
				}
			}

			{
				// If no portfolio name was found, this resolves to "\.pf" in the folder, which
				// normally does not exist, so the flag stays 0.
				String l_strPortFolioFilePath = l_strProtFolioFolderPath + "\\" + l_strPortFolioName + ".pf";
				if (File.Exists(l_strPortFolioFilePath))
				{
					l_objDoc.LoadXml(File.ReadAllText(l_strPortFolioFilePath));
					// A flag of 1 records that the portfolio file exists. It is set even when the
					// root-name check below fails, and it later decides whether the portfolio name
					// is passed to the window.
					l_nMarketWatchFlag = 1;
					// The column profile is taken from the portfolio only when the document's root
					// element is named after the portfolio itself. Otherwise the name stays empty.
					if (l_objDoc.DocumentElement.Name == l_strPortFolioName)
					{
						XmlNodeList l_strProfileName = l_objDoc.GetElementsByTagName(CCommonConstants.TAG_COLUMN_PROFILE);
						if (l_strProfileName.Count > 0 && l_strProfileName.Item(0).Name == CCommonConstants.TAG_COLUMN_PROFILE && l_strProfileName.Item(0).Attributes[0].Value != null)
						{
							l_strColumnProfileName = l_strProfileName.Item(0).Attributes[0].Value;
						}
					}
				}
				// A profile named by the portfolio is kept whether or not its file exists. The
				// existence check only decides whether the preferences default is replaced by that
				// name or cleared. For example, a portfolio naming "P1" with P1.pf present gives
				// XML default "P1", and with P1.pf missing gives XML default "".
				if (l_strColumnProfileName != "")
				{
					String l_strFilePath = l_strColumnProfilePath + "\\" + l_strColumnProfileName + ".pf";
					if (!File.Exists(l_strFilePath))
					{
						l_strColumnProfileNameXML = "";
					}
					else
					{
						l_strColumnProfileNameXML = l_strColumnProfileName;
					}
				}
				// The preferences default is used only when the portfolio supplied no profile and
				// the default is neither empty nor "NONE". For example, with no portfolio profile
				// and a default of "Wide", the window gets "Wide".
				if (l_strColumnProfileNameXML != "" && l_strColumnProfileNameXML != "NONE" && l_strColumnProfileName == "")
				{
					l_strColumnProfileName = l_strColumnProfileNameXML;
				}

				#region ProfileReads
				CColumnInfo l_objFrmArbitrageWatchColumnInfo = new CColumnInfo();
				CColumnProfileReader l_objGetCol = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, l_strColumnProfileName);
				#endregion Reads

				// The attribute object carries the resolved column profile, the current global
				// grid setting and the portfolio name into the form's constructor.
				CArbitrageWatchAttribute l_objFrmArbitrageWatchAttribute = new CArbitrageWatchAttribute();
				l_objFrmArbitrageWatchAttribute.ColumnProfileName = l_strColumnProfileName;

				l_objFrmArbitrageWatchAttribute.ShowGrid = CUIFunctions.ShowGrid;

				if (l_nMarketWatchFlag == 1)
				{
					l_objFrmArbitrageWatchAttribute.PortFolioName = l_strPortFolioName;
				}
				else
				{
					// Inside this branch the flag is always 0, so the test reduces to an empty
					// name or "NONE". Both mean "no portfolio" and open the window without a
					// message.
					if (l_strPortFolioName == "" || (l_strPortFolioName == "NONE" && l_nMarketWatchFlag == 0))
					{
						l_strPortFolioName = "";
						l_objFrmArbitrageWatchAttribute.PortFolioName = l_strPortFolioName;
					}
					else
					{
						//If portfolio file doesn't exist then show following message.
						l_objFrmArbitrageWatchAttribute.PortFolioName = "";
						// Reached when preferences name a portfolio whose .pf file is missing, for
						// example "Gold" with no Gold.pf. The user is told, and the window still
						// opens with an empty portfolio.
						CTopMostMessageBox.Show("Portfolio Not Exist . " + l_strPortFolioName, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Error);
						l_strPortFolioName = "";
					}
				}

				// The form receives an empty CColumnInfo, the attributes built above, the shared
				// m_stMarketWatchProperties and the MARKETWATCH call type.
				l_objFrmArbitrageWatch = new CfrmArbitrageWatch(l_objFrmArbitrageWatchColumnInfo, l_objFrmArbitrageWatchAttribute, 0, m_stMarketWatchProperties, (short)MarketWatchCallType.MARKETWATCH);
				l_objFrmArbitrageWatch.MdiParent = this;
				l_objFrmArbitrageWatch.TickColorForBackGround = CUIFunctions.MktWatchTickColorForBackGround;
				#endregion Setting Values
				#region Setting Events
				// The first window creates the master delegate, and later windows are chained onto
				// it with +=. Each pumped message then calls ProcessMessage on every subscribed
				// window in the order they were added.
				if (m_objMasterDelegateToPumpData == null)
				{
					m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmArbitrageWatch.ProcessMessage);
				}
				else
				{
					m_objDelegateToPumpData l_objTempDelegate = new m_objDelegateToPumpData(l_objFrmArbitrageWatch.ProcessMessage);
					m_objMasterDelegateToPumpData += l_objTempDelegate;
				}

				AttachArbitrageWatchEvents(l_objFrmArbitrageWatch);
				this.Refresh();
				// Only the most recently opened Arbitrage Watch window is kept in this field.
				// Opening another one replaces the reference.
				m_objfrmArbitrageWatch = l_objFrmArbitrageWatch;
				l_objFrmArbitrageWatch.Show();
                
				l_objFrmArbitrageWatch.MaximizeBox = true;
				
				
				#endregion

			}			

      }

		/// <summary>
		/// Opens a dashboard window. Unlike the other handlers here, it checks only the window
		/// limit, not initialisation or login.
		/// </summary>
		private void dashBoardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (-1 == CheckMaxWindowsLimitInWorkSheet())
			{
				return;
			}
			FrmDashBoard l_objFrmDashBoard = new FrmDashBoard();
			// The dashboard asks the main form for chart titles and drag-drop handling through
			// these events. Linked and unlinked button clicks go to the same handlers used by the
			// other linkable windows.
			l_objFrmDashBoard.m_objEventGetChartTitle += new FrmDashBoard.m_objGetChartTitle(GetSymbolInfoforChart);
            l_objFrmDashBoard.m_EvntProcessDashBoardOnDragDrop += new FrmDashBoard.m_DelProcessDashBoardOnDragDrop(l_objFrmDashBoard_m_EvntProcessDashBoardOnDragDrop);
			l_objFrmDashBoard.m_eventLinked += new frmUIBase.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
			l_objFrmDashBoard.m_eventUnlinked += new frmUIBase.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
			l_objFrmDashBoard.StartPosition = FormStartPosition.CenterScreen;
			l_objFrmDashBoard.MdiParent = this;
			AttachUIFormEvents(l_objFrmDashBoard);
			l_objFrmDashBoard.Show();
		}

      /// <summary>
      /// Opens an option chain window. It returns silently, without logging, when the app is not
      /// initialised, the user is not logged in, dashboard privilege is not granted, or the window
      /// limit is reached.
      /// </summary>
      private void m_MenuItemOptionChainReq_Click(object sender, EventArgs e)
		{
			if (m_nAppInitialised == 0) { return; }

			if (m_nLoginStatus == 0) { return; }

		    if(m_bIsDashBoardPrivilegeAllowed==false)
		    {
                return;
		    }

		    if (-1 == CheckMaxWindowsLimitInWorkSheet())
		    {
                return;
		    }
			CFrmOptionChainReq l_objFrmOptionChain = new CFrmOptionChainReq();
			// The form raises separate broadcast-subscribe, broadcast-delete and touchline events
			// for each segment, and the main form handles each one. Every event must be wired
			// before Show so that no request raised while the window starts up is lost.
			l_objFrmOptionChain.m_eventOptionchainBcast += new CFrmOptionChainReq.DelOptionchainBcast(frm_m_eventOptinchainBcast);
			l_objFrmOptionChain.m_eventOptionchainDelcast += new CFrmOptionChainReq.DelOptionchainBcast(frm_m_eventOptinchainDelcast);
			l_objFrmOptionChain.m_eventOptionchainEQBcast += new CFrmOptionChainReq.DelOptionchainBcast(frm_m_eventOptinchainEQBcast);
			l_objFrmOptionChain.m_eventOptionchainEQDelcast += new CFrmOptionChainReq.DelOptionchainBcast(frm_m_eventOptionchainEQDelcast);
			l_objFrmOptionChain.m_eventOptionchaintouchlineData += new CFrmOptionChainReq.DelOptionchainTouchlinedata(frm_m_eventOptinchainTouchlinedata);
			l_objFrmOptionChain.m_eventOptionchainBcastEQIndex += new CFrmOptionChainReq.DelOptionchainBcastEQIndex(frm_m_eventOptionchainBcastEQIndex);
			l_objFrmOptionChain.m_eventOptionchainEQIndicesDelcast += new CFrmOptionChainReq.DelOptionchainBcast(frm_m_eventOptionchainEQIndicesDelcast);
          
            //NSECUR Events
			l_objFrmOptionChain.m_eventOptionChainBcastNSECUR += new CFrmOptionChainReq.OptionChainBcastNSECUR(l_objFrmOptionChainReq_m_eventOptionChainBcastNSECUR);
			l_objFrmOptionChain.m_eventOptionChainDelBcastNSECUR += new CFrmOptionChainReq.OptionChainBcastNSECUR(l_objFrmOptionChainReq_m_eventOptionChainDelBcastNSECUR);
			l_objFrmOptionChain.m_eventOptionChainBcastNSECURFUT += new CFrmOptionChainReq.OptionChainBcastNSECUR(l_objFrmOptionChainReq_m_eventOptionChainBcastNSECURFUT);
			l_objFrmOptionChain.m_eventOptionChainDelBcastNSECURFUT += new CFrmOptionChainReq.OptionChainBcastNSECUR(l_objFrmOptionChainReq_m_eventOptionChainDelBcastNSECURFUT);
			l_objFrmOptionChain.m_eventOptionChainNSECURTouchlineData += new CFrmOptionChainReq.OptionChainBcastNSECURTouchlineData(l_objFrmOptionChainReq_m_eventOptionChainNSECURTouchlineData);
			l_objFrmOptionChain.m_eventCallNCXSymbol += new CFrmOptionChainReq.m_objCallNCXSymbol(l_objFrmOptionChainReq_m_eventCallNCXSymbol);
			l_objFrmOptionChain.m_eventCallNCXExpiry += new CFrmOptionChainReq.m_objCallNCXExpiry(l_objFrmOptionChainReq_m_eventCallNCXExpiry);
			l_objFrmOptionChain.m_eventNCXFutureExpiry += new CFrmOptionChainReq.m_objNCXExpiryFuture(l_objFrmOptionChainReq_m_eventCallNCXFutureExpiry);
			//MCX Events

			l_objFrmOptionChain.m_eventCallMCXSymbol += new CFrmOptionChainReq.m_objCallMCXSymbol(l_objFrmOptionChainReq_m_eventCallMCXSymbol);
			l_objFrmOptionChain.m_eventMCXFutureExpiry += new CFrmOptionChainReq.m_objMCXExpiryFuture(l_objFrmOptionChainReq_m_eventMCXFutureExpiry);
			l_objFrmOptionChain.m_eventCallMCXExpiry += new CFrmOptionChainReq.m_objCallMCXExpiry(l_objFrmOptionChainReq_m_eventCallMCXExpiry);
			l_objFrmOptionChain.m_eventOptionChainBcastMCX += new CFrmOptionChainReq.OptionChainBcastMCX(l_objFrmOptionChainReq_m_eventOptionChainBcastMCX);
			l_objFrmOptionChain.m_eventOptionChainDelBcastMCX += new CFrmOptionChainReq.OptionChainBcastMCX(l_objFrmOptionChainReq_m_eventOptionChainDelBcastMCX);
			l_objFrmOptionChain.m_eventOptionChainDelBcastMCXFUT += new CFrmOptionChainReq.OptionChainBcastMCX(l_objFrmOptionChainReq_m_eventOptionChainDelBcastMCXFUT);
			l_objFrmOptionChain.m_eventOptionChainMCXTouchlineData += new CFrmOptionChainReq.OptionChainBcastMCXTouchlineData(l_objFrmOptionChainReq_m_eventOptionChainMCXTouchlineData);


			l_objFrmOptionChain.StartPosition = FormStartPosition.CenterScreen;
			l_objFrmOptionChain.MdiParent = this;

			l_objFrmOptionChain.GetEventStrategyDetailsEvnt += l_objFrmOptionChart_GetEventOptionChartDetailsEvnt;
			AttachUIFormEvents(l_objFrmOptionChain);

			// Option chain windows get their pumped data through their own master delegate, kept
			// apart from the market-watch and tick-watch delegates. The first window creates it
			// and later ones are chained.
			if (m_objMasterDelegateToPumpDataToOptionChain == null)
			{
				m_objMasterDelegateToPumpDataToOptionChain = new m_objDelegateToPumpDataToOptionChain(l_objFrmOptionChain.ProcessMessage);
			}
			else
			{
				m_objDelegateToPumpDataToOptionChain l_objTempDelegate = new m_objDelegateToPumpDataToOptionChain(l_objFrmOptionChain.ProcessMessage);
				m_objMasterDelegateToPumpDataToOptionChain += l_objTempDelegate;
			}
			l_objFrmOptionChain.Show();
		}

        /// <summary>
        /// Recreates GeneralConfig.xml in the start folder (m_strFolderPath), where the start reads
        /// it. The result has a GeneralConfig root holding CommonData_Window/Status = 0 and
        /// EXCEL_CONFIGURATION/RTDServerConfiguration = 1.
        /// </summary>
        private short WriteGeneralConfigSettings()
        {
            String l_xmlPath = m_strFolderPath + "\\GeneralConfig.xml";
            try
            {
                System.Xml.XmlDocument l_objGenConfDocument = new System.Xml.XmlDocument();
                // FileMode.Create truncates an existing file or creates a new one. Closing the
                // stream right away leaves an empty file for the writer to replace.
                FileStream l_objFileStream = new FileStream(l_xmlPath, FileMode.Create);
                l_objFileStream.Close();
                // With a null encoding, XmlTextWriter writes UTF-8 with no declaration. Only an
                // empty GeneralConfig root is written here, and the document is reloaded below so
                // child nodes can be added with the DOM.
                System.Xml.XmlWriter l_objWriter = new System.Xml.XmlTextWriter(l_xmlPath, null);
                l_objWriter.WriteStartElement("GeneralConfig");
                l_objWriter.WriteEndElement();
                l_objWriter.Close();

                l_objGenConfDocument.LoadXml(File.ReadAllText(l_xmlPath));

                System.Xml.XmlNode l_objCommonDataNode = l_objGenConfDocument.CreateNode(XmlNodeType.Element, "CommonData_Window", "");
                System.Xml.XmlNode l_objStatusNode = l_objGenConfDocument.CreateNode(XmlNodeType.Element, "Status", "");
                // Status is written as the text "0" and RTDServerConfiguration as "1". These are
                // the only two values the file carries.
                l_objStatusNode.InnerText = (0).ToString();
                l_objCommonDataNode.AppendChild(l_objStatusNode);
                l_objGenConfDocument.DocumentElement.AppendChild(l_objCommonDataNode);


                //For Excel
                System.Xml.XmlNode l_objExcelNode = l_objGenConfDocument.CreateNode(XmlNodeType.Element, "EXCEL_CONFIGURATION", "");
                System.Xml.XmlNode l_objRTDServerNode = l_objGenConfDocument.CreateNode(XmlNodeType.Element, "RTDServerConfiguration", "");
                l_objRTDServerNode.InnerText = (1).ToString();
                l_objExcelNode.AppendChild(l_objRTDServerNode);
                l_objGenConfDocument.DocumentElement.AppendChild(l_objExcelNode);



                l_objGenConfDocument.Save(l_xmlPath);
            }
            catch (Exception e)
            {
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                    "WriteGeneralConfigSettings()", e.Message, CErrorLog.ERRORLOG);
            }

            // Returns 0 whether or not the write succeeded. A failure is only logged, so callers
            // cannot tell the two cases apart from the result.
            return 0;
        }

   
 
		/// <summary>
		/// Opens a strategy optimizer window after the initialisation, login and window-limit
		/// checks. A failed login is logged, while an uninitialised app returns silently.
		/// </summary>
		private void m_MenuItemStrategyOptimizer_Click(object sender, EventArgs e)
		{
			if (m_nAppInitialised == 0) { return; }

			if (m_nLoginStatus == 0)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemStrategyOptimizer_Click()",
					" m_nLoginStatus Failed.", CErrorLog.ERRORLOG);
				return;
			}

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
			FrmStrategyOptimizer l_objFrmStrategyOptimizer = new FrmStrategyOptimizer();

			l_objFrmStrategyOptimizer.StartPosition = FormStartPosition.CenterScreen;
			// Common UI events are attached before the optimizer-specific chart-title, drag-drop
			// and link events, and before MdiParent is set.
			AttachUIFormEvents(l_objFrmStrategyOptimizer);

			l_objFrmStrategyOptimizer.m_objEventGetChartTitle += new FrmStrategyOptimizer.m_objGetChartTitle(GetSymbolInfoforChart);
            l_objFrmStrategyOptimizer.m_EvntProcessStrategyOptimizerOnDragDrop += new FrmStrategyOptimizer.m_DelProcessStrategyOptimizerOnDragDrop(l_objFrmStrategyOptimizer_m_EvntProcessStrategyOptimizerOnDragDrop);
			l_objFrmStrategyOptimizer.m_eventLinked += new frmUIBase.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
			l_objFrmStrategyOptimizer.m_eventUnlinked += new frmUIBase.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
			l_objFrmStrategyOptimizer.MdiParent = this;
			l_objFrmStrategyOptimizer.Show();
		}

		/// <summary>
		/// Sends a start-up request for the current user to the web service. It returns -1 only
		/// when building or sending the request throws, and 0 otherwise. Any data set the service
		/// returns is discarded.
		/// </summary>
		private short IntializationProcessInfo()
		{
			String l_strUserIdString = "";
			DataSet l_objRcvdData = new DataSet();
			CUIFunctions.GetUserId(ref l_strUserIdString);
			try
			{
				// The filter text comes from InitializeStartUpInfo and is encrypted with
				// TickerPlantCrypt before sending. Segment and instrument type are both -1 in this
				// request.
				String l_strCondition = new InitializeStartUpInfo().InitializationData();
				tagInfoFeedRequestStructure l_objIntializationRequest = new tagInfoFeedRequestStructure();
				l_objIntializationRequest.l_btUserId = System.Text.Encoding.ASCII.GetBytes(l_strUserIdString);
				l_objIntializationRequest.l_btUserKey = null;
				l_objIntializationRequest.l_nSegmentId = -1;
				l_objIntializationRequest.l_nInstrumentType = -1;
				l_objIntializationRequest.l_btFilterCriteria = Crypt.TickerPlantCrypt.Encrypt(System.Text.Encoding.ASCII.GetBytes(l_strCondition));

				GetMessageFromWebServiceInterface(null, l_objIntializationRequest, ref l_objRcvdData); ;
			}
			catch (System.Exception e)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
				" IntializationProcessInfo()",
				e.Message, CErrorLog.ERRORLOG);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Asks the web service whether the current user has accepted the terms and conditions. It
		/// returns 0 only when the first cell of the first returned table parses to 1, and -1 in
		/// every other case, including a thrown exception or an empty data set.
		/// </summary>
		private short TermsAndConditionsInfoCheck()
		{
			String l_strUserIdString = "";
			DataSet l_objRcvdData = new DataSet();
			CUIFunctions.GetUserId(ref l_strUserIdString);
			try
			{
				String l_strCondition = "1";
				tagInfoFeedRequestStructure l_objIntializationRequest = new tagInfoFeedRequestStructure();
				l_objIntializationRequest.l_btUserId = System.Text.Encoding.ASCII.GetBytes(l_strUserIdString);
				l_objIntializationRequest.l_btUserKey = null;
				l_objIntializationRequest.l_nSegmentId = -1;
				l_objIntializationRequest.l_nInstrumentType = -1;
                l_objIntializationRequest.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMSANDCONDITION_ACCEPTANCE_REQ);
				// Unlike the start-up request, the filter here is the plain ASCII text "1", not
				// encrypted, and the message code is set to the terms-acceptance request.
				l_objIntializationRequest.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strCondition);
				GetMessageFromWebServiceInterface(null, l_objIntializationRequest, ref l_objRcvdData); ;
			}
			catch (System.Exception e)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " IntializationProcessInfo()", e.Message, CErrorLog.ERRORLOG);
				return -1;
			}
			int l_nResult = 0;
			if (l_objRcvdData.Tables.Count > 0)
			{
				// Worked cases: a first cell of "1" returns 0, while "0" or "2" returns -1. A cell
				// that is not an integer makes Convert throw, and this code sits outside the try
				// above.
				l_nResult = Convert.ToInt32(l_objRcvdData.Tables[0].Rows[0][0].ToString());
				if (l_nResult == Convert.ToInt32("1"))
					return 0;
				else
					return -1;
			}
			else
				return -1;
		}

        /// <summary>
        /// Runs the risk calculator as a command. ExecuteApplication is called first, then the
        /// failure and success handlers are attached, then CommandExecute.Execute runs it. An
        /// exception thrown by any of these steps is logged.
        /// </summary>
        private void m_MenuItemRiskCalculator_Click(object sender, EventArgs e)
        {
            try
            {
                RiskCalculator l_objRiskCalculator = new RiskCalculator();

                l_objRiskCalculator.ExecuteApplication();
                l_objRiskCalculator.OnFailure += new AbstractCommand.delErrorHandler(l_frmRisk_OnFailure);
                l_objRiskCalculator.OnSuccess += new AbstractCommand.sucHandler(l_frmRisk_OnSuccess);
                
                CommandExecute l_objComExec = new CommandExecute();
                l_objComExec.Execute(l_objRiskCalculator);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemRiskCalculator_Click()", ex.Message, CErrorLog.ERRORLOG);
            }
        }

        /// <summary>
        /// Risk Calculator OnFailure, logs the message of the exception that was reported.
        /// </summary>
        private void l_frmRisk_OnFailure(Exception l_strMessage)
        {
            // Only the exception's Message is logged, not its stack or inner exception.
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " l_frmRisk_OnFailure()", l_strMessage.Message, CErrorLog.ERRORLOG);
        }

        /// <summary>
        /// Risk Calculator OnSuccess, nothing to do.
        /// </summary>
        private void l_frmRisk_OnSuccess(String l_strMessage)
        {
        }

        /// <summary>
        /// Opens an expired-contract chart window. Besides the initialisation and login checks, it
        /// returns when either the Market menu or this menu item is disabled, or when the window
        /// limit is reached.
        /// </summary>
        private void m_MenuitemExpiredContractSelectChart_Click(object sender, EventArgs e)
        {
            if (0 == m_nAppInitialised) { return; }

            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuitemExpiredContractSelectChart_Click()",
                  " m_nLoginStatus Failed.", CErrorLog.ERRORLOG);
                return;
            }
            if (!m_MenuItemMarket.Enabled)
            {
                return;
            }
			if (!m_MenuitemExpiredContractSelectChart.Enabled)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            String l_strChartName = "";
            // The chart table gets an entry keyed by the empty string, added only once, so repeat
            // opens do not throw on a duplicate key.
            if (!m_objChartInfoHashTable.ContainsKey(l_strChartName))
            {
                m_objChartInfoHashTable.Add(l_strChartName, l_strChartName);
            }

            int l_nCurrentChartType = CUIFunctions.ChartType;
            // The form starts from the current global chart type and the user's log-on and proxy
            // settings. Its save-workspace, z-order, float and symbol-search events are routed
            // back to the main form below.
            CFrmExpiredContractSelectChart l_objFrmExpiredContractSelectChart = new CFrmExpiredContractSelectChart(m_stInfoFeedUserLogOnResponse, null, "", 0, "", 0, "", "CompactChart", 0, 0, "", m_stProxyRegistryValuesStructure, l_nCurrentChartType, false, true, "", "");
            l_objFrmExpiredContractSelectChart.UserPrivilegesObject = m_objUserPrivilegesInfo;
            l_objFrmExpiredContractSelectChart.MdiParent = this;
            l_objFrmExpiredContractSelectChart.m_eventProcessMenuItemSaveWorkSpace += new CFrmExpiredContractSelectChart.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
            l_objFrmExpiredContractSelectChart.m_eventProcessMenutItemWindow += new CFrmExpiredContractSelectChart.m_objProcessMenuItemWindow(m_objfrmExpiredContractSelectChart_m_eventProcessMenutItemWindow);
            l_objFrmExpiredContractSelectChart.MDIChildrenZOrderChangeEvent += new CFrmExpiredContractSelectChart.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
            l_objFrmExpiredContractSelectChart.OnUIPictureChangeEvent += new CFrmExpiredContractSelectChart.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
            l_objFrmExpiredContractSelectChart.MaximizeWindowEvent += new CFrmExpiredContractSelectChart.MaximizeWindow(ControlWindowSize);
            
            l_objFrmExpiredContractSelectChart.m_eventFloatWindow += new CFrmExpiredContractSelectChart.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
            l_objFrmExpiredContractSelectChart.m_eventUnFloatWindow += new CFrmExpiredContractSelectChart.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
            l_objFrmExpiredContractSelectChart.m_eventProcessChartOnSymbolSearch += new CFrmExpiredContractSelectChart.m_ProcessChartOnSymbolSearch(l_objfrmExpiredContractSelectChart_m_eventProcessChartOnSymbolSearch);            
            AttachUIFormEvents(l_objFrmExpiredContractSelectChart);
            l_objFrmExpiredContractSelectChart.Show();
          }
		/// <summary>
		/// Opens the LME composite evaluation report. It requires initialisation, login, a
		/// Commodities menu that is both visible and enabled, an enabled LME Report menu, and room
		/// under the window limit.
		/// </summary>
		private void m_MenuItemLMEReportCompositeEvaluation_Click(object sender, EventArgs e)
		{
			this.Refresh();
			if(0 == m_nAppInitialised)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportHistorical_Click()",
						" Application not initialised.", CErrorLog.ERRORLOG);
				return;
			}

			if(0 == m_nLoginStatus)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLMEReportHistorical_Click()",
						" m_nLoginStatus Failed.", CErrorLog.ERRORLOG);
				return;
			}
			if (!m_MenuItemCommodities.Visible)
			{
				return;
			}
			if (!m_MenuItemCommodities.Enabled)
			{
				return;
			}
			if (!m_MenuItemLMEReport.Enabled)
			{
				return;
			}

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
			// Column-profile editing is switched off before the report is shown.
			EnableColumnProfile(false);
			CFrmLMEReportCompositeEvaluation l_objFrmLMEReport = new CFrmLMEReportCompositeEvaluation();
			l_objFrmLMEReport.StartPosition = FormStartPosition.CenterScreen;
			// The report asks the main form for time stamps and for LME symbols through these two
			// events, so both must be wired before Show.
			l_objFrmLMEReport.m_eventGetTimeStamp += new CFrmLMEReportCompositeEvaluation.m_objGetTimeStamp(l_objFrmCommodityWareHouseReport_m_eventGetTimeStamp);
			l_objFrmLMEReport.m_eventGetLMESymbol += new CFrmLMEReportCompositeEvaluation.m_objGetLMESymbolForMarketDepth(m_objFrmMarketDepth_m_eventLMEGetSymbol);
			AttachUIFormEvents(l_objFrmLMEReport);
			l_objFrmLMEReport.IndexName    = "LME Report";
			l_objFrmLMEReport.MdiParent = this;            
			l_objFrmLMEReport.Show();
		}

		/// <summary>
		/// Opens a market profile window through OpenMarketProfileForm. It uses the same guards as
		/// the other handlers, here keyed on the Market menu being visible and enabled and on the
		/// Tick Watch item being enabled.
		/// </summary>
		private void m_MenuItemMarketProfileToolStrip_Click(object sender, EventArgs e)
		{
			this.Refresh();
			if (0 == m_nAppInitialised)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketProfileToolStrip_Click()",
						" Application not initialised.", CErrorLog.ERRORLOG);
				return;
			}
			if (0 == m_nLoginStatus)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketProfileToolStrip_Click()",
						" m_nLoginStatus Failed.", CErrorLog.ERRORLOG);
				return;
			}
			if(!m_MenuItemMarket.Visible)
			{
				return;
			}

			if(!m_MenuItemMarket.Enabled)
			{
				return;
			}
			if(!m_MenuItemTickWatchToolStrip.Enabled)
			{
				return;
			}

			if (-1 == CheckMaxWindowsLimitInWorkSheet())
			{
				return;
			}

			OpenMarketProfileForm((int)ETickerFormType.MARKETPROFILE);
		}

		/// <summary>
		/// Builds and shows a market profile window of the given form type. The window is fed live
		/// data through the tick-watch master delegate and asks the main form for broadcast
		/// requests, symbol details, expiry dates and chart titles.
		/// </summary>
		private void OpenMarketProfileForm(int f_nFormType)
		{	
			EnableColumnProfile(false);
			CFrmMarketProfile l_objfrm = new CFrmMarketProfile(f_nFormType);
			#region Setting Events
			// Market profile windows share the tick-watch master delegate. The first window
			// creates it and later windows are chained, so each tick reaches every open one.
			if( m_objMasterDelegateToPumpDataToTickWatch == null)
			{
				m_objMasterDelegateToPumpDataToTickWatch = new m_objDelegateToPumpDataToTickWatch(l_objfrm.ProcessMessage);
			}
			else
			{
				m_objDelegateToPumpDataToTickWatch	l_objTempDelegate = new m_objDelegateToPumpDataToTickWatch(l_objfrm.ProcessMessage);
				m_objMasterDelegateToPumpDataToTickWatch += l_objTempDelegate;
			}
			
			l_objfrm.GetEventBCastRequestEvnt += l_objfrm_GetEventBCastRequestEvnt;
			l_objfrm.GetEventSymbolDetailFromKey +=GetMarketProfileSymbolDetailFromKey;
			// All three expiry events, whether plain, sorted or as an array, are answered by the
			// same portfolio expiry handler.
			l_objfrm.m_objEventGetExpiryDates += m_objfrmPortfolio_m_eventGetExpiry;
			l_objfrm.m_objEventGetSortedExpiryDates += m_objfrmPortfolio_m_eventGetExpiry;
			l_objfrm.m_objEventGetArrExpiryDates += m_objfrmPortfolio_m_eventGetExpiry;
			l_objfrm.m_eventLinked += new frmUIBase.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
			l_objfrm.m_eventUnlinked += new frmUIBase.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
			l_objfrm.m_objEventGetChartTitle += new CFrmMarketProfile.m_objGetChartTitle(GetSymbolInfoforChart);
			l_objfrm.StartPosition = FormStartPosition.CenterScreen;
			l_objfrm.MdiParent = this;
			AttachUIFormEvents(l_objfrm);
			l_objfrm.Show();

			#endregion Setting Events
		}
    }
}
