/*
 * Startup helpers for the main terminal form. They read client settings from XML files into member
 * structures and into shared static ones (CUIFunctions flags and
 * CCommonFunctions.m_stLeaseLicenseValuesStructure), check that ticker and chart assets exist
 * under CCommonConstants.TERMINAL_APP_STARTUP_PATH, and create the compression, network and
 * chart-communication objects. They also run the per-market master-file initialisers in a fixed
 * order. Each method returns a short status in which -1 marks failure, and failures are written to
 * CErrorLog. InitialiseFileInfo reads privileges from m_objUserPrivilegesInfo, so that object must
 * be set before it is called.
 */
using  System;
using  System.IO;
using  System.Data;
using System.Threading;
using System.Text;
using  System.Windows.Forms;
using  System.Xml;
using  System.Reflection;
using  System.Configuration;
using  System.Text.RegularExpressions;

using  TickerPlant_Common;
using  TickerPlant_UI;
using  TickerPlant_Global;
using  TickerPlant_BSE;
using  TickerPlant_INTL_FOREX;
using  NorviNor;
using  SelveLor;
using  TickerPlant_CCIL;
using  VelviNor;
using  TickerPlant_Tullett;
using  TickerPlant_FIMMDA;
using  TickerPlant_FBIL;
using  System.Media;

namespace BriroDor
{
	/// <summary>
	/// Main container for Ticker Terminal Application
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region "Initialise - Utility Module"

		/// <summary>
		/// Reads settings in two stages. First the optional LocalClientConfig.xml sets the download
		/// flags, proxy values and lease-line values, then ClientConfiguration.xml fills the
		/// address fields of m_stRegistryValuesStructure. If the first stage fails,
		/// ClientConfiguration.xml is deleted and -1 is returned before the second stage runs. If
		/// the second stage fails, the file is also deleted but the method still returns 0.
		/// </summary>
		private	short LoadRegistrySettings()
		{
			// The path is built before either try block so that both catch blocks can delete this
			// file.
			string		l_strClientConfigFileInfo	=	CCommonConstants.TERMINAL_APP_STARTUP_PATH 
														+ "\\ClientConfiguration.xml";


			#region "Load Setup Info From Local Xml Configuration File"

			try
			{

				// These defaults are set before the existence check, so they apply even without
				// LocalClientConfig.xml. With no local file, the proxy and lease-line values keep
				// whatever they held before.
				CUIFunctions.DownloadMastersEnabled		=	true;


				CUIFunctions.DownloadMastersLocal		=	false;


				CUIFunctions.DownloadVersionLocal		=	false;


				XmlDocument					xmlDocProxy							=	new XmlDocument();

				// With a null resolver the parser does not fetch external DTDs or entities that
				// the document refers to.
				xmlDocProxy.XmlResolver											=	null;


				string						l_strLocalClientConfigFilePath		=	CCommonConstants.TERMINAL_APP_STARTUP_PATH 
																					+ "\\LocalClientConfig.xml";


				if( File.Exists( l_strLocalClientConfigFilePath ) == true )
				{

					// The whole file is read as text and parsed in one go, so malformed XML throws
					// and lands in the catch below, which returns -1.
					xmlDocProxy.LoadXml(System.IO.File.ReadAllText( l_strLocalClientConfigFilePath ));


					XmlElement					l_xmlElemRoot						=	xmlDocProxy.DocumentElement;


					// A bare element name in SelectSingleNode matches only direct children of the
					// root element, so nested elements of the same name are not found.
					XmlNode						l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("DownloadMasters");


					if( l_xmlNodeParameter != null && l_xmlNodeParameter.InnerXml != "" )
					{

						// The element text must be an integer: "1" gives true, "0" gives false,
						// and any other nonzero number such as "2" also gives true. Text such as
						// "yes" throws FormatException, and the method then returns -1.
						CUIFunctions.DownloadMastersEnabled		=	Convert.ToBoolean( Convert.ToInt32( l_xmlNodeParameter.InnerXml ) );

					}


					l_xmlNodeParameter						=	l_xmlElemRoot.SelectSingleNode("DownloadMastersLocal");


					if( l_xmlNodeParameter != null && l_xmlNodeParameter.InnerXml != "" )
					{

						CUIFunctions.DownloadMastersLocal		=	Convert.ToBoolean( Convert.ToInt32( l_xmlNodeParameter.InnerXml ) );

					}


					l_xmlNodeParameter						=	l_xmlElemRoot.SelectSingleNode("DownloadVersionLocal");


					if( l_xmlNodeParameter != null && l_xmlNodeParameter.InnerXml != "" )
					{

						CUIFunctions.DownloadVersionLocal		=	Convert.ToBoolean( Convert.ToInt32( l_xmlNodeParameter.InnerXml ) );

					}



					// Without a Proxy element the proxy stays on by default; an empty element
					// also leaves it on, like the download flags above.
					bool						l_blnProxy							=	true;


					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("Proxy");


					if( l_xmlNodeParameter != null && l_xmlNodeParameter.InnerXml != "" )
					{

						l_blnProxy							=	Convert.ToBoolean( Convert.ToInt32( l_xmlNodeParameter.InnerXml ) );
					}


					// The flag is stored on the member structure at once; the address and
					// credentials are copied to it further down, depending on this flag.
					m_stProxyRegistryValuesStructure.Proxy	=	l_blnProxy;



					// The local structure starts every string at "", so a missing
					// Proxy-Remote-Addr, Proxy-User-ID or Proxy-User-Password element yields an
					// empty string rather than null.
					tagProxyRegistryValuesStructure			l_stProxyRegistryValuesStructure	=	new tagProxyRegistryValuesStructure();


					l_stProxyRegistryValuesStructure.Proxy	=	l_blnProxy;

					
					l_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue	=	"";

					l_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue			=	"";

					l_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue		=	"";


					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("Proxy-Remote-Addr");


					if( l_xmlNodeParameter != null )
					{

						// InnerXml keeps markup and entity forms, so a value containing an
						// ampersand is stored as "&amp;" and not as the bare character.
						l_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue	=	l_xmlNodeParameter.InnerXml;
					}



					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("Proxy-User-ID");


					if( l_xmlNodeParameter != null )
					{

						l_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue	=	l_xmlNodeParameter.InnerXml;
					}



					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("Proxy-User-Password");


					if( l_xmlNodeParameter != null )
					{

						l_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue	=	l_xmlNodeParameter.InnerXml;
					}



					// With the proxy off, the member fields are cleared even when the file
					// supplies them; for example, Proxy 0 together with a Proxy-Remote-Addr
					// element still leaves the member address as "".
					if( l_blnProxy == true )
					{

						m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue	=	l_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue;

						m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue			=	l_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue;

						m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue		=	l_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue;

					}
					else
					{

						m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue	=	"";

						m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue			=	"";

						m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue		=	"";

					}



					// LeaseLine is reset to false on every load of the local file. Unlike the
					// download flags there is no empty-text check here, so an empty LeaseLine
					// element makes Convert.ToInt32 throw, and the method returns -1.
					CCommonFunctions.m_stLeaseLicenseValuesStructure.LeaseLine				=	false;


					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("LeaseLine");


					if( l_xmlNodeParameter != null )
					{

						CCommonFunctions.m_stLeaseLicenseValuesStructure.LeaseLine				=	Convert.ToBoolean( Convert.ToInt32( l_xmlNodeParameter.InnerXml ) );

					}



					// Each LL- value is overwritten only when its element exists. An absent
					// element keeps the value already held in the shared static structure.
					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("LL-AuthenticationServer");


					if( l_xmlNodeParameter != null )
					{

						CCommonFunctions.m_stLeaseLicenseValuesStructure.AuthenticationServer	=	l_xmlNodeParameter.InnerXml;

					}



					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("LL-FeedServer1");


					if( l_xmlNodeParameter != null )
					{

						CCommonFunctions.m_stLeaseLicenseValuesStructure.FeedServer1			=	l_xmlNodeParameter.InnerXml;

					}



					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("LL-FeedServer2");


					if( l_xmlNodeParameter != null )
					{

						CCommonFunctions.m_stLeaseLicenseValuesStructure.FeedServer2			=	l_xmlNodeParameter.InnerXml;

					}



					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("LL-FeedServer3");


					if( l_xmlNodeParameter != null )
					{

						CCommonFunctions.m_stLeaseLicenseValuesStructure.FeedServer3			=	l_xmlNodeParameter.InnerXml;

					}



					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("LL-TickerplantServer");


					if( l_xmlNodeParameter != null )
					{

						CCommonFunctions.m_stLeaseLicenseValuesStructure.TickerplantServer		=	l_xmlNodeParameter.InnerXml;

					}



					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("LL-ContentsServer");


					if( l_xmlNodeParameter != null )
					{

						CCommonFunctions.m_stLeaseLicenseValuesStructure.ContentsServer			=	l_xmlNodeParameter.InnerXml;

					}



					l_xmlNodeParameter = l_xmlElemRoot.SelectSingleNode("LL-ChatSuiteServer");


					if( l_xmlNodeParameter != null )
					{

						CCommonFunctions.m_stLeaseLicenseValuesStructure.ChatSuiteServer		=	l_xmlNodeParameter.InnerXml;

					}

				}

			}
			catch( Exception	l_objException )
			{

				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE 
									,"LoadRegistrySettings()()"
									, l_objException.Message
									,  (short)CConstants.ERRORLOG );


				// The file deleted here is ClientConfiguration.xml, the one named at the top, and
				// returning -1 skips the second stage completely.
				File.Delete( l_strClientConfigFileInfo );


				return	-1;

			}

			#endregion
		
			#region "Load Settings From Client_Info File"

			// With no ClientConfiguration.xml, all seven address fields are cleared, including
			// UDPLocalAddrRegistryValue, which the read path below never assigns, and 0 is
			// returned.
			if( File.Exists( l_strClientConfigFileInfo ) == false )
			{

				m_stRegistryValuesStructure.LBSRegistryValue				=	"";

				m_stRegistryValuesStructure.LocalAddressRegistryValue		=	"";

				m_stRegistryValuesStructure.MulticastGroupAddressRegistryValue	=	"";

				m_stRegistryValuesStructure.RemoteAddressRegistryValue			=	"";

				m_stRegistryValuesStructure.UDPLocalAddressRegistryValue		=	"";

				m_stRegistryValuesStructure.UDPLocalAddrRegistryValue			=	"";

				m_stRegistryValuesStructure.UDPRemoteAddressRegistryValue		=	"";


				return	0;

			}


			try
			{
				DataSet		l_objDataSetClientConfigInfo	=	new DataSet();


				// ReadXml infers tables from the file's layout; only the first row of the first
				// table is used, and any further rows are ignored.
				l_objDataSetClientConfigInfo.ReadXml( l_strClientConfigFileInfo );


				// An empty file result returns 0 and leaves the address fields holding their
				// earlier values.
				if( l_objDataSetClientConfigInfo.Tables.Count == 0
					|| l_objDataSetClientConfigInfo.Tables[ 0 ].Rows.Count == 0
					)
				{

					return	0;

				}


				m_stRegistryValuesStructure.LBSRegistryValue		=	l_objDataSetClientConfigInfo.Tables[ 0 ].Rows[ 0 ][ "LBS" ].ToString();

				// The LBS and Remote-Addr values read from the file give way to an appSettings entry of
				// the same key (CCommonFunctions.ConfigurationSettings) when there is one; the other
				// addresses are stored exactly as read.
				m_stRegistryValuesStructure.LBSRegistryValue		=	CCommonFunctions.ConfigurationSettings("LBS") ?? m_stRegistryValuesStructure.LBSRegistryValue;

				// A missing column throws ArgumentException in the row indexer. Fields assigned
				// before that point keep their new values, and the later ones keep their old
				// values.
				m_stRegistryValuesStructure.LocalAddressRegistryValue	=	l_objDataSetClientConfigInfo.Tables[ 0 ].Rows[ 0 ][ "Local-Addr" ].ToString();

				m_stRegistryValuesStructure.MulticastGroupAddressRegistryValue	=	l_objDataSetClientConfigInfo.Tables[ 0 ].Rows[ 0 ][ "Multicast-Group-Addr" ].ToString();

				m_stRegistryValuesStructure.RemoteAddressRegistryValue	=	l_objDataSetClientConfigInfo.Tables[ 0 ].Rows[ 0 ][ "Remote-Addr" ].ToString();

				m_stRegistryValuesStructure.RemoteAddressRegistryValue		=	CCommonFunctions.ConfigurationSettings("Remote-Addr") ?? m_stRegistryValuesStructure.RemoteAddressRegistryValue;

				m_stRegistryValuesStructure.UDPLocalAddressRegistryValue	=	l_objDataSetClientConfigInfo.Tables[ 0 ].Rows[ 0 ][ "UDP-Local-Addr" ].ToString();

				m_stRegistryValuesStructure.UDPRemoteAddressRegistryValue	=	l_objDataSetClientConfigInfo.Tables[ 0 ].Rows[ 0 ][ "UDP-Remote-Addr" ].ToString();

			}
			catch( Exception	l_objException )
			{

				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE 
									,"LoadRegistrySettings()()"
									, l_objException.Message
									,  (short)CConstants.ERRORLOG );

				// After deleting the file this catch falls through to return 0, so a caller cannot
				// tell a failed read from a successful one by the return value.
				File.Delete( l_strClientConfigFileInfo );

			}

			#endregion

			return	0;
		}


		/// <summary>
		/// Creates a fresh CjZlib on each call and returns -1 if its Initialise reports -1.
		/// </summary>
		private	short InitializeJZZIPComponent()
		{
			m_objjZlib		=	new CjZlib();

			// The buffer, with an initial capacity of 512, receives the error text from
			// Initialise, and that text is logged on failure.
			StringBuilder l_strErrorMessage = new StringBuilder(512);

			if( -1 == m_objjZlib.Initialise ( l_strErrorMessage ) )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									,"InitializeJZZIPComponent:m_objjZlib.Initialise()"
									,""+l_strErrorMessage.ToString()
									,  (short)CConstants.ERRORLOG);

				return -1;
			}

			return	0;
		}

		/// <summary>
		/// Assigns a new CCommCliInterfaceInfo before InitialiseCommCliInterface runs, so each call
		/// replaces any earlier instance. The parameter string is passed on unchanged.
		/// </summary>
		private	short InitialiseNetworkComponent( string	fstr_Initialize_parameter_values )
		{
			m_objCommCliInterfaceInfo = new CCommCliInterfaceInfo();

			if( -1 == InitialiseCommCliInterface( fstr_Initialize_parameter_values ) )
			{	
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									,"InitialiseNetworkComponent:InitialiseFileInfo()" 
									,"InitialiseCommCliInterface() Failed ."
									,  (short)CConstants.ERRORLOG);

				return -1;
			}

			return	0;
		}

		/// <summary>
		/// Checks that the ticker HTML and jar files exist, loads the ticker page into
		/// m_WebBrowserTicker, and hides the ticker toolstrip once that has worked.
		/// </summary>
		private short	InitialiseTickerComponent()
		{
			string l_strApplnCurDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
			string l_strWELNORIXTickerHTMLFile = l_strApplnCurDir+@"\TPILTicker.html";
			string l_strTouchlineTickerJarFile = l_strApplnCurDir+@"\TouchlineTicker.jar";
	
			// Both files are checked before any navigation. If either is missing, -1 is returned
			// without navigating, and the toolstrip is left as it was.
			if(  File.Exists( l_strWELNORIXTickerHTMLFile ) == false )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE 
									, "InitialiseTickerComponent()" 
									, "WELNORIXTicker.HTML File Not Exist.." 
									, (short)CConstants.ERRORLOG );

				return	-1;
			}

			if( File.Exists( l_strTouchlineTickerJarFile ) == false )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE 
									, "InitialiseTickerComponent()" 
									, "TouchlineTicker.jar File Not Exist.." 
									, (short)CConstants.ERRORLOG );

				return	-1;
			}
			
			m_WebBrowserTicker.Navigate( CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\WELNORIXTicker.html" );
			
			// Document.Url is read right after Navigate when the document already exists, so a
			// null value fails startup of the ticker.
			if( null != m_WebBrowserTicker.Document && null == m_WebBrowserTicker.Document.Url )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE 
									, "InitialiseTickerComponent()" 
									, "Ticker URL null found.." 
									, (short)CConstants.ERRORLOG );

				return	-1;
			}


			// The toolstrip is hidden only on the success path; every early return leaves it
			// unchanged.
			m_ToolStripTickerTools.Visible = false;


			return	0;
		}

		/// <summary>
		/// Checks the chart assets under the startup path and then subscribes to chart data. The
		/// HTML and jar files are mandatory, and a missing native interface DLL is only logged.
		/// </summary>
		private	short InitialiseChartComponent()
		{
			string l_strTickerChartHtml;
			string l_strChartJar;
			string l_strTickerPerfHtml;
			string l_strTickerPerfJar;
			string l_strChartMVTJNIInterface;

			string l_strApplnCurDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
			l_strTickerPerfHtml = l_strApplnCurDir+@"\TickerPerformanceChart.html";
			// Both chart jar paths point at the same VelviNor.jar, so that one file is
			// checked twice.
			l_strTickerPerfJar = l_strApplnCurDir+ @"\VelviNor.jar";
			l_strTickerChartHtml = l_strApplnCurDir+@"\TickerChart.html";
			l_strChartJar = l_strApplnCurDir+ @"\VelviNor.jar";
			l_strChartMVTJNIInterface = l_strApplnCurDir+ @"\ChartMVTJNIInterface.dll";

			// The checks run in a fixed order: chart HTML, chart jar, performance HTML,
			// performance jar, then the DLL. The first missing mandatory file returns -1, so the
			// later checks and the subscription do not happen.
			if(  File.Exists( l_strTickerChartHtml ) == false )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE 
					, "InitialiseChartComponent()" 
					, "TICKERChart.HTML File Not Exist.." 
					, (short)CConstants.ERRORLOG );

				return	-1;
			}

			if( File.Exists( l_strChartJar ) == false )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE 
					, "InitialiseChartComponent()" 
					, "VelviNor.jar File Not Exist.." 
					, (short)CConstants.ERRORLOG );

				return	-1;
			}

			if(  File.Exists( l_strTickerPerfHtml ) == false )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE 
					, "InitialiseChartComponent()" 
					, "TickerPerformanceChart.HTML File Not Exist.." 
					, (short)CConstants.ERRORLOG );

				return	-1;
			}

			if( File.Exists( l_strTickerPerfJar ) == false )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE 
					, "InitialiseChartComponent()" 
					, "PerfChart.jar File Not Exist.." 
					, (short)CConstants.ERRORLOG );

				return	-1;
			}

			// No return follows this log, so a missing ChartMVTJNIInterface.dll still reaches the
			// subscription and returns 0.
			if( File.Exists( l_strChartMVTJNIInterface ) == false )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE 
					, "InitialiseChartComponent()" 
					, "ChartMVTJNIInterface.dll File Not Exist.." 
					, (short)CConstants.ERRORLOG );
			}
			// GetInstance hands back one shared CChartAppletComm. Each call to this method adds
			// another DataReceived handler, so calling it twice would deliver each event to
			// m_objChartApppletComm_DataReceived twice.
			m_objChartAppletComm = CChartAppletComm.GetInstance;

			m_objChartAppletComm.DataReceived  += new CChartAppletComm.ChartDataReceivedEventHandler( m_objChartApppletComm_DataReceived );

			return	0;
		}
		
		/// <summary>
		/// Runs the market file-info initialisers in a fixed order and returns -1 at the first
		/// mandatory failure. The other-masters step, the plug-in step and the forex-holiday step
		/// are non-fatal: their failures are only logged, and 0 is still returned.
		/// </summary>
		private short	InitialiseFileInfo()
		{



		#region "Initialize Other Masters File Info"

			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitializeOtherMastersInfo()"
				," Initialize InitializeOtherMastersInfo() Start ."
				,(short)CConstants.TRACELOG );


				// A failure here is logged under TERMINAL_FILE_NAME_MDI_TERMINAL_APP with the tag
				// "PostLogonProcess()" rather than this method's name, and the startup sequence
				// continues.
				if( -1 == InitializeOtherMastersInfo() )
				{
					CErrorLog.WriteLog(  TERMINAL_FILE_NAME_MDI_TERMINAL_APP
						, "PostLogonProcess()"
						, "InitializeOtherMastersInfo() Failed ."
						, (short)CConstants.ERRORLOG);
				}
				else
				{
					CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitializeOtherMastersInfo()"
						," Initialize InitializeOtherMastersInfo() Successfully ."
						,(short)CConstants.TRACELOG );
				}
			#endregion


			#region "Initialise Global File Info"

			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitializeGlobalFileInfo()"
				," Initialize InitializeGlobalFileInfo() Start ."
				,(short)CConstants.TRACELOG );
	
			// From this step onward each failure returns -1 and skips everything after it. For
			// example, if SGX fails, then CBOT through NSEL, the plug-in step and the forex
			// holidays never run.
			if( -1 == InitializeGlobalFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
					, "InitialiseFileInfo:InitializeGlobalFileInfo()"
					, " Initialise Global File Info Failed ."
					, (short)CConstants.ERRORLOG );

				return	-1;
			}

			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitializeGlobalFileInfo()"
				," Initialize InitializeGlobalFileInfo() Successfully ."
				,(short)CConstants.TRACELOG );


			#endregion


			#region "Initialise Precious Metal Info"

			// Thread.CurrentThread.Name may be null; string concatenation then adds nothing, so
			// the log line simply ends after "Thread : ".
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitializePRECIOUSMETALInfo()"
				," Initialize InitializePRECIOUSMETALInfo() starts .Thread : " + Thread.CurrentThread.Name,
				(short)CConstants.TRACELOG );	

			if( -1 == InitializePRECIOUSMETALInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
					, "InitialiseFileInfo:InitializePRECIOUSMETAL()"
					, "Initialize PRECIOUSMETAL File Info Failed."
					, (short)CConstants.ERRORLOG );

				return	-1;
			}

			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitializePRECIOUSMETALInfo()"
				," Initialize InitializePRECIOUSMETALInfo() Successfully ."
				,(short)CConstants.TRACELOG );	
			#endregion


			#region "Initialize international Forex FILE INFO"
			
			if( -1 == InitialiseIntlForexFileInfo())
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
								, "InitialiseFileInfo:InitialiseIntlForexFileInfo()"
								, " Initialise INTL FOREX File Info Failed ."
								, (short)CConstants.ERRORLOG );

				return	-1;
			}
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseFileInfo:InitialiseIntlForexFileInfo()"
									, " Initialize InitialiseIntlForexFileInfo() Successfully ."
									, (short)CConstants.TRACELOG );
			#endregion

			
			#region "Initialize TP Coontributor File Info"
			
			if( -1 == InitializeTPContributorInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
							, "InitialiseFileInfo:InitializeTPContributorInfo()"
							, " Initialise TP Contributor File Info Failed ."
							, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitializeTPContributorInfo()"
									, " Initialize InitializeTPContributorInfo() Successfully ."
									, (short)CConstants.TRACELOG );
			#endregion

			
			#region "Initialize AgriWatch File Info"
			
			if( -1 == InitialiseAgriWatchInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseAgriWatchInfo()"
									, " Initialise AgriWatch File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseAgriWatchInfo()"
				                       , " Initialize InitialiseAgriWatchInfo() Successfully ."
									   , (short)CConstants.TRACELOG );
			#endregion


			#region "Initialize Global Indices File Info"
			
			if( -1 == InitialiseGlobalIndicesFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseGlobalIndicesFileInfo()"
									, " Initialise Global Indices File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseGlobalIndicesFileInfo()"
									, " Initialize InitialiseGlobalIndicesFileInfo() Successfully ."
									, (short)CConstants.TRACELOG );
			#endregion


			#region "Initialize SGX File Info"
			
			if( -1 == InitialiseSGXFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseSGXFileInfo()"
									, " Initialise SGX File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseSGXFileInfo()"
				                       , " Initialize InitialiseSGXFileInfo() Successfully ."
									   , (short)CConstants.TRACELOG );
			#endregion

			#region "Initialize CBOT File Info"
			
			if( -1 == InitialiseCBOTFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseCBOTFileInfo()"
									, " Initialise CBOT File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseCBOTFileInfo()"
									, " Initialize InitialiseCBOTFileInfo() Successfully ."
									, (short)CConstants.TRACELOG );
			#endregion

			#region "Initialize ICEFAO File Info"
			
			if( -1 == InitialiseICEFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseICEFAOFileInfo()"
									, " Initialise ICEFAO File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseICEFAOFileInfo()"
			                           , " Initialize InitialiseICEFAOFileInfo() Successfully ."
									   , (short)CConstants.TRACELOG );
			#endregion


			#region "Initialize CME File Info"
			
			if( -1 == InitialiseCMEFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseCMEFileInfo()"
									, " Initialise CME File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}
			// BURSA MALAYSIA is initialised inside the CME block, so the CME success line is
			// written only after both calls have returned something other than -1.
			if( -1 == InitialiseBURSAMALAYSIAFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseBURSAMALAYSIAFileInfo()"
									, " Initialise BURSA MALAYSIA File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseCMEFileInfo()"
				                       , " Initialize InitialiseCMEFileInfo() Successfully ."
									   , (short)CConstants.TRACELOG );
			#endregion


			#region "Initialize SMX File Info"
			
			if( -1 == InitialiseSMXFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseSMXFileInfo()"
									, " Initialise SMX File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	

			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseSMXFileInfo()"
				                       , " Initialize InitialiseSMXFileInfo() Successfully ."
									   , (short)CConstants.TRACELOG );
			#endregion

			
			#region "Initialize DGCX File Info"
			
			if( -1 == InitialiseDGCXFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseDGCXFileInfo()"
									, " Initialise DGCX File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseDGCXFileInfo()"
				                       , " Initialize InitialiseDGCXFileInfo() Successfully ."
									   , (short)CConstants.TRACELOG );
			#endregion

			#region "Initialize GBOT File Info"
			
			if( -1 == InitialiseGBOTFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseGBOTFileInfo()"
									, " Initialise GBOT File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseGBOTFileInfo()"
				                       , " Initialize InitialiseGBOTFileInfo() Successfully ."
									   , (short)CConstants.TRACELOG );
			#endregion

			#region "Initialize BFX File Info"
			
			if( -1 == InitialiseBFXFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseBFXFileInfo()"
									, " Initialise BFX File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseBFXFileInfo()"
			                           , " Initialize InitialiseBFXFileInfo() Successfully ."
									   , (short)CConstants.TRACELOG );
			#endregion

			#region "Initialize ECONDay File Info"
			
			if( -1 == InitialiseECONDayFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseFileInfo:InitialiseECONDayFileInfo()"
									, " Initialise ECONDay File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseECONDayFileInfo()"
									, " Initialize InitialiseECONDayFileInfo() Successfully ."
									, (short)CConstants.TRACELOG );
			#endregion

			#region "Initialize DCE File Info"
			
			if( -1 == InitialiseDCEFAOFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseDCEFAOFileInfo()"
									, " Initialise DCE File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseDCEFAOFileInfo()"
				                       , " Initialize InitialiseDCEFAOFileInfo() Successfully ."
									   , (short)CConstants.TRACELOG );
			#endregion
			
			#region "Initialize CSE File Info"
			
			if( -1 == InitialiseCSEFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
									, "InitialiseFileInfo:InitialiseCSEFileInfo()"
									, " Initialise CSE File Info Failed ."
									, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseCSEFileInfo()"
				                       , " Initialize InitialiseCSEFileInfo() Successfully ."
									   , (short)CConstants.TRACELOG );
			#endregion

			
			#region "Initialize ACE File Info"
			
			if( -1 == InitialiseACEFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
					, "InitialiseFileInfo:InitialiseACEFileInfo()"
					, " Initialise ACE File Info Failed ."
					, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseACEFileInfo()"
				, " Initialize InitialiseACEFileInfo() Successfully ."
				, (short)CConstants.TRACELOG );
			#endregion


			#region "Initialize NSEL File Info"
			
			if( -1 == InitialiseNSELFileInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
					, "InitialiseFileInfo:InitialiseNSELFileInfo()"
					, " Initialise NSEL File Info Failed ."
					, (short)CConstants.ERRORLOG );

				return	-1;
			}	
			CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo:InitialiseNSELFileInfo()"
				, " Initialize InitialiseNSELFileInfo() Successfully ."
				, (short)CConstants.TRACELOG );
			#endregion


			#region "Initialise PlugIn File Info"
			// The plug-in interface is set up only when privilege pair 19,15 returns 1. Its
			// failure is logged but does not stop the method.
			if( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19,15) )
			{
				if( -1 == InitializePlugInInterface() )
				{
					CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
						, "InitialiseFileInfo()"
						, "Initialize InitializePlugInInterface() Failed ."
						, (short)CConstants.ERRORLOG );
				}
				else
				{
					CErrorLog.WriteSuccessLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE, "InitialiseFileInfo()"
						, " Initialize InitializePlugInInterface() Successfully ."
						, (short)CConstants.TRACELOG );
				}
			}


			#endregion


			// A holiday-load failure is only logged, and the method returns 0 either way.
			if( -1 == GetForexHolidayInfo() )
			{
				CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
					, "InitialiseFileInfo:GetForexHolidayInfo()"
					, " Initialise GetForexHolidayInfo  Failed ."
					, (short)CConstants.ERRORLOG );
			}		


			return	0;
		}


		/// <summary>
		/// Requests the forex holiday list from the web-service interface and passes any tables it
		/// gets back to CUIFunctions.SetForexHolidays. It returns 0 on every path.
		/// </summary>
		private short GetForexHolidayInfo()
		{
			DataSet							l_dsForexHolidayInfo;


			tagInfoFeedRequestStructure		l_stInfoFeedRequestStructure	=	new tagInfoFeedRequestStructure();

			// The user ID and key are sent as null, and the segment, instrument type and message
			// code are fixed values, so the request does not depend on who is logged on.
			l_stInfoFeedRequestStructure.l_btUserId			=	null;
			l_stInfoFeedRequestStructure.l_btUserKey		=	null;
			l_stInfoFeedRequestStructure.l_nSegmentId		=	17;
			l_stInfoFeedRequestStructure.l_nInstrumentType	=	2;
			l_stInfoFeedRequestStructure.l_nMsgCode			=	Convert.ToInt16( WebServiceConstant.MsgCode.MESSAGE_CODE_GET_FOREX_HOLIDAYS );

			l_dsForexHolidayInfo							=	new DataSet();

			// The DataSet is passed by ref, so the call may replace it, possibly with null; the
			// null check below relies on this.
			GetMessageFromWebServiceInterface( this , l_stInfoFeedRequestStructure , ref l_dsForexHolidayInfo );

			if( l_dsForexHolidayInfo != null )
			{
				// Exceptions from SetForexHolidays are swallowed here. An exception thrown inside
				// GetMessageFromWebServiceInterface is not caught in this method and goes to the
				// caller.
				try
				{
					if( l_dsForexHolidayInfo.Tables.Count > 0 )
					{
						CUIFunctions.SetForexHolidays( l_dsForexHolidayInfo );
					}
				}
				catch( Exception )
				{
					;
				}
			}



			return	0;
		}


		private short InitialiseFileInfoAsync()
		{
			return	0;
		}

		private	short	InitialiseGeneralFeedFileInfo()
		{
			#region "Initialise General Feed File Info"

			int		l_nFutureTickerTools	=	1;

			if( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( 47 , 5 ) )
			{
				l_nFutureTickerTools	=	1;
			}


			int		l_nOptionTickerTools	=	1;

			if( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( 47 , 4 ) )
			{
				l_nOptionTickerTools	=	1;
			}


			int		l_nCombinedTickerTools	=	1;
 
			if( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( 47 , 8 ) )
			{
				l_nCombinedTickerTools	=	1;
			}

			#endregion


			return	0;
		}

		#endregion
		
		#region "Initialise - BSE"

		/// <summary>
		/// Chooses which BSE masters to set up by privilege. With privilege 3,1 all three masters
		/// are initialised; otherwise, with 3,5, only the GarnoTec master is. With neither
		/// privilege, nothing is done and 0 is returned.
		/// </summary>
		private short	InitialiseBSEFileInfo()
		{
			if( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( 3 , 1 ) )
			{
				// The masters are initialised in order: scrip, GarnoTec, then market breadth. The
				// first -1 returns at once, leaving the later masters uninitialised.
				if( -1 == m_objBSEDataInfo.InitialiseBSEEQScripMasterFileInfo( "BSEEQScripMaster" ) )
				{
					CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
										, "InitialiseBSEFileInfo()"
										, "Initialize BSE EQ ScripMaster File Info Failed ."
										, (short)CConstants.ERRORLOG );

					return	-1;
				}

				if( -1 == m_objBSEDataInfo.InitialiseGarnoTecMasterFileInfo( "GarnoTecMaster" ) )
				{
					CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
										, "InitialiseGarnoTecFileInfo()"
										, "Initialize BSE EQ Index Master File Info Failed ."
										, (short)CConstants.ERRORLOG );

					return	-1;
				}

				if( -1 == m_objBSEDataInfo.InitialiseBSEMarketBreadthMasterFileInfo( "BSEEQMarketBreadthMaster" ) )
				{
					CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
										, "InitialiseBSEFileInfo()"
										, "Initialize BSE EQ Mkt Breadth Master File Info Failed ."
										, (short)CConstants.ERRORLOG );

					return	-1;
				}


			}
			else if( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( 3 , 5 ) )
			{
				// This branch is reached only when privilege 3,1 is not granted, so a user holding
				// both 3,1 and 3,5 always takes the full three-master path above.
				if( -1 == m_objBSEDataInfo.InitialiseGarnoTecMasterFileInfo( "GarnoTecMaster" ) )
				{
					CErrorLog.WriteLog(  TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
										, "InitialiseGarnoTecFileInfo()"
										, "Initialize BSE EQ Index Master File Info Failed ."
										, (short)CConstants.ERRORLOG );

					return	-1;
				}
			}
			

			return 0;
		}

		#endregion

		#region "Initialise - Other Masters"

		
		/// <summary>
		/// Passes through m_objGlobalDataInfo.InitializeContractInfoMasterFileInfo, logging and
		/// returning -1 when that call returns -1, and 0 otherwise.
		/// </summary>
		private short	InitializeContractMasterFileInfo()
		{
			if( -1 == m_objGlobalDataInfo.InitializeContractInfoMasterFileInfo() )
			{
				CErrorLog.WriteLog( TERMINAL_FILE_NAME_TICKERPLANT_INITIALIZE
								,"InitializeContractMasterFileInfo()"
								,"InitializeContractInfoMasterFileInfo Failed ."
								,(short)CConstants.ERRORLOG);

				return	-1;
			}
			
			return	0;
		}
		#endregion
	}
}
