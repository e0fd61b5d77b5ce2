using System;

namespace TickerPlant_Common
{
	/// <summary>
	/// Description of CErrorLog.
	/// </summary>
	public partial class CErrorLog
	{
		/// <summary>
		/// Log flag of the dashboard's medium-severity errors: the UI log (flag 3).
		/// </summary>
		public const short ERR_MED = 3;

		/// <summary>
		/// Log flags of 059's corporate-information windows: their failures (ERR_CRITICAL, ERR_NORMAL, enErrLevel.ERROR)
		/// to the UI log (flag 3), their warnings and notes (WARNING_LOG, INFORMATION_LOG) to the application log (flag 1).
		/// </summary>
		public const short ERR_CRITICAL = 3;
		public const short ERR_NORMAL = 3;
		public const short WARNING_LOG = 1;
		public const short INFORMATION_LOG = 1;
		public enum enErrLevel : short { ERROR = 3 }

		/// <summary>
		/// Log flag of the Bangladesh report's (031) request failures: the application log (flag 1), as its other catches write.
		/// </summary>
		public const short ERR_FROM_PROGRAM = 1;

		/// <summary>
		/// Log flag of the volume profile's (031) and the main program's data-layer failures: the UI log (flag 3).
		/// </summary>
		public const short LOG_LEVEL_ERROR = 3;

		/// <summary>
		/// Log flag of the strategy builder's (029) condition checks: 47, the flag its other catches hand.
		/// </summary>
		public enum EnumExceptionCode : short { UnManagedException = 47 }

		/// <summary>
		/// One shared lock object for all threads, so WriteLog and WriteSuccessLog never write to a
		/// file at the same time.
		/// </summary>
		private static object m_objThreadFlag = 0;

		/// <summary>
		/// Log flags by kind: NORMAL writes to the application log (flag 1), ERROR_LOG to the
		/// common error log (flag 2).
		/// </summary>
		public enum LOG_TYPE
		{
			NORMAL = 1,
			ERROR_LOG = 2
		}

		/// <summary>
		/// Log flag handed (as short) to WriteLog; ERROR goes to the application log (flag 1).
		/// </summary>
		public enum LOG_LEVEL
		{
			ERROR = 1,
			// the EQ delivery report (031): the application log, as ERROR
			LOG_MSG_IMP_SEVERE_ERROR_ERR = 1,
			// the Global (CPI) window (052), as ERROR
			NORMAL = 1,
			// the main program's (046) names: log flags, the application log (1)
			CONST_LOG_ERROR = 1,
			// the main program's (046) names: log flags, the application log (1)
			INFORMATION = 1,
			MINOR = 1
		}

		// Level the Excel add-in (045) hands as (int)CErrorLog.dbglvls.DBGLVL_INFO: the application log (flag 1).
		public enum dbglvls
		{
			DBGLVL_INFO = 1
		}

		// Levels the windows of TickerPlant_UI pass as (short)CErrorLog.LogLevels.LOW and (short)CErrorLog.eLogErrorType.S:
		// the application log (flag 1), as EnumErrorLevel.
		public static class LogLevels
		{
			public const short LOW = 1;
			public const short MEDIUM = 1;
			// the strategy tracker's (029) broadcast request passes
			public const short DETAIL = 1;
		}

		// The level the strategy tracker's (029) ProcessMessage logs an exception with: the unmanaged exception level (47).
		public enum ErrorCode : short { EXCEPTION_OCCURED = 47 }

		// The same level as the bulk deal windows (031) name it: ERROR_LEVEL.HIGH, Levels.m_LEV_ERROR.
		public static class ERROR_LEVEL
		{
			public const short HIGH = 1;
			// the main program's (046) names: log flags, the application log (1)
			public const short ERROR_MEDIUM = 1;
		}

		public static class Levels
		{
			public const short m_LEV_ERROR = 1;
		}

		// Log flags the fair value calculator hands as (Int16)CErrorLog.SEVERITY.Error / .Informational:
		// the UI log (flag 3), where the UI's windows log.
		public enum SEVERITY : short
		{
			Error = 3,
			Informational = 3
		}

		// Log flag the option chain hands as (Int16)CErrorLog.enumerrorType.CATCH_PARAM_EXCEPTION: the UI log (flag 3).
		public enum enumerrorType : short
		{
			CATCH_PARAM_EXCEPTION = 3
		}

		// Log flag of the FWD rate calculator's live-update errors, handed (uncast) as
		// SET_ERROR_LEVEL.ERROR_FUNCTION: the UI log (flag 3).
		public static class SET_ERROR_LEVEL
		{
			public const short ERROR_FUNCTION = 3;
		}

		// The performance chart's (032) failures, handed (uncast) as LOG_PRIORITY.LEVEL2: the UI log (flag 3).
		public static class LOG_PRIORITY
		{
			public const short LEVEL2 = 3;
		}

		// Log flags of the bond calculators' failures, handed (as short) as eLogPriority.High and
		// LogTypeConst.Exception: the UI log (flag 3), where the UI's windows log.
		public enum eLogPriority
		{
			High = 3
		}

		public enum LogTypeConst
		{
			Exception = 3
		}

		// Log flag of the scrip watch's (031) failures, handed (as short) as SeverityLevel.VERY_ERROR_1: the UI
		// log (flag 3), where the UI's windows log.
		public enum SeverityLevel
		{
			VERY_ERROR_1 = 3
		}

		// Log flag of the parity calculator's (031) failures, handed (as short) as ErrorLogType.Error and
		// MessageTypeShortCode.Error: the UI log (flag 3), where the UI's windows log.
		public enum ErrorLogType
		{
			Error = 3
		}

		public enum MessageTypeShortCode
		{
			Error = 3
		}

		// Log flags of the insurance gainers/laggards window's (024) failures and notes, handed (as short) as
		// enumErrorMessageType.EnError / EnInformation: the UI log (flag 3), where the UI's windows log.
		public enum enumErrorMessageType : short
		{
			EnError = 3,
			EnInformation = 3
		}

		// Log flags of 005's bank deposit and base rate windows, handed as ErrorLevel.X, (short)LOGTYPE.X or
		// m_enErrorSeverity.X: their failures go to the UI log (flag 3), their low-level notes to the application log (1).
		public static class ErrorLevel
		{
			public const short High = 3;
			public const short Normal = 3;
			public const short MinorError = 3;
			public const short Low = 1;
			// the main program's (046) names: log flags, the application log (1)
			public const short ERROR = 1;
		}
		public enum LOGTYPE : short { ERROR = 3, NETWORK = 3,
            // the main program's (046) names: log flags, the application log (1)
            FILE = 1 }
		public static class m_enErrorSeverity
		{
			public const short HIGH = 3;
			public const short LOW = 1;
		}

		public enum eLogErrorType
		{
			S = 1
		}

		/// <summary>
		/// Log flag of the ICE Europe FAO store's failures: 31, the ICE error log.
		/// </summary>
		public const short SEVERITY_LOGICAL_ERROR = 31;

		/// <summary>
		/// Log flags of the USE data-info class's failures (reading and changing its stores): 42,
		/// the USE error log.
		/// </summary>
		public const short ACCESS_DATA_FAILURE = 42;
		public const short DATA_MODIFICATION_FAILURE = 42;

		/// <summary>
		/// Log flag of the general feed money-market store's failures: 30, the general feed log.
		/// </summary>
		public const short NO_LEVEL_ERROR = 30;

		/// <summary>
		/// Log flags of the workspace windows (load and manager): ERROR_TYPE_ERROR and
		/// ERROR_LOG_ERROR_LEVEL03 go to the UI log (flag 3), ERROR_LOG_ERROR_LEVEL01 to the
		/// application log (flag 1).
		/// </summary>
		public const short ERROR_TYPE_ERROR = 3;
		public const short ERROR_LOG_ERROR_LEVEL01 = 1;
		public const short ERROR_LOG_ERROR_LEVEL03 = 3;

		// The same two levels as the bank (LAS) report names them: _nErrLevel1 the application log (flag 1),
		// _nErrLevel3 the UI log (flag 3).
		public const short _nErrLevel1 = 1;
		public const short _nErrLevel3 = 3;

		/// <summary>
		/// Severity passed as the log flag: eERROR goes to the common error log (flag 2),
		/// E_IMPORTANT to the application log (flag 1).
		/// </summary>
		public enum eSeverity
		{
			E_IMPORTANT = 1,
			eERROR = 2
		}

		/// <summary>
		/// Log flags by log: TERMINAL_LOG the application log (flag 1), TRADE_LOG the
		/// international forex log (flag 12) that the forex scrip files write to.
		/// </summary>
		public enum ERRORLOGTYPE
		{
			TERMINAL_LOG = 1,
			TRADE_LOG = 12
		}

		// Log flags the EQ pivot point report (031) hands (as short) for its failures: the UI log (flag 3).
		public enum ENUM_ERROR_TYPE
		{
			ERROR_NORMAL_REPORT = 3,
			ERROR_DASHBOARD_HEADLINES = 3
		}

		// Log flags of the arbitrage watch's and stock trend's failures, handed (as short) as CErrorLog.ERRORTYPE.*:
		// the UI log (flag 3), where the UI's windows log.
		public enum ERRORTYPE
		{
			ERROR = 3,
			EXCEPTION = 3,
			Error = 3,
			Warning = 3,
			// the economic data windows (052)
			ERROR_TYPE_ALERT = 3
		}

		// Log flags the economic data windows (052) hand as CErrorLog.X.Y, cast or not: the UI log (flag 3).
		public static class LogType { public const short UI = 3;
            // the main program's (046) names: log flags, the application log (1)
            public const short APP_ERROR_LOG = 1;
            public const short eOWNLOG = 1; }
		public static class enErrorType { public const short ColumnProfile = 3; }
		public static class ELogLevel { public const short ERROR = 3; }
		public static class LOG_MESSAGE_TYPES { public const short CRITICAL = 3; }
		public static class ERROR_TYPE { public const short EXCEPTION = 3;
            // the main program's (046) names: log flags, the application log (1)
            public const short ERROR = 1; }
		public static class LOG_INFO_SET { public const short MessageBoxError = 3; }

		// Log flags handed (as short) as CErrorLog.ErrorType.*: the market watch's menu failures (Critical) to the UI
		// log (flag 3); the main program's broadcast-request failures (LOG_ERROR) to the application log (flag 1).
		public enum ErrorType
		{
			Critical = 3,
			LOG_ERROR = 1
		}

		/// <summary>
		/// Log flag of the TP Contributors spot scrip store: SEVERE goes to the TP Contributors
		/// log (flag 14).
		/// </summary>
		public enum LOGLEVEL
		{
			SEVERE = 14,
			// The preferences dialog's load failures: the UI log (flag 3).
			PROD_LOG = 3,
			// the main program's (046) names: log flags, the application log (1)
			INFO = 1
		}

		/// <summary>
		/// Kind of error handed (as short) to WriteLog: ERROR_ERROR and ERROR_DATABASE (the mutual-fund scheme
		/// details' export) go to the common error log (flag 2).
		/// </summary>
		public enum enumERROR_TYPE
		{
			ERROR_ERROR = 2,
			ERROR_DATABASE = 2,
			// the main program's (046) names: log flags, the application log (1)
			MISC_ERROR = 1
		}

		/// <summary>
		/// Error id handed (as short) to WriteLog by the NSECOM scrip store: SQL_ERROR goes to the
		/// application log (flag 1).
		/// </summary>
		public enum ERROR_ID
		{
			SQL_ERROR = 1
		}

		/// <summary>
		/// Log flags of the global indices stores: the scrip detail store (SCRIP_DETAIL) and the
		/// touchline store (TradeLogLevel.Info) write to the global indices log (flag 26).
		/// </summary>
		public enum LOGTYPES
		{
			SCRIP_DETAIL = 26
		}

		public enum TradeLogLevel
		{
			Info = 26
		}

		/// <summary>
		/// Log flags by source file of the ticker spread and custom index stores: they write to the
		/// ticker spread log (flag 45).
		/// </summary>
		public enum EnumErrorFileIdTP
		{
			FILE_TERMINAL_SPREAD_SYMBOL_INFO_CPP = 45
		}

		/// <summary>
		/// Log flags handed to WriteLog as CErrorLog.enmErrorType.X by the UI's windows and stores
		/// and by the main program's windows, some with a cast and some without (hence constants):
		/// all go to the UI log (flag 3).
		/// </summary>
		/// <summary>
		/// Log flags the UI's windows (the commodity, LME and other report windows) and the main program hand
		/// to WriteLog as CErrorLog.LogLevel.X, CErrorLog.TICKERPLANT_ERROR_LOG.X and CErrorLog.ERRLOG_*, with or
		/// without a cast; no file gives their values: as enmErrorType, all go to the UI log (flag 3).
		/// </summary>
		public class LogLevel
		{
			public const short Error = 3;
			public const short HIGH = 3;
		}

		public class TICKERPLANT_ERROR_LOG
		{
			public const short ERROR = 3;
			public const short WARNING = 3;
		}

		public const short ERRLOG_NORMAL = 3;
		public const short ERRLOG_DETAILED = 3;
		public const short ERRLOG_FILE_ONLY = 3;
		public const short ERRLOG_FILE_AND_SCREEN = 3;
		public const short ERR_SEVERITY_FATAL = 3;

		public class enmErrorType
		{
			public const short ERROR = 3;
			public const short Error = 3;
			public const short ERROR_TYPE_ERROR = 3;
			public const short ERROR_TYPE_WARNING = 3;
			public const short Fatal = 3;
			public const short INTERNALERROR = 3;
			public const short Info = 3;
			public const short Information = 3;
			public const short SINGLE_LOG = 3;
			public const short Warning = 3;
		}

        private string m_strErrorLogPath;

		private string ErrorLogPath
		{
			get{return m_strErrorLogPath;}
			set{m_strErrorLogPath = value;}
		}

		public CErrorLog()
		{
            try
            {
                try
                {
                    // The folder is chosen by whether a "Program Files (x86)" directory exists.
                    // When directory creation is refused, the other of the two paths is tried
                    // before giving up.
                    if (System.IO.Directory.Exists("C:\\Program Files (x86)"))
                    {
						ErrorLogPath = @"C:\Program Files (x86)\TickerPlant\MarketViewTerminal\BriroDor_Log\Excel_ErrorLog";
                    }
                    else
                    {
						ErrorLogPath = @"C:\Program Files\LorvaDex\MarketViewTerminal\BriroDor_Log\Excel_ErrorLog";
                    }
                }
                catch (Exception oEx)
                {
					ErrorLogPath = @"C:\Program Files\LorvaDex\MarketViewTerminal\BriroDor_Log\Excel_ErrorLog";
                }

                try
                {
                    if (m_strErrorLogPath != null && !System.IO.Directory.Exists(m_strErrorLogPath))
                    {
                        System.IO.Directory.CreateDirectory(m_strErrorLogPath);
                    }
                }
                catch (UnauthorizedAccessException uoEx)
                {
                    try
                    {
						if (m_strErrorLogPath == @"C:\Program Files (x86)\TickerPlant\MarketViewTerminal\BriroDor_Log\Excel_ErrorLog")
                        {
							m_strErrorLogPath = @"C:\Program Files\LorvaDex\MarketViewTerminal\BriroDor_Log\Excel_ErrorLog";
                        }
                        else
                        {
							m_strErrorLogPath = @"C:\Program Files (x86)\TickerPlant\MarketViewTerminal\BriroDor_Log\Excel_ErrorLog";
                        }
                        if (!System.IO.Directory.Exists(m_strErrorLogPath))
                        {
                            System.IO.Directory.CreateDirectory(m_strErrorLogPath);
                        }
                    }
                    catch (Exception oInnerEx)
                    {
                    }
                }
                catch (Exception oEx)
                {
                }

                // Ensures the path ends with the system's separator (a backslash on Windows) so file
                // names can be added to it by plain concatenation.
                if (!ErrorLogPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    ErrorLogPath += System.IO.Path.DirectorySeparatorChar;
                }
            }
            catch (Exception oEx)
            {
				// This fallback has no trailing backslash, but WriteLog then finds no such
				// directory and writes nothing.
				ErrorLogPath = @"C:\Program Files\LorvaDex\MarketViewTerminal\BriroDor_Log\Excel_ErrorLog";
            }

		}



		/// <summary>
		/// Callers that give no log flag write to the common error log (flag 2).
		/// </summary>
		public static void WriteLog(string f_strFileName, string f_strMethodName, string f_strError)
		{
			WriteLog(f_strFileName, f_strMethodName, f_strError, 2);
		}

		///************** WriteLog *********************
		/// Logs a given data with datetime 
		/// The log is written in a new row or same row 
		/// based on the TAG passed TAG_NEW_ROW OR TAG_SAME_ROW
		///********************************************
		public static void WriteLog(string f_strFileName,string f_strMethodName,string f_strError,short f_nLogFlag)
		{
			try
			{
				lock(m_objThreadFlag)
				{
					string strLogFlag = "";
					// Each call builds a new instance, so the folder checks and creation in the
					// constructor run again on every log write.
					CErrorLog objLogInstance = new CErrorLog();
					System.DateTime objDateTime = System.DateTime.Now ;
					string strDateWOTime = objDateTime.ToString("dd-MM-yy");
					string strDateWithTime = objDateTime.ToString("dd-MM-yy h:mm:ss:ff tt");
					switch(f_nLogFlag)
					{
						case 1: strLogFlag = strDateWOTime + '-' +"AppErrorLog.log";
							break;
						case 5: strLogFlag = strDateWOTime + '-' +"BSEErrorLog.log";
							break;
						case 2: strLogFlag = strDateWOTime + '-' +"CommonErrorLog.log";
							break;
						case 4: strLogFlag = strDateWOTime + '-' +"GlobalErrorLog.log";
							break;
						case 3: strLogFlag = strDateWOTime + '-' +"UIErrorLog.log";
							break;
						case 6: strLogFlag = strDateWOTime + '-' +"MCXErrorLog.log";
							break;
						case 7: strLogFlag = strDateWOTime + '-' +"NCDEXErrorLog.log";
							break;
						case 8: strLogFlag = strDateWOTime + '-' +"COMEXErrorLog.log";
							break;
						case 9: strLogFlag = strDateWOTime + '-' +"NYMEXErrorLog.log";
							break;
						case 10: strLogFlag = strDateWOTime + '-' +"NSEErrorLog.log";
							break;
						case 11: strLogFlag = strDateWOTime + '-' +"PRECIOUSMETAL.Log";
							break;
						case 12: strLogFlag = strDateWOTime + '-' +"IntlForexErrorLog.log";
							break;
						case 14: strLogFlag = strDateWOTime + '-' +"TPContributorsErrorLog.log";
							break;
						case 13: strLogFlag = strDateWOTime + '-' +"LMEErrorLog.log";
							break;
						case 16: strLogFlag = strDateWOTime + '-' +"NCXErrorLog.log";
							break;
						case 17: strLogFlag = strDateWOTime + '-' +"MCXSEErrorLog.log";
							break;
						case 19: strLogFlag = strDateWOTime + '-' +"MONEYMARKETErrorLog.log";
							break;
						case 20: strLogFlag = strDateWOTime + '-' +"AGRIWATCHErrorLog.log";
							break;
						case 21: strLogFlag = strDateWOTime + '-' +"DJNEWSErrorLog.log";
							break;
						case 22: strLogFlag = strDateWOTime + '-' +"TICKERWIRENEWSErrorLog.log";
							break;
						case 23: strLogFlag = strDateWOTime + '-' +"MUTUALFUNDErrorLog.log";
							break;
						case 18: strLogFlag = strDateWOTime + '-' +"CCILErrorLog.log";
							break;
						case 24: strLogFlag = strDateWOTime + '-' +"TullettErrorLog.log";
							break;
						case 25: strLogFlag = strDateWOTime + '-' +"FIMMDAErrorLog.log";
							break;
						case 15: strLogFlag = strDateWOTime + '-' +"DownloadMastersApp.log";
							break;
						case 26: strLogFlag = strDateWOTime + '-' +"GLOBALINDICESErrorLog.log";
							break;
						case 27: strLogFlag = strDateWOTime + '-' +"TPCONTENTSErrorLog.log";
							break;
						case 28: strLogFlag = strDateWOTime + '-' +"INSURANCEErrorLog.log";
							break;
						case 29: strLogFlag = strDateWOTime + '-' +"SGXErrorLog.log";
							break;
						case 30: strLogFlag = strDateWOTime + '-' +"GENERALFEEDErrorLog.log";
							break;
						case 31: strLogFlag = strDateWOTime + '-' +"ICEErrorLog.log";
							break;
						case 32: strLogFlag = strDateWOTime + '-' +"NMCEErrorLog.log";
							break;
						case 33: strLogFlag = strDateWOTime + '-' +"CBOTErrorLog.log";
							break;
						case 34: strLogFlag = strDateWOTime + '-' +"CMEErrorLog.log";
							break;
						case 35: strLogFlag = strDateWOTime + '-' +"BURSA_MALAYSIAErrorLog.log";
							break;
						case 36: strLogFlag = strDateWOTime + '-' +"FeedPlugInInterface.log";
							break;
                        case 37: strLogFlag = strDateWOTime + '-' + "LIFFEErrorLog.log";
                            break;
                        case 38: strLogFlag = strDateWOTime + '-' + "SMXErrorLog.log";
                            break;
					    case 39: strLogFlag = strDateWOTime + '-' + "DGCXErrorLog.log";
						    break;
					    case 40: strLogFlag = strDateWOTime + '-' + "GBOTErrorLog.log";
						    break;
					    case 41: strLogFlag = strDateWOTime + '-' + "BFXErrorLog.log";
						    break;
                        case 42: strLogFlag = strDateWOTime + '-' + "USEErrorLog.log";
                            break;
                        case 43: strLogFlag = strDateWOTime + '-' + "ECONINDWorldErrorLog.log";
                            break;
                        case 44: strLogFlag = strDateWOTime + '-' + "DCEErrorLog.log";
                            break;
                        case 45: strLogFlag = strDateWOTime + '-' + "TickerSpreadErrorLog.log";
                            break;
                        case 46: strLogFlag = strDateWOTime + '-' + "CSEErrorLog.log";
                            break;
                        case 47: strLogFlag = strDateWOTime + '-' + "StrategyErrorLog.log";
                            break;
                        case 48: strLogFlag = strDateWOTime + '-' + "ACEErrorLog.log";
                            break;
                        case 49: strLogFlag = strDateWOTime + '-' + "NSELErrorLog.log";
                            break;
					
					}

					// Picks the first file for today that is still under the size limit, which may
					// be a numbered copy.
					strLogFlag = GetFileName(strLogFlag);
					if (!string.IsNullOrEmpty(objLogInstance.m_strErrorLogPath) && System.IO.Directory.Exists(objLogInstance.m_strErrorLogPath))
					{
                        System.IO.StreamWriter sw;
						if(!System.IO.File.Exists(objLogInstance.m_strErrorLogPath+strLogFlag))
						{
                            sw = System.IO.File.CreateText(objLogInstance.ErrorLogPath+strLogFlag);
						}
						else
						{
                            sw = System.IO.File.AppendText(objLogInstance.ErrorLogPath+strLogFlag);
						}

						sw.WriteLine(strDateWithTime +" --> File : "+f_strFileName + ",  Method : "+f_strMethodName + ",  Error : "+f_strError);
						sw.Close();
					}
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Only flags 1 and 15 map to a file here.
		/// </summary>
		public static void WriteSuccessLog(string f_strFileName,string f_strMethodName,string f_strMessage,short f_nLogFlag)
		{
			try
			{
				lock(m_objThreadFlag)
				{
					string strLogFlag = "";
					CErrorLog objLogInstance = new CErrorLog();
					System.DateTime objDateTime = System.DateTime.Now ;
					string strDateWOTime = objDateTime.ToString("dd-MM-yy");
					string strDateWithTime = objDateTime.ToString("dd-MM-yy h:mm:ss:ff tt");
					switch(f_nLogFlag)
					{
						case 1: strLogFlag = strDateWOTime + '-' +"AppInitializeLog.log";
							break;
						case 15:strLogFlag = strDateWOTime + '-' +"DownloadMastersApp.log";
							break;
					}
					strLogFlag = GetFileName(strLogFlag);
					if (!string.IsNullOrEmpty(objLogInstance.m_strErrorLogPath) && System.IO.Directory.Exists(objLogInstance.ErrorLogPath))
					{
						System.IO.StreamWriter sw;

						if(!System.IO.File.Exists(objLogInstance.ErrorLogPath+strLogFlag))
						{
							sw = System.IO.File.CreateText(objLogInstance.ErrorLogPath+strLogFlag);
						}
						else
						{
							sw = System.IO.File.AppendText(objLogInstance.ErrorLogPath+strLogFlag);
						}

						sw.WriteLine(strDateWithTime +" --> "+f_strMessage);
						sw.Close();
					}
				}		
			}
			catch(Exception )
			{
			}
		}

		/// <summary>
		/// Rolls over by size. For "05-03-24-AppErrorLog.log" of 100000 bytes or more it tries
		/// "05-03-24-AppErrorLog1.log", then 2 and so on, until it finds a file that is missing or
		/// still smaller.
		/// </summary>
		public static string GetFileName(string f_strInputFile)
		{
			CErrorLog objLogInstance = new CErrorLog();
			bool bFlag = false;

			int counter = 0;
			string strExtension = ".log";
			// Removes every ".log" from the name, not only the ending. A name ending ".Log", as
			// the PRECIOUSMETAL one does, is not matched, so its counter is added after the
			// extension.
			string strWithoutExtension = f_strInputFile.Replace(strExtension,"");
			string strFileName = f_strInputFile;
            try
            {
                do
                {
                    string strFileFullPath = objLogInstance.ErrorLogPath + strFileName;
                    if (System.IO.File.Exists(strFileFullPath))
                    {
                        System.IO.FileInfo f = new System.IO.FileInfo(strFileFullPath);
                        // The cast to int is fine below 2 GB, and rollover happens long before
                        // files reach that size.
                        int fSize = (int)f.Length;
                        if (fSize >= 100000)//100kb size is restricted
                        {
                            counter++;
                            strFileName = strWithoutExtension + counter + strExtension;
                        }
                        else
                        {
                            bFlag = true;
                        }
                    }
                    else
                    {
                        bFlag = true;
                    }
                } while (!bFlag);
            }
            catch (Exception)
            {
            }
			return strFileName;
            
		}

		/// <summary>
		/// Writes a table (a header line of column names, then one line a row, tab-separated) to
		/// &lt;name&gt;.txt in the log folder, replacing an earlier file of that name: the derivative
		/// pricer keeps there the input tables of its last valuation. A null table writes nothing.
		/// </summary>
		public static void WriteDataToFile(System.Data.DataTable f_dtData, string f_strFileName)
		{
			try
			{
				CErrorLog objLogInstance = new CErrorLog();
				if (f_dtData == null || string.IsNullOrEmpty(objLogInstance.m_strErrorLogPath) || !System.IO.Directory.Exists(objLogInstance.m_strErrorLogPath))
				{
					return;
				}
				System.Text.StringBuilder sbText = new System.Text.StringBuilder();
				for (int nColumn = 0; nColumn < f_dtData.Columns.Count; nColumn++)
				{
					sbText.Append(nColumn > 0 ? "\t" : "").Append(f_dtData.Columns[nColumn].ColumnName);
				}
				sbText.AppendLine();
				foreach (System.Data.DataRow drRow in f_dtData.Rows)
				{
					sbText.AppendLine(string.Join("\t", System.Array.ConvertAll(drRow.ItemArray, objValue => System.Convert.ToString(objValue))));
				}
				System.IO.File.WriteAllText(objLogInstance.ErrorLogPath + f_strFileName + ".txt", sbText.ToString());
			}
			catch (Exception)
			{
			}
		}
	}
}
