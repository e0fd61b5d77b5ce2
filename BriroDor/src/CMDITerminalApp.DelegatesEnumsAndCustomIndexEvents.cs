/*
 * Declares the shared pieces of the main terminal form: delegate types that the form and its child
 * windows use to push data, lookups and status text; enums whose members name settings, filters
 * and plug-in response codes; and fixed-size structures for plug-in requests and responses. It
 * also defines a WebClient subclass for FTP downloads, and the handlers that connect the custom
 * index portfolio window to the form. ReadCustomIdxFile loads a per-user custom index XML file
 * into a CustomIndexCalcDetails object. For each scrip it records base values and a two-step
 * exchange fallback order. GetKeyFromPreferredExchange checks the user's privilege for one
 * exchange code and then searches the portfolio for a matching key.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml;
using TickerPlant_UI;
using TickerPlant_Common;
using WindowsTimer = System.Threading.Timer;
using System.Threading;

using Tickerplant_CustomIndex;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Private and Public Class, Event and Delegate Members

        #region Class Members

        /// <summary>
        /// Static, so one flag is shared by every instance of the form; it starts false until some
        /// other code sets it.
        /// </summary>
        public static bool m_bDomainLoginEnabled = false;

        #endregion

        #region Event Members
        #endregion

        #region Delegate Members


        /// <summary>
        /// WebClient that downloads over FTP in active, binary mode
        /// </summary>
        public class MyWebClient : WebClient
        {
            /// <summary>
            /// The cast below accepts only FTP requests, so this client works only with ftp URIs;
            /// for any other scheme the base request is not an FtpWebRequest and the cast throws
            /// InvalidCastException.
            /// </summary>
            protected override WebRequest GetWebRequest(Uri address)
            {
                FtpWebRequest request = (FtpWebRequest)base.GetWebRequest(address);

                // Active mode: the server opens the data connection back to the client instead of
                // the client connecting to the server.
                request.UsePassive = false;
                // The control connection is closed after each request rather than reused for later
                // downloads.
                request.KeepAlive = false;
                request.UseBinary = true;
                // The method is always set to download, whatever operation the caller used on the
                // WebClient.
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                // The value is in milliseconds, so 30 * 1000 lets a read or write on the data
                // stream wait up to 30 seconds.
                request.ReadWriteTimeout = 30 * 1000;
                return request;
            }
        }

        /// <summary>
        /// public delegate void DataChartWindowLoad(object f_objData)
        /// </summary>
        /// <param name="f_objData">type of objdata as object</param>
        public delegate void DataChartWindowLoad(object f_objData);

        // Delegate For Processing Cross Thread  Operations

        public delegate void CrossThreadDeleGate(CGeneralMessage f_objGeneralMessage);

        /// <summary>
        /// represent to call online minute data
        /// </summary>
        /// <param name="f_objMarketWatchDataInfo"></param>
        /// <param name="f_strKeyInfo"></param>
        /// <param name="f_nOnlineFlag"></param>
        private delegate void m_delProcessOnlineMinuteData(CMarketWatchDataInfo f_objMarketWatchDataInfo, string f_strKeyInfo, short f_nOnlineFlag);

        // These are events for the Child Windows

        // This event is used for calls TickWatch and Option Activity
        public delegate short m_objDelegateToPumpData(CGeneralMessage f_objGeneralMessage, short f_objOnlineFlag);

        // This event is used for pumping news data
        public delegate short m_objDelegateToPumpNewsData(CGeneralMessage f_objGeneralMessage, short f_objOnlineFlag);

        // This event is used for pumping query module data to the active window
        public delegate short m_objDelegateToPumpQueryModuleDataToActiveWindow(CGeneralMessage f_objGeneralMessage);

        // This event is used for pumping a news data set
        public delegate short m_objNewsDelegateToPumpDataSet(DataSet f_objDataSet);

        // This event is used for calls calculators
        public delegate short m_objDelegateToPumpDataToOptionCalculator(CGeneralMessage f_objGeneralMessageDataInfoOptionCaculator, short f_nOnlineFlag);

        // This event is used for calls Pivot Point Calculator
        public delegate short m_objDelegateToPumpDataToPivotPointCalculator(CGeneralMessage f_objGeneralMessageDataInfoOptionCaculator, short f_nOnlineFlag);

        //// This event is used for calls OPTION GREEKSCHART

        public delegate short m_objDelegateToPumpDataToOptionGreeksChart(CGeneralMessage f_objGeneralMessageDataInfoOptionGreeksChart, short f_nOnlineFlag);

        //// This event is used for calls OPTION CHAIN
        public delegate short m_objDelegateToPumpDataToOptionChain(CGeneralMessage f_objGeneralMessageDataInfoOptionCaculator, short f_nOnlineFlag);

        // This event is used for calls Forward calculators
        public delegate short m_objDelegateToPumpDataToFWDCalculator(CGeneralMessage f_objGeneralMessageDataInfoFwdCalculator);

        // This event is used for calls BondCalculator
        public delegate short m_objDelegateToPumpDataToBondCalculator(CGeneralMessage f_objGeneralMessageDataInfoBondCalculator, short f_nOnlineFlag);
        //BondCalculatorView
        public delegate short m_objDelegateToPumpDataToBondCalcView(CGeneralMessage f_objGeneralMessageDataInfoBondCalculator, short f_nOnlineFlag);

        // This event is used for calls Parity Calculators
        public delegate short m_objDelegateToPumpDataToParityCalculator(CGeneralMessage f_objGeneralMessageDataInfoParityCaculator);

        // This event is used for calls Spot Rate Calculators
        public delegate short m_objDelegateToPumpDataToSpotRateCalculator(CGeneralMessage f_objGeneralMessageDataInfoSpotRateCaculator);

        //// This event is used for calls Cross Currency Matrix
        public delegate short m_objDelegateToPumpDataToCrossCurrenyMatrix(CGeneralMessage f_objGeneralMessageDataInfoCrossCurrenyMatrix);
        //// This event is used for calls Advance Decline
        public delegate short m_objDelegateToPumpDataToAdvanceDeclines(CGeneralMessage f_objGeneralMessage);

        // This event is used for Event Tracker window
        public delegate short m_objDelegateToPumpDataToEventTracker(CGeneralMessage f_objGeneralMessage);

        // This event is used for equity price analysis ( VolumeToppers )
        public delegate short m_objDelegateToPumpDataToEQPriceAnalysisTopLosers(CGeneralMessage f_objGeneralMessage);
        /// <summary>
        /// Top gainers and volume toppers use the same single-message signature as the top losers
        /// delegate above.
        /// </summary>
        public delegate short m_objDelegateToPumpDataToEQPriceAnalysisTopGainers(CGeneralMessage f_objGeneralMessage);
        public delegate short m_objDelegateToPumpDataToEQPriceAnalysisVolumeToppers(CGeneralMessage f_objGeneralMessage);

        // This event is used for Time and Sales window
        public delegate short m_objDelegateToPumpDataToTimeNSales(CCommonFeedDataInfo f_objCommonFeedDataInfo);

        // This event is used for Tick Watch window
        public delegate short m_objDelegateToPumpDataToTickWatch(CGeneralMessage f_objGeneralMessageDataInfoTickWatch, short f_nOnlineFlag);

        // This Event is used for NSECommodity Bulk Deals (ClosingPrice) window
        public delegate short m_objDelegateToPumpDataToBulkDeal(CGeneralMessage f_objGeneralMessage);

        // This Event is used for Composite Evaluation Report window
        public delegate short m_objDelegateToPumpDataToCompositeEvaluationReport(CGeneralMessage f_objGeneralMessage);

        /// <summary>
        /// Takes only a window state flag and returns nothing, unlike the data pump delegates
        /// around it, which return a short.
        /// </summary>
        public delegate void m_objDelegateToPumpDataToMWForMiniMaxi(bool WindowState);

        /// <summary>
        /// The LME cash price, LME summary and warehouse report windows are each fed one
        /// CGeneralMessage and return a short.
        /// </summary>
        public delegate short m_objDelegateToPumpDataToLMECashPriceReport(CGeneralMessage f_objGeneralMessage);
        public delegate short m_objDelegateToPumpDataToLMESummaryReport(CGeneralMessage f_objGeneralMessage);
        public delegate short m_objDelegateToPumpDataToWareHouseReport(CGeneralMessage f_objGeneralMessage);

        // Chart selection
        public delegate void m_objCallSelectChart(string f_strKey, int f_nContractType, int f_nMessageType, string f_strChartTitle, string f_strViewType);

        // Lookups for economic indicators, issuers and debt instruments
        public delegate void m_objGetCountryName(string f_strInstrumentType, ref ArrayList f_nCountryName);
        /// <summary>
        /// Each lookup delegate returns its result by filling the ArrayList passed by ref, or, for
        /// the instrument-type lookup, the int passed by ref, rather than through a return value.
        /// </summary>
        public delegate void m_objGetECOINDIndiaFrequencyName(string f_strIndicatorName, ref ArrayList f_objFrequencyArraylist);
        public delegate void m_objGetECOINDIndicatorName(string f_strInstrumentType, ref ArrayList f_nCountryName);
        public delegate void m_objGetFrequencyName(string f_StrCountryName, ref ArrayList f_nFrequencyName);
        public delegate void m_objGetIssuerTypeList(ref ArrayList f_nIssuerTypeList);
        public delegate void m_objGlobalIndicesGetInstrumentType(string l_strSymbol, ref int f_nInstrumentType);
        public delegate void m_objIssuerList(ref ArrayList f_nIssuerList);
        public delegate void m_objIssuerTypeList(string f_strIssuer, ref ArrayList f_nIssuerList);
        public delegate void m_objNSEDEBTISINInstrumentList(string f_strISIN, string f_strSymbol, ref ArrayList f_nNSEDEBTISINInstrumentList);
        public delegate void m_objNSEDEBTInstrumentList(ref ArrayList f_nNSEDEBTInstrumentList);
        public delegate void m_objNSEDEBTIssuerList(string f_strInstrument, ref ArrayList f_nNSEDEBTIssuerList);

        // This event is used to update the Status while processing Online Static Data
        // f_strDataStatus will Contain the Current Processing FTCode

        public delegate void m_objSetDataStatus(string f_strDataStatus);
        /// <summary>
        /// Same signature as m_objSetDataStatus, kept as a separate delegate type for the
        /// dated-column status.
        /// </summary>
        public delegate void m_objSetDataStatusDatedColumn(string f_strDataStatus);

        /// <summary>
        /// private int NORVINORTICKER_INTERVAL
        /// </summary>
        private static int NORVINORTICKER_INTERVAL = 10000;           // Ticker Plant NewsTicker interval
        /// <summary>
        /// Ticker colours used when not online; the two _ONLINE fields below are the colours used
        /// in online mode.
        /// </summary>
        private static Color NORVINORTICKER_BACKCOLOR = Color.Black;  // Ticker Plant NewsTicker BackColor
        private static Color NORVINORTICKER_FORECOLOR = Color.Yellow; // Ticker Plant NewsTicker ForeColor
        private static Color NORVINORTICKER_FORECOLOR_ONLINE = Color.White;  // Ticker Plant NewsTicker ForeColor In Online
        private static Color NORVINORTICKER_BACKCOLOR_ONLINE = Color.DarkGreen;  // Ticker Plant NewsTicker BackColor In Online
        /// <summary>
        /// Delegates for work started off the UI thread: the ticker, equity symbol loading by
        /// contract message type, and parsing raw row bytes into a CGeneralMessage.
        /// </summary>
        public delegate void ExecuteFunctionAsyncTicker();


        public delegate DataTable ExecuteFunctionAsyncGetEQSymbols(int f_nContractMessageType);
        public delegate TickerPlant_Common.CGeneralMessage ExecuteFunctionAsync(byte[] f_btRowData);



        /// <summary>
        /// Reports that a process has finished, identified by a unique key together with a sheet
        /// identifier key.
        /// </summary>
        public delegate void DelegateProcessCompleted(string f_strUniqueKey, string f_strSheetIdentifierKey);

        /// <summary>
        /// Static and created once, so every instance of the form shares this one symbol list.
        /// </summary>
        private static ArrayList m_objArrAllSymbols = new ArrayList();

        #endregion

        #region Enumerations

        /// <summary>
        /// Each exchange has a VOLUME member on an even number and its VALUE member on the next odd
        /// number, running from 0 to 17 with no gaps.
        /// </summary>
        private enum BulkDealConfigSettings
        {
            BSEEQVOLUME = 0,
            BSEEQVALUE = 1,
            NSEEQVOLUME = 2,
            NSEEQVALUE = 3,
            NSEFAOVOLUME = 4,
            NSEFAOVALUE = 5,
            MCXFAOVOLUME = 6,
            MCXFAOVALUE = 7,
            NCDEXFAOVOLUME = 8,
            NCDEXFAOVALUE = 9,
            MCXSXFAOVOLUME = 10,
            MCXSXFAOVALUE = 11,
            NSECURFAOVOLUME = 12,
            NSECURFAOVALUE = 13,
            MCXSEEQVOLUME = 14,
            MCXSEEQVALUE = 15,
            MCXSXDERVOLUME = 16,
            MCXSXDERVALUE = 17
        }

        /// <summary>
        /// DEFAULT is 3 and sits between the full and incremental variants, so code must not assume
        /// the numbers follow any order of size.
        /// </summary>
        public enum DownloadType
        {
            FULL = 0,
            INCREMENTAL = 1,
            FULLMAX = 2,
            DEFAULT = 3,
            FULLMIN = 4,
            CURRENTDAYANDINCREMENTAL = 5,
            FTP = 6
        }

        /// <summary>
        /// Members run from 0 to 18 with no gaps; the gap-value members (6, 7) come after the
        /// high/low members rather than next to UPSIDEGAP and DOWNSIDEGAP.
        /// </summary>
        private enum EventTrackerConfigSettings
        {
            UPSIDEGAP = 0,
            DOWNSIDEGAP = 1,
            DAYHIGH = 2,
            DAYLOW = 3,
            WEEK52HIGH = 4,
            WEEK52LOW = 5,
            UPSIDEGAPVALUE = 6,
            DOWNSIDEGAPVALUE = 7,
            VOLUMECROSSOVER = 8,
            OICROSSOVER = 9,
            MONTHHIGH = 10,
            MONTHLOW = 11,
            WEEKHIGH = 12,
            WEEKLOW = 13,
            WEEKVOLUMECROSSOVER = 14,
            NEAR52WEEKHIGH = 15,
            NEAR52WEEKLOW = 16,
            LIFETIMEHIGH = 17,
            LIFETIMELOW = 18
        }

        /// <summary>
        /// Values run from 0 to 92 with no gaps. Some names repeat members of
        /// EventTrackerConfigSettings with different numbers (for example UPSIDEGAP is 24 here and
        /// 0 there), so the two enums cannot be cast into each other.
        /// </summary>
        private enum FilterCriteria
        {
            EXCHANGE = 0,
            INDEX_CODE = 1,
            SECTOR_CODE = 2,
            GROUP_NAME = 3,
            NO_OF_RECORDS = 4,
            VOLUME = 5,
            INSTRUMENT_NAME = 6,
            BUYERSELLER = 7,
            INSTRUMENT_TYPE = 8,
            TRADING_TYPE = 9,
            SYMBOL = 10,
            RANGE = 11,
            VOLUME_FROM = 12,
            VOLUME_TO = 13,
            LTP_FROM = 14,
            LTP_TO = 15,
            SYMBOL_TO_COMPARE = 16,
            MUTUALFUND_NAME = 17,
            MUTUALFUND_SCHEME_NAME = 18,
            MUTUALFUND_CATEGORY_NAME = 19,
            MUTUALFUND_PERIOD = 20,
            TAB_INDEX = 21,
            DECIMAL = 22,
            UNITS = 23,
            UPSIDEGAP = 24,
            DOWNSIDEGAP = 25,
            DAYHIGH = 26,
            DAYLOW = 27,
            WEEK52HIGH = 28,
            WEEK52LOW = 29,
            MUTUALFUND_TYPE_SCHEME = 30,
            PRICE = 31,
            YIELD = 32,
            BOOKINDICATOR = 33,
            INDEXNAME = 34,
            CURRENCY = 35,
            VALUE = 36,
            UPSIDEGAPVALUE = 37,
            DOWNSIDEGAPVALUE = 38,
            SPOT_GROUP = 39,
            GRADE = 40,
            SPOT_LOCATION = 41,
            LABEL_VAL = 42,
            PERIOD = 43,
            FROM_DATE = 44,
            TO_DATE = 45,
            REPORT_TYPE = 46,
            SPLITTER_LEFT_SPLITTER_DISTANCE = 47,
            SPLITTER_RIGHT_SPLITTER_DISTANCE = 48,
            SPLITTER_MAIN_SPLITTER_DISTANCE = 49,
            LEFT_COLLAPSED = 50,
            RIGHT_COLLAPSED = 51,
            REPORT = 52,
            DESCR = 53,
            SPLITTER_TOP_SPLITTER_DISTANCE = 54,
            SPLITTER_MIDDLE_SPLITTER_DISTANCE = 55,
            MONTH_YEAR = 56,
            BOARD_MEETING_TYPE = 57,
            BAR_REVERSAL = 58,
            STOCK_TREND = 59,
            UPSIDE_GAP_VALUEFAO = 60,
            DOWNSIDE_GAP_VALUEFAO = 61,
            UPSIDE_GAP_VALUEEQIDX = 62,
            DOWNSID_EGAP_VALUEEQIDX = 63,
            ISSUE_NAME = 64,
            ISSUE_TYPE = 65,
            FTCODE = 66,
            SOURCE = 67,
            REPORTTYPE_CODE = 68,
            GROUP_BY = 69,
            INSURER_SECTOR_CODE = 70,
            INSURER_TYPE_CODE = 71,
            PREMIUM_TYPE_CODE = 72,
            UNUSUAL_CRASHERS_REPORT_TYPE_CODE = 73,
            OPENGAP_FROM = 74,
            OPENGAP_TO = 75,
            OPENGAP = 76,
            BPLR_SECTOR_CODE = 77,
            BPLR_FTCODE = 78,
            BPLR_RATE = 79,
            REPOINDICATOR = 80,
            MONTH = 81,
            YEAR = 82,
            SERIESGROUP = 83,
            SERIES = 84,
            Xpercent = 85,
            XpercentLow = 86,
            XpercentHigh = 87,
            ReversalValueLow = 88,
            ReversalValueHigh = 89,
            MUTULFUNDMAINCATEGORYNAME = 90,
            MUTULFUNDPLAN = 91,
            CHECKEDCOLOR = 92
        }

        /// <summary>
        /// FLASH_BACKCOLOR is 10 and comes after the SPECIAL colours, not next to FLASH_FORECOLOR
        /// at 7.
        /// </summary>
        private enum FilteredNewsVisualSettings
        {
            FONT_NAME = 0,
            FONT_SIZE = 1,
            FONT_STYLE = 2,
            EVENROW_FORECOLOR = 3,
            EVENROW_BACKCOLOR = 4,
            ODDROW_BACKCOLOR = 5,
            ODDROW_FORECOLOR = 6,
            FLASH_FORECOLOR = 7,
            SPECIAL_BACKCOLOR = 8,
            SPECIAL_FORECOLOR = 9,
            FLASH_BACKCOLOR = 10
        }

        /// <summary>
        /// Five label appearance settings, numbered 0 to 4.
        /// </summary>
        private enum LblVisualSettings
        {
            BACK_COLOR = 0,
            FORE_COLOR = 1,
            FONT_NAME = 2,
            FONT_SIZE = 3,
            FONT_STYLE = 4
        }

        /// <summary>
        /// Codes start at 1, so a value of 0 matches no member.
        /// </summary>
        public enum PlugInInInterfaceResponseCode
        {
            TERMINAL_PLUGIN_RESPONSECODE_LOGGED_SUCCESSFUL = 1,
            TERMINAL_PLUGIN_RESPONSECODE_INVALID_CREDENTIALS = 2,
            TERMINAL_PLUGIN_RESPONSECODE_USER_NOT_LOGGED_IN = 3,
            TERMINAL_PLUGIN_RESPONSECODE_SERVER_DISCONNECT = 4,
            TERMINAL_PLUGIN_RESPONSECODE_INVALID_SEGMENT = 5,
            TERMINAL_PLUGIN_RESPONSECODE_INVALID_INSTRUMENTTYPE = 6,
            TERMINAL_PLUGIN_RESPONSECODE_INVALID_REQUESTTYPE = 7,
            TERMINAL_PLUGIN_RESPONSECODE_INVALID_INPUT = 8,
            TERMINAL_PLUGIN_RESPONSECODE_METHOD_FAILED = 9,
            TERMINAL_PLUGIN_RESPONSECODE_NO_REQUEST_PENDING = 10,
            TERMINAL_PLUGIN_RESPONSECODE_NO_DATA_AVAILABLE = 11,
            TERMINAL_PLUGIN_RESPONSECODE_INVALID_REQUEST = 12,
            TERMINAL_PLUGIN_RESPONSECODE_PREVIOUS_REQUEST_PENDING = 13
        }

        /// <summary>
        /// A volume threshold plus upper and lower bounds for the last traded price and the
        /// percentage change, numbered 0 to 4.
        /// </summary>
        private enum StrategyTrackerConfigSettings
        {
            VOLUME = 0,
            LTP_MORE_THAN = 1,
            LTP_LESS_THAN = 2,
            PERCENTCHANGE_MORE_THAN = 3,
            PERCENTCHANGE_LESS_THAN = 4
        }

        /// <summary>
        /// EVEN_COLOR is 7 while ODD_COLOR is 0, so the row colours are not next to each other.
        /// </summary>
        private enum VisualSettings
        {
            ODD_COLOR = 0,
            FORE_COLOR = 1,
            FONT_NAME = 2,
            FONT_SIZE = 3,
            FONT_STYLE = 4,
            DGV_BORDER_STYLE = 5,
            GRID_COLOR = 6,
            EVEN_COLOR = 7,
            UPTICK_COLOR = 8,
            DOWNTICK_COLOR = 9,
            COLUMN_FORE_COLOR = 10,
            COLUMN_BACK_COLOR = 11
        }

        #endregion

        #endregion

        #region TickerPlant

        /// <summary>
        /// Structure to represent TickerPlant Key ( Data Production Key inside interface )
        /// </summary>
        public struct tagInfoFeedTickerPlantKey
        {
            /// <summary>
            /// The three Int32 fields together make up one key; no StructLayout attribute is given,
            /// so the C# default for structs (sequential) applies.
            /// </summary>
            public Int32 SegmentId;           // Specifies the Segment Id ( NSE/BSE/MCX )
            public Int32 InstrumentType;      // Specifies the Instrument Type
            public Int32 FTCode;              // Specifies FTCode
        }

        /// <summary>
        /// ISIN key of 100 bytes
        /// </summary>
        public struct tagInfoFeedISINKey
        {
            /// <summary>
            /// When marshaled, ISINCode is laid out inline as exactly 100 unsigned bytes; the
            /// managed array should be allocated at that length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.U1)]
            public byte[] ISINCode;
        }

        /// <summary>
        /// ISIN key of 20 bytes
        /// </summary>
        public struct tagInfoFeedISINKey20
        {
            /// <summary>
            /// Same as tagInfoFeedISINKey but with a 20-byte inline code.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
            public byte[] ISINCode;
        }

        /// <summary>
        /// Header of a plug-in interface request
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagInfoFeedRequestMessageHeader
        {
            /// <summary>
            /// With Pack = 1 and no padding, the header marshals to 4 + 4 + 4 + 20 = 32 bytes.
            /// </summary>
            public Int32 SegmentId;
            public Int32 InstrumentType;
            public Int32 RequestType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
            public byte[] VersionNo;
        }

        /// <summary>
        /// Response of a plug-in interface request
        /// </summary>
        public struct tagInfoFeedOutputResponseStr
        {
            /// <summary>
            /// Marshaled fields total 32 + 50 + 100 = 182 bytes; with no StructLayout attribute
            /// here, default packing may add padding after the byte arrays.
            /// </summary>
            public tagInfoFeedRequestMessageHeader InfoFeedMessageHeader;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
            public byte[] UserKey;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.U1)]
            public byte[] ResponseMessage;
        }

        /// <summary>
        /// Plug-in interface request with 100 byte ISIN keys
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagInfoFeedPlugInInterfaceRequestStr
        {
            /// <summary>
            /// With Pack = 1 this marshals to 32 + 4 + 10000 × 100 + 4 + 4 = 1,000,044 bytes. The
            /// ISIN key array is always laid out with all 10,000 slots, whatever NoOfRecords holds.
            /// </summary>
            public tagInfoFeedRequestMessageHeader InfoFeedMessageHeader;
            public Int32 NoOfRecords;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10000, ArraySubType = UnmanagedType.Struct)]
            public tagInfoFeedISINKey[] InfoFeedISINKey;
            public Int32 nFromTime;
            public Int32 nToTime;
        }

        /// <summary>
        /// Plug-in interface request with 20 byte ISIN keys
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagInfoFeedPlugInInterfaceRequestStr20
        {
            /// <summary>
            /// The same layout with 20-byte keys marshals to 32 + 4 + 10000 × 20 + 4 + 4 = 200,044
            /// bytes.
            /// </summary>
            public tagInfoFeedRequestMessageHeader InfoFeedMessageHeader;
            public Int32 NoOfRecords;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10000, ArraySubType = UnmanagedType.Struct)]
            public tagInfoFeedISINKey20[] InfoFeedISINKey;
            public Int32 nFromTime;
            public Int32 nToTime;
        }

        /// <summary>
        /// Request and response time with the response status
        /// </summary>
        public struct tagInfoFeedRequestResponseTimeAndStatusStr
        {
            /// <summary>
            /// Holds managed DateTime values and carries no marshaling attributes, unlike the
            /// request structures above.
            /// </summary>
            public DateTime RequestDateTime;
            public DateTime ResponseDateTime;
            public short ResponseStatus;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true with f_strKey set only when the portfolio search leaves at least one row in
        /// the first table of the DataSet; otherwise it returns false and clears f_strKey.
        /// </summary>
        private bool GetKeyFromPreferredExchange(int f_nPreferredExchange, int f_nFtCode, byte[] f_btSeries, short f_nMarketType, ref string f_strKey)
        {
            bool l_nretValue = false;
            int l_nsegment = 0;
            int l_ninstType = 0;

            DataSet l_ds = new DataSet();

            // Only the codes 4, 3 and 34 map to a segment and instrument type, and each returns
            // false with an empty key at once if the user lacks the privilege. For any other
            // value, the segment and instrument type stay 0 and the search runs without a
            // privilege check.
            switch (f_nPreferredExchange)
            {
                case 4:
                    l_nsegment = 4;
                    l_ninstType = 1;
                    if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(l_nsegment, l_ninstType) == 0)
                    {
                        f_strKey = "";
                        return false;
                    }
                    break;
                case 3:
                    l_nsegment = 3;
                    l_ninstType = 1;
                    if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(l_nsegment, l_ninstType) == 0)
                    {
                        f_strKey = "";
                        return false;
                    }
                    break;
                case 34:
                    l_nsegment = 34;
                    l_ninstType = 3;
                    if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(l_nsegment, l_ninstType) == 0)
                    {
                        f_strKey = "";
                        return false;
                    }
                    break;
            }
            // The DataSet is created fresh for each call and passed by ref, so the row check below
            // sees only what this search put into it.
            PortFolioCustomIndexSearch(l_nsegment, l_ninstType, f_nFtCode, f_btSeries, f_nMarketType, ref l_ds, ref f_strKey);
            // The check tests the table count before looking at Tables[0], so an empty DataSet is
            // treated as no match instead of throwing.
            if (l_ds.Tables.Count > 0 && l_ds.Tables[0].Rows.Count > 0)
            {
                l_nretValue = true;
            }
            else
            {
                l_nretValue = false;
                f_strKey = "";
            }
            return l_nretValue;
        }

        /// <summary>
        /// Returns 0 once the file parses, even if no element named after the index is found, in
        /// which case f_calDetails is left as it was. Returns -1 for an empty or null symbol, a
        /// missing folder or file, or any parse or conversion error.
        /// </summary>
        private short ReadCustomIdxFile(string f_strSpreadSymbol, ref CustomIndexCalcDetails f_calDetails)
        {

            try
            {
                // The folder is the startup path, then the logged-on user id with trailing null
                // characters removed, then "Custom Index", so each user reads only the indexes in
                // their own folder.
                string l_stripfilepath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Custom Index";
                if (f_strSpreadSymbol == "" || f_strSpreadSymbol == null) return -1;
                if (!System.IO.Directory.Exists(l_stripfilepath))
                    return -1;
                // The "IDX:" prefix is removed for the file name. Example: "IDX:MYINDEX" reads
                // MYINDEX.idx, and the root element searched for below is also named MYINDEX.
                string l_strfilename = l_stripfilepath + "\\" + f_strSpreadSymbol.Replace("IDX:", "") + ".idx";
                if (!System.IO.File.Exists(l_strfilename))
                    return -1;

                XmlDocument l_document = new XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities while
                // loading.
                l_document.XmlResolver = null;

                XmlNodeList l_childnodelist1;
                XmlNode l_childnode1;
                XmlNodeList l_subchildnodelist;

                try
                {
                    // The whole file is read into a string and then parsed; malformed XML throws
                    // and ends in the inner catch, which returns -1.
                    l_document.LoadXml(File.ReadAllText(l_strfilename));
                    if (l_document.HasChildNodes)
                    {
                        // Only the first element with the index's name is used; any later elements
                        // with the same name are ignored.
                        l_childnodelist1 = l_document.GetElementsByTagName(f_strSpreadSymbol.Replace("IDX:", ""));
                        if (l_childnodelist1.Count > 0)
                        {
                            // IndexName keeps the caller's symbol with its "IDX:" prefix, while
                            // the XML element names do not have the prefix.
                            f_calDetails.IndexName = f_strSpreadSymbol;
                            l_childnode1 = l_childnodelist1.Item(0);

                            if (f_strSpreadSymbol.Replace("IDX:", "") == l_childnode1.Name && l_childnode1.HasChildNodes)
                            {
                                // Child elements may come in any order; names that match no case
                                // below are skipped.
                                foreach (XmlNode l_innerxmlnode in l_childnode1)
                                {
                                    switch (l_innerxmlnode.Name)
                                    {
                                        case "KEYS":
                                            l_subchildnodelist = l_innerxmlnode.ChildNodes;
                                            foreach (XmlNode l_newxmlnode in l_subchildnodelist)
                                            {
                                                if (l_newxmlnode.Name == "KEY")
                                                {
                                                    // KEY text is split on ';' into five fields: scrip
                                                    // key, base last traded price, base share capital,
                                                    // base free-float share capital and base market
                                                    // capital. A KEY with fewer than five fields throws
                                                    // IndexOutOfRangeException and ends in the inner
                                                    // catch with -1.
                                                    string[] l_symbolnamesarr = l_newxmlnode.InnerText.Split(';');
                                                    CustomIndexCalcScripDetails l_scripdetails = new CustomIndexCalcScripDetails();
                                                    l_scripdetails.ScripKey = l_symbolnamesarr[0];
                                                    l_scripdetails.BaseLTP = Convert.ToDouble(l_symbolnamesarr[1]);
                                                    l_scripdetails.BaseShareCapital = Convert.ToDouble(l_symbolnamesarr[2]);
                                                    l_scripdetails.BaseFreeFloatShareCapital = Convert.ToDouble(l_symbolnamesarr[3]);
                                                    l_scripdetails.BaseMarketCapital = Convert.ToDouble(l_symbolnamesarr[4]);
                                                    // The current values start at zero and are filled in
                                                    // later from live data; only the base values come
                                                    // from the file.
                                                    l_scripdetails.CurrentFreeFloatShareCapital = 0;
                                                    l_scripdetails.CurrentLTP = 0;
                                                    l_scripdetails.CurrentMarketCapital = 0;
                                                    l_scripdetails.CurrentShareCapital = 0;
                                                    // FTCode is the fourth '|' field of the scrip key.
                                                    // Example: a key "a|b|c|1234" gives FTCode 1234,
                                                    // which is also the text used as the key in the
                                                    // table.
                                                    l_scripdetails.FTCode = Convert.ToInt32(l_symbolnamesarr[0].Split('|')[3]);
                                                    // FTCode is the table key, so two KEY entries with
                                                    // the same FTCode collide. If Add rejects the
                                                    // duplicate, the inner catch returns -1, and the
                                                    // scrips added before it stay in f_calDetails.
                                                    f_calDetails.m_objIndexDetailsHashTable.Add(l_scripdetails.FTCode.ToString(), l_scripdetails);
                                                }
                                            }

                                            break;
                                        case "BASE_INDEX":
                                            f_calDetails.BaseIndexValue = Convert.ToDouble(l_innerxmlnode.InnerText);
                                            break;

                                        case "BASE_DATE":
                                            f_calDetails.BaseDate = Convert.ToInt32(l_innerxmlnode.InnerText);
                                            break;

                                        case "PREFERRED_EXCHANGE":
                                            f_calDetails.PrefredExchange1 = Convert.ToInt32(l_innerxmlnode.InnerText);
                                            // The two fallback exchanges are the other two of the
                                            // codes 4, 3 and 34, in a fixed order. Example: 3
                                            // gives fallbacks 4 then 34. Any other value leaves
                                            // PrefredExchange2 and PrefredExchange3 unchanged.
                                            switch (f_calDetails.PrefredExchange1)
                                            {
                                                case 4:
                                                    f_calDetails.PrefredExchange2 = 3;
                                                    f_calDetails.PrefredExchange3 = 34;
                                                    break;
                                                case 3:
                                                    f_calDetails.PrefredExchange2 = 4;
                                                    f_calDetails.PrefredExchange3 = 34;
                                                    break;
                                                case 34:
                                                    f_calDetails.PrefredExchange2 = 4;
                                                    f_calDetails.PrefredExchange3 = 3;
                                                    break;
                                            }
                                            break;

                                        case "CALCULATION_MODE":
                                            f_calDetails.CalculationMode = Convert.ToInt32(l_innerxmlnode.InnerText);
                                            break;

                                        case "BASE_MKT_CAPITAL":
                                            f_calDetails.BaseMarketCapital = Convert.ToDouble(l_innerxmlnode.InnerText);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex1)
                {
                    // Errors from parsing or converting the file are logged under the spread app
                    // file name before returning -1.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " ReadCustomIdxFile()", ex1.Message.ToString(), 45);
                    return -1;

                }
                return 0;


            }
            catch (Exception ex)
            {
                // The outer catch covers failures from building the path or checking the file
                // system, before the XML is read.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " ReadCustomIdxFile()", ex.Message.ToString(), 45);
                return -1;
            }
        }


        private void m_objfrmCustomIndexPortfolio_m_eventUpdateCustomIndex(string f_strCustomIndex)
        {

            // Adds the "IDX:" prefix only when it is missing. Example: "ABC" becomes "IDX:ABC",
            // and "IDX:ABC" stays as it is. The index is then deleted and applied again under the
            // prefixed name.
            f_strCustomIndex = (!f_strCustomIndex.StartsWith("IDX:")) ? "IDX:" + f_strCustomIndex : f_strCustomIndex;
            DeleteAndReapplyCustomIndex(f_strCustomIndex);
        }

        private bool m_objfrmCustomIndexPortfolio_m_eventCustomIndexApplied(string f_strCustomIndex)
        {
            // The same prefix rule as the update handler, so the lookups below match keys stored
            // with "IDX:".
            f_strCustomIndex = (!f_strCustomIndex.StartsWith("IDX:")) ? "IDX:" + f_strCustomIndex : f_strCustomIndex;

            // Reports the index as applied only when it is in the info table and its count in the
            // count table is above zero.
            if (m_objCustomIndexInfoHashtable.ContainsKey(f_strCustomIndex))
            {
                int l_nObjensEvents = m_objCustomIndexCountHashtable[f_strCustomIndex];
                if (l_nObjensEvents > 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        private void m_objfrmCustomIndexPortfolio_m_eventFillCustomIndex(string f_strCustomIndex)
        {
            // The index name passed in is not used; the whole spread symbol list is filled again.
            FillSpreadSymbol();
        }
        #endregion
    }

}
