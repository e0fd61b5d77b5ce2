/*
 * Runs the terminal's start-up sequence and detects Excel in the background. InitializeLorvaDexApp
 * registers the VFP OLE DB DLL, reads LocalClientConfig.xml and GeneralConfig.xml into static
 * settings on CUIFunctions and CCommonFunctions, and prepares the data layer. It then starts the
 * Excel worker, wires the post-login worker, creates the per-feed data objects, and runs the
 * toolbar, registry, JZZIP, ticker and chart steps in that order. It returns 0 on success or -1 at
 * the first fatal step. The Excel worker runs alongside everything after its start; it sets the
 * CUIFunctions export flags and reports through its completion handler into
 * l_bIsWorkerExcelSuccess.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_Global;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSE;
using TickerPlant_BSEINX;
using VelviNor;
using TickerPlant_NCX;
using NorviNor;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using SelveLor;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using System.IO;
using TickerPlant_CCIL;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using System.Configuration.Install;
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
using System.Xml;
using TorveZo;
using TordaVia;
using DalvaRix;
using Tickerplant_SpreadSymbol;
using Tickerplant_CustomIndex;
using System.Security.Principal;
using System.Security.AccessControl;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;


namespace BriroDor
{
	public partial class CMDITerminalApp : Form
	{
		public short InitializeLorvaDexApp()
		{
			DateTime l_DTInitializeLorvaDex;


			l_DTInitializeLorvaDex = System.DateTime.Now;

			// Both configuration files are read from CCommonConstants.TERMINAL_APP_STARTUP_PATH,
			// while the DLL path below is built from Application.StartupPath.
			string l_LocalClientConfigFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\LocalClientConfig.xml";
			string l_GeneralConfigFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\GeneralConfig.xml";

			string l_vfpOledbDllFilePath = Application.StartupPath + "\\vfpoledb.dll";

			// The DLL registration comes first; if it returns -1, nothing else in this method
			// runs.
			if (-1 == InitializeVFPOledbDll(l_vfpOledbDllFilePath))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp()", "InitializeVFPOledbDll() Failed .", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				return -1;
			}

			// A missing LocalClientConfig.xml is not an error: KeepExcelPrivate and SendKeepAlive
			// then keep whatever values they already hold.
			if (System.IO.File.Exists(l_LocalClientConfigFilePath))
			{
				XmlDocument l_XMLDocument = new XmlDocument();
				// With no resolver, the document does not fetch external DTDs or entities while
				// loading.
				l_XMLDocument.XmlResolver = null;
				l_XMLDocument.LoadXml(File.ReadAllText(l_LocalClientConfigFilePath));
				XmlElement l_RootElement = l_XMLDocument.DocumentElement;
				XmlNode l_xmlNode = l_RootElement.SelectSingleNode("KeepExcelPrivate");
				if (l_xmlNode != null)
				{
					// An empty element leaves the flag unchanged. Otherwise the text is read as an
					// integer and then as a boolean, so "0" gives false and "1" or "2" gives true.
					// Text that is not an integer throws FormatException, which is not caught in
					// this method.
					if (l_xmlNode.InnerXml != "")
						CUIFunctions.m_bKeepExcelPrivate = Convert.ToBoolean(Convert.ToInt32(l_xmlNode.InnerXml));
				}
				l_xmlNode = l_RootElement.SelectSingleNode("SendKeepAlive");
				if (l_xmlNode != null)
				{
					if (l_xmlNode.InnerXml != "")
						CUIFunctions.m_bSendKeepAlive = Convert.ToBoolean(Convert.ToInt32(l_xmlNode.InnerXml));
				}
			}

			// Configure All Excel Options If GeneralConfig File Is Present
			if (System.IO.File.Exists(l_GeneralConfigFilePath))
			{
				XmlDocument l_XMLDocument = new XmlDocument();
				l_XMLDocument.XmlResolver = null;
				l_XMLDocument.LoadXml(File.ReadAllText(l_GeneralConfigFilePath));
				XmlElement l_RootElement = l_XMLDocument.DocumentElement;

				// The chart rate is reset to 0 before the loop when its element is absent. When
				// the element is present, its value is set in the loop below.
				if (l_RootElement.SelectSingleNode("CHART_UPDATE_PER_SECOND") == null)
				{
					CCommonFunctions.ChartUpdatePerSecond = 0;
				}

				if (l_RootElement.HasChildNodes)
				{
					// Children are read in document order and unknown element names are ignored.
					// If an element appears twice, the later one's value is the one that remains.
					foreach (XmlNode l_Node in l_RootElement)
					{
						switch (l_Node.Name)
						{
							case "CommonData_Window":
								if (l_Node.HasChildNodes)
								{
									foreach (XmlNode l_ChildElement in l_Node)
									{
										// Only a non-empty Status child changes
										// IsCommonDataWindowAllowed, and its text must parse as an
										// integer.
										if (l_ChildElement.Name == "Status" && l_ChildElement != null && l_ChildElement.InnerXml != "")
											CCommonFunctions.IsCommonDataWindowAllowed = Convert.ToInt32(Convert.ToInt32(l_ChildElement.InnerXml));
									}
								}
								break;
							case "EXCEL_CONFIGURATION":
								if (l_Node.HasChildNodes)
								{
									foreach (XmlNode l_ChildElement in l_Node)
									{
										// IsDefaultExcelServerRTD chooses the branch taken for
										// Office 10.0–19.0 keys in the Excel worker below, where 1
										// selects the InstallRoot-path branch. It is read here
										// before that worker is started.
										if (l_ChildElement.Name == "RTDServerConfiguration" && l_ChildElement != null && l_ChildElement.InnerXml != "")
											CCommonFunctions.IsDefaultExcelServerRTD = Convert.ToInt32(l_ChildElement.InnerXml);
									}
								}
								break;
							case "CHART_CONFIGURATION":
								if (l_Node.HasChildNodes)
								{
									foreach (XmlNode l_ChildElement in l_Node)
									{
										if (l_ChildElement.Name == "ChartLoadConfig" && l_ChildElement != null && l_ChildElement.InnerXml != "")
											CCommonFunctions.IsDefaultChartLoadConfig = Convert.ToInt32(l_ChildElement.InnerXml);
									}
								}
								break;
							case "CHART_UPDATE_PER_SECOND":
								// The element's text goes straight to Convert.ToInt32 with no
								// empty check, so it must hold an integer.
								CCommonFunctions.ChartUpdatePerSecond = Convert.ToInt32(l_Node.InnerXml);
								break;
						}
					}
				}
			}
			else // GeneralConfig.xml file is not present, Create New One With Default Excel Settings 
			{
				// These defaults match what the Excel worker and chart code see when no file
				// exists. IsDefaultChartLoadConfig is not set on this path.
				CCommonFunctions.IsCommonDataWindowAllowed = 0;
				CCommonFunctions.IsDefaultExcelServerRTD = 1;
				CCommonFunctions.ChartUpdatePerSecond = 0;

				WriteGeneralConfigSettings();
			}


			// A data-layer failure returns before either worker is created, so Excel detection
			// never starts in that case.
			if (-1 == CDataLayer.InitializeDataLayer("MarketViewTerminalMasters"))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp()", "InitializeDataLayer() Failed .", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				return -1;
			}


			// The worker is started immediately, so Excel detection runs alongside every later
			// step of this method. The method returns without waiting for it. Even if a later step
			// returns -1, the worker still completes and its handler still runs.
			m_objBackGroundWorkerForExcelInitialisation = new ExtendedBackgrondWorker();
			m_objBackGroundWorkerForExcelInitialisation.WorkerReportsProgress = true;
			m_objBackGroundWorkerForExcelInitialisation.WorkerSupportsCancellation = true;
			m_objBackGroundWorkerForExcelInitialisation.DoWork += new DoWorkEventHandler(m_objBackGroundWorkerForExcelInitialisation_DoWork);
			m_objBackGroundWorkerForExcelInitialisation.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(m_objBackGroundWorkerForExcelInitialisation_RunWorkerCompleted);
			m_objBackGroundWorkerForExcelInitialisation.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(m_objBackGroundWorkerForExcelInitialisation_ProgressChanged);
			m_objBackGroundWorkerForExcelInitialisation.RunWorkerAsync();

			// The post-login worker that PostLogonProcess starts on each log-on, joined to its handlers (CMDITerminalApp.PostLoginPrivilegesAndVersion.cs, CMDITerminalApp.PostLogonAndSendToActiveWindows.cs)
			// as the Excel worker is: it reports to the log-on's progress form and ends on the UI thread.
			m_objBackGrounWorkerForPostLogin = new ExtendedBackgrondWorker();
			m_objBackGrounWorkerForPostLogin.WorkerReportsProgress = true;
			m_objBackGrounWorkerForPostLogin.WorkerSupportsCancellation = true;
			m_objBackGrounWorkerForPostLogin.DoWork += new DoWorkEventHandler(m_objBackGrounWorkerForPostLogin_DoWork);
			m_objBackGrounWorkerForPostLogin.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(m_objBackGrounWorkerForPostLogin_RunWorkerCompleted);
			m_objBackGrounWorkerForPostLogin.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(m_objBackGrounWorkerForPostLogin_ProgressChanged);


			#region Assign Default visibility

			//assigning default visibility
			m_bUseLargeIcons = false;
			m_bShowToolBarToolTips = true;

			//assigning default visibility for ToolBar
			m_bShowModuleListToolBar = true;
			m_bShowChartToolBar = true;
			m_bShowWorkSpaceToolBar = true;
			m_bShowTimeWatchToolBar = true;
			m_bShowQuickWatch = true;
			m_bShowIndexWatch = true;

			#endregion
			#region Intialize_Class_Ins_For_CBCastMonitor

			//Createing instances for the classes

			m_objHostToNetworkConversion = new CHostToNetworkConversion();
			// The conversion helpers, the log-on response structure and the broadcast monitors are
			// created fresh on each call. Any earlier instances held in these fields are replaced.
			m_objNetworkToHostConversion = new CNetworkToHostConversion();
			m_stInfoFeedUserLogOnResponse = new tagInfoFeedUserLogOnResponse();

			m_objControlBCastMonitor = new CControlBCastMonitor();
			// the keys whose fixed subscription a market-depth request replaced (the Process*CntrlBCast methods add and
			// test them; nothing else created the table)
			m_objHashAppliedBCastKeys = new Hashtable();
			m_objStrategyBCastMonitor = new CStrategyBCastMonitor();
			m_objUserPrivilegesInfo = new CUserPrivilegesInfo();
			m_objICEXDataInfo = new ICEXDataInfo();
			m_objNSECOMDataInfo = new CNSECOMDataInfo();
			m_objBSECOMDataInfo = new BSECOMDataInfo();
			m_objBSEDataInfo = new CBSEDataInfo();
			m_objGlobalDataInfo = new CGlobalDataInfo();
			m_objMCXDataInfo = new CMCXDataInfo();
			m_objNCDEXDataInfo = new CNCDEXDataInfo();
			m_objCOMEXDataInfo = new CCOMEXDataInfo();
			m_objNYMEXDataInfo = new CNYMEXDataInfo();
			m_objNSEDataInfo = new CNSEDataInfo();
			m_objBSEINXDataInfo = new CBSEINXDataInfo();
			m_objNCXDataInfo = new CNCXDataInfo();
			m_objPRECIOUSMETALDataInfo = new CPRECIOUSMETALDataInfo();
			m_objIntlFOREXDataInfo = new CINTL_FOREXDataInfo();
			m_objLMEDataInfo = new CLMEDataInfo();
			m_objTPContributorsDataInfo = new CTPContributorsDataInfo();
			m_objMCXSEDataInfo = new CMCXSE_DataInfo();
			m_objCCILDataInfo = new CCCILDataInfo();
			m_objMutualFundDataInfo = new CMutualFundDataInfo();
			m_objAgriWatchDataInfo = new CAgriWatchDataInfo();
			m_objDJNewsDataInfo = new CDJNewsDataInfo();
			m_objMoneyMarketDataInfo = new CMoneyMarketDataInfo();
			m_objNorviNorDataInfo = new CNorviNorDataInfo();
			m_objTPContentsNewsDataInfo = new CTPContentsNewsDataInfo();
			m_objTullettDataInfo = new CTullettDataInfo();
			m_objFIMMDADataInfo = new CFIMMDADataInfo();
			m_objFBILDataInfo = new CFBILDataInfo();
			m_objGlobalIndicesDataInfo = new CGlobalIndicesDataInfo();
			m_objSGXDataInfo = new CSGXDataInfo();
			m_objGeneralFeedDataInfo = new CGeneralFeedDataInfo();
			m_objICEDataInfo = new CICEDataInfo();
			m_objNMCEDataInfo = new CNMCEDataInfo();
			m_objCBOTDataInfo = new CCBOTDataInfo();
			m_objCMEDataInfo = new CCMEDataInfo();
			m_objBURSAMALAYSIADataInfo = new CBURSAMALAYSIADataInfo();
			m_objLIFFEDataInfo = new CLIFFEDataInfo();
			// These two tables are created empty here. The fields are simply assigned, so anything
			// they held before this call is no longer referenced by them.
			m_objMDIChildrenInZOrder = new Hashtable();
			m_objFloatWindowsCollection = new Hashtable();
			m_objInsuranceDataInfo = new CInsuranceDataInfo();
			m_objSMXDataInfo = new CSMXDataInfo();
			m_objDGCXDataInfo = new CDGCXDataInfo();
			m_objGBOTDataInfo = new CGBOTDataInfo();
			m_objBFXDataInfo = new CBFXDataInfo();
			m_objBCXFAODataInfo = new CUSEDataInfo();
			m_objECOINDDataInfo = new CECOINDDataInfo();
			m_objDCEDataInfo = new CDCEDataInfo();

			m_objSpreadSymbolDataInfo = new CSpreadSymbolDataInfo();
			m_objCustomIndexDataInfo = new CCustomIndexDataInfo();
			m_objCSEDataInfo = new CCSEEQDataInfo();
			m_objACEDataInfo = new CACEDataInfo();
			m_objNSELDataInfo = new CNSELDataInfo();
			m_objCMOTSNewsDataInfo = new CCMOTSNewsDataInfo();

			// The broadcast progress counters start at zero for a new session.
			m_nBCastTotalItemsToBeProcess = 0;
			m_nBCastProcessedItems = 0;
			m_nBCastSentItems = 0;
			m_strSkinStyle = "MANGERRENDERMODE";
			#endregion
			// This is the only step after the data layer whose failure is logged and then passed
			// over. Every later step aborts the start with -1.
			if (-1 == LoadAppSettings())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp()", "LoadAppSettings() Failed .", (short)LogErrorSeverity.SEVERITY_MEDIUM);
			}

			// Toolbar, registry, JZZIP, ticker and chart set-up run in this order. Each one logs
			// success before the next begins, so the last success line in the log shows how far
			// start-up got.
			if (-1 == IntializeTerminalToolBar())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp()", "IntializeTerminalToolBar() Failed .", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				return -1;
			}
			CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp:IntializeTerminalToolBar()", " Initialize Toolbar() Successfully .", (short)LogErrorSeverity.SEVERITY_MEDIUM);

			if (-1 == LoadRegistrySettings())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "  InitializeLorvaDexApp:LoadRegistrySettings()", "Initialize LoadRegistrySettings() Failed .", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				return -1;
			}
			CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp:LoadRegistrySettings()", " Initialize LoadRegistrySettings() Successfully .", (short)LogErrorSeverity.SEVERITY_MEDIUM);

			if (-1 == InitializeJZZIPComponent())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp()", " Initialize JZZIPComponent() Failed .", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				return -1;
			}
			CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp:InitializeJZZIPComponent()", "Initialize JZZIPComponent() Successfully .", (short)LogErrorSeverity.SEVERITY_MEDIUM);

			// Ticker and chart failures also put a status line in the list view, which the
			// toolbar, registry and JZZIP failures do not.
			if (-1 == InitialiseTickerComponent())
			{
				AddStatusInListView("Initialization Failed...............");
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp()", "Initialize InitialiseTickerComponent() Failed .", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				return -1;
			}
			CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp:InitialiseTickerComponent()", " Initialize InitialiseTickerComponent() Successfully .", (short)LogErrorSeverity.SEVERITY_MEDIUM);

			if (-1 == InitialiseChartComponent())
			{
				AddStatusInListView("Initialization Failed...............");
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp()", "Initialize InitialiseChartComponent() Failed .", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				return -1;
			}
			CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp:InitialiseChartComponent()", " Initialize InitialiseChartComponent() Successfully .", (short)LogErrorSeverity.SEVERITY_MEDIUM);

			#region Initialize Private Variables

			//assigning default visibility for Desktop
			//Login status
			m_nLoginStatus = 0;

			//Ticker Profile
			m_strTickerProfile = "";

			//Alert details visibility
			m_bShowAlertsDetails = false;
			//Alert Visibility
			m_bShowAlerts = false;

			//Application Status
			m_nAppInitialised = 1;

			#endregion

			// m_nAppInitialised is set to 1 just before this return and on no -1 path.
			return 0;
		}


		/// <summary>
		/// Registers the DLL by running regsvr32 and waiting for it to finish. Returns -1 if the
		/// file is missing or if starting or waiting on the process throws. A non-zero regsvr32
		/// exit code is only logged, and the method still returns 0.
		/// </summary>
		public short InitializeVFPOledbDll(string f_strFilePath)
		{
			//On Reference $SYSTEM32$\VFPOLEDB.DLL  
			try
			{
				// A null path skips the existence check, and string concatenation then yields an
				// empty quoted argument.
				if (f_strFilePath != null && !System.IO.File.Exists(f_strFilePath))
				{
					return -1;
				}

				// Create the string of options by combining them with the args  
				string strFName = "/s " + "\"" + f_strFilePath + "\"";

				// Create an instance of the ProcessInfo   
				// class to hold information about   
				// the external process to start  
				System.Diagnostics.Process procRegSvr = new System.Diagnostics.Process();

				// Set the file name information then  
				// start the process  
				procRegSvr.StartInfo.FileName = "regsvr32.exe";
				// The /s switch runs regsvr32 silently, and the quotes keep a path that contains
				// spaces as a single argument.
				procRegSvr.StartInfo.Arguments = strFName;
				procRegSvr.StartInfo.UseShellExecute = false;
				procRegSvr.StartInfo.CreateNoWindow = true;
				procRegSvr.StartInfo.RedirectStandardOutput = true;
				procRegSvr.Start();

				// Wait until the action has finished   
				// before continuing.  
				procRegSvr.WaitForExit();
				// The exit code is read before Close, because Close releases the process handle
				// that ExitCode depends on.
				int nExitCode = procRegSvr.ExitCode;
				procRegSvr.Close();

				// A non-zero exit code from regsvr32 means the registration failed: it is logged, and the start goes
				// on, as a user without administrator rights cannot register the driver that is already registered.
				if (nExitCode != 0)
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeVFPOledbDll()", "regsvr32 failed, exit code " + nExitCode, (short)LogErrorSeverity.SEVERITY_MEDIUM);
				return 0;
			}
			catch (Exception)
			{
				// Any exception, for example regsvr32 failing to start, is swallowed here and
				// turned into -1, which stops InitializeLorvaDexApp.
				return -1;
			}
		}

		private void m_objBackGroundWorkerForXlEnvt_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{

		}

		private void m_objBackGroundWorkerForXlEnvt_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
		}


		private void m_objBackGroundWorkerForExcelInitialisation_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
		}

		private void m_objBackGroundWorkerForExcelInitialisation_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// DoWork sets Result on both its success and exception paths, so this cast always has
			// a bool to unbox. True means detection finished without an exception, not that Excel
			// was found.
			if ((bool)e.Result)
			{
				CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp:InitialiseExcelComponent()", " Initialize InitialiseExcelComponent() Successfully .", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				// l_bIsWorkerExcelSuccess is written only here, after the worker has ended. Until
				// then it holds its previous value.
				l_bIsWorkerExcelSuccess = true;
			}
			else
			{
				AddStatusInListView("Initialization Failed...............");
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeLorvaDexApp()", " InitialiseExcelComponent() Failed .", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				l_bIsWorkerExcelSuccess = false;
			}
		}

		/// <summary>
		/// Detects installed Excel from the registry and the COM ProgID, then sets the static
		/// CUIFunctions export flags. These flags are written off the UI thread, so code that reads
		/// them before this worker completes may still see their earlier values.
		/// </summary>
		private void m_objBackGroundWorkerForExcelInitialisation_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// The Office key is opened read-only; the result is null when Office has no key
				// under HKLM.
				RegistryKey l_OfficeTypeRegistry = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Office", false);
				RegistryKey objExcelInstallPath = null;
				RegistryKey objExcelInstallSubKey = null;

				//To Check Excel Version
				Type ExcelType = null;
				try
				{
					// GetTypeFromProgID returns null rather than throwing when Excel.Application
					// is not registered. The later checks treat a non-null type as Excel being
					// present.
					ExcelType = Type.GetTypeFromProgID("Excel.Application");
				}
				catch (NotImplementedException)
				{
					// Mono has no COM class registry: the ProgID is not registered, as on a Windows without Excel
				}
				// Without a CurVer key, the version defaults to 9, which selects the full flag set
				// in the check inside the loop.
				int nExcelVersion = 9; //Default set to excel 2000
				RegistryKey objExcelVersion = Registry.ClassesRoot.OpenSubKey("Excel.Application\\CurVer", false);
				if (objExcelVersion != null)
				{
					string strExcelVersion = (string)objExcelVersion.GetValue("");
					objExcelVersion.Close();
					// The version number is the suffix of the CurVer value; for example,
					// "Excel.Application.16" becomes 16. A value whose suffix is not an integer
					// throws, and that exception reaches the outer catch and gives Result false.
					nExcelVersion = Convert.ToInt32(strExcelVersion.Replace("Excel.Application.", ""));
				}

				if (l_OfficeTypeRegistry == null)
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseExcelComponent()", "ExportToExcel will not work since Microsoft Office is not present", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				}

				if (l_OfficeTypeRegistry != null)
				{
					// Subkeys are visited in the order the registry returns them. The loop ends
					// early at the first subkey after which an install path is held or the ProgID
					// was found.
					String[] l_OfficeSubKey = l_OfficeTypeRegistry.GetSubKeyNames();
					foreach (string l_strSubKeyName in l_OfficeSubKey)
					{
						switch (l_strSubKeyName)
						{
							case "10.0": //Office XP 
							case "11.0"://Office 2003 
							case "12.0"://Office 2007 
							case "13.0":
							case "14.0":
							case "15.0":
							case "16.0":
							case "17.0":
							case "18.0":
							case "19.0":
								// With the RTD server as default, only objExcelInstallPath is
								// opened. The flags are then set by the version check after the
								// switch rather than in this branch.
								if (CCommonFunctions.IsDefaultExcelServerRTD == Convert.ToInt32(1))
								{
									if (objExcelInstallPath == null)
										objExcelInstallPath = l_OfficeTypeRegistry.OpenSubKey(l_strSubKeyName + "\\Excel\\InstallRoot", false);
								}
								else if (objExcelInstallSubKey == null)
								{
									// objExcelInstallSubKey is shared by the 1.0–19.0 cases. A
									// subkey without Excel\InstallRoot leaves it null, so a later
									// version subkey gets another try.
									objExcelInstallSubKey = l_OfficeTypeRegistry.OpenSubKey(l_strSubKeyName + "\\Excel\\InstallRoot", false);
									if (objExcelInstallSubKey != null || ExcelType != null)
									{
										CUIFunctions.ExportToExcel = true;
										CUIFunctions.UseTPExcelDDEUtil = true;
										CUIFunctions.WriteDDEFormulaForRealTimeData = true;
										CUIFunctions.ExportToExcelRTD = true;
										CUIFunctions.UseTPExcelRTDUtil = true;
									}
								}
								break;

							case "9.0"://Office 2000
								if (objExcelInstallSubKey == null)
								{
									objExcelInstallSubKey = l_OfficeTypeRegistry.OpenSubKey(l_strSubKeyName + "\\Excel\\InstallRoot", false);
									if (objExcelInstallSubKey != null || ExcelType != null)
									{
										CUIFunctions.ExportToExcel = true;
										CUIFunctions.UseTPExcelDDEUtil = true;
										CUIFunctions.WriteDDEFormulaForRealTimeData = true;
										CUIFunctions.ExportToExcelRTD = true;
										CUIFunctions.UseTPExcelRTDUtil = true;
									}
								}
								break;
							case "1.0":
							case "2.0":
							case "3.0":
							case "4.0":
							case "5.0":
							case "6.0":
							case "7.0":
							case "8.0"://Office 97
								if (objExcelInstallSubKey == null)
								{
									// For these older version keys, only plain export is enabled.
									// Without RTD or DDE flags, Excel is not started below.
									objExcelInstallSubKey = l_OfficeTypeRegistry.OpenSubKey(l_strSubKeyName + "\\Excel\\InstallRoot", false);
									if (objExcelInstallSubKey != null || ExcelType != null)
									{
										CUIFunctions.ExportToExcel = true;
									}
								}
								break;
							default:
								// Unrecognised subkey names are only logged. The check below can
								// still end the loop on such a name when the ProgID was found.
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "Default Case", "Version : " + l_strSubKeyName, (short)LogErrorSeverity.SEVERITY_MEDIUM);
								break;
						}

						// When the ProgID resolved, this is true on the very first subkey,
						// whatever its name. For example, with a CurVer of 16, all five flags are
						// set and the loop ends after one pass.
						if (objExcelInstallPath != null || ExcelType != null)
						{
							// Versions 8 and below get plain export only. For example,
							// "Excel.Application.8" gives 8, which leaves RTD and DDE off.
							if (nExcelVersion <= 8)
							{
								CUIFunctions.ExportToExcel = true;
							}
							else
							{
								CUIFunctions.WriteRTDFormulaForRealTimeData = true;
								CUIFunctions.ExportToExcelRTD = true;
								CUIFunctions.ExportToExcel = true;
								CUIFunctions.UseTPExcelDDEUtil = true;
								CUIFunctions.UseTPExcelRTDUtil = true;
							}
							// This break leaves the foreach, not the switch, so no further Office
							// subkeys are examined.
							break;
						}
					}
				}
				
				// Keys are closed only on this path. If an exception is thrown earlier, execution
				// jumps to the catch and skips these calls.
				if (l_OfficeTypeRegistry != null) l_OfficeTypeRegistry.Close();
				if (objExcelInstallPath != null) objExcelInstallPath.Close();
				if (objExcelInstallSubKey != null) objExcelInstallSubKey.Close();

				if (CUIFunctions.ExportToExcelRTD == true || CUIFunctions.UseTPExcelDDEUtil == true)
				{
					// Excel is started only when RTD export or the DDE utility was enabled, and
					// the process ID it returns is stored on frmUIBase.
					frmUIBase.m_nProcessID = frmUIBase.InitializeExcelApplication();
				}
				else if (CUIFunctions.ExportToExcel == true)
				{
					// Reached when only plain export was enabled, as for Office 8.0-and-older keys
					// or a CurVer of 8 or below.
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseExcelComponent()", "Higher Version of Excel is Required for Excel Watch", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				}
				else
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseExcelComponent()", "ExportToExcel will not work since Microsoft Office Excel is Required", (short)LogErrorSeverity.SEVERITY_MEDIUM);
				}
				// Result is true even when no Excel was found. Only an exception in this method
				// makes it false.
				e.Result = true;
			}
			catch (Exception e1)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseExcelComponent:InitialiseFileInfo()", e1.Message, (short)LogErrorSeverity.SEVERITY_MEDIUM);
				e.Result = false;
			}
		}
	}
}
