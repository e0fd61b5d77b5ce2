using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;

namespace TickerPlant_Common
{
    /// <summary>
    /// Static settings and helpers shared by the add-in. Most methods return SUCCESS1 (0) or
    /// FAILURE1 (-1) rather than throwing.
    /// </summary>
    public partial class CCommonFunctions
    {
        // The LME cash price report's segment names (the feed's LME segment, 7).
        public enum enumSegment { LME = 7 }

        /// <summary>
        /// Chart settings the main program (046) reads from the user's settings file: whether the chart data
        /// window may be shown (1) and whether a chart opens with the user's default template (not 0). The
        /// chart windows (032) read them when they start.
        /// </summary>
        public static int IsCommonDataWindowAllowed = 0;
        public static int IsDefaultChartLoadConfig = 0;
        // CHART_UPDATE_PER_SECOND of the same file: 1 hands the chart a tick only when its time stamp is later than the last one's.
        public static int ChartUpdatePerSecond = 0;

        /// <summary>
        /// Called after a window or chart is closed or reloaded (046, 032) to give memory back: collects and
        /// finalizes what is no longer used.
        /// </summary>
        public static void SetProcessWorkingSetToMinMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// The tooltip a minimized child window shows over its caption (market watch, arbitrage watch, market
        /// depth, charts): m_tool is the shared one, off (Active false) until a caption tip is on show;
        /// m_Tooltiphandler, started through BeginInvoke, shows the window's text in the fresh tip it is
        /// handed, beside the cursor in the MDI parent, for the given milliseconds.
        /// </summary>
        public delegate void m_DelShowToolTip(string f_strText, int f_nDuration, System.Windows.Forms.Form f_objParent, ExToolTip f_objToolTip);
        public static ExToolTip m_tool = new ExToolTip() { Active = false };
        public static m_DelShowToolTip m_Tooltiphandler = ShowToolTip;

        private static void ShowToolTip(string f_strText, int f_nDuration, System.Windows.Forms.Form f_objParent, ExToolTip f_objToolTip)
        {
            if (f_objParent == null || f_objToolTip == null || f_objParent.IsDisposed)
                return;
            f_objParent.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate
            {
                m_tool.Active = true;
                f_objToolTip.m_ToolTipText = f_strText;
                f_objToolTip.Show(f_strText, f_objParent, f_objParent.PointToClient(System.Windows.Forms.Cursor.Position), f_nDuration);
            });
        }

        /// <summary>
        /// The news headline configuration the main program loads (CNewsHeadLineConfigData of the UI): news
        /// records keyed by FT code, economic-calendar records keyed by their key. The headline filter window
        /// lists and removes them; the market watch reads them.
        /// </summary>
        public static Hashtable m_objHashNewsConfigRecords = new Hashtable();
        public static Hashtable m_objHashEconNewsConfigRecords = new Hashtable();

        public const Int16 SUCCESS1 = 0;
        public const Int16 FAILURE1 = -1;

        /// <summary>
        /// Return codes of the insurance stores (SUCCESS 0, FAILED -1) and the answers of their
        /// key checks (TRUE 1, FALSE 0).
        /// </summary>
        public const short SUCCESS = 0;
        public const short FAILED = -1;
        public const short TRUE = 1;
        public const short FALSE = 0;

        /// <summary>
        /// Return codes of the scrip stores: NOERROR 0, GENERALERROR -1.
        /// </summary>
        public enum COMMONERROR
        {
            NOERROR = 0,
            GENERALERROR = -1
        }

        /// <summary>
        /// Log flag handed to CErrorLog.WriteLog; MINOR goes to the application log (flag 1).
        /// </summary>
        public enum LOGLEVEL
        {
            MINOR = 1
        }

        /// <summary>
        /// Log flag of the TP Contributors cross currency store: major goes to the TP Contributors
        /// log (flag 14).
        /// </summary>
        public enum SeverityLevel
        {
            major = 14
        }

        /// <summary>
        /// Length of the message version field of the header (12 bytes).
        /// </summary>
        public const int VERSIONLEN = 12;

        //setting if excel should be allowed to load
        private static bool m_bIsExcelAllowed = true;
        private static bool m_bIsFirstTime = false;
        private static Boolean m_bAllFields = true;
        private static Boolean m_bEquity = true;
        private static Boolean m_bCommodity = true;
        private static Boolean m_bForex = true;
        private static Boolean m_bMutualFund = true;
        private static string m_strBaseLineDate = "";

        /// <summary>
        /// Lock object for Excel process discovery. It is one boxed instance, so every lock on this
        /// field uses the same monitor. Reassigning it would break the mutual exclusion.
        /// </summary>
        public static object m_objExcelSynchLock = (Int32)1;
        private static string m_strUniqueSymbolPrefrdAsstCls = "";
        public static Hashtable m_objMBSymbolsHashTable = new Hashtable();
        /// <summary>
        /// Last spot (future close) price of each MCX / NSE currency underlying, by its future's key, that the option
        /// chain keeps while its touchlines come in and reads back for the chain's spot.
        /// </summary>
        public static Hashtable m_objHashTableSpotPriceMCX = new Hashtable();
        public static Hashtable m_objHashTableSpotPriceNSECUR = new Hashtable();

        public static Hashtable m_objPrivilege = new Hashtable();

        /// <summary>
        /// The privilege table the main program hands over after logon (CUserPrivilegesInfo's copy:
        /// key "segment|instrument", value the feed delay as text). It is m_objPrivilege under the
        /// name the main program writes; null (at logoff) leaves an empty table.
        /// </summary>
        public static Hashtable m_objUserPrivilegesHash
        {
            get { return m_objPrivilege; }
            set { m_objPrivilege = value ?? new Hashtable(); }
        }

        /// <summary>
        /// The feed delay of a segment and instrument pair as the privilege table holds it; 0 when
        /// the pair is absent or its delay is not a number.
        /// </summary>
        public static int GetDelay(int f_nSegmentId, int f_nInstrumentType)
        {
            string l_strKey = "";
            CreateKey(f_nSegmentId, f_nInstrumentType, ref l_strKey);
            int l_nDelay = 0;
            if (m_objPrivilege.ContainsKey(l_strKey) && m_objPrivilege[l_strKey] != null)
            {
                int.TryParse(m_objPrivilege[l_strKey].ToString(), out l_nDelay);
            }
            return l_nDelay;
        }

        /// <summary>
        /// 1 when the pair's feed is delayed (a delay above 0 in the privilege table), else 0.
        /// </summary>
        public static short IsDelayExists(int f_nSegmentId, int f_nInstrumentType)
        {
            return (short)(GetDelay(f_nSegmentId, f_nInstrumentType) > 0 ? 1 : 0);
        }

        /// <summary>
        /// Set by the download window's Cancel button; the main program's master downloads check it
        /// between files and stop.
        /// </summary>
        public static bool CancelDownload;

        /// <summary>
        /// The value of key f_strKey in the application configuration's appSettings (null when absent).
        /// </summary>
        public static string ConfigurationSettings(string f_strKey)
        {
            return System.Configuration.ConfigurationManager.AppSettings[f_strKey];
        }

        public static bool ExcelAllowed
        {
            get
            {
                return m_bIsExcelAllowed;
            }
            set
            {
                m_bIsExcelAllowed = value;
            }
        }
       
        public static bool FirstTime
        {
            get
            {
                return m_bIsFirstTime;
            }
            set
            {
                m_bIsFirstTime = value;
            }
        }

        public static Boolean AllChecked
        {
            get
            {
                return m_bAllFields;
            }
            set
            {
                m_bAllFields = value;
            }
        }

        public static Boolean Equity
        {
            get
            {
                return m_bEquity;
            }
            set
            {
                m_bEquity = value;
            }
        }

        public static Boolean Commodity
        {
            get
            {
                return m_bCommodity;
            }
            set
            {
                m_bCommodity = value;
            }
        }

        public static Boolean Forex
        {
            get
            {
                return m_bForex;
            }
            set
            {
                m_bForex = value;
            }
        }

        public static Boolean MutualFund
        {
            get
            {
                return m_bMutualFund;
            }
            set
            {
                m_bMutualFund = value;
            }
        }
       
        public static string UniqueSymbolPrefrdAsstCls
        {
            get
            {
                return m_strUniqueSymbolPrefrdAsstCls;
            }
            set
            {
                m_strUniqueSymbolPrefrdAsstCls = value;
            }
        }

        private static int m_nCurrentTimeStamp;
        public static int CurrentTimeStamp
        {
            get { return m_nCurrentTimeStamp; }
            set { m_nCurrentTimeStamp = value; }
        }

     
        public static Int16 CheckFileExists(string f_strFileName)
        {

            // Relative path, so it resolves against the process's current directory, not the
            // add-in folder.
            string l_strMktMasterPath = "MarketViewTerminalMasters";

            // This is always true for the literal above. It only matters if the path ever comes
            // from configuration.
            if (l_strMktMasterPath != null)
            {
                if (!Directory.Exists(l_strMktMasterPath))
                {
                    return FAILURE1;
                }
            }

            if (!l_strMktMasterPath.EndsWith("\\"))
            {
                l_strMktMasterPath = l_strMktMasterPath + @"\";
            }

            // For example "ABC" becomes "MarketViewTerminalMasters\ABC.dbf". The caller passes the
            // name without its extension.
            string l_strFileName = l_strMktMasterPath + f_strFileName + ".dbf";
           

            if (!(File.Exists(l_strFileName)))
            {
                return FAILURE1;
            }

            return SUCCESS1;
        }

        public static object GetObjectOFCommonSortedList()
        {
            return m_objSymbolDescrAllEquity;
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// The id of the process that owns the window f_hWnd, into f_nProcessID (user32's
        /// GetWindowThreadProcessId); returns the id of the window's thread. With no window (a zero
        /// handle) it returns 0 and leaves f_nProcessID as it was. The UI's export to Excel finds the
        /// Excel process through its main window this way.
        /// </summary>
        public static uint GetWindowThreadProcessIdApplication(IntPtr f_hWnd, ref uint f_nProcessID)
        {
            if (f_hWnd == IntPtr.Zero)
            {
                return 0;
            }
            uint l_nProcessID;
            uint l_nThreadID = GetWindowThreadProcessId(f_hWnd, out l_nProcessID);
            if (l_nThreadID != 0)
            {
                f_nProcessID = l_nProcessID;
            }
            return l_nThreadID;
        }

        /// <summary>
        /// Cuts at the first NUL, not only trailing ones, so text after an embedded NUL is dropped.
        /// A null array gives "". Bytes are read as ASCII, so any byte above 127 becomes '?'.
        /// </summary>
        public static string RemoveTrailingNullChar(byte[] f_btByte)
        {
            String l_strTemp = "";
            int l_nIndex = 0;

            if (f_btByte == null)
                return l_strTemp.Trim();

            l_strTemp = Encoding.ASCII.GetString(f_btByte);
            l_nIndex = l_strTemp.IndexOf((char)('\0'));

            if (l_nIndex >= 0)
            {
                l_strTemp = Encoding.ASCII.GetString(f_btByte, 0, l_nIndex);
            }

            return (l_strTemp.Trim());
        }

        /// <summary>
        /// One byte as text: a NUL byte gives "".
        /// </summary>
        public static string RemoveTrailingNullChar(byte f_btByte)
        {
            return RemoveTrailingNullChar(new byte[] { f_btByte });
        }

        /// <summary>
        /// One byte as text for a quoted SQL literal: a NUL byte gives "", a quote is doubled.
        /// </summary>
        public static string RemoveTrailingNullCharAndHandleSingleQoute(byte f_btByte)
        {
            return RemoveTrailingNullCharAndHandleSingleQoute(new byte[] { f_btByte });
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, e.g. O'NEIL
        /// becomes O''NEIL.
        /// </summary>
        public static string RemoveTrailingNullCharAndHandleSingleQoute(byte[] f_btByte)
        {
            String l_strTemp = RemoveTrailingNullChar(f_btByte);

            if (l_strTemp.Contains("'"))
            {
                l_strTemp = l_strTemp.Replace("'", "''");
            }
            return l_strTemp;
        }



        /// <summary>
        /// Throws on null input. The trim runs after the quote doubling.
        /// </summary>
        public static string RemoveTrailingNullCharAndHandleSingleQoute(string f_strString)
        {
            if (f_strString.Contains("'"))
            {
                f_strString = f_strString.Replace("'", "''");
            }

            return f_strString.Trim();
        }
     
       
        /// <summary>
        /// Turns an exchange timestamp, in seconds from the segment's baseline, into text such as
        /// "02JAN1970". With segment "2", 86400 seconds gives that value. Any failure, such as a
        /// non-numeric segment, yields "" instead of an exception.
        /// </summary>
        public static string ConvertToDateTime(double f_dblSeconds, string f_strMktSegId)
        {
           string l_strDate;
           DateTime objbaseLineDate;
           double l_dblseconds;
           string l_strDateConverted;
           string l_strDateConvertedTrim;

           try
           {
               l_strDate = GetBaseLineDate(f_strMktSegId);

               // Day and month are both 01, so parsing gives the same date under either day-first
               // or month-first culture settings.
               objbaseLineDate = DateTime.Parse(l_strDate);

               l_dblseconds = Convert.ToDouble(f_dblSeconds);
               // The month abbreviation comes from the current culture, so non-English locales
               // give other text.
               l_strDateConverted = objbaseLineDate.AddSeconds(l_dblseconds).ToString("ddMMMyyyy").ToUpper();
               l_strDateConvertedTrim = l_strDateConverted.Trim();
           }
           catch (Exception)
           {
               l_strDateConvertedTrim = "";
               
           }
           return l_strDateConvertedTrim;
            
        }

        /// <summary>
        /// Segments 2 and 34 count from 1970. Every other segment counts from 1980. Throws if the
        /// id is not an integer, because there is no try here.
        /// </summary>
        public static string GetBaseLineDate(string f_strMktSegId)
        {
            int i = Convert.ToInt32(f_strMktSegId);

            switch (i)
            {
                case 4:
                case 5:
                case 8:
                case 9:
                    m_strBaseLineDate = "01/01/1980 00:00:00";
                    break;

                case 2:
                case 34:
                    m_strBaseLineDate = "01/01/1970 00:00:00";
                    break;

                default:
                    m_strBaseLineDate = "01/01/1980 00:00:00";
                    break;

            }
            return m_strBaseLineDate;
        }

        /// <summary>
        /// The reverse of ConvertToDateTime: seconds from the segment's baseline to f_dtDateTime.
        /// </summary>
        public static double ConvertDateTimeToSeconds(DateTime f_dtDateTime, string f_strMktSegId)
        {
            DateTime objbaseLineDate = DateTime.Parse(GetBaseLineDate(f_strMktSegId));
            return (f_dtDateTime - objbaseLineDate).TotalSeconds;
        }

        /// <summary>
        /// The icon of the running terminal, which its windows show; null where it has none.
        /// </summary>
        public static System.Drawing.Icon GetIcon()
        {
            try
            {
                return System.Drawing.Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Month part only, e.g. "JAN". Returns "" on any failure.
        /// </summary>
        public static string ConvertExpiryToMonth(double f_dblSeconds, string f_strMktSegId)
        {
            try
            {
                string l_strDate = GetBaseLineDate(f_strMktSegId);

                DateTime baseLineDate = DateTime.Parse(l_strDate);

                double l_dblseconds = Convert.ToDouble(f_dblSeconds);
                DateTime l_dtexpDate = baseLineDate.AddSeconds(l_dblseconds);
                string l_strDateConverted = l_dtexpDate.ToString("MMM").ToUpper();
                return l_strDateConverted;
            }
            catch (Exception)
            {
                return "";
            }

        }
        /// <summary>
        /// Day and month, e.g. "15MAR". Returns "" on any failure.
        /// </summary>
        public static string ConvertExpiryToDayAndMonth(double f_dblSeconds, string f_strMktSegId)
        {
            try
            {
                string l_strDate = GetBaseLineDate(f_strMktSegId);

                DateTime baseLineDate = DateTime.Parse(l_strDate);

                double l_dblseconds = Convert.ToDouble(f_dblSeconds);
                DateTime l_dtexpDate = baseLineDate.AddSeconds(l_dblseconds);
                string l_strDateConverted = l_dtexpDate.ToString("ddMMM").ToUpper();
                return l_strDateConverted;
            }
            catch (Exception)
            {
                return "";
            }

        }
       
        /// <summary>
        /// Takes two snapshots of the EXCEL processes and returns the id of one that shows up only
        /// in the second. Returns 0 when none appears in that short gap.
        /// </summary>
        public static uint InitializeExcelApplication()
        {

            lock (m_objExcelSynchLock)
            {
                uint l_dwpid = 0;
                ArrayList l_arrList = new ArrayList();
                System.Diagnostics.Process[] l_pProcesses = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                foreach (System.Diagnostics.Process p in l_pProcesses)
                {
                    l_arrList.Add(p.Id);
                }

                l_pProcesses = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                foreach (System.Diagnostics.Process p in l_pProcesses)
                {

                    if (!l_arrList.Contains(p.Id))
                    {
                        l_dwpid = (uint)p.Id;
                        break;
                    }
                }

                return l_dwpid;
            }
        }

        /// <summary>
        /// Sets f_nActive to 1 while the current date is on or before the expiry date, and to 0
        /// after it. Only calendar dates are compared, so a contract expiring today is still
        /// active. Always returns 0.
        /// </summary>
        public static Int16 CheckForExpiry(Int32 f_nSegmentId, Int32 f_nExpiryTimeStamp, ref Int16 f_nActive)
        {
            DateTime baseLineDate = new DateTime();
            switch (f_nSegmentId)
            {
               case 2:
               case 34:
                   baseLineDate = new DateTime(1970, 1, 1);
                   break;

               case 9:
                   baseLineDate = new DateTime(1980, 1, 1);
                   break;

               case 60:
                   baseLineDate = new DateTime(1980, 1, 1);
                   break;

                default:
                    baseLineDate = new DateTime(1980, 1, 1);
                    break;
            }

            DateTime l_dtexpDate =new DateTime(1980, 1, 1);
            // The expiry is counted from the segment's baseline, 1970 for segments 2 and 34. The
            // server time below is always counted from 1980, whatever the segment.
            baseLineDate = baseLineDate.AddSeconds((double)f_nExpiryTimeStamp);
            l_dtexpDate = l_dtexpDate.AddSeconds(CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP);
            // The result is discarded, so this line has no effect on the outcome.
            Convert.ToDateTime(l_dtexpDate);
            Int32 l_nresult = l_dtexpDate.Date.CompareTo(baseLineDate.Date);

            if (l_nresult < 0 || l_nresult == 0)
            {
                f_nActive = 1;
            }
            else
            {
                f_nActive = 0;
            }
            return 0;
        }

        /// <summary>
        /// The f_nCurrentTimeStamp argument is overwritten with the server timestamp, so the value
        /// the caller passes is ignored.
        /// </summary>
        public static Int16 CheckForExpiry(Int32 f_nSegmentId, Int32 f_nCurrentTimeStamp, Int32 f_nExpiryTimeStamp, Int32 f_nFirstDeliveryDate, ref Int16 f_nActive)
        {
            f_nCurrentTimeStamp = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
            DateTime baseLineDate = new DateTime();
            DateTime baseLineDate1 = new DateTime(1980, 1, 1);

            switch (f_nSegmentId)
            {
                case 2:
                    baseLineDate = new DateTime(1970, 1, 1);
                    break;

                case 34:
                    baseLineDate = new DateTime(1970, 1, 1);
                    // Segments 34, 9 and 60 drop the first delivery date, which leaves only the
                    // expiry test.
                    f_nFirstDeliveryDate = 0;
                    break;

                case 9:
                    baseLineDate = new DateTime(1980, 1, 1);
                    f_nFirstDeliveryDate = 0;
                    break;

                case 60:
                    baseLineDate = new DateTime(1980, 1, 1);
                    f_nFirstDeliveryDate = 0;
                    break;

                default:
                    baseLineDate = new DateTime(1980, 1, 1);
                    break;
            }


                DateTime l_dtexpDate = new DateTime(1980, 1, 1);
                baseLineDate = baseLineDate.AddSeconds((double)f_nExpiryTimeStamp);
                // The first delivery date is always counted from 1980, even for segment 2.
                baseLineDate1 = baseLineDate1.AddSeconds((double)f_nFirstDeliveryDate);
                l_dtexpDate = l_dtexpDate.AddSeconds((double)f_nCurrentTimeStamp);
                Convert.ToDateTime(l_dtexpDate);
                System.DateTime l_DateTime1 = l_dtexpDate.Date;
                Int32 l_nresult = l_DateTime1.CompareTo(baseLineDate.Date);
                Int32 l_nresult1 = l_dtexpDate.Date.CompareTo(baseLineDate1.Date);
            
            if (f_nFirstDeliveryDate <= 0)
            {
                if (l_nresult < 0 || l_nresult == 0)
                {
                    f_nActive = 1;
                }
                else
                {
                    f_nActive = 0;
                }
            }
            else
            {
                // With a delivery date, the contract is active only if today is on or before
                // expiry and also strictly before the first delivery date.
                if (!(l_nresult > 0 || l_nresult1 >= 0))
                {
                    f_nActive = 1;
                }
                else
                {
                    f_nActive = 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Same rule as the two-argument overload. The current-timestamp argument is replaced by
        /// the server timestamp.
        /// </summary>
        public static Int16 CheckForExpiry(Int32 f_nSegmentId, Int32 f_nCurrentTimeStamp, 
                                            Int32 f_nExpiryTimeStamp, ref Int16 f_nActive)
        {
            f_nCurrentTimeStamp = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
            DateTime baseLineDate = new DateTime();
            switch (f_nSegmentId)
            {

                case 2:
                case 34:
                    baseLineDate = new DateTime(1970, 1, 1);
                    break;

                case 9:
                    baseLineDate = new DateTime(1980, 1, 1);
                    break;

                case 60:
                    baseLineDate = new DateTime(1980, 1, 1);
                    break;

                default:
                    baseLineDate = new DateTime(1980, 1, 1);
                    break;
            }

            DateTime l_dtexpDate = new DateTime(1980, 1, 1);
            baseLineDate = baseLineDate.AddSeconds((double)f_nExpiryTimeStamp);
            l_dtexpDate = l_dtexpDate.AddSeconds((double)f_nCurrentTimeStamp);
            Convert.ToDateTime(l_dtexpDate);
            Int32 l_nresult = l_dtexpDate.Date.CompareTo(baseLineDate.Date);

            if (l_nresult < 0 || l_nresult == 0)
            {
                f_nActive = 1;
            }
            else
            {
                f_nActive = 0;
            }

            return 0;
        }

        /// <summary>
        /// Returns 1 when the segment and instrument pair is in the privilege table, 0 when it is
        /// absent, and -1 only if key creation fails.
        /// </summary>
        public static Int16 IsUserPrivilegesAllowed(Int32 f_nSegmentId, Int32 f_nInstrumentType)
        {
            string l_strKey = "";

            if(-1 == CreateKey(f_nSegmentId,f_nInstrumentType,ref l_strKey))
            {
                return FAILURE1;
            }
            if (m_objPrivilege.ContainsKey(l_strKey))
            {
                return 1;
            }
            return 0;
        }
        public static Int16 CreateKey(Int32 f_nSegmentId,Int32 f_nInstrumentType, ref string f_strKey)
        {
            // Key format is "segment|instrument", e.g. 4 and 2 give "4|2".
            f_strKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString();
            return 0;
        }

        public static CCommonTwoDSortedList m_objSymbolDescrAllForex = new CCommonTwoDSortedList(20000);
        public static CCommonTwoDSortedList m_objSymbolDescrAllEquity = new CCommonTwoDSortedList(200000);
        public static CCommonTwoDSortedList m_objSymbolDescrAllCommodity = new CCommonTwoDSortedList(50000);
        public static CCommonTwoDSortedList m_objSymbolDescrAllInsurance = new CCommonTwoDSortedList(20000);
        public static CCommonTwoDSortedList m_objSymbolDescrAllMutualFund = new CCommonTwoDSortedList(20000);

        private static string EscapeSqlText(string f_strValue)
        {
            if (f_strValue == null)
                return f_strValue;
            return f_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Parses and prints with the invariant culture, so a strike such as 1500.5 keeps a '.' in
        /// the query under any locale. Non-numeric text throws.
        /// </summary>
        private static string ToSqlNumber(string f_strValue)
        {
            return Convert.ToDouble(f_strValue, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Adds to f_ArrSortedList the expiry dates on or after f_nMsgTime that match the '|' key.
        /// Key fields used: [0] segment, [2] ft code, [3] instrument name or underlying, [5]
        /// strike, [6] option type. If no rows come back, the caller's list is set to null. Any
        /// exception is swallowed, so the list may end up only partly filled.
        /// </summary>
        public static void GetExpiryDates(string fileName, string f_strKey, Int32 f_nMsgTime,Int32 f_nFtCode,string f_strSymbol, ref System.Collections.ArrayList f_ArrSortedList)
        {
            string l_strQuery="";

            try
            {
                // This split runs before the empty check and throws on a null key. The catch below
                // absorbs that.
                string[] separator1 = f_strKey.Split(new Char[] { '|' });

                if (!String.IsNullOrEmpty(f_strKey))
                {
                    separator1 = f_strKey.Split(new Char[] { '|' });
                }
                else
                {
                    return;
                }

                DataTable l_objExpDatesAll = new DataTable();

                switch (Convert.ToInt32(separator1[0]))
                {
                    //BOM
                    case 34:

                        l_strQuery = "select * from " + fileName + " where nExpDate  >= " + f_nMsgTime + " and nftcode = " + Convert.ToInt32(separator1[2]) + " and sInstCode = '" + EscapeSqlText(f_strSymbol) + "' order by nExpDate asc ";
                        
                        break;
                    //nseFNO
                    case 4:
                                                l_strQuery = "select nExpryDate as nExpDate from " + fileName + " where nExpryDate  >= " + f_nMsgTime + " and nftcode = " + Convert.ToInt32(separator1[2]) + " and sInstName ='" + EscapeSqlText(separator1[3]) + "' and sOptType ='" + EscapeSqlText(separator1[6]) + "' and nStrkPrice =" + ToSqlNumber(separator1[5]) + " and ssymbol  = '" + EscapeSqlText(f_strSymbol) + "' order by nExpryDate asc";

                        break;
                    //BSEFNO
                    case 2:
                        // Segments 2 and 9 use a strict '>' and also return a delivery date, which
                        // the expiry check below needs.
                        l_strQuery = "select nOrgExDt as nExpDate,ndelvstdt as nDeliveryDate  from " + fileName + " where nOrgExDt  > " + f_nMsgTime + " and nftcode = " + Convert.ToInt32(separator1[2]) + " and nIdntUnder = " + Convert.ToInt32(separator1[3]) + "order by nOrgExDt asc";

                        break;

                    case 9:
                        l_strQuery = "select nExpryDate as nExpDate,nNoDelSDat as nDeliveryDate  from " + fileName + " where nExpryDate  > " + f_nMsgTime + " and nftcode = " + Convert.ToInt32(separator1[2]) + " and ssymbol  = '" + EscapeSqlText(f_strSymbol) + "'order by nExpryDate asc";
                        break;

                    case 10:
                        l_strQuery = "select nexpdate as nExpDate from " + fileName + " where nexpdate  >= " + f_nMsgTime + " and nftcode = " + Convert.ToInt32(separator1[2]) + " and ninsttype =" + Convert.ToInt32(separator1[3]) + " and sOptType ='" + EscapeSqlText(separator1[6]) + "' and nStkPrice =" + ToSqlNumber(separator1[5]) + " and ssymbol  = '" + EscapeSqlText(f_strSymbol) + "' order by nexpdate asc";
                        break;

                    case 35:
                        l_strQuery = "select nExpDate as nExpDate from " + fileName + " where nExpDate  >= " + f_nMsgTime + " and nftcode = " + Convert.ToInt32(separator1[2]) + " and sInstName ='" + EscapeSqlText(separator1[3]) + "' and sOptType ='" + EscapeSqlText(separator1[6]) + "' and nStkPrice =" + ToSqlNumber(separator1[5]) + " and ssymbol  = '" + EscapeSqlText(f_strSymbol) + "' order by nExpDate asc";
                        break;

                    // Unknown segments leave the query empty, which the data layer then receives
                    // unchanged.
                    default:
                        break;
                }

                l_objExpDatesAll = (CDataLayer.DataLayer.ExecuteQueryWithAdapter(l_strQuery) as System.Data.DataSet)?.Tables[0];

                if (l_objExpDatesAll != null && l_objExpDatesAll.Rows.Count > 0)
                {
                    foreach (DataRow rdr in l_objExpDatesAll.Rows)
                    {
                        if (rdr[0] != null)
                        {
                           
                             if (Convert.ToInt32(separator1[0]) == 2 ||
                                Convert.ToInt32(separator1[0]) == 9)
                            {
                                // DataTable column lookup ignores case, so "nexpdate" finds the
                                // nExpDate alias.
                                Int32 l_nMaturityDate = Convert.ToInt32(rdr["nexpdate"]);
                                Int32 l_nFirstDelDate = Convert.ToInt32(rdr["nDeliveryDate"]);

                                Int16 l_nActive=1;
                                // For segment 9 the delivery date is ignored inside
                                // CheckForExpiry, so only the expiry decides.
                                CheckForExpiry(Convert.ToInt32(separator1[0]), CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP, l_nMaturityDate, l_nFirstDelDate, ref l_nActive);
                               
                                if (l_nActive == 1)
                                {
                                    f_ArrSortedList.Add(Convert.ToInt32(rdr["nExpDate"]));
                                }
                            }
                            else
                            {
                                f_ArrSortedList.Add(Convert.ToInt32(rdr["nExpDate"]));
                            }
                        }
                    }
                }
                else
                {
                    f_ArrSortedList = null;
                }
                return;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tries an exclusive read-write open. Any IOException, including a missing file, reports
        /// the file as locked. Other errors, such as access denied, propagate to the caller.
        /// </summary>
        public static bool isFileLocked(FileInfo file)
        {
            FileStream stream = null;
            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        /// <summary>
        /// Short name of a feed segment id, the text that the exchange combos, titles and symbol
        /// labels show ("NSE" for 4, "MCX-SX" for 34 ...): the CTerminalConstants segment names,
        /// the same texts the UI's GetSegmentIdForString turns back into these ids. An unknown
        /// segment gives "".
        /// </summary>
        /// <summary>
        /// A server file path as the attachment download services take it in their query string (the research
        /// report's ReportsAttachmentPath, the news windows' AttachmentPath): its ASCII bytes encrypted with the
        /// product's TickerPlantCrypt, in Base64, escaped for a URL.
        /// </summary>
        public static string Encrypt(string f_strText)
        {
            return Uri.EscapeDataString(Convert.ToBase64String(Crypt.TickerPlantCrypt.Encrypt(Encoding.ASCII.GetBytes(f_strText))));
        }

        /// <summary>
        /// Type-to-find in a report grid: the key typed moves the selection to the next row (after the
        /// current one, wrapping round) whose f_strColumnName cell starts with that character, ignoring case.
        /// The grid windows call it from their grid's KeyPress handler.
        /// </summary>
        public static void SearchSymbolInGrid(System.Windows.Forms.DataGridView f_objGrid, System.Windows.Forms.KeyPressEventArgs e, string f_strColumnName)
        {
            if (f_objGrid == null || e == null || char.IsControl(e.KeyChar) || !f_objGrid.Columns.Contains(f_strColumnName) || f_objGrid.Rows.Count == 0)
                return;
            string l_strKey = e.KeyChar.ToString();
            int l_nStart = f_objGrid.CurrentRow != null ? f_objGrid.CurrentRow.Index : -1;
            int l_nCount = f_objGrid.Rows.Count;
            for (int i = 1; i <= l_nCount; i++)
            {
                System.Windows.Forms.DataGridViewRow l_objRow = f_objGrid.Rows[(l_nStart + i) % l_nCount];
                object l_objValue = l_objRow.Cells[f_strColumnName].Value;
                if (l_objRow.Visible && l_objValue != null && l_objValue.ToString().StartsWith(l_strKey, StringComparison.OrdinalIgnoreCase))
                {
                    f_objGrid.ClearSelection();
                    l_objRow.Selected = true;
                    f_objGrid.CurrentCell = l_objRow.Cells[f_strColumnName].Visible ? l_objRow.Cells[f_strColumnName] : f_objGrid.CurrentCell;
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// The user-interface name of a segment's instrument: the string that CUIFunctions.GetInstrumentTypeForString
        /// turns back into the instrument type ("FUTURE" for MCX and NCDEX, "EQUITY" or "F&amp;O" for NSE as the
        /// instrument type is 1 or 2, "EQUITY" for BSE, "CDS" for MCX-SX, "NDSOM" for CCIL's NDS-OM, "METAL" for LME's metals); empty for any other segment.
        /// </summary>
        public static short GetStringForInstrument(int f_nSegmentId, int f_nInstrumentType, ref string f_strInstrumentType)
        {
            switch (f_nSegmentId)
            {
                case 2:
                case 9: f_strInstrumentType = "FUTURE"; break;
                case 3: f_strInstrumentType = "EQUITY"; break;
                case 4: f_strInstrumentType = (f_nInstrumentType == 2) ? "F&O" : "EQUITY"; break;
                case 34: f_strInstrumentType = "CDS"; break;
                // CCIL (24): its NDS-OM instrument (1), "NDSOM", as 005's debt and money windows list it.
                case 24:
                    if (f_nInstrumentType != CCommonTagConstants.TERMINAL_CCIL_RBI_NDS_OM_INST) { f_strInstrumentType = ""; return FAILURE1; }
                    f_strInstrumentType = CTerminalConstants.LORVADEX_INSTRUMENT_CCIL_RBI_NDS_OM; break;
                // LME (7): its metal instrument (1), "METAL", as the LME report windows take their touchlines.
                case 7:
                    if (f_nInstrumentType != (int)InstrumentType.INSTRUMENT_TYPE_METAL) { f_strInstrumentType = ""; return FAILURE1; }
                    f_strInstrumentType = CTerminalConstants.LORVADEX_INSTRUMENT_LME_METAL; break;
                default: f_strInstrumentType = ""; return FAILURE1;
            }
            return SUCCESS1;
        }

        /// <summary>
        /// The bytes of a fixed-size feed field (an exchange symbol) up to its first NUL, so that the ASCII string
        /// made of them carries no padding: the LME windows key their touchlines with it.
        /// </summary>
        public static byte[] TrimByteArray(byte[] f_btArray)
        {
            if (f_btArray == null)
            {
                return new byte[0];
            }
            int l_nLength = Array.IndexOf(f_btArray, (byte)0);
            if (l_nLength < 0)
            {
                l_nLength = f_btArray.Length;
            }
            byte[] l_btTrimmed = new byte[l_nLength];
            Buffer.BlockCopy(f_btArray, 0, l_btTrimmed, 0, l_nLength);
            return l_btTrimmed;
        }

        public static string GetStringForSegment(int f_nSegmentId)
        {
            switch (f_nSegmentId)
            {
                case 2: return CTerminalConstants.LORVADEX_SEGMENT_MCX;
                case 3: return CTerminalConstants.LORVADEX_SEGMENT_BSE;
                case 4: return CTerminalConstants.LORVADEX_SEGMENT_NSE;
                case 5: return CTerminalConstants.LORVADEX_SEGMENT_COMEX;
                case 6: return CTerminalConstants.LORVADEX_SEGMENT_DJ;
                case 7: return CTerminalConstants.LORVADEX_SEGMENT_LME;
                case 8: return CTerminalConstants.LORVADEX_SEGMENT_NYMEX;
                case 9: return CTerminalConstants.LORVADEX_SEGMENT_NCDEX;
                case 10: return CTerminalConstants.LORVADEX_SEGMENT_DGCX;
                case 11: return CTerminalConstants.LORVADEX_SEGMENT_TICKERWIRE;
                case 12: return CTerminalConstants.LORVADEX_SEGMENT_FOREX;
                case 13: return CTerminalConstants.LORVADEX_SEGMENT_PRECIOUSMETAL;
                case 14: return CTerminalConstants.LORVADEX_SEGMENT_CORPORATEDATABASE;
                case 15: return CTerminalConstants.LORVADEX_SEGMENT_NMCE;
                case 16: return CTerminalConstants.LORVADEX_SEGMENT_DFM;
                case 17: return CTerminalConstants.LORVADEX_SEGMENT_DOMESTICFOREX;
                case 18: return CTerminalConstants.LORVADEX_SEGMENT_BUSINESSSTANDARD;
                case 19: return CTerminalConstants.LORVADEX_SEGMENT_PREMIUMFEATURES;
                case 20: return CTerminalConstants.LORVADEX_SEGMENT_REUTERS;
                case 21: return CTerminalConstants.LORVADEX_SEGMENT_PTI;
                case 22: return CTerminalConstants.LORVADEX_SEGMENT_COMTRENDZ;
                case 24: return CTerminalConstants.LORVADEX_SEGMENT_CCIL;
                case 26: return CTerminalConstants.LORVADEX_SEGMENT_FIMMDA;
                case 27: return CTerminalConstants.LORVADEX_SEGMENT_LIBOR;
                case 28: return CTerminalConstants.LORVADEX_SEGMENT_MUTUAL_FUND;
                case 29: return CTerminalConstants.LORVADEX_SEGMENT_AGRIWATCH;
                case 30: return CTerminalConstants.LORVADEX_SEGMENT_MONEY_MARKET;
                case 31: return CTerminalConstants.LORVADEX_SEGMENT_RBI;
                case 33: return CTerminalConstants.LORVADEX_SEGMENT_FEDAI;
                case 34: return CTerminalConstants.LORVADEX_SEGMENT_MCX_SE;
                case 35: return CTerminalConstants.LORVADEX_SEGMENT_NCX;
                case 36: return "USE";
                case 38: return CTerminalConstants.LORVADEX_SEGMENT_ECOIND;
                case 40: return CTerminalConstants.LORVADEX_SEGMENT_NSEL;
                case 41: return CTerminalConstants.LORVADEX_SEGMENT_TULLETT;
                case 42: return CTerminalConstants.LORVADEX_SEGMENT_GLOBAL_INDICES;
                case 43: return CTerminalConstants.LORVADEX_SEGMENT_INSURANCE;
                case 44: return CTerminalConstants.LORVADEX_SEGMENT_TPCONTENTS;
                case 45: return CTerminalConstants.LORVADEX_SEGMENT_SGX;
                case 46: return CTerminalConstants.LORVADEX_SEGMENT_ICE;
                case 47: return CTerminalConstants.LORVADEX_SEGMENT_GENERAL_FEED;
                case 48: return CTerminalConstants.LORVADEX_SEGMENT_CBOT;
                case 49: return CTerminalConstants.LORVADEX_SEGMENT_CME;
                case 50: return CTerminalConstants.LORVADEX_SEGMENT_BURSA_MALAYSIA;
                case 52: return CTerminalConstants.LORVADEX_SEGMENT_SMX;
                case 54: return CTerminalConstants.LORVADEX_SEGMENT_LIFFE;
                case 55: return CTerminalConstants.LORVADEX_SEGMENT_GBOT;
                case 56: return CTerminalConstants.LORVADEX_SEGMENT_BFX;
                case 57: return CTerminalConstants.LORVADEX_SEGMENT_DCE;
                case 59: return CTerminalConstants.LORVADEX_SEGMENT_CSE;
                case 60: return CTerminalConstants.LORVADEX_SEGMENT_ACE;
                case 62: return CTerminalConstants.LORVADEX_SEGMENT_CMOTS_NEWS;
                case 64: return CTerminalConstants.LORVADEX_SEGMENT_BCX;
                case 66: return CTerminalConstants.LORVADEX_SEGMENT_ICEX;
                case 67: return CTerminalConstants.LORVADEX_SEGMENT_FBIL;
                case 68: return CTerminalConstants.LORVADEX_SEGMENT_NSECOM;
                case 69: return CTerminalConstants.LORVADEX_SEGMENT_BSECOM;
                default: return "";
            }
        }
    }
}
