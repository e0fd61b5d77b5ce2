/*
 * Holds the process-wide state that the terminal's windows share. This includes display and chart
 * preferences, master tables such as insurance, mutual fund, index members and warehouse data, the
 * log-on response with its privilege tables, and the open Excel objects. Master tables go in
 * through Set methods and come out through Get methods. Some of these pairs lock a private object
 * and hand out copies, while others return the stored reference itself. Privilege checks turn a
 * segment and an instrument into text keys such as "19|5" and look those keys up in two public
 * hashtables. Other helpers convert feed keys and names into message codes, segment ids, Excel row
 * ids and file names, and read or write preference files, chart templates and HTML for export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web.Services;
using System.Text.RegularExpressions;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_NMCE;

using TickerPlant_NCDEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_LME;
using TickerPlant_DGCX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_FIMMDA;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_LIFFE;
using TickerPlant_NSEL;
using TickerPlant_SMX;
using TickerPlant_DCE;

using TickerPlant_ECOIND;
using TickerPlant_SGX;
using TickerPlant_ICEX;
using TickerPlant_DowJonesNews;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_ICE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using NorviNor = TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;

using FennoRel;
using System.Xml;

using Excel = Microsoft.Office.Interop.Excel;
using COMExcel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    /// <summary>
    /// Every member is static, so each field is a single process-wide value shared by all windows
    /// and threads. Only the master-table Set/Get pairs that lock a private object serialize their
    /// access; the preference properties are plain reads and writes with no synchronization.
    /// </summary>
    public class CUIFunctions
    {
        /// <summary>
        /// (segment, instrument) privilege pairs 005's debt market statistics window checks: NSE (4) with its WDM (4) and
        /// corporate bond (5) instruments (ENUM_NSE_INSTRUMENTTYPE), BSE (3) with its equity (1), CCIL (24) with NDS-OM
        /// (1); its export the premium features' export pair (19, 5) as EXPORT_TO_EXCEL above.
        /// </summary>
        public enum PRIVILEGES
        {
            /// <summary>
            /// REQUEST_FUTIMM and REQUEST_NSE_WDM are both 4, and REQUEST_BSE_CORP_BOND and
            /// REQUEST_CCIL_CORP_BOND are both 1. ToString on such a value may print either name,
            /// so these members are only reliable when compared by number.
            /// </summary>
            REQUEST_FUTIMM = 4, REQUEST_NSE_WDM = 4, REQUEST_NSE_CORP_BOND = 5,
            REQUEST_BSE_EQ = 3, REQUEST_BSE_CORP_BOND = 1,
            REQUEST_CCIL = 24, REQUEST_CCIL_CORP_BOND = 1,
            /// <summary>
            /// Inside this class an unqualified EXPORT_TO_EXCEL resolves to the int constant 19
            /// declared below, not to this member, which is 5. Code here has to write
            /// PRIVILEGES.EXPORT_TO_EXCEL to reach this one.
            /// </summary>
            REQUEST_MAIN_MENU = 19, EXPORT_TO_EXCEL = 5
        }

        /// <summary>
        /// 005's most active window: the segments and instrument types its chart keys carry (NSE cash 4 with equity 1
        /// and index 7, as CNSEConstants.InfoFeedNSEInstrumentTypes; FIMMDA 26 with its rates 1; CCIL 24 with NDS-OM 1,
        /// NDS call money 2 (MIBOR), CBLO 3 (T-bills and NCDs), repo 4, call 5 (CP) and NDS-OM OTC 9 (corporate bonds), as
        /// CCCILConstants.InfoFeedCCILInstrumentTypes; BSE corporate bonds 3, as the window's own BSE request), and its
        /// privilege checks: the FI&amp;MM export pair (19, 21) that CFrmBankDepositRates checks, bond sensitivity 22
        /// beside it. No file gives the CCIL names their numbers: each takes the CCIL list nearest its name.
        /// </summary>
        public enum eSegmentId { CAPITAL = 4, CCIL = 24, FIMMDA = 26 }
        public enum eNSEInstrumentType { NORMAL = 1, INDEX = 7 }
        public enum eFIMMDAInstrumentType { NORMAL = 1 }
        public enum eCCILInstrumentType { NORMAL = 1, MIBOR = 2, T_BILL_NCD = 3, REPO = 4, CP = 5, CORPORATE_BONDS = 9 }
        public enum eBSEInstrumentType { CORPORATE_BONDS = 3 }
        public static class FeatureName { public const int DEBT = 19; }
        /// <summary>
        /// These are plain int constants rather than enum members, so they pass straight to int
        /// parameters such as IsUserPrivilegesAllowed's without a cast. DEBT has the same value 19
        /// as the export constants in this class.
        /// </summary>
        public static class DebtActions { public const int EXPORT_TO_EXCEL = 21; public const int SHOW_BOND_SENSITIVITY = 22; }

        /// <summary>
        /// Export-to-Excel privilege (IsUserPrivilegesAllowed(segment, instrument)) as the alert history and the FEDAI
        /// report ask it: the premium-features segment 19, its export instrument 5 (as WebServiceConstant.Privilege);
        /// the check answers FALSE 0 when the user may not export.
        /// </summary>
        public const int EXPORT_TO_EXCEL = 19;
        // The instrument type the stock trend checks a segment's privilege with: equity 1 (NSE, BSE)
        // and MCX-SX equity 3, as the other equity reports check them (IsUserPrivilegesAllowed(4, 1), (34, 3)).
        public enum UserPrivilegeMask { QUERY_ACCESS = 1, Q3_ACCESS_MASK = 3 }
        /// <summary>
        /// PrevUserGroupRightValues.ExportCapability is defined from this constant, so editing this
        /// number changes both.
        /// </summary>
        public const int PRIVILEGE_INDEX_EXPORT_TO_EXCEL = 5;
        public enum USER_PRIVILEGES { EXPORT_TO_EXCEL = 19 }
        public enum USER_PRILEVEGS_SUBTYPE { EXPORT_TO_EXCEL_IN_EXCHNAGE_WATCH = 5 }
        // The derivatives unusuals and crashers (021): the instrument type it checks a segment's view with (NSE
        // derivatives 2, MCX-SX derivatives 4, as the market statistics check them), and its export check (19, 5 above).
        public enum PrevUserRightsValues { IsTouchlineAllowed = 2, IsMCATouchlineAllowed = 4 }
        public enum PrevUserGroupRightValues { ExportCapability = PRIVILEGE_INDEX_EXPORT_TO_EXCEL }
        public enum USER_PRIVILEGES_RETRUN_TYPE { SUCCESS_USER_NOT_ALLOWED = 0 }
        // The same export check (19, 5; 0 not allowed) as the bullion report detail and the warehouse details name it.
        public enum EFormModuleType { UFMReportExcel = 19 }
        public enum EUserPrivileges { OpenForm = 5 }
        public enum EPrivilegeStatus { NotAllowed = 0 }
        public enum ENUM_EXCHANGE_TYPE { ENUM_AGGREGATED = 19 }
        public enum USER_RIGHTS { TERMINAL_EXPORT = 5 }
        // The market filters of the portfolio market eye, as its FillFilterArray numbers its checked items (NEAR 0,
        // NEXT 1, FAR 2 are the expiry buckets; FUTURE 3, OPTION 4, Equity 5).
        public enum EquityFiltersForMarket { Futures = 3, FuturesOptions = 4, Cash = 5 }

        // The feed's segment ids (CCommonConstants.TerminalMessageSegment) of the F&O bulk deal window's exchanges:
        // MCX and MCX-SX count their times from 1970, the others from 1980.
        public const int MCX_SEGMENT_ID = 2;
        public const int NSE_SEGMENT_ID = 4;
        public const int NCDEX_SEGMENT_ID = 9;
        public const int MCXSX_SEGMENT_ID = 34;
        public const int NSECX_SEGMENT_ID = 35;

        /// <summary>
        /// Module and right of a privilege check (IsUserPrivilegesAllowed takes the module as the group, the
        /// right as the item); the statistical analysis window checks its export with them. No file gives the
        /// numbers: each is the first of its list.
        /// </summary>
        public enum Modules
        {
            Statistical_Analysis = 1
        }
        public enum Rights
        {
            MANAGE_SPLIT = 1
        }
        // The news search type NewsSearchType holds, as the main program's (046) headline filter names it: the exact
        // phrase the preferences' single-phrase choice (2, TerminalNewsSearchType).
        public enum ENUM_NEWS_SEARCH_TYPE { EN_EXACT_PHRASE = TerminalNewsSearchType.TERMINAL_NEWS_SEARCHTYPE_SINGLE }

        /// <summary>
        /// Fields of a debt chart key (instrument | segment | ...) as the debt windows (primary issuances,
        /// DalvaRix's debt statistics) build and read them, and the BSE commodity columns and the
        /// conversion-error code their filters and logs use; numbered in the order the windows list them.
        /// </summary>
        public enum enumInstrumentType
        {
            NSEWDM = 1,
            FIMMDA = 2,
            NDS = 3,
            BSECOM = 4,
            WDM = 5,
            CORPORATE_BONDS = 6,
            CORPORATE_BONDS_NSE = 7,
            CORPORATE_BONDS_BSE = 8
        }

        // The privilege the bond calculator asks before exporting to Excel: the export group and its Excel item, as
        // WebServiceConstant.Privilege numbers them (EXPORT 19, EXPORT_EXCEL 5).
        public enum EnumPrivileges { WARS = (int)WebServiceConstant.Privilege.EXPORT }
        /// <summary>
        /// Both members take their numbers from WebServiceConstant.Privilege when this assembly is
        /// compiled, because enum constants are baked in at build time. A change there is seen here
        /// only after a rebuild.
        /// </summary>
        public enum EnumWARSDataExport { QW_ExportToExcel = (int)WebServiceConstant.Privilege.EXPORT_EXCEL }

        // Excel's Application type by its ProgID, for the bond windows' "is Excel here" test. Mono has no COM
        // activation (Type.GetTypeFromProgID throws NotImplementedException): there the Excel is the stand-in
        // the assembly references (stubs/Excel), which computes the bond formulas those windows build.
        public static Type GetExcelApplicationType()
        {
            try
            {
                // On platforms where COM lookup works, GetTypeFromProgID returns null, without
                // throwing, when no class is registered under this ProgID. A null result, rather
                // than an exception, is therefore the usual sign that Excel is absent.
                return Type.GetTypeFromProgID("Excel.Application");
            }
            catch (NotImplementedException)
            {
                // Only NotImplementedException is caught here; any other exception from the ProgID
                // lookup reaches the caller.
                return typeof(Excel.ApplicationClass);
            }
        }

        /// <summary>
        /// Every value from 1 to 9 is written out explicitly, so reordering the members does not
        /// change what a stored or transmitted number means. ToString on a number outside 1 to 9
        /// just prints the digits.
        /// </summary>
        public enum enumSegment
        {
            NSEWDM_DEPOSITS = 1,
            NSEWDM_NSEWDM = 2,
            FIMMDA_FIMMDA = 3,
            NDS_OM_DEPOSIT = 4,
            NDS_OM_PRIMARY = 5,
            NDS_OM_SECONDERY_PRIMARYMARKET = 6,
            NDS_OM_CURRENCY_OPTION = 7,
            NDS_OM_SPCL_COUPON = 8,
            NDS_OM_NCD_DEBT = 9
        }

        /// <summary>
        /// The values 1 to 3 are explicit. C# allows any other int to be cast to this type; such a
        /// value simply matches none of the members.
        /// </summary>
        public enum enumColName
        {
            BSECOM_COL_ScripId = 1,
            BSECOM_COL_ScripGroup = 2,
            BSECOM_COL_VI_INTERNATIONALISIN_NO = 3
        }

        /// <summary>
        /// -1 is the only negative value in these enums, so it cannot collide with any of the
        /// positive column, segment or instrument numbers declared above.
        /// </summary>
        public enum enumNSEFOMessages
        {
            INFO_FEED_ERROR_IN_CONVERSION = -1
        }

        #region VARIABLE DECLARATION
        /// <summary>
        /// Every CErrorLog.WriteLog call in this class passes this text as its file argument, so
        /// all of the class's log lines carry the same source name.
        /// </summary>
        public const string TERMINAL_FILE_NAME_UI_FUNCTIONS = "UIFunctions.cs";

        /// <summary>
        /// Private lock objects, one per master table. The Set and Get method of a table lock the
        /// same object, so replacing the stored table and copying it out cannot interleave. The
        /// objects are created when the type loads and nothing here reassigns them, which keeps
        /// each lock stable.
        /// </summary>
        private static object m_objSectorMasterObject = new object();
        private static object m_objBSEEQIndexObject = new object();
        private static object m_objBSEGroupMasterObject = new object();
        private static object m_objNSEEQIndexObject = new object();
        private static object m_objMCXSEEQIndexObject = new object();
        private static object m_objSchemeCategoryMasterObject = new object();
        private static object m_objSchemeTypeMasterObject = new object();
        /// <summary>
        /// Guards m_objMutualFundAUMhashTable in SetMutualFundAUMMonth and GetMutualFundAUMMonth.
        /// </summary>
        private static object m_objMutualFundAUMMonthObject = new object();
        /// <summary>
        /// Guards m_objHashMutualFundDetails in SetMutualFundScripInfo and GetMutualFundInfo.
        /// </summary>
        private static object m_objMutualFundObject = new object();
        //Reference Objects to store the values of Insurance Scrip Master details
        private static object m_objInsuranceScripMasterObject = new object();
        //Reference Objects to store the values of Insurer Master details
        private static object m_objInsurerMasterObject = new object();
        //Reference Objects to store the values of Insurance Plan Master details
        private static object m_objInsurancePlanMasterObject = new object();
        //Reference Objects to store the values of Insurance Fund Option Master details
        private static object m_objInsuranceFundOptionMasterObject = new object();
        //Reference Objects to store the values of LME WareHouseGradeCode
        private static object m_objLMEWareHouseGradeCodeObject = new object();
        //Reference Objects to store the values of LME WareHouse Location details
        private static object m_objLMEWareHouseLocationMasterObject = new object();
        /// <summary>
        /// Precious metal symbol list. SetSymbolMasterInfo, GetSymbolMasterInfo and the
        /// SymbolArrayList property all read or replace this same reference, with no lock and no
        /// copy.
        /// </summary>
        public static ArrayList m_objPMetalSymbolArrayList;
        /// <summary>
        /// BSE group list. SetBSEGroupMasterInfo and GetBSEGroupMasterInfo take a lock, but the
        /// list can also be reached with no lock through the BSEGroupArrayList property or
        /// directly, since the field is public.
        /// </summary>
        public static ArrayList m_objBSEGroupArrayList;
        public static ArrayList m_objIntlFOREXFwdSymbolArrayList;
        /// <summary>
        /// Left and right spot symbol tables. The Set methods store the caller's dataset itself,
        /// while the Get methods hand out Copy() results. A reader therefore cannot change the
        /// stored table, but the code that supplied it still can.
        /// </summary>
        public static DataSet m_objIntlFOREXLeftSpotSymbolDataSet;
        public static DataSet m_objIntlFOREXRightSpotSymbolDataSet;

        /// <summary>
        /// Log-on response stored by SetPrivileges. GetUserId and GetTrendlineTemplate both read
        /// its UserId, so both depend on SetPrivileges having run first.
        /// </summary>
        private static tagInfoFeedUserLogOnResponse m_stInfoFeedLogOnResponse;

        /// <summary>
        /// Starts as a 0 by 0 size until the MDISize setter runs. Size is a struct, so the getter
        /// hands out a copy and only assigning the property changes the stored size.
        /// </summary>
        private static System.Drawing.Size m_objMDISize = new System.Drawing.Size();
        /// <summary>
        /// Null until SetSectorMasterInfo runs. GetSectorMasterInfo calls Copy() on it, so a Get
        /// before the first Set throws NullReferenceException.
        /// </summary>
        public static DataSet m_objSectorMasterDataSet;

        public static Hashtable m_objMutualFundScripMasterHashtable;
        public static DataSet m_objMutualFundScripMasterDataSet;

        /// <summary>
        /// Mutual fund details table. SetMutualFundScripInfo replaces it with a Clone of the
        /// caller's table, and GetMutualFundInfo hands out another Clone; both run under
        /// m_objMutualFundObject.
        /// </summary>
        public static Hashtable m_objHashMutualFundDetails;

        /// <summary>
        /// Null until SetSchemeCategoryMasterInfo stores a copy. The Get method copies it again
        /// without a null check, so it throws until the first Set.
        /// </summary>
        public static DataSet m_objSchemeCategoryMasterDataSet;

        /// <summary>
        /// Holds a copy of the dataset given to SetSchemeTypeMasterInfo. GetSchemeTypeMasterInfo
        /// copies it again and throws while it is still null.
        /// </summary>
        public static DataSet m_objSchemeTypeDataSet;

        /// <summary>
        /// Starts as the 24-hour pattern. SetTimeFormat switches it between this and the 12-hour
        /// pattern "hh:mm:ss tt", and TimeFormat exposes it read-only.
        /// </summary>
        private static string m_strTimeFormat = "HH:mm:ss";
        public static string m_strMutualFundName = "";

        /// <summary>
        /// Index member tables for three equity segments. Each Set method stores the caller's
        /// dataset itself under its lock, and each Get method returns a Copy(), which throws if no
        /// Set has run.
        /// </summary>
        public static DataSet m_DataSetBSEEQIndex;

        public static DataSet m_DataSetNSEEQIndex;

        public static DataSet m_DataSetMCXSEEQIndex;

        //Stores values corresponding to WareHouse Location ID and WareHouse Location stored in Hash Table
        public static DataSet m_DataSetLMEWareHouseLocation;

        //Stores values corresponding to Key and Grade Code stored in Hash Table
        public static Hashtable m_objGradeCodeHashTable;

        //Stores values corresponding to Key and Mutual Fund Asset Under Management AUM stored in Hash Table for the selected period
        public static Hashtable m_objMutualFundAUMhashTable;

        //Stores values corresponding to Key and Mutual Fund Asset Under Management AUM month stored in Hash Table for the each scheme
        public static Hashtable m_HashTableMutualFundAumDate;

        // Application instance creation
        public static COMExcel.Application m_objExcelApplication;

        // Workbook
        public static COMExcel.Workbook m_objWorkbook;

        // Sheets
        public static COMExcel.Sheets m_objWorkSheets;

        // WorkSheet
        public static COMExcel.Worksheet m_objWorkSheet;

        // Stores values corresponding to Spot Source Name stored in array list
        public static ArrayList m_objTPContributorsSpotSourceArrayList;
        // Stores values corresponding to FWD Source Name stored in array list
        public static ArrayList m_objTPContributorsFWDSourceArrayList;
        //Stores the key collection with message codes
        public static ArrayList m_objArrayKeyCollection;

        //Stores Agri Watch details
        public static Hashtable m_objHashAgriWatchDetails;

        //Stores Intl Spot Symbol Name & FT Code details
        public static Hashtable m_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable;

        //Fonts
        private static System.Drawing.Font m_objButtonFontVS;
        /// <summary>
        /// Backs LblButtonFontNewsLabel. Font is a class, so every caller of the getter receives
        /// this same object.
        /// </summary>
        private static System.Drawing.Font m_objButtonFontNewsLabel;

        //colors
        private static System.Drawing.Color m_objGridColorVS;
        /// <summary>
        /// Colour settings behind the *VS properties. Color is a struct, so the getters return
        /// copies, and only the setters change what later readers see.
        /// </summary>
        private static System.Drawing.Color m_objForeColorVS;
        private static System.Drawing.Color m_objUptickVS;
        private static System.Drawing.Color m_objDownTickVS;
        private static System.Drawing.Color m_objEvenRowVS;
        private static System.Drawing.Color m_objOddRowVS;
        private static System.Drawing.Font m_objLblButtonFontVS;
        private static System.Drawing.Color m_objLblForeColorVS;
        private static System.Drawing.Color m_objLblBackColorVS;
        private static System.Drawing.Color m_objLblBackColorNewsLabel;
        private static System.Drawing.Color m_objLblForeColorNewsLabel;
        /// <summary>
        /// Backs StaticNewsCounter. It starts at 0 and is read and written with no locking.
        /// </summary>
        private static int m_nStaticNewsCounter;
        /// <summary>
        /// A short to match the NewsSearchType property. ENUM_NEWS_SEARCH_TYPE names one value it
        /// may hold; nothing here checks what is stored.
        /// </summary>
        private static short m_nNewsSearchType;
        /// <summary>
        /// Backs NewsDetailReadingPane; it starts at 0.
        /// </summary>
        private static int m_nReadingPane;

        /// <summary>
        /// The auto-login and master-download switches start false and change only through their
        /// properties.
        /// </summary>
        private static bool m_bAutoLogin = false;
        /// <summary>
        /// Cached value of the PreferredExchange attribute. GetPreferredExchange(string) and
        /// SetPreferredExchange write it after reading Preferences.dat, and GetPreferredExchange()
        /// returns it without touching the file.
        /// </summary>
        private static string m_strPreferredExchange = "";
        private static bool m_bDownloadMasters = false;
        private static bool m_bDownloadMastersLocal = false;
        private static bool m_bDownloadVersionLocal = false;

        public static Hashtable m_objHashTableChartStartTime = new Hashtable();
        public static Hashtable m_objHashTableChartEndTime = new Hashtable();
        /// <summary>
        /// Backs ChartDaysIgnoredSetting and is empty by default. getChartTimeParameters ignores an
        /// empty setting even when custom timings are requested.
        /// </summary>
        private static string m_strChartDaysIgnoredSetting = "";

        //This Hashtable contains User Defined Preferences
        public static Hashtable m_objHashTableUserDefinedPreferences = new Hashtable();
        /// <summary>
        /// The ExportToExcel and ExportToExcelRTD switches; both start false.
        /// </summary>
        private static bool m_bExportToExcel = false;
        private static bool m_bExportToExcelRTD = false;
        /// <summary>
        /// Backs ExcelWorkbookCount; it starts at 0 and any int is accepted.
        /// </summary>
        private static int m_nExcelWorkbookCount;
        /// <summary>
        /// Public fields with no property wrapper, so any code can set them directly.
        /// </summary>
        public static bool m_bKeepExcelPrivate = false;
        public static bool m_bSendKeepAlive = false;
        /// <summary>
        /// The two alert switches start enabled, unlike most flags here, which start false.
        /// </summary>
        private static bool m_bAlertNotifications = true;
        private static bool m_bAutoSetAlert = true;
        /// <summary>
        /// List handed out by AlertPopUpWindows. The getter returns this same list, so callers that
        /// add or remove entries change it for everyone.
        /// </summary>
        private static ArrayList m_ArrayListAlertPopUps = new ArrayList();
        /// <summary>
        /// Password bytes behind UserPassword. The array is stored and returned as the same object,
        /// so a caller that writes into the returned array changes the stored bytes too.
        /// </summary>
        private static byte[] m_btUserPassword;
        private static bool m_bMktWatchTickColorForBackGround = true;
        /// <summary>
        /// Default 30, changed only through WorkSheetRotationInterval. No range check is applied,
        /// so 0 or a negative value is stored as given.
        /// </summary>
        private static int m_nWorkSheetRotationInterval = 30;
        private static bool m_bAllowTrailingZeros = true;
        /// <summary>
        /// Null until SetTimeFormatForMarketWatch receives one of its three accepted patterns; any
        /// other input leaves it null.
        /// </summary>
        private static string m_strTimeFormatInMktWatch;
        /// <summary>
        /// Null until SetDateTimeFormatForMarketWatch or the property stores a value; neither of
        /// them checks the pattern.
        /// </summary>
        private static string m_strDateTimeFormatInMktWatch;
        private static System.Drawing.Color m_objSelBackColorVS;
        private static System.Drawing.Color m_objSelForeColorVS;
        private static bool m_bTransparentSelection = false;
        private static bool m_bSetAlertOnAlways = false;
        /// <summary>
        /// Tooltip master switch and per-field flags. SetTooltipFieldsForMktWatch rewrites all nine
        /// per-field flags at once from a letter string, while ShowTooltipInMktWatch is only ever
        /// set on its own.
        /// </summary>
        private static bool m_bShowTooltipInMktWatch = false;
        private static bool m_bTooltipForLTP = false;
        private static bool m_bTooltipForBid = false;
        private static bool m_bTooltipForAsk = false;
        private static bool m_bTooltipForOpen = false;
        private static bool m_bTooltipForHigh = false;
        private static bool m_bTooltipForLow = false;
        private static bool m_bTooltipForClose = false;
        private static bool m_bTooltipForNetChg = false;
        private static bool m_bTooltipForPercentChg = false;
        /// <summary>
        /// Info-filter column colours behind ColBackColor, ColForeColor and SymbollForeColor; each
        /// is Color.Empty until set.
        /// </summary>
        private static System.Drawing.Color m_objColBackColor;
        private static System.Drawing.Color m_objColForeColor;
        private static System.Drawing.Color m_objSymbolForeColor;
        /// <summary>
        /// Backs HorizontalChartExportToExcelFormat. GetExcelString builds its setting text from a
        /// bool passed in, not from this field.
        /// </summary>
        private static bool m_bHorizontalChartExportToExcelFormat = false;
        /// <summary>
        /// ChartColorAllowed and ChartSignalAllowed. GetChartParamString writes them as True or
        /// False after the COLOR_COMMENTS and TRADING_SIGNALS names.
        /// </summary>
        private static bool m_bChartColorAllowed;
        private static bool m_bChartSignalAllowed;
        /// <summary>
        /// Back-test colours that GetChartParamString writes as signed ARGB integers. While unset,
        /// each is Color.Empty, whose ToArgb() is 0.
        /// </summary>
        private static System.Drawing.Color m_objChartBuyBackColor;
        private static System.Drawing.Color m_objChartSellBackColor;
        private static System.Drawing.Color m_objChartShortColor;
        private static System.Drawing.Color m_objChartExitShortColor;
        private static System.Drawing.Color m_objChartStopLossColor;
        private static System.Drawing.Color m_objChartProfitStopColor;
        private static System.Drawing.Color m_objChartTrailingStopColor;
        private static System.Drawing.Color m_objChartInActivityStopColor;
        /// <summary>
        /// 0 is also the value ReplaceChartType treats as "keep the template's own chart type".
        /// </summary>
        private static int m_nChartType = 0;
        private static string m_strChartDefaultSettings = "";

        //Reference to data set which holds insurance scrip master details.
        public static DataSet m_objDataSetInsuranceScripMaster = new DataSet();

        //Reference to data set which holds insurer master details.
        public static DataSet m_objDataSetInsurerMaster = new DataSet();

        //Reference to Hash Table which holds insurance Plan  master details. 
        public static Hashtable m_objHashTableInsurancePlanMaster = new Hashtable();

        //Reference to Hash Table which holds insurance Fund Option master details. 
        public static Hashtable m_objHashTableInsuranceFundOptionMaster = new Hashtable();

        /// <summary>
        /// Backs CalenderDate; it is null until set and is never parsed in this class.
        /// </summary>
        public static string m_strCalenderDate;

        /// <summary>
        /// News grid row, breaking-news and flash-news colours. Each has a public field and a
        /// property, so either route reads and writes the same value.
        /// </summary>
        public static Color m_objEvenRowForeColor;
        public static Color m_objEvenRowBackColor;
        public static Color m_objOddRowForeColor;
        public static Color m_objOddRowBackColor;
        public static Color m_objSpecialNewsBackColor;
        public static Color m_objSpecialNewsForeColor;
        public static Color m_objFlashNewsForeColor;
        public static Color m_objFlashNewsBackColor;
        /// <summary>
        /// Backs FontSetting; it is null until set.
        /// </summary>
        public static Font m_objFontName;

        /// <summary>
        /// Label colours and font behind LblBackColor, LblForeColor and LblFont. They are separate
        /// from the *VS label settings above, so setting one group does not change the other.
        /// </summary>
        public static Color m_objLblBackColor;
        public static Color m_objLblForeColor;
        public static Font m_objLblFont;

        /// <summary>
        /// Default of 5 depth levels; the property stores any int without a range check.
        /// </summary>
        private static int m_nMarketDepthLevels = 5;
        /// <summary>
        /// Default of 10 ticker symbols; MaxSymbolAllowedInTicker stores any int, including 0 or a
        /// negative value.
        /// </summary>
        private static int m_nMaxSymbolAllowedInTicker = 10;
        private static string m_strUniqueSymbolPrefrdAsstCls = "";
        private static int m_nNewsExtraSpacing;
        private static bool m_bShowChat;
        private static bool m_bShowOrder;
        private static bool m_bMarketDepthHighlightBidAsk;
        /// <summary>
        /// Bid/ask box defaults: a yellow background, black text, and a 12-point bold Tahoma font
        /// created when the type loads.
        /// </summary>
        private static Color m_objBidAskBackColorVS = Color.Yellow;
        private static Color m_objBidAskForeColorVS = Color.Black;
        private static Font m_objBidAskButtonFontVS = new Font("Tahoma", 12, FontStyle.Bold);
        private static int m_nScreenLastPoint;
        /// <summary>
        /// Backs ShowGrid; SetShowGrid sets it from the text "1" or "0".
        /// </summary>
        private static bool m_bShowGrid = false;
        /// <summary>
        /// Public, and also wrapped by AllowSizeColumn; SetAllowSizeColumn sets it from the text
        /// "1" or "0".
        /// </summary>
        public static bool m_bAllowSizeColumn = false;

        /// <summary>
        /// Starts at NetChgColorEnableFlag.NET_COL, stored as a short.
        /// </summary>
        public static short m_nNetchgPerchgColorOn = (short)TickerPlant_Common.CCommonConstants.NetChgColorEnableFlag.NET_COL;
        /// <summary>
        /// Backs SearchInMktWatch; it is empty by default.
        /// </summary>
        public static string m_strSearchInMktWatch = "";
        /// <summary>
        /// Excel real-time switches. GenerateExcelRowId reads UseTPExcelRTDUtil to choose between
        /// its two id layouts.
        /// </summary>
        private static bool m_bTPExcelRTDUtil = false;
        private static bool m_bTPExcelDDEUtil = false;
        private static bool m_bFormulaForExcelDDE = false;
        private static bool m_bFormulaForExcelRTD = false;
        private static bool m_bEnableTPPrecision = false;
        //User preference Setting To set corp information exchange when instrument type is Equity and multiple exchanges are received
        public static int m_nPreferedExchForCorpInfo = -1;
        private static bool m_bAllowTPNews = false;
        private static bool m_bAllowDJNews = false;
        public static int m_nMarketWatchInstanceCount = 0;
        /// <summary>
        /// Exchange privileges keyed by the segment id as decimal text, for example "34".
        /// IsExchangePrivilegeAllowed only tests whether the key exists, so the stored values are
        /// never read here.
        /// </summary>
        public static Hashtable m_objExchangeList = new Hashtable();
        /// <summary>
        /// User privileges keyed as "segment|instrument", for example "19|5". IsKeyExist only tests
        /// whether the key is present.
        /// </summary>
        public static Hashtable m_objUserPrivilegesHash = new Hashtable();
        private static bool m_bMarketDepthPrecision = false;
        private static bool m_bIsLTPColorChange = false;
        #endregion VARIABLE DECLARATION

        /// <summary>
        /// To Set the value in data set for insurance scrip master details.
        /// </summary>
        /// <param name="f_objDataSetInsuranceScripMaster">
        /// A DataSet containing the insurance scrip master details.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetInsuranceScripMasterInfo(DataSet f_objDataSetInsuranceScripMaster)
        {
            // The whole swap runs under the scrip-master lock, so GetInsuranceScripMasterInfo
            // never copies a table that is half cleared.
            lock (m_objInsuranceScripMasterObject)
            {
                // The old dataset is emptied first. If the argument is null, the Copy() call below
                // then throws and leaves the stored dataset empty instead of holding its old rows.
                // Readers are unaffected, because the Get method always handed out copies.
                m_objDataSetInsuranceScripMaster.Clear();
                // Copy() duplicates schema and rows, so changes the caller later makes to its own
                // dataset do not reach the stored one.
                m_objDataSetInsuranceScripMaster = f_objDataSetInsuranceScripMaster.Copy();
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Get Insurance Scrip master details from dataset using referenced Object.
        /// </summary>
        /// <param name="f_objDataSetInsuranceScripMaster">
        /// A dataset containing the insurance scrip details.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is retrieved correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetInsuranceScripMasterInfo(ref DataSet f_objDataSetInsuranceScripMaster)
        {
            lock (m_objInsuranceScripMasterObject)
            {
                // Returns a Copy(), so the caller can edit or dispose its result freely; each call
                // costs a full copy of every row.
                f_objDataSetInsuranceScripMaster = m_objDataSetInsuranceScripMaster.Copy();
            }

            return CGlobalVariables.SUCCESS;
        }


        /// <summary>
        /// To set Insurer master details using referenced object.
        /// </summary>
        /// <param name="f_objDataSetInsurerMaster">
        /// A DataSet to holds the Insurer Master details.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetInsurerMasterInfo(DataSet f_objDataSetInsurerMaster)
        {
            lock (m_objInsurerMasterObject)
            {
                // Stores the caller's dataset itself, unlike the scrip master. Rows the caller
                // changes afterwards show up in the stored master, and GetInsurerMasterInfo hands
                // this same object out again.
                m_objDataSetInsurerMaster = f_objDataSetInsurerMaster;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Get Insurer Master details from dataset using referenced Object.
        /// </summary>
        /// <param name="f_objDataSetInsurerMaster">
        /// A Dataset that contains Insurer Master details.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is retrieved correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetInsurerMasterInfo(ref DataSet f_objDataSetInsurerMaster)
        {
            lock (m_objInsurerMasterObject)
            {
                // No copy is made, so every caller shares one dataset with the code that supplied
                // it. Before any Set call this is the empty DataSet created when the type loaded.
                f_objDataSetInsurerMaster = m_objDataSetInsurerMaster;
            }

            return CGlobalVariables.SUCCESS;
        }


        /// <summary>
        /// To Set Insurance plan master details into hash table using referenced object.
        /// </summary>
        /// <param name="f_objHashTableInsurancePlanMaster">
        /// A Hash Table containing Insurance Plan master details.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetInsurancePlanMasterInfo(Hashtable f_objHashTableInsurancePlanMaster)
        {
            lock (m_objInsurancePlanMasterObject)
            {
                // Clone() is shallow. The stored table is a new Hashtable, so keys the caller adds
                // or removes later have no effect here, but the value objects are shared with the
                // caller.
                m_objHashTableInsurancePlanMaster = (Hashtable)f_objHashTableInsurancePlanMaster.Clone();
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Get Insurance Plan master details from hash table using referenced Object.
        /// </summary>
        /// <param name="f_objHashTableInsurancePlanMaster">
        /// A Hash Table contains Insurance Plan master details.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is retrieved correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetInsurancePlanMasterInfo(ref Hashtable f_objHashTableInsurancePlanMaster)
        {
            lock (m_objInsurancePlanMasterObject)
            {
                // Hands out the stored table itself, not a clone, so a caller that adds or removes
                // entries changes the master that everyone sees. Before any Set call this is the
                // empty table created when the type loaded.
                f_objHashTableInsurancePlanMaster = m_objHashTableInsurancePlanMaster;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Set Insurance fund option master details into hash table using referenced object.
        /// </summary>
        /// <param name="f_objHashTableInsuranceFundOptionMaster">
        /// A Hash table containing Insurance Fund option masterdetails.
        /// </param>
        /// <returns>
        /// 0 if the value in Hashtable is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetInsuranceFundOptionMasterInfo(Hashtable f_objHashTableInsuranceFundOptionMaster)
        {
            lock (m_objInsuranceFundOptionMasterObject)
            {
                // The same shallow Clone as the plan master: keys and values are copied as
                // references into a new table.
                m_objHashTableInsuranceFundOptionMaster = (Hashtable)f_objHashTableInsuranceFundOptionMaster.Clone();
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Get Insurance fund option master details from hash table using referenced Object.
        /// </summary>
        /// <param name="f_objHashTableInsuranceFundOptionMaster">
        /// A Hash table containing Insurance Fund option master details.
        /// </param>
        /// <returns>
        /// 0 if the value in hash table is retrieved correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetInsuranceFundOptionMasterInfo(ref Hashtable f_objHashTableInsuranceFundOptionMaster)
        {
            lock (m_objInsuranceFundOptionMasterObject)
            {
                // Returns the stored table itself, as GetInsurancePlanMasterInfo does.
                f_objHashTableInsuranceFundOptionMaster = m_objHashTableInsuranceFundOptionMaster;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// to hold the setting string for number of maturity days to be neglected while bond statistics
        /// </summary>
        public static string ChartDaysIgnoredSetting
        {
            // Plain storage with no parsing. getChartTimeParameters splits a string of the form
            // from|to|days, such as 09:15|15:30|2.
            get { return m_strChartDaysIgnoredSetting; }
            set { m_strChartDaysIgnoredSetting = value; }
        }

        // To handle Button Font manipulation
        public static System.Drawing.Font ButtonFontVS
        {
            get
            {
                // Font is a reference type, so every caller receives the same object; disposing it
                // through one caller affects all the others.
                return m_objButtonFontVS;
            }
            set
            {
                m_objButtonFontVS = value;
            }
        }

        // To handle LblButton Font manipulation in news label
        public static System.Drawing.Font LblButtonFontNewsLabel
        {
            get
            {
                return m_objButtonFontNewsLabel;
            }
            set
            {
                m_objButtonFontNewsLabel = value;
            }
        }

        // Method to Set GridColor
        public static System.Drawing.Color GridcolorVS
        {

            get
            {
                // Color is a struct, so the getter returns a copy; assigning the property is the
                // only way to change what other windows read.
                return m_objGridColorVS;
            }
            set
            {
                m_objGridColorVS = value;
            }
        }

        // Method to Set ForeColor
        public static System.Drawing.Color ForecolorVS
        {

            get
            {
                return m_objForeColorVS;
            }
            set
            {
                m_objForeColorVS = value;
            }
        }

        // Method to Set Uptick
        public static System.Drawing.Color UptickVS
        {
            get
            {
                return m_objUptickVS;
            }
            set
            {
                // The setter only assigns the field. No event or repaint is raised, so open
                // windows see the new colour only when they next read the property.
                m_objUptickVS = value;
            }
        }

        // Method to Set DownTick
        public static System.Drawing.Color DownTickVS
        {
            get
            {
                return m_objDownTickVS;
            }
            set
            {
                m_objDownTickVS = value;
            }
        }

        // Method to set EvenRow 
        public static System.Drawing.Color EvenRowVS
        {
            get
            {
                return m_objEvenRowVS;
            }
            set
            {
                m_objEvenRowVS = value;
            }
        }

        // Method to set OddRow 
        public static System.Drawing.Color OddRowVS
        {
            get
            {
                return m_objOddRowVS;
            }
            set
            {
                m_objOddRowVS = value;
            }
        }

        // To handle LblButton Font manipulation
        public static System.Drawing.Font LblButtonFontVS
        {
            get
            {
                return m_objLblButtonFontVS;
            }
            set
            {
                m_objLblButtonFontVS = value;
            }
        }

        // Method to Set LblForeColor
        public static System.Drawing.Color LblForecolorVS
        {

            get
            {
                return m_objLblForeColorVS;
            }
            set
            {
                m_objLblForeColorVS = value;
            }
        }

        // Method to Set LblBackColor
        public static System.Drawing.Color LblBackcolorVS
        {

            get
            {
                return m_objLblBackColorVS;
            }
            set
            {
                m_objLblBackColorVS = value;
            }
        }

        // Method to Set LblBackColor for News Label
        public static System.Drawing.Color LblBackcolorNewsLabel
        {

            get
            {
                return m_objLblBackColorNewsLabel;
            }
            set
            {
                m_objLblBackColorNewsLabel = value;
            }
        }

        // Method to Set LblForeColor for News Label
        public static System.Drawing.Color LblForecolorNewsLabel
        {

            get
            {
                return m_objLblForeColorNewsLabel;
            }
            set
            {
                m_objLblForeColorNewsLabel = value;
            }
        }

        // Property to stores News Feeds Counter
        public static int StaticNewsCounter
        {
            get
            {
                return m_nStaticNewsCounter;
            }
            set
            {
                // Accepts any int, negative included; nothing in this class resets or advances the
                // counter.
                m_nStaticNewsCounter = value;
            }
        }

        // Property to store News Search Type
        public static short NewsSearchType
        {
            get
            {
                return m_nNewsSearchType;
            }
            set
            {
                // Stores any short. ENUM_NEWS_SEARCH_TYPE.EN_EXACT_PHRASE is one named value;
                // other values are kept without a check.
                m_nNewsSearchType = value;
            }
        }

        // Property to store News Detail Reading Pane
        public static int NewsDetailReadingPane
        {
            get
            {
                return m_nReadingPane;
            }
            set
            {
                m_nReadingPane = value;
            }
        }

        // to Handle User Password
        public static byte[] UserPassword
        {
            get
            {
                // Returns the stored array itself, so a caller that clears the returned bytes also
                // clears the stored password.
                return m_btUserPassword;
            }
            set
            {
                m_btUserPassword = value;
            }
        }

        /// <summary>
        /// Array List to hold the handles for the notification Pop up Windows. 
        /// </summary>
        /// <returns>Returns the object of Pop up array List.</returns>
        /// <remarks></remarks>
        public static ArrayList AlertPopUpWindows
        {
            get
            {
                return m_ArrayListAlertPopUps;
            }
            set
            {
                // Replacing the list only swaps this class's reference; code that already holds
                // the old list keeps using it.
                m_ArrayListAlertPopUps = value;
            }
        }

        /// <summary>
        /// Property to tell whether you have the back color constructs to be performed on MarketWatch  
        /// </summary>
        /// <returns>
        /// True or False depending on whether the tick reflection in the MarketWatch is to be considered as a Background Color 
        /// starting point or the Fore Color starting point 
        /// </returns>
        /// <remarks></remarks>
        public static bool MktWatchTickColorForBackGround
        {
            get
            {
                return m_bMktWatchTickColorForBackGround;
            }
            set
            {
                m_bMktWatchTickColorForBackGround = value;
            }
        }

        public static string TimeFormat
        {
            get
            {
                // Read-only; the pattern changes only when SetTimeFormat receives one of its two
                // accepted labels.
                return m_strTimeFormat;
            }
        }


        public static string TimeFormatInMktWatch
        {
            get
            {
                return m_strTimeFormatInMktWatch;
            }
            set
            {
                m_strTimeFormatInMktWatch = value;
            }
        }


        public static string DateTimeFormatInMktWatch
        {
            get
            {
                return m_strDateTimeFormatInMktWatch;
            }
            set
            {
                m_strDateTimeFormatInMktWatch = value;
            }
        }


        /// <summary>
        /// WorkSheet Rotation Interval in Excel row Export
        /// </summary>
        public static int WorkSheetRotationInterval
        {
            get
            {
                return m_nWorkSheetRotationInterval;
            }
            set
            {
                // Stores any int without checking that it is positive.
                m_nWorkSheetRotationInterval = value;
            }
        }


        /// <summary>
        /// to Handle Trailing Null Checks in Market Watch
        /// </summary>
        public static bool AllowTrailingZeros
        {
            get
            {
                return m_bAllowTrailingZeros;
            }
            set
            {
                m_bAllowTrailingZeros = value;
            }
        }

        /// <summary>
        /// Method to Set Tick Backcolor Settings in MarketWatch row
        /// </summary>
        public static System.Drawing.Color SelBackColorVS
        {
            get
            {
                return m_objSelBackColorVS;
            }
            set
            {
                m_objSelBackColorVS = value;
            }
        }


        /// <summary>
        /// Method to Set Tick Forecolor Settings in MarketWatch row
        /// </summary>
        public static System.Drawing.Color SelForecolorVS
        {

            get
            {
                return m_objSelForeColorVS;
            }
            set
            {
                m_objSelForeColorVS = value;
            }
        }


        /// <summary>
        /// Method to Handle symbol selection with transparency in MarketWatch 
        /// </summary>
        public static bool TransparentSelection
        {
            get
            {
                return m_bTransparentSelection;
            }
            set
            {
                m_bTransparentSelection = value;
            }
        }


        /// <summary>
        /// Method to call SetAlert Function when an item is selected or focussed  
        /// </summary>
        public static bool SetAlertOnAlways
        {

            get
            {
                return m_bSetAlertOnAlways;
            }
            set
            {
                m_bSetAlertOnAlways = value;
            }
        }


        /// <summary>
        /// Method to Set ToolTip if enabled in MarketWatch  
        /// </summary>
        public static bool ShowTooltipInMktWatch
        {

            get
            {
                return m_bShowTooltipInMktWatch;
            }
            set
            {
                // Only the master switch; SetTooltipFieldsForMktWatch never changes it.
                m_bShowTooltipInMktWatch = value;
            }
        }


        public static bool TooltipForLTP
        {

            get
            {
                return m_bTooltipForLTP;
            }
            set
            {
                // Each per-field flag is overwritten by the next SetTooltipFieldsForMktWatch call,
                // so a value set here lasts only until that call.
                m_bTooltipForLTP = value;
            }
        }


        public static bool TooltipForBid
        {

            get
            {
                return m_bTooltipForBid;
            }
            set
            {
                m_bTooltipForBid = value;
            }
        }


        public static bool TooltipForAsk
        {

            get
            {
                return m_bTooltipForAsk;
            }
            set
            {
                m_bTooltipForAsk = value;
            }
        }


        public static bool TooltipForOpen
        {

            get
            {
                return m_bTooltipForOpen;
            }
            set
            {
                m_bTooltipForOpen = value;
            }
        }


        public static bool TooltipForHigh
        {

            get
            {
                return m_bTooltipForHigh;
            }
            set
            {
                m_bTooltipForHigh = value;
            }
        }


        public static bool TooltipForLow
        {

            get
            {
                return m_bTooltipForLow;
            }
            set
            {
                m_bTooltipForLow = value;
            }
        }


        public static bool TooltipForClose
        {

            get
            {
                return m_bTooltipForClose;
            }
            set
            {
                m_bTooltipForClose = value;
            }
        }


        public static bool TooltipForNetChg
        {

            get
            {
                return m_bTooltipForNetChg;
            }
            set
            {
                m_bTooltipForNetChg = value;
            }
        }


        public static bool TooltipForPercentChg
        {

            get
            {
                return m_bTooltipForPercentChg;
            }
            set
            {
                m_bTooltipForPercentChg = value;
            }
        }


        /// <summary>
        /// Method to Handle Column TextBox BackColor in Info Filter Window 
        /// </summary>
        public static System.Drawing.Color ColBackColor
        {
            get
            {
                return m_objColBackColor;
            }
            set
            {
                m_objColBackColor = value;
            }
        }


        /// <summary>
        /// Method to Handle Column TextBox ForeColor in Info Filter Window 
        /// </summary>
        public static System.Drawing.Color ColForeColor
        {

            get
            {
                return m_objColForeColor;
            }
            set
            {
                m_objColForeColor = value;
            }
        }


        /// <summary>
        /// Method to Handle Symbol Column ForeColor in Info Filter Window
        /// </summary>
        public static System.Drawing.Color SymbollForeColor
        {

            get
            {
                return m_objSymbolForeColor;
            }
            set
            {
                m_objSymbolForeColor = value;
            }
        }


        public static bool HorizontalChartExportToExcelFormat
        {
            get
            {
                return m_bHorizontalChartExportToExcelFormat;
            }
            set
            {
                m_bHorizontalChartExportToExcelFormat = value;
            }
        }


        public static bool ChartColorAllowed
        {
            get
            {
                // GetChartParamString writes this flag as True or False after the COLOR_COMMENTS
                // name.
                return m_bChartColorAllowed;
            }
            set
            {
                m_bChartColorAllowed = value;
            }
        }


        public static bool ChartSignalAllowed
        {
            get
            {
                return m_bChartSignalAllowed;
            }
            set
            {
                m_bChartSignalAllowed = value;
            }
        }


        public static System.Drawing.Color ChartBuyColor
        {
            get
            {
                // GetChartParamString reads this through the property and writes ToArgb();
                // Color.Red, for example, appears as -65536.
                return m_objChartBuyBackColor;
            }
            set
            {
                m_objChartBuyBackColor = value;
            }
        }


        public static System.Drawing.Color ChartSellColor
        {
            get
            {
                return m_objChartSellBackColor;
            }
            set
            {
                m_objChartSellBackColor = value;
            }
        }


        public static System.Drawing.Color ChartShortColor
        {
            get
            {
                return m_objChartShortColor;
            }
            set
            {
                m_objChartShortColor = value;
            }
        }


        public static System.Drawing.Color ChartExitShortColor
        {
            get
            {
                return m_objChartExitShortColor;
            }
            set
            {
                m_objChartExitShortColor = value;
            }
        }


        public static System.Drawing.Color ChartStopLossColor
        {
            get
            {
                return m_objChartStopLossColor;
            }
            set
            {
                m_objChartStopLossColor = value;
            }
        }


        public static System.Drawing.Color ChartProfitStopColor
        {
            get
            {
                return m_objChartProfitStopColor;
            }
            set
            {
                m_objChartProfitStopColor = value;
            }
        }


        public static System.Drawing.Color ChartTrailingStopColor
        {
            get
            {
                return m_objChartTrailingStopColor;
            }
            set
            {
                m_objChartTrailingStopColor = value;
            }
        }


        public static System.Drawing.Color ChartInActivityStopColor
        {
            get
            {
                return m_objChartInActivityStopColor;
            }
            set
            {
                m_objChartInActivityStopColor = value;
            }
        }


        public static string GetChartParamString()
        {
            string strMsg;
            // Builds "<BACKTEST_YES as a number>~NAME|value~...". Each NAME is a
            // BackTestAttributes member name, because casting back to the enum makes ToString()
            // print the name. Each value is a colour's signed ARGB or a bool's True/False; a buy
            // colour of Color.Red gives COLOR_BUY_STOCKVIEW|-65536. Profit stops come before stop
            // loss, COLOR_COMMENTS carries ChartColorAllowed rather than a colour, and renaming an
            // enum member changes the text.
            strMsg = ((short)TickerPlant_Common.CCommonConstants.TerminalChartRelatedSettings.BACKTEST_YES).ToString() + '~' + ((TickerPlant_Common.CCommonConstants.BackTestAttributes)TickerPlant_Common.CCommonConstants.BackTestAttributes.COLOR_BUY_STOCKVIEW).ToString() + '|' + ChartBuyColor.ToArgb() + '~' + ((TickerPlant_Common.CCommonConstants.BackTestAttributes)TickerPlant_Common.CCommonConstants.BackTestAttributes.COLOR_SELL_STOCKVIEW).ToString() + '|' + ChartSellColor.ToArgb() + '~' + ((TickerPlant_Common.CCommonConstants.BackTestAttributes)TickerPlant_Common.CCommonConstants.BackTestAttributes.COLOR_SHORT).ToString() + '|' + ChartShortColor.ToArgb() + '~' + ((TickerPlant_Common.CCommonConstants.BackTestAttributes)TickerPlant_Common.CCommonConstants.BackTestAttributes.COLOR_EXITSHORT).ToString() + '|' + ChartExitShortColor.ToArgb() + '~' + ((TickerPlant_Common.CCommonConstants.BackTestAttributes)TickerPlant_Common.CCommonConstants.BackTestAttributes.COLOR_PROFIT_STOPS).ToString() + '|' + ChartProfitStopColor.ToArgb() + '~' + ((TickerPlant_Common.CCommonConstants.BackTestAttributes)TickerPlant_Common.CCommonConstants.BackTestAttributes.COLOR_STOPLOSSBKTEST).ToString() + '|' + ChartStopLossColor.ToArgb() + '~' + ((TickerPlant_Common.CCommonConstants.BackTestAttributes)TickerPlant_Common.CCommonConstants.BackTestAttributes.COLOR_TRAILING_STOPS).ToString() + '|' + ChartTrailingStopColor.ToArgb() + '~' + ((TickerPlant_Common.CCommonConstants.BackTestAttributes)TickerPlant_Common.CCommonConstants.BackTestAttributes.COLOR_INACTIVITY_STOPS).ToString() + '|' + ChartInActivityStopColor.ToArgb() + '~' + ((TickerPlant_Common.CCommonConstants.BackTestAttributes)TickerPlant_Common.CCommonConstants.BackTestAttributes.COLOR_COMMENTS).ToString() + '|' + ChartColorAllowed + '~' + ((TickerPlant_Common.CCommonConstants.BackTestAttributes)TickerPlant_Common.CCommonConstants.BackTestAttributes.TRADING_SIGNALS).ToString() + '|' + ChartSignalAllowed;

            // No separator follows the last pair, so splitting on '~' gives one settings field
            // followed by ten NAME|value pairs.
            return strMsg;
        }


        public static string GetExcelString(bool value)
        {
            string strMsg;
            // Gives "<EXPORTTOEXCELFORMATCONTINOUSDATA as a number>~True" or "~False". The number
            // comes from casting to short, and the bool prints as True or False.
            strMsg = ((short)TickerPlant_Common.CCommonConstants.TerminalChartRelatedSettings.EXPORTTOEXCELFORMATCONTINOUSDATA).ToString() + '~' + value;
            return strMsg;
        }


        public static int ChartType
        {
            get
            {
                return m_nChartType;
            }
            set
            {
                m_nChartType = value;
            }
        }


        public static string ChartDefaultSettings
        {
            get
            {
                return m_strChartDefaultSettings;
            }
            set
            {
                m_strChartDefaultSettings = value;
            }
        }


        public static int MarketDepthLevels
        {
            get
            {
                return m_nMarketDepthLevels;
            }
            set
            {
                m_nMarketDepthLevels = value;
            }
        }


        public static int MaxSymbolAllowedInTicker
        {
            get
            {
                return m_nMaxSymbolAllowedInTicker;
            }
            set
            {
                m_nMaxSymbolAllowedInTicker = value;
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


        /// <summary>
        /// Method to Set BidAsk Dialog Box BackColor
        /// </summary>
        public static System.Drawing.Color BidAskBackcolorVS
        {
            get
            {
                return m_objBidAskBackColorVS;
            }
            set
            {
                m_objBidAskBackColorVS = value;
            }
        }

        /// <summary>
        /// Method to Set BidAsk Dialog Box ForeColor
        /// </summary>
        public static System.Drawing.Color BidAskForecolorVS
        {
            get
            {
                return m_objBidAskForeColorVS;
            }
            set
            {
                m_objBidAskForeColorVS = value;
            }
        }

        /// <summary>
        /// Method to Set BidAsk Dialog Box Font Setting
        /// </summary>
        public static System.Drawing.Font BidAskButtonFontVS
        {
            get
            {
                return m_objBidAskButtonFontVS;
            }
            set
            {
                m_objBidAskButtonFontVS = value;
            }
        }


        /// <summary>
        /// Turns a letter string into the nine per-field tooltip flags and always returns SUCCESS
        /// when it completes.
        /// </summary>
        public static short SetTooltipFieldsForMktWatch(string f_strMktWatchTooltipFields)
        {
            // All nine flags are cleared first so that the string fully describes the new state: a
            // field whose letter is missing ends up false even if it was on before.
            TooltipForLTP = false;
            TooltipForAsk = false;
            TooltipForBid = false;
            TooltipForClose = false;
            TooltipForHigh = false;
            TooltipForLow = false;
            TooltipForNetChg = false;
            TooltipForOpen = false;
            TooltipForPercentChg = false;

            // Letters are case-sensitive and their order does not matter: L is LTP, B bid, A ask,
            // O open, H high, W low, C close, N net change and P percent change. For "LBW" only
            // the LTP, bid and low tooltips end up on; repeated or unknown characters are ignored.
            // A null string throws here, after every flag has already been cleared.
            if (f_strMktWatchTooltipFields.Contains("L") == true)
            {
                TooltipForLTP = true;
            }
            if (f_strMktWatchTooltipFields.Contains("B") == true)
            {
                TooltipForBid = true;
            }
            if (f_strMktWatchTooltipFields.Contains("A") == true)
            {
                TooltipForAsk = true;
            }
            if (f_strMktWatchTooltipFields.Contains("O") == true)
            {
                TooltipForOpen = true;
            }
            if (f_strMktWatchTooltipFields.Contains("H") == true)
            {
                TooltipForHigh = true;
            }
            // Low is keyed by W, because L already means LTP.
            if (f_strMktWatchTooltipFields.Contains("W") == true)
            {
                TooltipForLow = true;
            }
            if (f_strMktWatchTooltipFields.Contains("C") == true)
            {
                TooltipForClose = true;
            }
            if (f_strMktWatchTooltipFields.Contains("N") == true)
            {
                TooltipForNetChg = true;
            }
            if (f_strMktWatchTooltipFields.Contains("P") == true)
            {
                TooltipForPercentChg = true;
            }

            // The return value says nothing about which letters matched; an empty string succeeds
            // and turns every tooltip off.
            return CGlobalVariables.SUCCESS;
        }


        /// <summary>
        /// Save TP Contributor Spot source names into array list using referenced Object.
        /// </summary>
        /// <param name="f_objTPContributorsSpotSourceArrayList">
        /// List box object that contains source name.
        /// </param>
        /// <returns>
        /// 0 if the value in List box object is set correctly successfully 
        /// -1 if Exception.
        /// </returns>
        /// <remarks></remarks>
        public static short SetTPContributorSpotSourceList(ArrayList f_objTPContributorsSpotSourceArrayList)
        {
            try
            {
                // Stores the caller's list itself. The Get method sorts that same list in place,
                // so the supplier sees its own list reordered after the first Get.
                m_objTPContributorsSpotSourceArrayList = f_objTPContributorsSpotSourceArrayList;
            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "SetTPContributorSpotSourceList()", objExcep.Message, (short)TickerPlant_Common.CCommonConstants.ErrorCodes.ERROR);
                return CGlobalVariables.FAILURE;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Get TP Contributor Spot source names from List Box using referenced Object.
        /// </summary>
        /// <param name="f_objTPContributorsSpotSourceArrayList">
        /// List box object that contains source name.
        /// </param>
        /// <returns>
        /// 0 if the value in List box object is retrieved correctly successfully 
        /// -1 if Exception.
        /// </returns>
        /// <remarks></remarks>
        public static short GetTPContributorSpotSourceList(ref ArrayList f_objTPContributorsSpotSourceArrayList)
        {
            try
            {
                // Hands the stored list to the caller and then sorts it. If no list was set,
                // Sort() on null throws; the error is logged and reported as FAILURE, with the
                // caller's variable already set to null.
                f_objTPContributorsSpotSourceArrayList = m_objTPContributorsSpotSourceArrayList;
                // ArrayList.Sort compares elements through IComparable. A list mixing strings with
                // other types throws InvalidOperationException, which the catch turns into
                // FAILURE.
                f_objTPContributorsSpotSourceArrayList.Sort();
            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "GetTPContributorSpotSourceList()", objExcep.Message, (short)TickerPlant_Common.CCommonConstants.ErrorCodes.ERROR);
                return CGlobalVariables.FAILURE;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Save TP Contributor FWD source names into array list using referenced Object.
        /// </summary>
        /// <param name="f_objTPContributorsFWDSourceArrayList">
        /// List box object that contains source name.
        /// </param>
        /// <returns>
        /// 0 if the value in List box object is set correctly successfully 
        /// -1 if Exception.
        /// </returns>
        /// <remarks></remarks>
        public static short SetTPContributorFWDSourceList(ArrayList f_objTPContributorsFWDSourceArrayList)
        {
            try
            {
                // The same reference sharing as the spot source list: no copy, and no lock.
                m_objTPContributorsFWDSourceArrayList = f_objTPContributorsFWDSourceArrayList;
            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "SetTPContributorFWDSourceList()", objExcep.Message, (short)TickerPlant_Common.CCommonConstants.ErrorCodes.ERROR);
                return CGlobalVariables.FAILURE;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Get TP Contributor FWD source names from List Box using referenced Object.
        /// </summary>
        /// <param name="f_objTPContributorsFWDSourceArrayList">
        /// List box object that contains source name.
        /// </param>
        /// <returns>
        /// 0 if the value in List box object is retrieved correctly successfully 
        /// -1 if Exception.
        /// </returns>
        /// <remarks></remarks>
        public static short GetTPContributorFWDSourceList(ref ArrayList f_objTPContributorsFWDSourceArrayList)
        {
            try
            {
                f_objTPContributorsFWDSourceArrayList = m_objTPContributorsFWDSourceArrayList;
                // The sort runs on every Get; once the list is ordered, repeated calls leave it
                // unchanged.
                f_objTPContributorsFWDSourceArrayList.Sort();
            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "GetTPContributorFWDSourceList()", objExcep.Message, (short)TickerPlant_Common.CCommonConstants.ErrorCodes.ERROR);
                return CGlobalVariables.FAILURE;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Set Symbol Name & FTCode details into hash table using referenced object.
        /// </summary>
        /// <param name="f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable">
        /// A Hash Table containing FTCodeInfo.
        /// </param>
        /// <returns>InfoSymbol and FTCodeInfo value in Hash Table objects 
        ///  -1 if Exception.
        /// </returns>
        /// <remarks></remarks>
        public static int SetIntlFOREXSpotSymbolAndFTCodeInfo(Hashtable f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable)
        {
            // Returns int, unlike the short returned by the other setters, and stores the caller's
            // own table with no lock.
            m_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable = f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable;
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Set Intl FOREX Spot Left Symbol. 
        /// </summary>
        /// <param name="f_objFOREXLeftSpotSymbolDataSet">
        /// A dataSet contains left Spot Symbols
        /// </param>
        /// <returns>
        /// 0 if the value is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetIntlFOREXSpotLeftSymbolInfo(DataSet f_objFOREXLeftSpotSymbolDataSet)
        {
            // No copy is taken here, but both Get methods return Copy() results.
            m_objIntlFOREXLeftSpotSymbolDataSet = f_objFOREXLeftSpotSymbolDataSet;
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Set Intl FOREX Spot Right Symbol. 
        /// </summary>
        /// <param name="f_objFOREXRightSpotSymbolDataSet">
        /// A dataSet contains Right Spot Symbols
        /// </param>
        /// <returns>
        /// 0 if the value is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetIntlFOREXSpotRightSymbolInfo(DataSet f_objFOREXRightSpotSymbolDataSet)
        {
            m_objIntlFOREXRightSpotSymbolDataSet = f_objFOREXRightSpotSymbolDataSet;
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Get Symbol Name & FTCode details from hash table using referenced Object.
        /// </summary>
        /// <param name="f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable">
        ///  Symbol, FTCodeInfo into a Hash Table.
        /// </param>
        /// <returns>InfoSymbol and FTCodeInfo value in Hash Table objects 
        ///  -1 if Exception.
        /// </returns>
        /// <remarks></remarks>
        public static short GetIntlFOREXSpotSymbolAndFTCodeInfo(ref Hashtable f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable)
        {
            // Returns the stored table itself, which callers share with whoever set it; it is null
            // before the first Set.
            f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable = m_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable;
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Get Intl FOREX Spot Left Symbol. 
        /// </summary>
        /// <param name="f_objFOREXLeftSpotSymbolDataSet">
        /// A dataSet contains left Spot Symbols.
        /// </param>
        /// <returns>
        /// 0 if the value is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetIntlFOREXLeftSpotSymbolInfo(ref DataSet f_objFOREXLeftSpotSymbolDataSet)
        {
            // Copy() on a dataset that was never set throws NullReferenceException, and nothing
            // here catches it.
            f_objFOREXLeftSpotSymbolDataSet = m_objIntlFOREXLeftSpotSymbolDataSet.Copy();
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Get Intl FOREX Spot Right Symbol. 
        /// </summary>
        /// <param name="f_objFOREXRightSpotSymbolDataSet">
        /// A dataSet contains right Spot Symbols.
        /// </param>
        /// <returns>
        /// 0 if the value is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetIntlFOREXRightSpotSymbolInfo(ref DataSet f_objFOREXRightSpotSymbolDataSet)
        {
            f_objFOREXRightSpotSymbolDataSet = m_objIntlFOREXRightSpotSymbolDataSet.Copy();
            return CGlobalVariables.SUCCESS;
        }


        /// <summary>
        /// Stores user privileges.
        /// </summary>
        /// <param name="f_stInfoFeedUserLogOnResponse">
        /// It is a structure which has the user log on response.
        /// </param> 
        /// <remarks></remarks>
        public static void SetPrivileges(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse)
        {
            // Replaces the stored log-on response; GetUserId, GetTrendlineTemplate and
            // GetPrivileges read it afterwards.
            m_stInfoFeedLogOnResponse = f_stInfoFeedUserLogOnResponse;
        }

        /// <summary>
        /// To Get user privileges.
        /// </summary>
        /// <param name="f_stInfoFeedUserLogOnResponse">
        /// It is a structure which has the user log on response.
        /// </param> 
        /// <remarks></remarks>
        public static void GetPrivileges(ref tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse)
        {
            f_stInfoFeedUserLogOnResponse = m_stInfoFeedLogOnResponse;
        }

        /// <summary>
        /// Maps one of two display labels to the DateTime format pattern that TimeFormat returns.
        /// </summary>
        public static void SetTimeFormat(string f_strTimeFormat)
        {
            // Only these two exact labels are recognized. Any other text, including a change in
            // case or spacing, leaves the current pattern as it was.
            if (f_strTimeFormat == "Time in 24 - Hour Format")
                m_strTimeFormat = "HH:mm:ss";

            else if (f_strTimeFormat == "Time in 12 - Hour Format")
                m_strTimeFormat = "hh:mm:ss tt";
        }


        public static void SetTimeFormatForMarketWatch(string f_strTimeFormat)
        {
            // Accepts exactly three patterns. When the input matches one, the stored value equals
            // the input; anything else, such as "hh:mm", keeps the previous value, which starts
            // out null.
            if (f_strTimeFormat == "HH:mm:ss")
                m_strTimeFormatInMktWatch = "HH:mm:ss";

            else if (f_strTimeFormat == "H:mm")
                m_strTimeFormatInMktWatch = "H:mm";

            else if (f_strTimeFormat == "HH:mm")
                m_strTimeFormatInMktWatch = "HH:mm";
        }


        public static void SetDateTimeFormatForMarketWatch(string f_strTimeFormat)
        {
            // Stored as given with no check, so an invalid pattern shows up only when a window
            // formats a date with it.
            m_strDateTimeFormatInMktWatch = f_strTimeFormat;
        }


        public static bool ShowGrid
        {
            get
            {
                return m_bShowGrid;
            }
            set
            {
                m_bShowGrid = value;
            }
        }

        public static void SetShowGrid(string f_strShowGrid)
        {
            // Only "1" and "0" change the flag; "true", " 1" or null leave it as it was.
            if (f_strShowGrid == "1")
                m_bShowGrid = true;

            else if (f_strShowGrid == "0")
                m_bShowGrid = false;
        }

        /// <summary>
        /// To get MDI windows size.
        /// </summary>
        /// <remarks></remarks>
        public static System.Drawing.Size MDISize
        {
            get
            {
                // Size is a struct, so the getter returns a copy; only assigning a new Size
                // changes the stored value.
                return m_objMDISize;
            }
            set
            {
                m_objMDISize = value;
            }
        }

        /// <summary>
        /// To get Allow Size Column.
        /// </summary>
        /// <remarks></remarks>
        public static bool AllowSizeColumn
        {
            get
            {
                return m_bAllowSizeColumn;
            }
            set
            {
                m_bAllowSizeColumn = value;
            }
        }

        public static void SetAllowSizeColumn(string f_strAllowSizeColumn)
        {
            // Follows the same two-value rule as SetShowGrid. It writes the public
            // m_bAllowSizeColumn field, which AllowSizeColumn also wraps.
            if (f_strAllowSizeColumn == "1")
                m_bAllowSizeColumn = true;

            else if (f_strAllowSizeColumn == "0")
                m_bAllowSizeColumn = false;
        }

        /// <summary>
        /// To Get NetChgPerChangeColorOn 
        /// </summary>
        /// <remarks></remarks>
        public static short NetchgPerchgColorOn
        {
            get
            {
                return m_nNetchgPerchgColorOn;
            }
            set
            {
                m_nNetchgPerchgColorOn = value;
            }
        }


        /// <summary>
        /// To Get Search type In Market Watch 
        /// </summary>
        /// <remarks></remarks>
        public static string SearchInMktWatch
        {
            get
            {
                return m_strSearchInMktWatch;
            }
            set
            {
                m_strSearchInMktWatch = value;
            }
        }


        /// <summary>
        /// Enables alert notifications.
        /// </summary>
        /// <remarks></remarks>
        public static bool AlertNotifications
        {
            get
            {
                return m_bAlertNotifications;
            }
            set
            {
                m_bAlertNotifications = value;
            }
        }


        public static bool AutoSetAlert
        {
            get
            {
                return m_bAutoSetAlert;
            }
            set
            {
                m_bAutoSetAlert = value;
            }
        }


        /// <summary>
        ///This function checks whether Auto login is Enabled or Not
        /// </summary>
        /// <returns>
        /// This function returns true or false
        /// </returns>
        /// <remarks></remarks>
        public static bool AutoLoginEnabled
        {
            get
            {
                return m_bAutoLogin;
            }
            set
            {
                m_bAutoLogin = value;
            }
        }


        /// <summary>
        /// This function sets value of DownloadMasters
        /// </summary>
        /// <returns>
        /// This function returns true or false
        /// </returns>
        /// <remarks></remarks>
        public static bool DownloadMastersEnabled
        {
            get
            {
                return m_bDownloadMasters;
            }
            set
            {
                m_bDownloadMasters = value;
            }
        }

        /// <summary>
        /// This function sets value of DownloadMasters from local
        /// </summary>
        /// <returns>
        /// This function returns true or false
        /// </returns>
        /// <remarks></remarks>
        public static bool DownloadMastersLocal
        {
            get
            {
                return m_bDownloadMastersLocal;
            }
            set
            {
                m_bDownloadMastersLocal = value;
            }
        }

        /// <summary>
        /// This function sets value of DownloadVersion from local
        /// </summary>
        /// <returns>
        /// This function returns true or false
        /// </returns>
        /// <remarks></remarks>
        public static bool DownloadVersionLocal
        {
            get
            {
                return m_bDownloadVersionLocal;
            }
            set
            {
                m_bDownloadVersionLocal = value;
            }
        }


        /// <summary>
        ///This public Porperty  gets the setting whether excel window to

        ///be open when a symbol is selected from Market Watch Window

        /// </summary>

        /// <returns>true or false</returns>

        public static bool ExportToExcel
        {
            get
            {
                return m_bExportToExcel;
            }
            set
            {
                m_bExportToExcel = value;
            }
        }

        /// <summary>
        ///This public Porperty  gets the setting whether excel window to

        ///be open when a symbol is selected from Market Watch Window

        /// </summary>

        /// <returns>true or false</returns>

        public static bool ExportToExcelRTD
        {
            get
            {
                return m_bExportToExcelRTD;
            }
            set
            {
                m_bExportToExcelRTD = value;
            }
        }

        /// <summary>
        ///This public Porperty gets the count of Excel workbooks to open or HANDLERS 

        /// </summary>

        /// <returns>Count of excel workbooks to open</returns>

        public static int ExcelWorkbookCount
        {
            get
            {
                return m_nExcelWorkbookCount;
            }
            set
            {
                m_nExcelWorkbookCount = value;
            }
        }


        public static bool UseTPExcelRTDUtil
        {
            get
            {
                // GenerateExcelRowId checks this switch on every call, so changing it changes the
                // id layout produced from then on.
                return m_bTPExcelRTDUtil;
            }
            set
            {
                m_bTPExcelRTDUtil = value;
            }
        }

        public static bool UseTPExcelDDEUtil
        {
            get
            {
                return m_bTPExcelDDEUtil;
            }
            set
            {
                m_bTPExcelDDEUtil = value;
            }
        }

        public static bool WriteDDEFormulaForRealTimeData
        {
            get
            {
                return m_bFormulaForExcelDDE;
            }
            set
            {
                m_bFormulaForExcelDDE = value;
            }
        }

        public static bool WriteRTDFormulaForRealTimeData
        {
            get
            {
                return m_bFormulaForExcelRTD;
            }
            set
            {
                m_bFormulaForExcelRTD = value;
            }
        }


        /// <summary>
        ///This public Porperty gets the setting whether precision is enabled
        /// </summary>

        /// <returns>true or false</returns>

        public static bool EnableTPPrecision
        {
            get
            {
                return m_bEnableTPPrecision;
            }
            set
            {
                m_bEnableTPPrecision = value;
            }
        }


        /// <summary>
        /// Preferred exchange for corporate information.
        /// </summary>
        public static int PreferedExchForCorpInfo
        {
            get
            {
                // Starts at -1; any int is stored without a check.
                return m_nPreferedExchForCorpInfo;
            }
            set
            {
                m_nPreferedExchForCorpInfo = value;
            }
        }

        public static bool AllowTPNews
        {
            get
            {
                return m_bAllowTPNews;
            }
            set
            {
                m_bAllowTPNews = value;
            }
        }

        public static bool AllowDJNews
        {
            get
            {
                return m_bAllowDJNews;
            }
            set
            {
                m_bAllowDJNews = value;
            }
        }


        /// <summary>
        /// Stores a shallow clone of the mutual fund table under m_objMutualFundObject. The
        /// parameter is ref but is never reassigned, so the caller's variable stays as it was.
        /// </summary>
        public static short SetMutualFundScripInfo(ref Hashtable f_objMutualFundScripMasterHashtable)
        {

            lock (m_objMutualFundObject)
            {
                // The old table is cleared only if one exists; the first call finds it null.
                // Readers are unaffected, because GetMutualFundInfo always hands out clones.
                if (m_objHashMutualFundDetails != null)
                {
                    m_objHashMutualFundDetails.Clear();
                }

                // A shallow Clone: the new table holds the same value objects as the caller's
                // table, but entries the caller adds later are not seen. A null argument throws
                // here, after the old table has already been cleared.
                m_objHashMutualFundDetails = (Hashtable)f_objMutualFundScripMasterHashtable.Clone();

            }
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Function to get MF details in a hash table
        /// </summary>
        /// <param name="f_objHashMutualFundDetails">Hash table which has Mutual fund details</param>
        /// <returns></returns>
        public static short GetMutualFundInfo(ref Hashtable f_objHashMutualFundDetails)
        {
            lock (m_objMutualFundObject)
            {
                // Returns a Clone, so adding or removing keys in the result does not touch the
                // store. It throws NullReferenceException if SetMutualFundScripInfo has never run.
                f_objHashMutualFundDetails = (Hashtable)m_objHashMutualFundDetails.Clone();
            }

            return CGlobalVariables.SUCCESS;

        }

        /// <summary>
        /// Function to set Sector master details
        /// </summary>
        /// <param name="f_objSectorMasterDataSet">Dataset which has mapped sector code to INDUSTRY,MACROECONOMIC,BASIC etc</param>
        /// <returns>
        /// </returns>
        public static short SetSectorMasterInfo(DataSet f_objSectorMasterDataSet)
        {

            lock (m_objSectorMasterObject)
            {
                // Clear() empties the dataset that the previous caller of SetSectorMasterInfo
                // passed in, because that object, not a copy, was stored. A caller that kept its
                // own reference to it sees it emptied on the next Set.
                if (m_objSectorMasterDataSet != null)
                {
                    m_objSectorMasterDataSet.Clear();
                }

                // Stores the argument itself, unlike the scheme masters, which store copies.
                m_objSectorMasterDataSet = f_objSectorMasterDataSet;

            }
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Function to get Sector master details
        /// </summary>
        /// <param name="f_objSectorMasterDataSet">Dataset which has all the Sector details</param>
        /// <returns></returns>
        public static short GetSectorMasterInfo(ref DataSet f_objSectorMasterDataSet)
        {
            lock (m_objSectorMasterObject)
            {
                // Readers always get a Copy(), so the clearing done by SetSectorMasterInfo never
                // reaches them.
                f_objSectorMasterDataSet = m_objSectorMasterDataSet.Copy();
            }

            return CGlobalVariables.SUCCESS;

        }

        /// <summary>
        /// Function to set Scheme Category master details
        /// </summary>
        /// <param name="f_objSchemeCategoryMasterDataSet">Dataset which has mapped SchemeCategory mapped to EQUITY,BALANCED etc</param>
        /// <returns>
        /// </returns>
        public static short SetSchemeCategoryMasterInfo(DataSet f_objSchemeCategoryMasterDataSet)
        {

            lock (m_objSchemeCategoryMasterObject)
            {
                // The old stored dataset is an internal copy, so clearing it affects nothing
                // outside this class.
                if (m_objSchemeCategoryMasterDataSet != null)
                {
                    m_objSchemeCategoryMasterDataSet.Clear();
                }

                // A null argument throws at Copy() after the old dataset has already been cleared,
                // which leaves an empty table stored.
                m_objSchemeCategoryMasterDataSet = f_objSchemeCategoryMasterDataSet.Copy();

            }
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Function to get Scheme Category master details
        /// </summary>
        /// <param name="f_objSchemeCategoryMasterDataSet">Dataset which has all the Scheme Category details</param>
        /// <returns></returns>
        public static short GetSchemeCategoryMasterInfo(ref DataSet f_objSchemeCategoryMasterDataSet)
        {
            lock (m_objSchemeCategoryMasterObject)
            {
                // Hands out a copy, so the stored table is never exposed to callers.
                f_objSchemeCategoryMasterDataSet = m_objSchemeCategoryMasterDataSet.Copy();
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Function to set Scheme type master details
        /// </summary>
        /// <param name="f_objSchemeTypeMasterDataSet">Dataset which has mapped schemetype mapped to OPEN_END,ETF,CLOSE_END etc</param>
        /// <returns>
        /// </returns>
        public static short SetSchemeTypeMasterInfo(DataSet f_objSchemeTypeMasterDataSet)
        {

            lock (m_objSchemeTypeMasterObject)
            {
                if (m_objSchemeTypeDataSet != null)
                {
                    m_objSchemeTypeDataSet.Clear();
                }

                // The same copy-in rule as the scheme category master; a null argument throws
                // after the Clear above.
                m_objSchemeTypeDataSet = f_objSchemeTypeMasterDataSet.Copy();

            }
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Function to get Scheme type master details
        /// </summary>
        /// <param name="f_objSchemeTypeMasterDataSet">Dataset which has all the Scheme type details</param>
        /// <returns></returns>
        public static short GetSchemeTypeMasterInfo(ref DataSet f_objSchemeTypeMasterDataSet)
        {
            lock (m_objSchemeTypeMasterObject)
            {
                f_objSchemeTypeMasterDataSet = m_objSchemeTypeDataSet.Copy();
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Stores the precious metal symbol list.
        /// </summary>
        public static short SetSymbolMasterInfo(ArrayList f_objArrayList)
        {
            // No lock and no copy: the list is shared with the caller and with SymbolArrayList,
            // which reads and writes the same field.
            m_objPMetalSymbolArrayList = f_objArrayList;
            return CGlobalVariables.SUCCESS;
        }


        /// Precious metal Symbol List
        public static ArrayList SymbolArrayList
        {
            get
            {
                return m_objPMetalSymbolArrayList;
            }
            set
            {
                m_objPMetalSymbolArrayList = value;
            }
        }

        public static short GetSymbolMasterInfo(ref ArrayList f_objArrayList)
        {
            // Hands out the stored list itself, or null if no list was ever set.
            f_objArrayList = m_objPMetalSymbolArrayList;
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Set BSEEQ index member information
        /// </summary>
        /// <param name="f_DataSetGarnoTec">
        /// A DataSet containing the index member list.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetBSEEQIndexMasterInfo(DataSet f_DataSetGarnoTec)
        {
            lock (m_objBSEEQIndexObject)
            {
                // Stores the caller's dataset by reference under the lock; the matching Get copies
                // it.
                m_DataSetBSEEQIndex = f_DataSetGarnoTec;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Get BSEEQ index member details from dataset using referenced Object.
        /// </summary>
        /// <param name="f_DataSetGarnoTec">
        /// A dataset containing the index member list.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetBSEEQIndexMasterInfo(ref DataSet f_DataSetGarnoTec)
        {

            lock (m_objBSEEQIndexObject)
            {
                // Copy() throws NullReferenceException if the index master was never set, and
                // nothing here catches it.
                f_DataSetGarnoTec = m_DataSetBSEEQIndex.Copy();
            }

            return CGlobalVariables.SUCCESS;
        }


        /// <summary>
        /// To Set NSEEQ index member information
        /// </summary>
        /// <param name="f_DataSetNSEIndex">
        /// A DataSet containing the NSEEQ index member list.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetNSEEQIndexMasterDataSet(DataSet f_DataSetNSEIndex)
        {
            lock (m_objNSEEQIndexObject)
            {
                m_DataSetNSEEQIndex = f_DataSetNSEIndex;
            }

            return CGlobalVariables.SUCCESS;
        }


        /// <summary>
        /// To Get NSEEQ index member details from dataset using referenced Object.
        /// </summary>
        /// <param name="f_DataSetNSEIndex">
        /// A dataset containing the NSEEQ index member list.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetNSEEQIndexMasterDataSet(ref DataSet f_DataSetNSEIndex)
        {
            lock (m_objNSEEQIndexObject)
            {
                // The same copy-out rule as the BSE index master, including the throw when nothing
                // was set.
                f_DataSetNSEIndex = m_DataSetNSEEQIndex.Copy();
            }

            return CGlobalVariables.SUCCESS;
        }
        /// <summary>
        /// To Set MCXSEEQ index member information
        /// </summary>
        /// <param name="f_DataSetMCXSEIndex">
        /// A DataSet containing the MCXSEEQ index member list.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetMCXSEEQIndexMasterDataSet(DataSet f_DataSetMCXSEIndex)
        {
            lock (m_objMCXSEEQIndexObject)
            {
                m_DataSetMCXSEEQIndex = f_DataSetMCXSEIndex;
            }

            return CGlobalVariables.SUCCESS;
        }


        /// <summary>
        /// To Get MCXSEEQ index member details from dataset using referenced Object.
        /// </summary>
        /// <param name="f_DataSetMCXSEIndex">
        /// A dataset containing the MCXSEEQ index member list.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetMCXSEEQIndexMasterDataSet(ref DataSet f_DataSetMCXSEIndex)
        {
            lock (m_objMCXSEEQIndexObject)
            {
                f_DataSetMCXSEIndex = m_DataSetMCXSEEQIndex.Copy();
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Set BSE Group  member information
        /// </summary>
        /// <param name="f_objArrayList">
        /// A ArrayList containing the BSE Group member list.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetBSEGroupMasterInfo(ArrayList f_objArrayList)
        {
            lock (m_objBSEGroupMasterObject)
            {
                // Only the assignment is locked; the list itself stays shared with the caller.
                m_objBSEGroupArrayList = f_objArrayList;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Get BSE Group index member details from ArrayList using referenced Object.
        /// </summary>
        /// <param name="f_objArrayList">
        /// A ArrayList containing the BSE Group index member list.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetBSEGroupMasterInfo(ref ArrayList f_objArrayList)
        {

            lock (m_objBSEGroupMasterObject)
            {
                // Returns the stored list itself, so callers do not get a private copy.
                f_objArrayList = m_objBSEGroupArrayList;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// For BSE Group Index
        public static ArrayList BSEGroupArrayList
        {
            get
            {
                // Bypasses m_objBSEGroupMasterObject, so reads and writes through this property
                // are not serialized with the Set/Get pair above.
                return m_objBSEGroupArrayList;
            }
            set
            {
                m_objBSEGroupArrayList = value;
            }
        }

        /// <summary>
        /// This function returns user preferred EXCHANGE until now(set).
        /// </summary>
        /// <returns>
        /// PRefered Exchnage.
        /// </returns>
        /// <remarks></remarks>
        public static string GetPreferredExchange()
        {
            // Returns only the cached value. It stays empty until one of the methods below has
            // read Preferences.dat successfully.
            return m_strPreferredExchange;
        }

        /// <summary>
        /// Reads the user's PreferredExchange setting from Preferences.dat, caches it for
        /// GetPreferredExchange() and returns it. On any error it logs, returns empty and keeps the
        /// old cached value.
        /// </summary>
        public static string GetPreferredExchange(string f_strUserId)
        {
            string FILENAME = "";
            string strPreferredXch = "";
            XmlDocument PreferenceDoc = new XmlDocument();
            XmlElement root;

            try
            {
                // The user id becomes a folder name under the startup path, so each user has a
                // separate preferences file.
                FILENAME = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + f_strUserId + @"\Preferences.dat";
                strPreferredXch = "";
                PreferenceDoc = new XmlDocument();
                // A null XmlResolver stops the loader from fetching any external DTD or entity
                // that the file refers to.
                PreferenceDoc.XmlResolver = null;

                // A missing file is not an error: both the result and the cached value become
                // empty.
                if (File.Exists(FILENAME))
                {
                    // The file must be well-formed XML. Otherwise LoadXml throws, the catch logs
                    // it and returns empty, and the cached value keeps its old content.
                    PreferenceDoc.LoadXml(File.ReadAllText(FILENAME));
                    root = PreferenceDoc.DocumentElement;

                    if (root.ChildNodes.Count > 0)
                    {
                        // Every top-level node is scanned and the last matching General node wins.
                        // Only that node's first child is examined, and it has to be named
                        // Setting.
                        foreach (XmlNode objNode in root.ChildNodes)
                        {
                            if (objNode.Name == "General" && objNode.HasChildNodes == true && objNode.ChildNodes[0].Name == "Setting")
                            {
                                // If the Setting element has no PreferredExchange attribute,
                                // Attributes[...] returns null and .Value throws, so the catch
                                // returns empty and leaves the cache unchanged. For
                                // <General><Setting PreferredExchange="ABC"/></General> the result
                                // is ABC.
                                strPreferredXch = objNode.ChildNodes[0].Attributes["PreferredExchange"].Value;
                            }
                        }
                    }

                }
                else
                {
                    strPreferredXch = "";
                }

                // The cache is written only on the success path, after the whole scan has
                // finished.
                m_strPreferredExchange = strPreferredXch;
                return strPreferredXch;
            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "GetPrefferedExchange()", objExcep.Message, (short)TickerPlant_Common.CCommonConstants.ErrorCodes.ERROR);
                return "";
            }
        }

        /// <summary>
        /// Performs the same read as GetPreferredExchange(string), for callers that only need the
        /// cache refreshed and not the value returned.
        /// </summary>
        public static void SetPreferredExchange(string f_strUserId)
        {
            string FILENAME = "";
            string strPreferredXch = "";
            XmlDocument PreferenceDoc = new XmlDocument();
            XmlElement root;

            try
            {
                FILENAME = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + f_strUserId + @"\Preferences.dat";
                strPreferredXch = "";
                PreferenceDoc = new XmlDocument();
                PreferenceDoc.XmlResolver = null;

                if (File.Exists(FILENAME))
                {
                    PreferenceDoc.LoadXml(File.ReadAllText(FILENAME));
                    root = PreferenceDoc.DocumentElement;

                    if (root.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode objNode in root.ChildNodes)
                        {
                            if (objNode.Name == "General" && objNode.HasChildNodes == true && objNode.ChildNodes[0].Name == "Setting")
                            {
                                strPreferredXch = objNode.ChildNodes[0].Attributes["PreferredExchange"].Value;
                            }

                        }
                    }
                }
                else
                {
                    strPreferredXch = "";
                }

                // Reached only when parsing succeeded: a missing file clears the cache, while an
                // error keeps the old value.
                m_strPreferredExchange = strPreferredXch;
            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "GetPrefferedExchange()", objExcep.Message, (short)TickerPlant_Common.CCommonConstants.ErrorCodes.ERROR);
            }

        }

        /// <summary>
        /// This function stores the basket profile data.
        /// </summary>
        /// <param name="f_strProfileName">Profile name that has to be set.</param>
        /// <param name="f_strPortfolioFilePath">Path of the porfolio symbol file.</param>
        /// <returns>returns 0 for success and -1 for failure.</returns>
        public static short SaveProfileData
        (
            string f_strProfileName,
            string f_strPortfolioFilePath,
            string f_strDefaultColumnProfile,
            ArrayList f_objArrayProfileData
        )
        {
            XmlDocument ProfileDoc;
            XmlWriter objWriter;
            XmlNodeList nodeList;
            XmlNode rootNode;
            XmlNode objSymbolNode;
            XmlNode objColumnProfile;
            XmlAttribute objColumnProfileAttr;

            try
            {
                ProfileDoc = new XmlDocument();

                // Any existing profile file is deleted before the new one is written. If a later
                // step throws, the method returns FAILURE and the path holds at most what was
                // written before the error, never the earlier profile.
                if (File.Exists(f_strPortfolioFilePath))
                {
                    File.Delete(f_strPortfolioFilePath);
                }

                // A null encoding makes XmlTextWriter write UTF-8. The start/end pair writes an
                // empty root element such as <Basket1 />, so the profile name has to be a valid
                // XML element name or this throws.
                objWriter = new XmlTextWriter(f_strPortfolioFilePath, null);
                objWriter.WriteStartElement(f_strProfileName);
                objWriter.WriteEndElement();
                objWriter.Close();
                // The file just written is read back so the data can be added through the DOM; at
                // this point the document holds only the empty root element.
                ProfileDoc.LoadXml(File.ReadAllText(f_strPortfolioFilePath));
                nodeList = ProfileDoc.GetElementsByTagName(f_strProfileName);
                rootNode = nodeList.Item(0);

                // This holds whenever the reload succeeded, since the root was written under this
                // very name.
                if
                (
                    ProfileDoc.HasChildNodes && nodeList.Count > 0 &&
                    f_strProfileName == rootNode.Name
                )
                {
                    // Each list entry becomes one DATA element, in list order. A non-string entry
                    // throws InvalidCastException from the foreach, and the method returns
                    // FAILURE.
                    foreach (string strData in f_objArrayProfileData)
                    {
                        objSymbolNode = ProfileDoc.CreateNode(XmlNodeType.Element, "DATA", "");
                        objSymbolNode.InnerText = strData;
                        rootNode.AppendChild(objSymbolNode);
                    }

                    // A single ColumnProfile element follows the data and carries the default
                    // column profile name as its ProfileName attribute, for example
                    // <Basket1><DATA>a</DATA><ColumnProfile ProfileName="Default" /></Basket1>.
                    objColumnProfile = ProfileDoc.CreateNode(XmlNodeType.Element, "ColumnProfile", "");
                    objColumnProfileAttr = ProfileDoc.CreateAttribute("ProfileName");
                    objColumnProfileAttr.Value = f_strDefaultColumnProfile;
                    objColumnProfile.Attributes.Append(objColumnProfileAttr);
                    rootNode.AppendChild(objColumnProfile);
                }

                // Save rewrites the whole file, replacing the bare root element written above.
                ProfileDoc.Save(f_strPortfolioFilePath);
            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "SaveProfileData()", objExcep.Message, (short)TickerPlant_Common.CCommonConstants.ErrorCodes.ERROR);
                return CGlobalVariables.FAILURE;
            }

            return CGlobalVariables.SUCCESS;
        }

        public static string CalenderDate
        {
            get
            {
                return m_strCalenderDate;
            }
            set
            {
                m_strCalenderDate = value;
            }
        }

        /// <summary>
        /// Create HTML file to Export to Excel.
        /// </summary>
        /// <param name="f_strPageDocument">Page Document.</param>
        /// <remarks>Create a HTML view of current active page.</remarks>
        public static void CreateExcelFile(HtmlElement f_strPageDocument)
        {
            // Always writes ExcelPage.html in the startup folder; File.CreateText below overwrites
            // any earlier export.
            String FILENAME = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ExcelPage.html";
            string strContent = "";
            // A header table with a logo from the startup folder's Images directory and two
            // caption labels. It is appended after the page markup, so it appears below the
            // exported content.
            string strBody = "<table style=width:100% cellpadding=1px cellspacing=1px>";
            strBody = strBody + "<tr><td align=left style=vertical-align: middle width: 15%; border-bottom: #000066 1px solid height: 13px>";
            strBody = strBody + "<img src=\"";
            strBody = strBody + CCommonConstants.TERMINAL_APP_STARTUP_PATH + "/" + "Images/Logo_Home.bmp\" style=\"width: 120px; height: 40px\" /></td>";
            strBody = strBody + "<td style=\"width: 85%; border-bottom: #000066 1px solid; height: 13px\" valign=\"middle\" align=center>";
            strBody = strBody + "<asp:Label ID=\"Label2\" Font-Size=11px ForeColor=black><b>LorvaDex Terminal version 1.0</b></asp:Label><br />&nbsp ";
            strBody = strBody + "<asp:Label ID=m_lblProductName Font-Size=11px ForeColor=black>Example Market Data Ltd</asp:Label><asp:Label ID=Label1 Font-Size=7px ForeColor=black><b>-</b></asp:Label> </td></tr></table>";

            // OuterHtml includes the element's own tag, so the exported page starts with the
            // chosen element itself.
            strContent = f_strPageDocument.OuterHtml.ToString();
            // The result is "<HTML>" + page + header + "</HTML>", with no HEAD or BODY element
            // added.
            strContent = "<HTML>" + strContent + strBody + "</HTML>";

            // These replacements match exact text in the page markup, including attribute order
            // and case, so markup written differently is left as it is. They drop the scrolling
            // style and the white background, and turn the three class names into inline colours,
            // since the saved file carries no style sheet to resolve the classes.
            strContent = strContent.Replace("style=\"OVERFLOW: auto;", "");
            strContent = strContent.Replace("bgColor=#ffffff", "");
            strContent = strContent.Replace("class=TableHeaders", "bgColor=#435472 style= \"font-size=12px ; color:white\"");
            strContent = strContent.Replace("class=link2", "bgColor=#f2f2f2 style= \"font-size=13px ; color:black\"");
            strContent = strContent.Replace("class=link1", "bgColor=#f2f2b7 style= \"font-size=13px ; color:black\"");

            // Create a file to write to.
            StreamWriter sw = File.CreateText(FILENAME);

            // Write a string to the file
            sw.WriteLine(strContent);

            // Close the StreamWriter now because we're done.
            sw.Close();
        }

        /// <summary>
        /// Remove Unwanted tags from the string and resend edited string.
        /// </summary>
        /// <param name="f_strDataString">Content to Export to excel.</param>
        /// <remarks>Eliminate the unwanted Tags</remarks>
        public static short EliminateHTMLTags(ref string f_strDataString)
        {
            // Each step runs on the output of the one before, so the order matters. Attributes are
            // stripped from table, tr and td start tags, leaving bare <table>, <tr> and <td>. The
            // '.*?' patterns do not cross a line break, so a tag split over two lines is missed by
            // every step that runs before newlines are removed.
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<table.*?>", "<table>", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<tr.*?>", "<tr>", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<td.*?>", "<td>", RegexOptions.IgnoreCase);
            // The pre tags are handled before the '<p.*?>' step, which would otherwise also match
            // <pre ...>. Paragraph, pre and line-break tags are not deleted but turned into single
            // characters, so their positions stay in the text after the other tags are stripped.
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<pre.*?>", Convert.ToString((char)131), RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "</pre>", Convert.ToString((char)132), RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<p.*?>", Convert.ToString((char)128), RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "</p>", Convert.ToString((char)129), RegexOptions.IgnoreCase);
            // Only the exact text <br>, in any case, matches here. Forms such as <br/> or <br />
            // match no later step either, so they stay in the string.
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<br>", Convert.ToString((char)130), RegexOptions.IgnoreCase);
            // Anchor start tags first lose their attributes here; further down they are removed
            // entirely, together with </a>.
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<a.*?>", "<a>", RegexOptions.IgnoreCase);
            // &nbsp; has to go before the step that turns ';' into a space; done afterwards, the
            // text would read "&nbsp " and no longer match.
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "&nbsp;", "", RegexOptions.IgnoreCase);
            // The pattern \n is a regex newline, so this step removes line feeds but leaves any
            // carriage returns.
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "\\n", "", RegexOptions.IgnoreCase);
            // Removes the literal text "amp:" wherever it appears, including inside ordinary words
            // or data.
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "amp:", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<TBODY.*?>", "<TBODY>", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<TH.*?>", "<TH>", RegexOptions.IgnoreCase);
            // Span start tags are first reduced to <span> and then removed outright by the
            // <SPAN.*?> step, because IgnoreCase makes the two patterns match the same tags.
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<span.*?>", "<span>", RegexOptions.IgnoreCase);
            // Images, divs, inputs and labels are dropped entirely, start tags and their listed
            // closing tags alike. Of the closing tags, </tr>, </td> and </TH> remain.
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<IMG.*?>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<a>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "</a>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<DIV.*?>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<SPAN.*?>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<INPUT.*?>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<LABEL.*?>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "</SPAN>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "</LABEL>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "</table>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "</TBODY>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<DIV>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "</DIV>", "", RegexOptions.IgnoreCase);
            // Every semicolon becomes a space, in text as well as in markup. This runs only after
            // the entity patterns above have been handled.
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, ";", " ", RegexOptions.IgnoreCase);
            // Removes every quote-and-bracket pair, which clears what is left at the end of any
            // tag that still carried a quoted attribute.
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "\">", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "<B>", "", RegexOptions.IgnoreCase);
            f_strDataString = System.Text.RegularExpressions.Regex.Replace(f_strDataString, "</B>", "", RegexOptions.IgnoreCase);
            // Always returns 0; the result is only the rewritten ref string.
            return 0;
        }

        /// <summary>
        /// Function to get the start tag and end tag index for the html table.
        /// </summary>
        /// <param name="f_strHTMLDataString">HTML string.</param>
        /// <param name="f_nStartTableIndex">Returns start table index.</param>
        /// <param name="f_nEndTableIndex">Returns end table index.</param>
        /// <returns>0 - Success, -1 - Failure.</returns>
        /// <remarks></remarks>
        public static short GetHTMLTableIndex(string f_strHTMLDataString, ref int f_nStartTableIndex, ref int f_nEndTableIndex)
        {
            // Finds the first table start tag and the first table end tag. Both indexes point at
            // the '<' of the tag, counted from the start of the string.
            System.Text.RegularExpressions.Regex objRegEx = new System.Text.RegularExpressions.Regex("<table.*?>", RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match objMatch = objRegEx.Match(f_strHTMLDataString);

            if (objMatch.Success)
            {
                Group TBIndex = objMatch.Groups[0];
                CaptureCollection TBCapture = TBIndex.Captures;
                Capture TB1 = TBCapture[0];
                // Groups[0].Captures[0] is the whole first match, so this equals objMatch.Index.
                // For "<div><table x=1>" the start index is 5.
                f_nStartTableIndex = TB1.Index;
            }

            System.Text.RegularExpressions.Regex objRegEx1 = new System.Text.RegularExpressions.Regex("</table.*?>", RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match objMatch1 = objRegEx1.Match(f_strHTMLDataString);

            // The first closing tag in the string is taken, so with nested tables the end index
            // belongs to the inner table.
            if (objMatch1.Success)
            {
                Group TBIndex = objMatch1.Groups[0];
                CaptureCollection TBCapture = TBIndex.Captures;
                Capture TB1 = TBCapture[0];
                f_nEndTableIndex = TB1.Index;
            }
            // Returns SUCCESS even when no tag is found, and then leaves the ref values exactly as
            // the caller passed them. A caller can detect "not found" only by seeding them with a
            // sentinel such as -1.
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Function to get the start tag and end tag index for the html table row.
        /// </summary>
        /// <param name="f_strHTMLDataString">HTML string.</param>
        /// <param name="f_nStartTRIndex">Returns start table row index.</param>
        /// <param name="f_nEndTRIndex">Returns end table row index.</param>
        /// <returns>0 - Success, -1 - Failure.</returns>
        /// <remarks></remarks>
        public static short GetHTMLTRIndex(string f_strHTMLDataString, ref int f_nStartTRIndex, ref int f_nEndTRIndex)
        {
            // Applies the same approach as GetHTMLTableIndex to the first row start tag and the
            // first row end tag.
            System.Text.RegularExpressions.Regex objRegEx2 = new System.Text.RegularExpressions.Regex("<TR.*?>", RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match objMatch2 = objRegEx2.Match(f_strHTMLDataString);

            if (objMatch2.Success)
            {
                Group TBIndex = objMatch2.Groups[0];
                CaptureCollection TBCapture = TBIndex.Captures;
                Capture TB1 = TBCapture[0];
                f_nStartTRIndex = TB1.Index;
            }

            System.Text.RegularExpressions.Regex objRegEx3 = new System.Text.RegularExpressions.Regex("</TR.*?>", RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match objMatch3 = objRegEx3.Match(f_strHTMLDataString);

            if (objMatch3.Success)
            {
                Group TBIndex = objMatch3.Groups[0];
                CaptureCollection TBCapture = TBIndex.Captures;
                Capture TB1 = TBCapture[0];
                f_nEndTRIndex = TB1.Index;
            }
            // As with the table search, an unmatched tag leaves its ref value untouched and
            // SUCCESS is still returned.
            return CGlobalVariables.SUCCESS;

        }

        /// <summary>
        /// Properties of the Excel file.
        /// </summary>
        /// <remarks></remarks>
        public static void AddExcelProperties()
        {
            // Works on m_objWorkSheet, which must already point at a sheet; otherwise this first
            // line throws NullReferenceException. Cells covers the whole sheet, so the font, fill
            // and border settings apply everywhere.
            m_objWorkSheet.Cells.Font.Name = "Tahoma";
            m_objWorkSheet.Cells.Font.Size = 9;
            // ColorTranslator.ToOle gives the OLE colour number Excel expects, with red in the low
            // byte: White is 16777215, Black 0 and Gray 8421504.
            m_objWorkSheet.Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
            m_objWorkSheet.Cells.Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Black);
            m_objWorkSheet.Cells.Borders.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
        }

        /// <summary>
        /// This Function writes the Title to Excel File beginning.
        /// </summary>
        /// <param name="f_strExcelTitle">terminal name</param>
        /// <remarks></remarks>
        public static void SetExcelTitle(string f_strExcelTitle)
        {
            ((COMExcel.Range)m_objWorkSheet.Cells[1, 1]).Value2 = "" + f_strExcelTitle;
            ((COMExcel.Range)m_objWorkSheet.Cells[1, 1]).Font.Bold = true;
            ((COMExcel.Range)m_objWorkSheet.Cells[1, 1]).Font.Size = 10;
            ((COMExcel.Range)m_objWorkSheet.Cells[1, 1]).EntireRow.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
        }

        /// <summary>
        /// Function to get the start tag and end tag index for the html Div tag.
        /// </summary>
        /// <param name="f_strHTMLDataString">HTML string.</param>
        /// <param name="f_nStartDivIndex">Returns start div tag index.</param>
        /// <param name="f_nEndDivIndex">Returns end div tag index.</param>
        /// <returns>0 - Success, -1 - Failure.</returns>
        /// <remarks></remarks>
        public static short GetHTMLDIVIndex(string f_strHTMLDataString, ref int f_nStartDivIndex, ref int f_nEndDivIndex)
        {
            // The same search as the table and row helpers. The closing pattern is the exact text
            // "</DIV>" in any case, so an end tag written with spaces inside is not found.
            System.Text.RegularExpressions.Regex objRegEx2 = new System.Text.RegularExpressions.Regex("<DIV.*?>", RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match objMatch2 = objRegEx2.Match(f_strHTMLDataString);

            if (objMatch2.Success)
            {
                Group TBIndex = objMatch2.Groups[0];
                CaptureCollection TBCapture = TBIndex.Captures;
                Capture TB1 = TBCapture[0];
                f_nStartDivIndex = TB1.Index;
            }

            System.Text.RegularExpressions.Regex objRegEx3 = new System.Text.RegularExpressions.Regex("</DIV>", RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match objMatch3 = objRegEx3.Match(f_strHTMLDataString);

            if (objMatch3.Success)
            {
                Group TBIndex = objMatch3.Groups[0];
                CaptureCollection TBCapture = TBIndex.Captures;
                Capture TB1 = TBCapture[0];
                f_nEndDivIndex = TB1.Index;
            }
            return CGlobalVariables.SUCCESS;

        }

        /// <summary>
        /// Close the excel application.
        /// </summary>
        /// <remarks></remarks>
        public static short CloseExcel()
        {
            // The sheet and workbook references are dropped before Quit is called; m_objWorkSheets
            // is not cleared here.
            m_objWorkSheet = null;
            m_objWorkbook = null;

            try
            {
                if (null != m_objExcelApplication)
                {
                    // Quit is called only when an application object exists; nothing else here
                    // releases the COM objects.
                    m_objExcelApplication.Quit();
                }

                m_objExcelApplication = null;
                return CGlobalVariables.SUCCESS;
            }
            catch
            {
                // Any failure in Quit is swallowed and SUCCESS is still returned. In that case the
                // reset to null above is skipped, so m_objExcelApplication keeps its reference.
                return CGlobalVariables.SUCCESS;
            }
        }


        /// <summary>
        /// Get user name from user log-on response structure.
        /// </summary>
        /// <param name="f_strUserId">Display Values from the selections made.</param>
        /// <remarks></remarks>
        public static void GetUserId(ref string f_strUserId)
        {
            // UserId is passed through CCommonFunctions.RemoveTrailingNullChar before it reaches
            // the caller; what comes back depends on SetPrivileges having stored a response.
            f_strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);
        }

        /// <summary>
        /// To Get the key form segment id.
        /// </summary>
        /// <param name="f_nSegmentId">
        /// Segment Id.
        /// </param>
        /// <param name="f_strExchangeKey">
        /// To get the key.
        /// </param>
        /// <returns>
        /// CGlobalVariables.SUCCESS for success else CGlobalVariables.FAILURE.
        /// </returns>
        /// <remarks></remarks>
        private static short CreateExchangeKey(int f_nSegmentId, ref string f_strExchangeKey)
        {
            // The exchange key is just the segment id in decimal, so 34 gives "34", matching the
            // keys of m_objExchangeList. This method always returns SUCCESS.
            f_strExchangeKey = f_nSegmentId.ToString();
            return CGlobalVariables.SUCCESS;

        }

        /// <summary>
        /// To find if the exchange has privilege or not.
        /// </summary>
        /// <param name="f_nSegmentId">
        /// A segment id for which we have to check for privilege.
        /// </param>
        /// <returns>
        /// 1 if exchange has privilege.
        /// 0 if exchange has no privilege.
        /// CGlobalVariables.FAILURE if Exception.
        /// </returns>
        /// <remarks></remarks>
        public static short IsExchangePrivilegeAllowed(int f_nSegmentId)
        {
            string strExchangeKey = "";

            if (CGlobalVariables.FAILURE == CreateExchangeKey(f_nSegmentId, ref strExchangeKey))
            {
                return CGlobalVariables.FAILURE;
            }

            //Check whether user has exchange privelege.
            if (false == m_objExchangeList.ContainsKey(strExchangeKey))
            {
                // A missing key means the exchange is not allowed; this is returned as FALSE, not
                // FAILURE.
                return CGlobalVariables.FALSE;
            }

            return CGlobalVariables.TRUE;
        }

        /// <summary>
        /// To find if the key has privilege or not.
        /// </summary>
        /// <param name="f_nSegmentId">
        /// A segment id for which we have to check for privilege.
        /// </param>
        /// <param name="f_nInstrumentType">
        /// A instrument type for which we have to check for privilege.
        /// </param>
        /// <returns>
        /// 1 if Key has privilege.
        /// 0 if Key has no privilege.
        /// CGlobalVariables.FAILURE if Exception.
        /// </returns>
        /// <remarks></remarks>
        public static short IsUserPrivilegesAllowed(int f_nSegmentId, int f_nInstrumentType)
        {
            string strKey = "";

            // Builds the "segment|instrument" key; the export check (19, 5), for example, looks up
            // "19|5".
            if (CGlobalVariables.FAILURE == CreateKey(f_nSegmentId, f_nInstrumentType, ref strKey))
            {
                return CGlobalVariables.FAILURE;

            }

            //Check whether user has privelege for that segment id.
            if (CGlobalVariables.TRUE == IsKeyExist(strKey))
            {
                return CGlobalVariables.TRUE;

            }

            // An absent key gives FALSE. FAILURE could only come from CreateKey, which always
            // returns SUCCESS.
            return CGlobalVariables.FALSE;
        }

        /// <summary>
        /// To Get the key form segment and instrument type.
        /// </summary>
        /// <param name="f_nSegmentId">
        /// Segment Id.
        /// </param>
        /// <param name="f_nInstrumentType">
        /// Instrument Type.
        /// </param>
        /// <param name="f_strKey">
        /// To get the key.
        /// </param>
        /// <returns>
        /// CGlobalVariables.SUCCESS for success else CGlobalVariables.FAILURE.
        /// </returns>
        /// <remarks></remarks>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, ref string f_strKey)
        {
            // The left operand is already a string, so '|' is appended as a character rather than
            // as its numeric code, giving text such as "4|1".
            f_strKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString();
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// This function will check whether there is privilege or not.
        /// </summary>
        /// <param name="f_strKey">
        /// A Key to check privilege.
        /// </param>
        /// <returns>
        /// 1 if Key Exist.
        /// 0 if Key not Exist.
        /// </returns>
        /// <remarks></remarks>
        private static short IsKeyExist(string f_strKey)
        {
            //Check whether user has segment id privelege for that segment id.
            if (false == m_objUserPrivilegesHash.ContainsKey(f_strKey))
            {
                // Only the key's presence counts. The value stored under it is never looked at, so
                // a key stored with false or null as its value still grants the privilege.
                return CGlobalVariables.FALSE;
            }

            return CGlobalVariables.TRUE;
        }

        /// <summary>
        /// This function returns the segment id based on the string sent.
        /// </summary>
        /// <param name="f_strSegmentID">The segment id in string format</param>
        /// <returns>Respective Segment Id in int</returns>
        public static int GetSegmentIdForString(string f_strSegmentID)
        {
            // The match is exact and case-sensitive: a lower-case or padded spelling of any name
            // below falls to the default and gives 0, which stands for an unknown name.
            switch (f_strSegmentID)
            {
                case "MCX":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXEQ;
                case "CBOT":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CBOT;
                case "BSE":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BSEEQ;
                case "NSE":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NSEEQ;
                case "COMEX":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_COMEX;
                case "NYMEX":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NYMEX;
                case "NCDEX":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCDEX;
                case "DJ":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_DJ;
                case "LME":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_LME;
                case "NMCE":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NMCE;
                case "INTL.SPOT":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_INTLSPOT;
                case "FOREX":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FOREX;
                case "FIMMDA":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FIMMDA;
                case "CCIL":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CCIL;
                case "LIBOR":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_LIBOR;
                case "SIBOR":
                    // The six rate names from here down to HIBOR all share the FIMBOR segment,
                    // while LIBOR above has its own; mapping a segment id back to a name is
                    // therefore not unique.
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FIMBOR;
                case "AUDIBOR":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FIMBOR;
                case "SHIBOR":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FIMBOR;
                case "EURIBOR":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FIMBOR;
                case "TIBOR":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FIMBOR;
                case "HIBOR":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FIMBOR;
                case "RBI":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_RBI;
                case "MCX-SX":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXSE;
                case "NSE-CUR":
                    // The two "-CUR" names map to the NCX and BSEINX constants, whose names differ
                    // from the text.
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCX;
                case "USE":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_USE;
                case "DGCX":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_DGCX;
                case "SMX":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_SMX;
                case "LIFFE":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_LIFFE;
                case "GBOT":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_GBOT;
                case "BFX":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BFX;
                case "DCE":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_DCE;
                case "CSE":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CSE;
                case "ACE":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_ACE;
                case "NSEL":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NSEL;
                case "BSE-CUR":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BSEINX;
                case "FBIL":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FBIL;
                case "ICE":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_ICEFUT;
                case "BSECOM":
                    return (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BSECOM;
                default:
                    // 0 is the only answer for unknown text; no segment constant is compared with
                    // 0 here.
                    return 0;
            }
        }

        /// <summary>
        /// This function returns the instrument type based on the string sent.
        /// </summary>
        /// <param name="f_nSegmentID">Segment ID to look for</param>
        /// <param name="f_strInstrumentType">The instrument type in string format</param>
        /// <returns>Returns the respective instrument type in int</returns>
        public static int GetInstrumentTypeForString(int f_nSegmentID, string f_strInstrumentType)
        {
            // Looks the text up per segment. A segment without a case, or text that its case does
            // not list, falls through to 0.
            switch (f_nSegmentID)
            {
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXEQ:
                    switch (f_strInstrumentType)
                    {
                        case "FUTURE":
                            return (int)CCommonConstants.InstrumentType.FUTURE;
                        case "SPOT":
                            return (int)CCommonConstants.InstrumentType.SPOT;
                    }
                    // This break leaves the outer switch and reaches the final return 0 when the
                    // text is not listed.
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BSEEQ:
                    switch (f_strInstrumentType)
                    {
                        case "EQUITY":
                            return (int)CCommonConstants.InstrumentType.EQUITY;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NSEEQ:
                    switch (f_strInstrumentType)
                    {
                        case "EQUITY":
                            return (int)CCommonConstants.InstrumentType.EQUITY;
                        case "F&O":
                            return (int)CCommonConstants.InstrumentType.FUTUREOPTION;
                        case "WDM":
                            return (int)CCommonConstants.InstrumentType.WDM;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCDEX:
                    switch (f_strInstrumentType)
                    {
                        case "FUTURE":
                            return (int)CCommonConstants.InstrumentType.FUTURE;
                        case "SPOT":
                            return (int)CCommonConstants.InstrumentType.SPOT;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXSE:
                    switch (f_strInstrumentType)
                    {
                        case "CDS":
                            // This segment uses its own MCXSEInstrumentType numbers, which need
                            // not equal the common InstrumentType values returned for the same
                            // text elsewhere.
                            return (int)CMCX_SE_Constants.MCXSEInstrumentType.CDS;
                        case "EQUITY":
                            return (int)CMCX_SE_Constants.MCXSEInstrumentType.EQUITY;
                        case "F&O":
                            return (int)CMCX_SE_Constants.MCXSEInstrumentType.FUTUREOPTION;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCX:
                    // For NCX and BSEINX the text is ignored: any string, even an empty one, gives
                    // CURRENCYFUTURES.
                    return (int)CCommonConstants.InstrumentType.CURRENCYFUTURES;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BSEINX:
                    return (int)CCommonConstants.InstrumentType.CURRENCYFUTURES;
                case (int)TickerPlant_Common.CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NSEL:
                    switch (f_strInstrumentType)
                    {
                        // This segment matches only the mixed-case "Spot"; "SPOT" gives 0 here,
                        // even though other segments match the upper-case form.
                        case "Spot":
                            return (int)TickerPlant_Common.CCommonConstants.InstrumentType.INSTRUMENT_SPOT;
                    }
                    break;

            }
            return 0;
        }

        /// <summary>
        /// Add Grade code key details into hash table using referenced object.
        /// </summary>
        /// <param name="f_objLMEWareHouseGradeCodeHashTable">
        /// A Hash table containing LMEWareHouse Grade Code.
        /// </param>
        /// <returns>
        /// 0 if the value in Hashtable is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetLMEWareHouseGradeCode(Hashtable f_objLMEWareHouseGradeCodeHashTable)
        {
            lock (m_objLMEWareHouseGradeCodeObject)
            {
                // Stores the caller's table itself. Its values have to be DataSets, because
                // GetLMEWareHouseGradeCodeInfo casts them to DataSet.
                m_objGradeCodeHashTable = f_objLMEWareHouseGradeCodeHashTable;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Get Grade code key details from hash table using referenced Object.
        /// </summary>
        /// <param name="f_strGradeCodeKey">
        /// The Grade Code key.
        /// </param>
        /// <param name="f_objLMEWareHouseGradeCodeDataSet">
        /// A dataset containing LMEWareHouse Grade Code.
        /// </param>
        /// <returns>
        /// 0 if the value in hash table is retrieved correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetLMEWareHouseGradeCodeInfo(string f_strGradeCodeKey, ref DataSet f_objLMEWareHouseGradeCodeDataSet)
        {
            DataSet objGradeCodeDataSet;

            lock (m_objLMEWareHouseGradeCodeObject)
            {
                // The key test and the copy run under the same lock as the Set, so the table
                // cannot be swapped between the test and the read.
                if (CGlobalVariables.TRUE == IsGradeCodeKeyExist(f_strGradeCodeKey))
                {
                    // The stored value has to be a DataSet; any other type throws
                    // InvalidCastException here, which reaches the caller.
                    objGradeCodeDataSet = (DataSet)m_objGradeCodeHashTable[f_strGradeCodeKey];
                    // A missing key leaves the caller's dataset untouched and still returns
                    // SUCCESS, so SUCCESS does not mean a copy was made.
                    f_objLMEWareHouseGradeCodeDataSet = objGradeCodeDataSet.Copy();
                }
            }
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// The key test behind GetLMEWareHouseGradeCodeInfo. It runs inside that method's lock and
        /// takes no lock of its own.
        /// </summary>
        private static short IsGradeCodeKeyExist(string f_strGradeCodeKey)
        {
            //Check whether user has Grade code key for that Grade code.
            if (false == m_objGradeCodeHashTable.ContainsKey(f_strGradeCodeKey))
            {
                // Before any SetLMEWareHouseGradeCode call the table is null, so the ContainsKey
                // test throws NullReferenceException before this point is reached; a null key
                // makes ContainsKey throw ArgumentNullException.
                return CGlobalVariables.FALSE;
            }
            return CGlobalVariables.TRUE;
        }

        /// <summary>
        /// To Set locaion id in dataset for WareHouseLocation details.
        /// </summary>
        /// <param name="f_DataSetLMEWareHouseLocation">
        /// A dataset containing the Location ID details.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is retrieved correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetLMEWareHouseLocationMaster(ref DataSet f_DataSetLMEWareHouseLocation)
        {
            lock (m_objLMEWareHouseLocationMasterObject)
            {
                // The ref parameter is only read. From here on, the stored reference is the
                // caller's own dataset, shared with the caller.
                m_DataSetLMEWareHouseLocation = f_DataSetLMEWareHouseLocation;
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// To Retrieve Locaion ID from dataset using referenced Object.
        /// </summary>
        /// <param name="f_DataSetLMEWareHouseLocation">
        /// A dataset containing the Location ID details.
        /// </param>
        /// <returns>
        /// 0 if the value in dataset is retrieved correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetLMEWareHouseLocationMaster(ref DataSet f_DataSetLMEWareHouseLocation)
        {

            lock (m_objLMEWareHouseLocationMasterObject)
            {
                // Copy() hands out an independent dataset, and it throws if no location master was
                // set.
                f_DataSetLMEWareHouseLocation = m_DataSetLMEWareHouseLocation.Copy();
            }

            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Function to set Mutual fund Asset Under Management AUM month details
        /// </summary>
        /// <param name="f_objMutualFundAUMMonthHashTable">HashTable which consists of  Asset Under Management AUM month details</param>
        /// <returns></returns>
        public static short SetMutualFundAUMMonth(Hashtable f_objMutualFundAUMMonthHashTable)
        {

            lock (m_objMutualFundAUMMonthObject)
            {
                // The old table is cleared in place before it is replaced. GetMutualFundAUMMonth
                // hands out this very table, so a caller still holding the table from an earlier
                // Get sees it emptied by the next Set.
                if (m_objMutualFundAUMhashTable != null)
                {
                    m_objMutualFundAUMhashTable.Clear();
                }

                // A shallow Clone of the caller's table is stored, so entries the caller adds
                // later are not seen here.
                m_objMutualFundAUMhashTable = (Hashtable)f_objMutualFundAUMMonthHashTable.Clone();
            }

            return CGlobalVariables.SUCCESS;

        }

        /// <summary>
        /// Function to get Mutual fund Asset Under Management AUM month details
        /// </summary>
        /// <param name="f_objMutualFundAUMMonthHashTable">HashTable which has all the AUM month details</param>
        /// <returns></returns>
        public static short GetMutualFundAUMMonth(ref Hashtable f_objMutualFundAUMMonthHashTable)
        {
            lock (m_objMutualFundAUMMonthObject)
            {
                // No Clone here, unlike GetMutualFundInfo: the caller receives the stored table
                // itself.
                f_objMutualFundAUMMonthHashTable = m_objMutualFundAUMhashTable;
            }

            return CGlobalVariables.SUCCESS;

        }

        /// <summary>
        /// This function returns the message code based on the segment and instrument type along with the message type.
        /// </summary>
        /// <param name="f_nSegmentId">The segment we are looking at</param>
        /// <param name="f_nInstrumentType">The instrument type for the message</param>
        /// <param name="f_nMsgType">Message type to be looked for</param>
        /// <param name="f_nMsgCode">The returned msg code</param>
        public static void GetMsgCode(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, ref int f_nMsgCode)
        {
            // Three levels of switch: segment, then instrument type, then message type. f_nMsgCode
            // is written only when all three match, so any unlisted combination keeps whatever the
            // caller passed in; InsertMsgCode passes 0, so keys that match nothing get code 0.
            switch (f_nSegmentId)
            {
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BSEEQ:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.EQUITY:
                            switch (f_nMsgType)
                            {
                                // BSE equity recognizes two message types here, tick and ticker
                                // index. There is no case labelled INDEX, which is a type
                                // InsertMsgCode can choose for this segment.
                                case (int)CBSEEQConstants.TerminalBSEMsgTypes.TICK:
                                    f_nMsgCode = (int)CBSEEQConstants.TerminalBSEMsgCodes.TER_BSEMC_TICK;
                                    break;
                                case (int)CBSEEQConstants.TerminalBSEMsgTypes.TICKER_INDEX:
                                    f_nMsgCode = (int)CBSEEQConstants.TerminalBSEMsgCodes.TER_BSEMC_EQ_TICKERINDEX;
                                    break;
                            }

                            break;
                    }

                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NSEEQ:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.EQUITY:
                            switch (f_nMsgType)
                            {
                                // For the NSEEQ equity and F&O instruments the TICK type gives the
                                // same code, while their ticker-index types map to separate EQ and
                                // FO codes.
                                case (int)CNSEConstants.TerminalNSEMsgTypes.TICK:
                                    f_nMsgCode = (int)CNSEConstants.TerminalNSEMsgCodes.TER_NSEMC_TICK;
                                    break;
                                case (int)CNSEConstants.TerminalNSEMsgTypes.TICKER_INDEX:
                                    f_nMsgCode = (int)CNSEConstants.TerminalNSEMsgCodes.TER_NSEMC_EQ_TICKERINDEX;
                                    break;
                            }

                            break;
                        case (int)CCommonConstants.InstrumentType.FUTUREOPTION:
                            switch (f_nMsgType)
                            {
                                case (int)CNSEConstants.TerminalNSEMsgTypes.TICK:
                                    f_nMsgCode = (int)CNSEConstants.TerminalNSEMsgCodes.TER_NSEMC_TICK;
                                    break;
                                case (int)CNSEConstants.TerminalNSEMsgTypes.TICKER_INDEX:
                                    f_nMsgCode = (int)CNSEConstants.TerminalNSEMsgCodes.TER_NSEMC_FO_TICKERINDEX;
                                    break;
                            }
                            break;
                        // WDM has only a TICK case, so any other message type leaves the code
                        // unchanged.
                        case (int)CCommonConstants.InstrumentType.WDM:
                            switch (f_nMsgType)
                            {
                                case (int)CNSEConstants.TerminalNSEMsgTypes.TICK:
                                    f_nMsgCode = (int)CNSEConstants.TerminalNSEMsgCodes.TER_NSEMC_TICK;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXEQ:
                    switch (f_nInstrumentType)
                    {
                        // FUTURE and SPOT give identical codes for MCXEQ: TICK_TYPE1 maps to the
                        // FUT_OI code and TICK_TYPE2 to its ticker-index code.
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CMCXConstants.TerminalMCXMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CMCXConstants.TerminalMCXMsgCodes.TER_MCX_FUT_OI;
                                    break;
                                case (int)CMCXConstants.TerminalMCXMsgTypes.TICK_TYPE2:
                                    f_nMsgCode = (int)CMCXConstants.TerminalMCXMsgCodes.TER_MCX_FUT_OI_TICKERINDEX;
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.InstrumentType.SPOT:
                            switch (f_nMsgType)
                            {
                                case (int)CMCXConstants.TerminalMCXMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CMCXConstants.TerminalMCXMsgCodes.TER_MCX_FUT_OI;
                                    break;
                                case (int)CMCXConstants.TerminalMCXMsgTypes.TICK_TYPE2:
                                    f_nMsgCode = (int)CMCXConstants.TerminalMCXMsgCodes.TER_MCX_FUT_OI_TICKERINDEX;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CBOT:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CCBOTConstants.TerminalCBOTMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CCBOTConstants.TerminalCBOTMsgCodes.TER_CBOTMC_FUT_OI;
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.InstrumentType.SPOT:
                            switch (f_nMsgType)
                            {
                                case (int)CCBOTConstants.TerminalCBOTMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CCBOTConstants.TerminalCBOTMsgCodes.TER_CBOTMC_FUT_OI;
                                    break;
                            }
                            break;
                    }

                    break;
                // Stacked case labels let FUTURE and SPOT share one body.
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CME:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                        case (int)CCommonConstants.InstrumentType.SPOT:
                            switch (f_nMsgType)
                            {
                                case (int)CCMEConstants.TerminalCMEMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CCMEConstants.TerminalCMEMsgCodes.TER_CMEMC_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_SGX:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CSGXConstants.TerminalSGXMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CSGXConstants.TerminalSGXMsgCodes.TER_SGXMC_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                // NMCE, like DGCX below, gives SPOT its own SPOT_OI code instead of reusing the
                // futures code.
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NMCE:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CNMCEConstants.TerminalNMCEMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CNMCEConstants.TerminalNMCEMsgCodes.TER_NMCEMC_FUT_OI;
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.InstrumentType.SPOT:
                            switch (f_nMsgType)
                            {
                                case (int)CNMCEConstants.TerminalNMCEMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CNMCEConstants.TerminalNMCEMsgCodes.TER_NMCEMC_SPOT_OI;
                                    break;
                            }
                            break;
                    }
                    break;

                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCDEX:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CNCDEXConstants.TerminalNCDEXMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CNCDEXConstants.TerminalNCDEXMsgCodes.TER_NCDEXMC_FUT_OI;
                                    break;
                                case (int)CNCDEXConstants.TerminalNCDEXMsgTypes.TICK_TYPE2:
                                    f_nMsgCode = (int)CNCDEXConstants.TerminalNCDEXMsgCodes.TER_NCDEXMC_FUT_OI_TICKERINDEX;
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.InstrumentType.SPOT:
                            switch (f_nMsgType)
                            {
                                case (int)CNCDEXConstants.TerminalNCDEXMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CNCDEXConstants.TerminalNCDEXMsgCodes.TER_NCDEXMC_FUT_OI;
                                    break;
                                case (int)CNCDEXConstants.TerminalNCDEXMsgTypes.TICK_TYPE2:
                                    f_nMsgCode = (int)CNCDEXConstants.TerminalNCDEXMsgCodes.TER_NCDEXMC_FUT_OI_TICKERINDEX;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_COMEX:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CCOMEXConstants.TerminalCOMEXMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CCOMEXConstants.TerminalCOMEXMsgCodes.TER_COMEXMC_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BSECOM:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)BSECOMConstants.TerminalBSECOMMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)BSECOMConstants.TerminalBSECOMMsgCodes.TER_BSECOMMC_FUT_OI;
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.InstrumentType.SPOT:
                            switch (f_nMsgType)
                            {
                                case (int)BSECOMConstants.TerminalBSECOMMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)BSECOMConstants.TerminalBSECOMMsgCodes.TER_BSECOMMC_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_LME:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                        case (int)CCommonConstants.InstrumentType.SPOT:
                        case (int)CCommonConstants.InstrumentType.FUTIRT:
                            switch (f_nMsgType)
                            {
                                // For LME the message type and the code are the same constant, so
                                // a matching value passes straight through.
                                case (int)CLMEConstants.InfoFeedLMEMsgCode.LME_SETTLEMENTLTP:
                                    f_nMsgCode = (int)CLMEConstants.InfoFeedLMEMsgCode.LME_SETTLEMENTLTP;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCX:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.CURRENCYFUTURES:
                            switch (f_nMsgType)
                            {
                                case (int)CNCXConstants.TerminalNCXMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CNCXConstants.TerminalNCXMsgCodes.TER_NCXMC_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BSEINX:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.CURRENCYFUTURES:
                            switch (f_nMsgType)
                            {
                                case (int)CBCXConstants.TerminalBCXFOMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CBCXConstants.TerminalBCXFOMsgCodes.TER_BCXMC_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                // CCIL has no instrument level: any instrument type with the CCIL_RATE message
                // type gets the CCIL_RATE code.
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CCIL:
                    switch (f_nMsgType)
                    {
                        case (int)CCCILConstants.InfoFeedCCILMsgTypes.CCIL_RATE:
                            f_nMsgCode = (int)CCCILConstants.InfoFeedCCILMsgCodes.CCIL_RATE;
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FOREX:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                        case (int)CCommonConstants.InstrumentType.SPOT:
                            switch (f_nMsgType)
                            {
                                case (int)CINTL_FOREXConstants.TerminalINTL_FOREXMsgTypes.INTL_FOREX:
                                    f_nMsgCode = (int)CINTL_FOREXConstants.TerminalINTL_FOREXMsgCodes.INTL_FOREXMC;
                                    break;
                            }
                            break;
                    }
                    break;
                // TPCONTRIBUTORS, like LME and INTLSPOT, passes its one recognized value through
                // unchanged.
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_TPCONTRIBUTORS:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                        case (int)CCommonConstants.InstrumentType.SPOT:
                        case (int)CCommonConstants.InstrumentType.FUTIRT:
                            switch (f_nMsgType)
                            {
                                case (int)CTPConstant.InfoFeedTPCONTRIBUTORSFOREXMsgCode.FOREX_MC:
                                    f_nMsgCode = (int)CTPConstant.InfoFeedTPCONTRIBUTORSFOREXMsgCode.FOREX_MC;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_INTLSPOT:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.INSTRUMENT_SPOT:
                            switch (f_nMsgType)
                            {
                                case (int)CPRECIOUSMETALConstants.TerminalPreciousMetalMsgCode.PRECIOUSMETAL_MC:
                                    f_nMsgCode = (int)CPRECIOUSMETALConstants.TerminalPreciousMetalMsgCode.PRECIOUSMETAL_MC;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXSE:
                    switch (f_nInstrumentType)
                    {
                        // CDS and CURRENCYOPTIONS share the CURR code, while EQUITY and
                        // FUTUREOPTION each have their own tick and ticker-index codes.
                        case (int)CMCX_SE_Constants.MCXSEInstrumentType.CDS:
                        case (int)CMCX_SE_Constants.MCXSEInstrumentType.CURRENCYOPTIONS:
                            switch (f_nMsgType)
                            {
                                case (int)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CMCX_SE_Constants.TerminalMCXSEMsgCodes.TER_MCXSEMC_CURR;
                                    break;
                            }
                            break;
                        case (int)CMCX_SE_Constants.MCXSEInstrumentType.EQUITY:
                            switch (f_nMsgType)
                            {
                                case (int)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CMCX_SE_Constants.TerminalMCXSEMsgCodes.TER_MCXSEMC_TICK_EQTY;
                                    break;
                                case (int)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKER_INDEX:
                                    f_nMsgCode = (int)CMCX_SE_Constants.TerminalMCXSEMsgCodes.TER_MCXSEMC_EQ_TICKERINDEX;
                                    break;
                            }
                            break;
                        case (int)CMCX_SE_Constants.MCXSEInstrumentType.FUTUREOPTION:
                            switch (f_nMsgType)
                            {
                                case (int)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CMCX_SE_Constants.TerminalMCXSEMsgCodes.TER_MCXSEMC_TICK;
                                    break;
                                case (int)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKER_INDEX:
                                    f_nMsgCode = (int)CMCX_SE_Constants.TerminalMCXSEMsgCodes.TER_MCXSEMC_FO_TICKERINDEX;
                                    break;
                            }
                            break;
                    }

                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NYMEX:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CNYMEXConstants.TerminalNYMEXMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CNYMEXConstants.TerminalNYMEXMsgCodes.TER_NYMEXMC_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_GENERALFEED:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.INDEXES:
                            switch (f_nMsgType)
                            {
                                case (int)CGeneralFeedConstants.TerminalGeneralFeedMsgTypes.INDEX:
                                    f_nMsgCode = (int)CGeneralFeedConstants.TerminalGeneralFeedMsgCodes.TER_GENFEED_INDEX;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_DGCX:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CDGCXConstants.TerminalDGCXMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CDGCXConstants.TerminalDGCXMsgCodes.DGCX_FUT_OI;
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.InstrumentType.SPOT:
                            switch (f_nMsgType)
                            {
                                case (int)CDGCXConstants.TerminalDGCXMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CDGCXConstants.TerminalDGCXMsgCodes.DGCX_SPOT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_SMX:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CSMXConstants.InfoFeedSMXMsgTypes.LAST_TICK:
                                    f_nMsgCode = (int)CSMXConstants.InfoFeedSMXMsgCodes.SMX_LAST_TICK;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_LIFFE:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CLIFFEConstants.InfoFeedLIFFEMsgTypes.LIFFE_TICKDATA:
                                    f_nMsgCode = (int)CLIFFEConstants.InfoFeedLIFFEMsgCodes.LIFFE_TICKDATA;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FIMMDA:
                    // FIMMDA compares the instrument with InfoFeedFIMMDAInstruments.FIMMDA_BONDS
                    // rather than with the common InstrumentType values.
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InfoFeedFIMMDAInstruments.FIMMDA_BONDS:
                            switch (f_nMsgType)
                            {
                                case (int)CFIMMDAConstants.InfoFeedFIMMDAMsgTypes.FIMMDA_CLOSING_QUOTE:
                                    f_nMsgCode = (int)CFIMMDAConstants.InfoFeedFIMMDAMsgCodes.FIMMDA_CLOSING_QUOTE;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_GBOT:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CGBOTConstants.TerminalGBOTMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CGBOTConstants.TerminalGBOTMsgCodes.TER_GBOTMC_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BFX:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CBFXConstants.TerminalBFXMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CBFXConstants.TerminalBFXMsgCodes.TER_BFXMC_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_DCE:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CDCEConstants.TerminalDCEMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CDCEConstants.TerminalDCEMsgCodes.TER_DCEMC_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CSE:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CCSEEQConstants.TerminalCSEMsgTypes.TICK_TYPE1:
                                    f_nMsgCode = (int)CCSEEQConstants.TerminalCSEMsgCodes.TER_CSEMC_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_ACE:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                case (int)CACEConstants.TerminalACEMsgTypes.LTP_ONLY:
                                    f_nMsgCode = (int)CACEConstants.TerminalACEMsgCodes.ACE_FUT_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NSEL:
                    switch (f_nInstrumentType)
                    {
                        case (int)CCommonConstants.InstrumentType.FUTURE:
                            switch (f_nMsgType)
                            {
                                // The FUTURE case of this segment produces the NSEL_SPOT_OI code.
                                case (int)CNSELConstants.TerminalNSELMsgTypes.LTP_ONLY:
                                    f_nMsgCode = (int)CNSELConstants.TerminalNSELMsgCodes.NSEL_SPOT_OI;
                                    break;
                            }
                            break;
                    }
                    // Segments with no case, USE among them, leave f_nMsgCode unchanged.
                    break;
            }
        }

        /// <summary>
        /// This function inserts the message code to the keys being sent to config.xml
        /// </summary>
        /// <param name="f_objArrayKeyCollection"></param>
        /// <returns>Success if the key is built properly</returns>
        public static short InsertMsgCode(ref ArrayList f_objArrayKeyCollection)
        {
            // Builds a fresh list instead of editing the caller's list in place. The caller's
            // reference is replaced only after every key has been converted, so an exception
            // part-way leaves the caller's list as it was.
            ArrayList objKeysList = new ArrayList();

            foreach (string strKey in f_objArrayKeyCollection)
            {
                // Each key needs at least three '|'-separated fields, the first three numeric:
                // segment, instrument type, and a third number that the BSEEQ and NSEEQ branches
                // compare with fixed codes. Fewer fields throw IndexOutOfRangeException and
                // non-numeric ones throw FormatException, and neither is caught; a non-string
                // entry throws InvalidCastException.
                string[] strSplitKeys = strKey.Split('|');
                int nMsgType = 0, nMsgCode = 0;
                int nSegmentId = Convert.ToInt32(strSplitKeys[0]);
                int nInstrType = Convert.ToInt32(strSplitKeys[1]);
                int nIntlDataProvider = Convert.ToInt32(strSplitKeys[2]);
                string strKeyToAdd = "";

                // The message type is chosen per segment. For several segments the number of
                // fields decides between the plain tick type and a ticker-index type, so a key's
                // length is part of its meaning.
                if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BSEEQ)
                {
                    // BSE Code 658 is Index for BSE

                    if (nIntlDataProvider == 658)
                    {
                        nMsgType = (int)CBSEEQConstants.TerminalBSEMsgTypes.INDEX;
                    }
                    else
                    {
                        nMsgType = (int)CBSEEQConstants.TerminalBSEMsgTypes.TICK;
                    }

                    // For BSEEQ a four-field key is a ticker-index row and overrides the
                    // index/tick choice above; the NSEEQ branch below makes the same decision on
                    // exactly three fields.
                    if (strSplitKeys.Length == 4)
                    {
                        nMsgType = (int)CBSEEQConstants.TerminalBSEMsgTypes.TICKER_INDEX;
                    }
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NSEEQ)
                {
                    // NSE Constant Code 3556 is Index Member for NSE
                    if (nIntlDataProvider == 3556)
                    {
                        nMsgType = (int)CNSEConstants.TerminalNSEMsgTypes.INDEX;
                    }
                    else
                    {
                        nMsgType = (int)CNSEConstants.TerminalNSEMsgTypes.TICK;
                    }

                    if (strSplitKeys.Length == 3)
                    {
                        nMsgType = (int)CNSEConstants.TerminalNSEMsgTypes.TICKER_INDEX;
                    }
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXEQ)
                {
                    // Three fields choose TICK_TYPE2 and any other count chooses TICK_TYPE1; NCDEX
                    // follows the same rule.
                    if (strSplitKeys.Length == 3)
                    {
                        nMsgType = (int)CMCXConstants.TerminalMCXMsgTypes.TICK_TYPE2;
                    }
                    else
                    {
                        nMsgType = (int)CMCXConstants.TerminalMCXMsgTypes.TICK_TYPE1;
                    }
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CBOT)
                {
                    nMsgType = (int)CCBOTConstants.TerminalCBOTMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NMCE)
                {
                    nMsgType = (int)CNMCEConstants.TerminalNMCEMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCDEX)
                {
                    if (strSplitKeys.Length == 3)
                    {
                        nMsgType = (int)CNCDEXConstants.TerminalNCDEXMsgTypes.TICK_TYPE2;
                    }
                    else
                    {
                        nMsgType = (int)CNCDEXConstants.TerminalNCDEXMsgTypes.TICK_TYPE1;
                    }
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_COMEX)
                {
                    nMsgType = (int)CCOMEXConstants.TerminalCOMEXMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BSECOM)
                {
                    nMsgType = (int)BSECOMConstants.TerminalBSECOMMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_LME)
                {
                    nMsgType = (int)CLMEConstants.InfoFeedLMEMsgCode.LME_SETTLEMENTLTP;
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FOREX)
                {
                    nMsgType = (int)CINTL_FOREXConstants.TerminalINTL_FOREXMsgTypes.INTL_FOREX;
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_TPCONTRIBUTORS)
                {
                    nMsgType = (int)CTPConstant.InfoFeedTPCONTRIBUTORSFOREXMsgCode.FOREX_MC;
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXSE)
                {
                    // Starts from TICK_TYPE1 and switches to TICKER_INDEX only for a three-field
                    // key.
                    nMsgType = (int)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICK_TYPE1;
                    if (strSplitKeys.Length == 3)
                    {
                        nMsgType = (int)CMCX_SE_Constants.TerminalMCXSEMsgTypes.TICKER_INDEX;
                    }
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCX)
                {
                    nMsgType = (int)CNCXConstants.TerminalNCXMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CCIL)
                {
                    nMsgType = (int)CCCILConstants.InfoFeedCCILMsgCode.CCIL_MC;
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_INTLSPOT)
                {
                    nMsgType = (int)CPRECIOUSMETALConstants.TerminalPreciousMetalMsgCode.PRECIOUSMETAL_MC;
                }
                else if (nSegmentId == (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NYMEX)
                {
                    nMsgType = (int)CNYMEXConstants.TerminalNYMEXMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_GENERALFEED))
                {
                    nMsgType = (int)CGeneralFeedConstants.TerminalGeneralFeedMsgTypes.INDEX;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_DGCX))
                {
                    nMsgType = (int)CDGCXConstants.TerminalDGCXMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_SMX))
                {
                    nMsgType = (int)CSMXConstants.InfoFeedSMXMsgCode.SMX_MC;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_LIFFE))
                {
                    nMsgType = (int)CLIFFEConstants.InfoFeedLIFFEMsgCode.LIFFE_MC;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_FIMMDA))
                {
                    // GetMsgCode sets a FIMMDA code only if this 1 equals FIMMDA_CLOSING_QUOTE's
                    // value.
                    nMsgType = 1;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_GBOT))
                {
                    nMsgType = (int)CGBOTConstants.TerminalGBOTMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BFX))
                {
                    nMsgType = (int)CBFXConstants.TerminalBFXMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_USE))
                {
                    // USE, DCE and CSE all take their message type from
                    // CBCXConstants.TerminalBCXFAOMsgTypes.TICK_TYPE1. GetMsgCode compares it with
                    // the DCE and CSE segments' own TICK_TYPE1 constants, so a code is set only
                    // where the numbers are equal; USE has no case there at all.
                    nMsgType = (int)CBCXConstants.TerminalBCXFAOMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_DCE))
                {
                    nMsgType = (int)CBCXConstants.TerminalBCXFAOMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CSE))
                {
                    nMsgType = (int)CBCXConstants.TerminalBCXFAOMsgTypes.TICK_TYPE1;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_ACE))
                {
                    nMsgType = (int)CACEConstants.TerminalACEMsgTypes.LTP_ONLY;
                }
                else if (nSegmentId == ((int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NSEL))
                {
                    nMsgType = (int)CNSELConstants.TerminalNSELMsgTypes.LTP_ONLY;
                }

                // Segments with no branch above reach this call with message type 0.
                GetMsgCode(nSegmentId, nInstrType, nMsgType, ref nMsgCode);
                // The two Remove calls strip the segment and instrument fields and keep everything
                // from the third field onward. The rebuilt key puts the message code third, so
                // "seg|instr|15|SYM" becomes "seg|instr|code|15|SYM" and every key grows by one
                // field.
                strKeyToAdd = strKey.Remove(0, strKey.IndexOf('|') + 1);
                strKeyToAdd = strKeyToAdd.Remove(0, strKeyToAdd.IndexOf('|') + 1);
                strKeyToAdd = nSegmentId.ToString() + '|' + nInstrType.ToString() + '|' + nMsgCode.ToString() + '|' + strKeyToAdd;
                objKeysList.Add(strKeyToAdd);
            }

            f_objArrayKeyCollection = objKeysList;
            // The class field and the caller's variable now point at the same new list, so a later
            // edit through either one is visible through both.
            m_objArrayKeyCollection = f_objArrayKeyCollection;
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Even Row Back Color
        /// </summary>
        public static Color EvenRowBackColor
        {
            get
            {
                return m_objEvenRowBackColor;
            }
            set
            {
                m_objEvenRowBackColor = value;
            }
        }

        /// <summary>
        /// Even Row Fore Color
        /// </summary>
        public static Color EvenRowForeColor
        {
            get
            {
                return m_objEvenRowForeColor;
            }
            set
            {
                m_objEvenRowForeColor = value;
            }
        }

        /// <summary>
        /// Odd Row Back Color
        /// </summary>
        public static Color OddRowBackColor
        {
            get
            {
                return m_objOddRowBackColor;
            }
            set
            {
                m_objOddRowBackColor = value;
            }
        }

        /// <summary>
        /// Odd Row FOre Color
        /// </summary>
        public static Color OddRowForeColor
        {
            get
            {
                return m_objOddRowForeColor;
            }
            set
            {
                m_objOddRowForeColor = value;
            }
        }

        /// <summary>
        /// Breaking News Background Color
        /// </summary>
        public static Color SpecialNewsBackColor
        {
            get
            {
                return m_objSpecialNewsBackColor;
            }
            set
            {
                m_objSpecialNewsBackColor = value;
            }
        }

        /// <summary>
        /// Breaking News Foreground Color
        /// </summary>
        public static Color SpecialNewsForeColor
        {
            get
            {
                return m_objSpecialNewsForeColor;
            }
            set
            {
                m_objSpecialNewsForeColor = value;
            }
        }

        /// <summary>
        /// Flash news Fore Color
        /// </summary>
        public static Color FlashNewsForeColor
        {
            get
            {
                return m_objFlashNewsForeColor;
            }
            set
            {
                m_objFlashNewsForeColor = value;
            }
        }

        /// <summary>
        /// Flash News BackColor
        /// </summary>
        public static Color FlashNewsBackColor
        {
            get
            {
                return m_objFlashNewsBackColor;
            }
            set
            {
                m_objFlashNewsBackColor = value;
            }
        }

        /// <summary>
        /// News Font
        /// </summary>
        public static Font FontSetting
        {
            get
            {
                return m_objFontName;
            }
            set
            {
                m_objFontName = value;
            }
        }

        // Method to Set LblBackColor
        public static System.Drawing.Color LblBackColor
        {

            get
            {
                return m_objLblBackColor;
            }
            set
            {
                m_objLblBackColor = value;
            }
        }

        // Method to Set LblForeColor
        public static System.Drawing.Color LblForeColor
        {

            get
            {
                return m_objLblForeColor;
            }
            set
            {
                m_objLblForeColor = value;
            }
        }

        // To handle LblButton Font manipulation
        public static System.Drawing.Font LblFont
        {
            get
            {
                return m_objLblFont;
            }
            set
            {
                m_objLblFont = value;
            }
        }

        public static int NewsExtraSpacing
        {
            get
            {
                return m_nNewsExtraSpacing;
            }
            set
            {
                m_nNewsExtraSpacing = value;
            }
        }

        public static bool ShowChatWindow
        {
            get
            {
                return m_bShowChat;
            }
            set
            {
                m_bShowChat = value;
            }
        }

        public static bool ShowOrder
        {
            get
            {
                return m_bShowOrder;
            }
            set
            {
                m_bShowOrder = value;
            }
        }


        public static bool MarketDepthPrecision
        {
            get
            {
                return m_bMarketDepthPrecision;
            }

            set
            {
                m_bMarketDepthPrecision = value;
            }

        }

        public static bool IsLTPColorChange
        {
            get
            {
                return m_bIsLTPColorChange;
            }

            set
            {
                m_bIsLTPColorChange = value;
            }

        }

        public static bool MarketDepthHighlightBidAsk
        {
            get
            {
                return m_bMarketDepthHighlightBidAsk;
            }
            set
            {
                m_bMarketDepthHighlightBidAsk = value;
            }
        }


        /// <summary>
        /// Save Agri Watch Details into Hash Table using referenced Object.
        /// </summary>
        /// <param name="f_objHashAgriWatchDetails">
        /// Hash Table that contains Agri Watch Details.
        /// </param>
        /// <returns>
        /// 0 if the value in Hash Table object is set correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short SetAgriWatchInfo(Hashtable f_objHashAgriWatchDetails)
        {
            // No lock and no copy. Callers of GetAgriWatchInfo share this table with whoever set
            // it, and it is null until the first Set.
            m_objHashAgriWatchDetails = f_objHashAgriWatchDetails;
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// Get Agri Watch Details from Hash Table using referenced Object.
        /// </summary>
        /// <param name="f_objHashAgriWatchDetails">
        /// Hash Table that contains Agri Watch Details.
        /// </param>
        /// <returns>
        /// 0 if the value in Hash Table object is retrived correctly successfully 
        /// </returns>
        /// <remarks></remarks>
        public static short GetAgriWatchInfo(ref Hashtable f_objHashAgriWatchDetails)
        {
            f_objHashAgriWatchDetails = m_objHashAgriWatchDetails;
            return CGlobalVariables.SUCCESS;
        }

        public static int ScreenLastPoint
        {
            get
            {
                return m_nScreenLastPoint;
            }
            set
            {
                m_nScreenLastPoint = value;
            }
        }

        /// <summary>
        /// This function returns FWD Rate calculator quote format based on user ID. 
        /// </summary>
        public static string GetFwdRateCalcQuoteFormat(string f_strUserId)
        {
            string FILENAME = "";
            string strPreferredXch = "";
            XmlDocument PreferenceDoc = new XmlDocument();
            XmlElement root;

            try
            {
                // Reads the same per-user Preferences.dat as GetPreferredExchange(string), but
                // nothing is cached, so the file is parsed on every call.
                FILENAME = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + f_strUserId + @"\Preferences.dat";
                strPreferredXch = "";
                PreferenceDoc = new XmlDocument();
                PreferenceDoc.XmlResolver = null;

                if (File.Exists(FILENAME))
                {
                    PreferenceDoc.LoadXml(File.ReadAllText(FILENAME));
                    root = PreferenceDoc.DocumentElement;

                    if (root.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode objNode in root.ChildNodes)
                        {
                            // The last FwdRateCalculator node whose first child is a Setting
                            // element wins. A Setting without a QuoteFormat attribute throws, and
                            // the catch then returns empty.
                            if (objNode.Name == "FwdRateCalculator" && objNode.HasChildNodes == true && objNode.ChildNodes[0].Name == "Setting")
                            {
                                strPreferredXch = objNode.ChildNodes[0].Attributes["QuoteFormat"].Value;
                            }
                        }
                    }

                }
                else
                {
                    strPreferredXch = "";
                }

                return strPreferredXch;
            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "GetFwdRateCalcQuoteFormat()", objExcep.Message, (short)TickerPlant_Common.CCommonConstants.ErrorCodes.ERROR);
                return "";
            }
        }

        /// <summary>
        /// This function returns Instrument type value based on given string. 
        /// </summary>
        public static int GetInstrumentIdFromString(int f_nSegmentID, string f_strInstrumentID)
        {
            try
            {
                // Only the USE segment has mappings: FUTCUR gives FUTURE, OPTCUR gives OPTION and
                // FUTIRT gives FUTIRT. Every other segment, and any other text, gives 0.
                switch (f_nSegmentID)
                {
                    case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_USE:
                        {
                            switch (f_strInstrumentID)
                            {
                                case "FUTCUR":
                                    return (int)CCommonConstants.InstrumentType.FUTURE;
                                case "OPTCUR":
                                    return (int)CCommonConstants.InstrumentType.OPTION;
                                case "FUTIRT":
                                    return (int)CCommonConstants.InstrumentType.FUTIRT;
                                default:
                                    return 0;
                            }
                        }
                    default:
                        {
                            return 0;
                        }
                }
            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "GetInstrumentIdFromString()", objExcep.Message, (short)TickerPlant_Common.CCommonConstants.ErrorCodes.ERROR);
                return 0;
            }
        }


        /// <summary>
        /// Returns the chart time unchanged.
        /// </summary>
        /// <param name="f_strTime">
        /// the time in string format
        /// </param>
        public static string SetChartTimeForOffset(string f_strTime)
        {
            // Returns the input unchanged, so callers get back exactly the string they passed,
            // null included.
            return f_strTime;
        }

        ///<summary>
        /// PUBLIC FUNCTION TO GET VALID FILENAME FROM KEY
        ///</summary>
        public static string GetFileNameFromKey(string f_strKey)
        {
            // The replacements run in this order: '|' becomes $$, ':' becomes $$$ and '\' becomes
            // $$$$. The key 4|1|C:\x becomes 4$$1$$C$$$$$$$x. A null key throws
            // NullReferenceException.
            string strFileName = f_strKey.Replace(('|').ToString(), "$$");
            strFileName = strFileName.Replace((':').ToString(), "$$$");
            strFileName = strFileName.Replace(@"\", "$$$$");
            return strFileName;

        }
        /// <summary>
        /// This function returns a string of trendline values for the contract user selects
        /// TrendLine contains Open,High,Low,Close,ChartType,TimePeriodicity,DaysToBeDisplayed,Instant  Properties
        /// </summary>

        public static string GetTrendlineTemplate(string f_strKeyInfo, bool f_bIscontractSpecificData)
        {
            string strTrendLineData = "";
            try
            {
                string strFileWithPath = "";
                // The user id comes from the stored log-on response; an empty id skips the lookup,
                // and the method returns empty.
                string strUserId = CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);
                if (strUserId != "")
                {
                    string strFileName = GetFileNameFromKey(f_strKeyInfo) + ".xml";
                    // Templates live under <startup>\<user>\ChartTemplates\, in Continous\ for
                    // continuous data or in Contract\ for contract-specific data. Each file is
                    // named after the key as GetFileNameFromKey rewrites it, plus .xml.
                    string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + strUserId + "\\ChartTemplates\\";
                    if (!f_bIscontractSpecificData)
                    {
                        strFilePath += "Continous\\";
                    }
                    else
                    {
                        strFilePath += "Contract\\";
                    }

                    // A missing folder or file is not an error; the result simply stays empty.
                    if (System.IO.Directory.Exists(strFilePath))
                    {
                        strFileWithPath = strFilePath + strFileName;
                        if (System.IO.File.Exists(strFileWithPath))
                        {
                            // Returns the raw file text as it is, without parsing it as XML.
                            strTrendLineData = System.IO.File.ReadAllText(strFileWithPath);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            // Any exception, such as an unreadable file, is discarded with no log entry, so the
            // caller cannot tell a failure from a template that does not exist.
            return strTrendLineData;
        }

        /// <summary>
        /// Overrides the chart type stored in the second '@' field of a trend line template.
        /// </summary>
        public static string ReplaceChartType(string f_strTrendlineTemplate, int f_nChartType)
        {
            string strTrendTemplateData = "";
            //shifting chart type to user selected chart type

            if (f_nChartType == 0)
                return f_strTrendlineTemplate;

            // The template is split on '@' and its second field is replaced by the chart type:
            // "A@3@B" with type 5 gives "A@5@B". A template without '@' has no second field, so
            // the index throws and the catch returns empty rather than the original text.
            try
            {
                string[] strTrendlineTemplateArr = f_strTrendlineTemplate.Split('@');
                strTrendlineTemplateArr[1] = f_nChartType.ToString();
                foreach(string strvalue in strTrendlineTemplateArr)
                {
                    strTrendTemplateData = strTrendTemplateData + strvalue + '@';
                }
                // TrimEnd removes every trailing '@', so empty fields at the end do not survive:
                // "A@3@" with type 5 becomes "A@5".
                strTrendTemplateData = strTrendTemplateData.TrimEnd('@');
            }
            catch(Exception)
            {

            }

            return strTrendTemplateData;
        }

        /// <summary>
        /// Rewrites the contract field of a '|'-separated Excel row id in place, for near, mid or
        /// far month. The field's position is chosen by segment and message code.
        /// </summary>
        public static void GenerateExcelRowId(int f_nContractType,ref string f_strExcelRowId)
        {
            // There are two parallel versions of the rewrite. With the RTD utility on, the
            // contract field sits one place later for most segments: index 5 instead of 4 for
            // MCXEQ, 6 instead of 5 for MCXSE, and 7 instead of 6 for NMCE and USE. DGCX uses
            // index 5 in both versions.
            if (UseTPExcelRTDUtil)
            {
                try
                {
                    string strContractType = "";
                    // The contract type becomes N1, N2 or N3 for near, mid and far month. Any
                    // other value leaves it empty, and the empty text is still written into the
                    // matched field.
                    if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEARMONTH_CONTRACT))
                    {
                        strContractType = "N1";
                    }
                    else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.MIDMONTH_CONTRACT))
                    {
                        strContractType = "N2";
                    }
                    else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH_CONTRACT))
                    {
                        strContractType = "N3";
                    }
                    // Field 0 is the segment id and field 1 the message code, and both have to be
                    // numeric. An id that is too short throws IndexOutOfRangeException, which is
                    // logged, and f_strExcelRowId stays as the caller passed it.
                    string[] strSplitedKeys = f_strExcelRowId.Split(new char[] { '|' });
                    int nSegmentID = Convert.ToInt32(strSplitedKeys[0]);
                    int nMsgCode = Convert.ToInt32(strSplitedKeys[1]);

                    switch (nSegmentID)
                    {
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXEQ:
                            // Only the listed message codes are rewritten; ids with other codes
                            // keep their fields but are still rebuilt below.
                            if (nMsgCode == (int)CMCXConstants.TerminalMCXMsgCodes.TER_MCX_FUT_OI)
                            {
                                strSplitedKeys[5] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCDEX:
                            if (nMsgCode == (int)CNCDEXConstants.TerminalNCDEXMsgCodes.TER_NCDEXMC_FUT_OI)
                            {
                                strSplitedKeys[5] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NSEEQ:
                            if(nMsgCode==(int)CNSEConstants.TerminalNSEMsgCodes.TER_NSEMC_FO_TICKERINDEX)
                            {
                                strSplitedKeys[5] = strContractType;
                            }
                            break;

                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCX:
                            switch (nMsgCode)
                            {
                                case (int)CNCXConstants.TerminalNCXMsgCodes.TER_NCXMC_FUT_OI:
                                    strSplitedKeys[5] = strContractType;
                                    break;
                                case (int)CNCXConstants.TerminalNCXMsgCodes.TER_NCXMC_OPT_OI:
                                    strSplitedKeys[5] = strContractType;
                                    break;
                            }
                            break;

                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXSE:
                            switch (nMsgCode)
                            {
                                // Only this RTD branch also rewrites ids with the
                                // TER_MCXSEMC_CURR_TICKERINDEX code.
                                case (int)CMCX_SE_Constants.TerminalMCXSEMsgCodes.TER_MCXSEMC_TICK:
                                    strSplitedKeys[6] = strContractType;
                                    break;
                                case (int)CMCX_SE_Constants.TerminalMCXSEMsgCodes.TER_MCXSEMC_FO_TICKERINDEX:
                                    strSplitedKeys[6] = strContractType;
                                    break;
                                case (int)CMCX_SE_Constants.TerminalMCXSEMsgCodes.TER_MCXSEMC_CURR_TICKERINDEX:
                                    strSplitedKeys[6] = strContractType;
                                    break;
                            }
                            break;

                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_COMEX:
                            if (nMsgCode == (int)CCOMEXConstants.TerminalCOMEXMsgCodes.TER_COMEXMC_FUT_OI)
                            {
                                // Path-style fields keep everything up to and including the last
                                // backslash and replace the rest with the contract type: GOLD\JUN
                                // becomes GOLD\N1. A field with no backslash is left alone.
                                string strTrendFilePath = strSplitedKeys[4].ToString();
                                int nPos = strTrendFilePath.LastIndexOf("\\");
                                if (nPos != -1)
                                {
                                    strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                    strSplitedKeys[4] = strTrendFilePath + strContractType;
                                }
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NYMEX:
                            if (nMsgCode == (int)CNYMEXConstants.TerminalNYMEXMsgCodes.TER_NYMEXMC_FUT_OI)
                            {
                                string strTrendFilePath = strSplitedKeys[4].ToString();
                                int nPos = strTrendFilePath.LastIndexOf("\\");
                                if (nPos != -1)
                                {
                                    strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                    strSplitedKeys[4] = strTrendFilePath + strContractType;
                                }
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_GLOBALINDICES:
                            if (nMsgCode == (int)CGeneralFeedConstants.TerminalGeneralFeedMsgCodes.TER_GENFEED_INDEX)
                            {
                                string strTrendFilePath = strSplitedKeys[3].ToString();
                                int nPos = strTrendFilePath.LastIndexOf("\\");
                                if (nPos != -1)
                                {
                                    strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                    strSplitedKeys[3] = strTrendFilePath + strContractType;
                                }
                            }
                            break;

                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NMCE:
                            if (nMsgCode == (int)CNMCEConstants.TerminalNMCEMsgCodes.TER_NMCEMC_FUT_OI)
                            {
                                strSplitedKeys[7] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CBOT:
                            switch (nMsgCode)
                            {
                                case (int)CCBOTConstants.TerminalCBOTMsgCodes.TER_CBOTMC_FUT_OI:
                                case (int)CCBOTConstants.TerminalCBOTMsgCodes.TER_CBOTMC_SPOT_OI:
                                    {
                                        string strTrendFilePath = strSplitedKeys[4].ToString();
                                        int nPos = strTrendFilePath.LastIndexOf("\\");
                                        if (nPos != -1)
                                        {
                                            strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                            strSplitedKeys[4] = strTrendFilePath + strContractType;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_ICEFUT:
                            switch (nMsgCode)
                            {
                                case (int)CICEConstants.InfoFeedICEMsgCodes.ICE_QUOTE:
                                case (int)CICEConstants.InfoFeedICEMsgCodes.ICE_SPOT_QUOTE:
                                    {
                                        string strTrendFilePath = strSplitedKeys[4].ToString();
                                        int nPos = strTrendFilePath.LastIndexOf("\\");
                                        if (nPos != -1)
                                        {
                                            strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                            strSplitedKeys[4] = strTrendFilePath + strContractType;
                                        }
                                    }
                                    break;
                                case (int)CICEConstants.InfoFeedICEMsgCodes.ICE_TENOR_QUOTE:
                                case (int)CICEConstants.InfoFeedICEMsgCodes.ICE_TENOR_SPOT_QUOTE:
                                    {
                                        string strTrendFilePath = strSplitedKeys[4].ToString();
                                        string strReqStrPath = "";
                                        // For ICE tenor fields, the text from the first '_' on is
                                        // kept as a suffix, the two characters just before the '_'
                                        // are dropped, and the contract goes in between after a
                                        // backslash: ABCDE_X becomes ABC\N1_X. Without a '_' the
                                        // last two characters go, so ABCDE becomes ABC\N1. A '_'
                                        // in the first two positions makes Remove throw, which is
                                        // logged.
                                        if (strTrendFilePath.Contains("_") == true)
                                        {
                                            strReqStrPath = strTrendFilePath.Substring(strTrendFilePath.IndexOf("_"));
                                            strTrendFilePath = strTrendFilePath.Remove(strTrendFilePath.IndexOf("_") - 2);
                                        }
                                        else
                                        {
                                            strTrendFilePath = strTrendFilePath.Remove(strTrendFilePath.Length - 2);
                                        }
                                        // An empty remainder, such as one left by a two-character
                                        // field, leaves the field as it was.
                                        if (strTrendFilePath != "")
                                        {
                                            strSplitedKeys[4] = strTrendFilePath + @"\" + strContractType + strReqStrPath;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_SMX:
                            if (nMsgCode == (int)CSMXConstants.InfoFeedSMXMsgCodes.SMX_LAST_TICK)
                            {
                                strSplitedKeys[5] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_DGCX:
                            if (nMsgCode == (int)CDGCXConstants.TerminalDGCXMsgCodes.DGCX_FUT_OI)
                            {
                                strSplitedKeys[5] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_LIFFE:
                            if(nMsgCode == (int)CLIFFEConstants.InfoFeedLIFFEMsgCodes.LIFFE_TICKDATA)
                            {
                                // For LIFFE the contract is appended as a new path level with
                                // nothing removed first, so ABC becomes ABC\N1.
                                string strTrendFilePath = strSplitedKeys[4].ToString();
                                strTrendFilePath = strTrendFilePath + "\\" + strContractType;
                                strSplitedKeys[4] = strTrendFilePath;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_GBOT:
                            if (nMsgCode == (int)CGBOTConstants.TerminalGBOTMsgCodes.TER_GBOTMC_FUT_OI)
                            {
                                strSplitedKeys[5] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BFX:
                            if (nMsgCode == (int)CBFXConstants.TerminalBFXMsgCodes.TER_BFXMC_FUT_OI)
                            {
                                strSplitedKeys[5] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CME:
                            switch (nMsgCode)
                            {
                                case (int)CCMEConstants.TerminalCMEMsgCodes.TER_CMEMC_FUT_OI:
                                case (int)CCMEConstants.TerminalCMEMsgCodes.TER_CMEMC_SPOT_OI:
                                    {
                                        string strTrendFilePath = strSplitedKeys[4].ToString();
                                        int nPos = strTrendFilePath.LastIndexOf("\\");
                                        if (nPos != -1)
                                        {
                                            strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                            strSplitedKeys[4] = strTrendFilePath + strContractType;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_USE:
                            if (nMsgCode == (int)CBCXConstants.TerminalBCXFAOMsgCodes.TER_USEMC_FUT_OI)
                            {
                                strSplitedKeys[7] = strContractType;
                            }
                            break;

                    }
                    // The id is rebuilt by joining every field with '|', the same result
                    // string.Join would give; fields not touched above come back unchanged.
                    f_strExcelRowId = "";

                    for (int nPos = 0; nPos < strSplitedKeys.Length - 1; nPos++)
                    {
                        f_strExcelRowId = f_strExcelRowId + strSplitedKeys[nPos].ToString() +
                                               '|'.ToString();
                    }

                    f_strExcelRowId = f_strExcelRowId + strSplitedKeys[strSplitedKeys.Length - 1].ToString();
                }
                catch (Exception objExcep)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "GenerateExcelRowId()", objExcep.Message, (short)TickerPlant_Common.CCommonConstants.ErrorCodes.ERROR);
                }
            }
            else
            {
                try
                {
                    string strContractType = "";
                    if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEARMONTH_CONTRACT))
                    {
                        strContractType = "N1";
                    }
                    else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.MIDMONTH_CONTRACT))
                    {
                        strContractType = "N2";
                    }
                    else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH_CONTRACT))
                    {
                        strContractType = "N3"; 
                    }
                    // The same parsing and error handling as the RTD branch, with the contract
                    // field one place earlier for most segments.
                    string[] strSplitedKeys = f_strExcelRowId.Split(new char[] { '|' });
                    int nSegmentID = Convert.ToInt32(strSplitedKeys[0]);
                    int nMsgCode = Convert.ToInt32(strSplitedKeys[1]);

                    switch (nSegmentID)
                    {
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXEQ:
                            if (nMsgCode == (int)CMCXConstants.TerminalMCXMsgCodes.TER_MCX_FUT_OI)
                            {
                                strSplitedKeys[4] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCDEX:
                            if (nMsgCode == (int)CNCDEXConstants.TerminalNCDEXMsgCodes.TER_NCDEXMC_FUT_OI)
                            {
                                strSplitedKeys[4] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NSEEQ:
                            if (nMsgCode == (int)CNSEConstants.TerminalNSEMsgCodes.TER_NSEMC_FO_TICKERINDEX)
                            {
                                strSplitedKeys[4] = strContractType;
                            }
                            break;

                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NCX:
                            switch (nMsgCode)
                            {
                                case (int)CNCXConstants.TerminalNCXMsgCodes.TER_NCXMC_FUT_OI:
                                    strSplitedKeys[4] = strContractType;
                                    break;
                                case (int)CNCXConstants.TerminalNCXMsgCodes.TER_NCXMC_OPT_OI:
                                    strSplitedKeys[4] = strContractType;
                                    break;
                            }
                            break;

                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_MCXSE:
                            switch (nMsgCode)
                            {
                                case (int)CMCX_SE_Constants.TerminalMCXSEMsgCodes.TER_MCXSEMC_TICK:
                                    strSplitedKeys[5] = strContractType;
                                    break;
                                case (int)CMCX_SE_Constants.TerminalMCXSEMsgCodes.TER_MCXSEMC_FO_TICKERINDEX:
                                    strSplitedKeys[5] = strContractType;
                                    break;
                            }
                            break;

                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_COMEX:
                            if (nMsgCode == (int)CCOMEXConstants.TerminalCOMEXMsgCodes.TER_COMEXMC_FUT_OI)
                            {
                                string strTrendFilePath = strSplitedKeys[3].ToString();
                                int nPos = strTrendFilePath.LastIndexOf("\\");
                                if (nPos != -1)
                                {
                                    strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                    strSplitedKeys[3] = strTrendFilePath + strContractType;
                                }
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NYMEX:
                            if (nMsgCode == (int)CNYMEXConstants.TerminalNYMEXMsgCodes.TER_NYMEXMC_FUT_OI)
                            {
                                string strTrendFilePath = strSplitedKeys[3].ToString();
                                int nPos = strTrendFilePath.LastIndexOf("\\");
                                if (nPos != -1)
                                {
                                    strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                    strSplitedKeys[3] = strTrendFilePath + strContractType;
                                }
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_GLOBALINDICES:
                            if (nMsgCode == (int)CGeneralFeedConstants.TerminalGeneralFeedMsgCodes.TER_GENFEED_INDEX)
                            {
                                string strTrendFilePath = strSplitedKeys[3].ToString();
                                int nPos = strTrendFilePath.LastIndexOf("\\");
                                if (nPos != -1)
                                {
                                    strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                    strSplitedKeys[3] = strTrendFilePath + strContractType;
                                }
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_NMCE:
                            if (nMsgCode == (int)CNMCEConstants.TerminalNMCEMsgCodes.TER_NMCEMC_FUT_OI)
                            {
                                strSplitedKeys[6] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CBOT:
                            switch (nMsgCode)
                            {
                                case (int)CCBOTConstants.TerminalCBOTMsgCodes.TER_CBOTMC_FUT_OI:
                                case (int)CCBOTConstants.TerminalCBOTMsgCodes.TER_CBOTMC_SPOT_OI:
                                    {
                                        string strTrendFilePath = strSplitedKeys[3].ToString();
                                        int nPos = strTrendFilePath.LastIndexOf("\\");
                                        if (nPos != -1)
                                        {
                                            strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                            strSplitedKeys[3] = strTrendFilePath + strContractType;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_CME:
                            switch (nMsgCode)
                            {
                                case (int)CCMEConstants.TerminalCMEMsgCodes.TER_CMEMC_FUT_OI:
                                case (int)CCMEConstants.TerminalCMEMsgCodes.TER_CMEMC_SPOT_OI:
                                    {
                                        string strTrendFilePath = strSplitedKeys[3].ToString();
                                        int nPos = strTrendFilePath.LastIndexOf("\\");
                                        if (nPos != -1)
                                        {
                                            strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                            strSplitedKeys[3] = strTrendFilePath + strContractType;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_ICEFUT:
                            switch (nMsgCode)
                            {
                                case (int)CICEConstants.InfoFeedICEMsgCodes.ICE_QUOTE:
                                case (int)CICEConstants.InfoFeedICEMsgCodes.ICE_SPOT_QUOTE:
                                    {
                                        string strTrendFilePath = strSplitedKeys[3].ToString();
                                        int nPos = strTrendFilePath.LastIndexOf("\\");
                                        if (nPos != -1)
                                        {
                                            strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.LastIndexOf("\\") + 1);
                                            strSplitedKeys[3] = strTrendFilePath + strContractType;
                                        }
                                    }
                                    break;
                                case (int)CICEConstants.InfoFeedICEMsgCodes.ICE_TENOR_QUOTE:
                                case (int)CICEConstants.InfoFeedICEMsgCodes.ICE_TENOR_SPOT_QUOTE:
                                    {
                                        string strTrendFilePath = strSplitedKeys[3].ToString();
                                        string strReqStrPath = "";
                                        // For non-RTD ICE tenor fields, the first three characters
                                        // and everything from the seventh on are kept, characters
                                        // four to six are dropped, and the contract is appended:
                                        // ABCxyzREST becomes ABCRESTN1. A field of three to six
                                        // characters keeps only its first three, and one shorter
                                        // than three is left unchanged.
                                        if (strTrendFilePath.Length >= 3)
                                        {
                                            strReqStrPath = strTrendFilePath.Substring(0, 3);
                                            if (strTrendFilePath.Length > 6)
                                            {
                                                strReqStrPath = strReqStrPath + strTrendFilePath.Substring(6);
                                            }
                                        }
                                        if (strReqStrPath != "")
                                        {
                                            strSplitedKeys[3] = strReqStrPath + strContractType;
                                        }
                                    }
                                    break;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_SMX:
                            if (nMsgCode == (int)CSMXConstants.InfoFeedSMXMsgCodes.SMX_LAST_TICK)
                            {
                                strSplitedKeys[4] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_DGCX:
                            if (nMsgCode == (int)CDGCXConstants.TerminalDGCXMsgCodes.DGCX_FUT_OI)
                            {
                                // DGCX uses index 5 here, the same as in the RTD branch.
                                strSplitedKeys[5] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_LIFFE:
                            if (nMsgCode == (int)CLIFFEConstants.InfoFeedLIFFEMsgCodes.LIFFE_TICKDATA)
                            {
                                string strTrendFilePath = strSplitedKeys[3].ToString();
                                // For non-RTD LIFFE, the last two characters are replaced by the
                                // contract, so ABC12 becomes ABCN1. A field shorter than two
                                // characters throws, and the error is logged.
                                strTrendFilePath = strTrendFilePath.Substring(0, strTrendFilePath.Length - 2);
                                strSplitedKeys[3] = strTrendFilePath + strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_GBOT:
                            if (nMsgCode == (int)CGBOTConstants.TerminalGBOTMsgCodes.TER_GBOTMC_FUT_OI)
                            {
                                strSplitedKeys[4] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_BFX:
                            if (nMsgCode == (int)CBFXConstants.TerminalBFXMsgCodes.TER_BFXMC_FUT_OI)
                            {
                                strSplitedKeys[4] = strContractType;
                            }
                            break;
                        case (int)CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_USE:
                            if (nMsgCode == (int)CBCXConstants.TerminalBCXFAOMsgCodes.TER_USEMC_FUT_OI)
                            {
                                strSplitedKeys[6] = strContractType;
                            }
                            break;

                    }
                    f_strExcelRowId = "";

                    for (int nPos = 0; nPos < strSplitedKeys.Length - 1; nPos++)
                    {
                        f_strExcelRowId = f_strExcelRowId + strSplitedKeys[nPos].ToString() +
                                               '|'.ToString();
                    }

                    f_strExcelRowId = f_strExcelRowId + strSplitedKeys[strSplitedKeys.Length - 1].ToString();
                }
                catch (Exception objExcep)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "GenerateExcelRowId()", objExcep.Message, (short)TickerPlant_Common.CCommonConstants.ErrorCodes.ERROR);
                }
            }
        }

        /// <summary>
        /// Extracts the from time, the to time and the days to ignore from a chart setting string
        /// into the three ref arguments.
        /// </summary>
        public static void getChartTimeParameters(string f_strChartDaysIgnoredSetting, bool f_bUseChartCustomTimings, ref string f_strFromTime, ref string f_strToTime, ref string f_strDaysIgnored)
        {
            try
            {
                string strDfltMatDays = f_strChartDaysIgnoredSetting;
                // The setting has the form from|to|days, for example 09:15|15:30|2. A null setting
                // throws at Split, and the catch returns with nothing changed.
                string[] strDfltMatDaysCont = strDfltMatDays.Split(new char[] { '|' });

                // User setting for Maturity related Days to be ignored and Trading Hours
                if (f_bUseChartCustomTimings == true && strDfltMatDays != "")
                {
                    // Custom values are copied only when the caller asks for them and the setting
                    // is not empty; otherwise the ref values keep what the caller passed.
                    f_strFromTime = strDfltMatDaysCont[0];
                    f_strToTime = strDfltMatDaysCont[1];
                    // A setting with only two fields sets the from and to times and then throws
                    // here. The catch swallows the error, and the "-1" default below is skipped.
                    f_strDaysIgnored = strDfltMatDaysCont[2];
                }

                // An empty days value becomes "-1" whether or not custom timings were used, so on
                // the normal path a caller that passes "" always gets "-1" back.
                if (f_strDaysIgnored == "")
                    f_strDaysIgnored = "-1";
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Maps a market watch column id to its slot in f_objColumnInfo.m_objColumnPos. Unknown ids
        /// give CGlobalVariables.INVALID without touching f_objColumnInfo, so a null column info
        /// fails only for known ids.
        /// </summary>
        public static int GetMarketWatchColPosition(int l_nColumnId, CColumnInfo f_objColumnInfo)
        {
            int nPosition = 0;
            switch (l_nColumnId)
            {
                // Each case copies one position field. A new market watch column needs a case
                // here, or its id comes back as INVALID.
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_EXCHANGE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_EXCHANGE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_SYMBOLINFO:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_SYMBOL:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_INSTRUMENTTYPE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_TYPE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_TIME:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_TIME_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_SCRIP_CODE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SCRIPCODE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_SERIES:
                    {
                        // COL_SERIES reads the series/group slot.
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SER_GROUP_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_BUYQTY:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_BUY_QTY_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_BID:
                    {
                        // COL_BID reads the buy price slot, while the ask side keeps its ASK
                        // names.
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_BUY_PRICE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_ASK:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_ASK_PRICE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_ASKQTY:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_ASK_QTY_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_LTP:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_LTY:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_LTY_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_NETCHG:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PERCHNG:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_VOLUME:
                    {
                        // COL_VOLUME reads the volume-in-thousands slot.
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_VOLUME_IN_THOUSAND_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_OPENINT:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_OPEN_INT_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_OPEN:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_OPEN_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_HIGH:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGH_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_LOW:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_LOW_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_CLOSE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_EXPIRYDATE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_EXPIRY_DATE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_STRIKEPRICE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_STRIKE_PRICE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_INSTRUMENTIDENTIFIER:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_IDENTIFIER_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PRICEQUOTATIONUNIT:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PRICE_QUOTATION_UNIT_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_LASTTRADEDTIME:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_TIME_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_INSTRUMENTNAME:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_NAME_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_IDENTIFIEROFUNDERLYING:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_IDENTIFIER_OF_UNDERLYING_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_OPTIONTYPE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_OPTION_TYPE_POS;
                    }
                    break;      
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_USERCOL1:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN1_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_USERCOL2:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN2_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_USERCOL3:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN3_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_USERCOL4:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN4_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_USERCOL5:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN5_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_WEEK52HIGH:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_52_WEEK_HIGH_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_WEEK52LOW:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_52_WEEK_LOW_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PREV_OI:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUS_OPEN_INTEREST_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_NCOI:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PERCOI:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_DATE_TIME:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATE_TIME_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_BOND_COUPON:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_COUPON_RATE_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_BOND_MATURITY:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_MATURITY_DATE_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_SOURCE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SOURCE_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_SHORT_SYMBOL:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHORT_SYMBOL_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_SHORT_SOURCE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHORT_SOURCE_POS;
                    }
                    break;


                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_YIELD_ASK:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_YIELD_ASK_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_YIELD_BUY:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_YIELD_BUY_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_ATP:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_ATP_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_VALUE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_VALUE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_LTQ:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_LTQ_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PREV_OPEN:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_OPEN_POS;
                    }
                    break;                
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PREV_HIGH:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_HIGH_POS;
                    }
                    break;                
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PREV_LOW:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_LOW_POS;
                    }
                    break;                
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PREV_VOLUME:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_VOLUME_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_FACEVALUE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_FACE_VALUE_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_ISSUEDATE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_ISSUE_DATE_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_LAST_INTEREST_DATE:
                    {
                        // COL_LAST_INTEREST_DATE and COL_NEXT_INT_DATE read the LAST_IP and
                        // NEXT_IP date slots.
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_IP_DATE_POS;
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_NEXT_INT_DATE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_NEXT_IP_DATE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_ISIN:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_ISIN_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_CREDITRATING:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_CREDIT_RATINGS_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_COUPONFREQUENCY:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_COUPON_FREQUENCY_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_WEIGHTED_CLOSEPRICE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_WEIGHTED_CLOSE_PRICE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_TYPICALPRICE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_TYPICAL_PRICE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_MEDIANPRICE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_MEDIAN_PRICE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_EPS_TTM:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_EPSTTM_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_NETSALES_TTM:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_NET_SALES_TTM_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_NO_OF_SHARES:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_NO_OF_SHARE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_BOOK_VALUE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_BOOK_VALUE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_WEEK52HIGH_MSGTIMESTAMP:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_WEEK52LOW_MSGTIMESTAMP:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS;
                    }
                    break; 
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PE_RATIO:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PE_RATIO_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PS_RATIO:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PS_RATIO_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PRICE_BOOK:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PRICE_BOOK_POS;
                    }
                    break;     
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_MARKETCAP:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_MARKET_CAP_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_MATURITY_PERIOD:
                    {
                        // COL_MATURITY_PERIOD reads the slot named PERIOD.
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PERIOD_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_MID_PRICE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_MID_PRICE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_MID_YIELD:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_MID_YIELD_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_FILLER:
                    {
                        // The filler columns run from COL_FILLER to COL_FILLER4, while their slots
                        // run from SEPARATOR_COLUMN1 to SEPARATOR_COLUMN5, so COL_FILLER4 reads
                        // SEPARATOR_COLUMN5.
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_FILLER1:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_FILLER2:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_FILLER3:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_FILLER4:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_SETTLEMENT_DATE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SETTLEMENT_DATE_POS;  
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_SETTLEMENT_PRICE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SETTLEMENT_PRICE_POS;                        
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_CONTRACT_MONTH:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_CONTRACT_MONTH_POS;                    
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_MARKET_LOT:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_MARKET_LOT_POS;
                       
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_WAP:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_WAP_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_WAY:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_WAY_POS;                        
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_SPREAD_OVER_GSEC:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_SPREAD_OVER_GSEC_POS;                        
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_GSEC_BASE_YIELD:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_GSEC_BASE_YIELD_POS;                        
                    }
                    break;

                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_COUNTRY:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_COUNTRY_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_FORECAST:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_FORECAST_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_EVENT_TIME:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_EVENT_TIME_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_EFFECTIVE_DATE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_EFFECTIVE_DATE_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_COMPANY_NAME:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_COMPANY_NAME_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_NOOFTRADES:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_NO_OF_TRADES_POS;
                    }
                    break;
                case (int)CMarketWatchGlobals.MarketWatchColumns.COL_PREV_SETTLEMENT_PRICE:
                    {
                        nPosition = f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_SETTLEMENT_PRICE_POS;
                    }
                    break;
                default:
                    {
                        // INVALID marks an unmapped id, so callers need to check for it before
                        // using the result as a grid index.
                        nPosition = CGlobalVariables.INVALID;
                    }
                    break;
            }
            return nPosition;
        }
        #region Expiry Dates

        // Stores MCXSE Expiry dates.
        private static Hashtable m_objMCXSEExpiryDates = new Hashtable();

        public static void SetMCXSEExpiryDates(Hashtable f_objMCXSEExpiryDates)
        {
            // Clone is shallow: a new table with the same keys and value objects, so later edits
            // to the caller's table do not reach the store. A null argument throws.
            m_objMCXSEExpiryDates = (Hashtable)f_objMCXSEExpiryDates.Clone();
        }

        public static void GetMCXSEExpiryDates(ref Hashtable f_objMCXSEExpiryDates)
        {
            // Each Get gives the caller a new shallow clone, so changes to it stay local; no lock
            // guards these tables.
            f_objMCXSEExpiryDates = (Hashtable)m_objMCXSEExpiryDates.Clone();
        }

        // Stores NCX Expiry dates.
        private static Hashtable m_objNCXExpiryDates = new Hashtable();
        public static void SetNCXExpiryDates(Hashtable f_objNCXExpiryDates)
        {
            // The NCX expiry table follows the same cloning rule as the MCXSE one.
            m_objNCXExpiryDates = (Hashtable)f_objNCXExpiryDates.Clone();
        }
        public static void GetNCXExpiryDates(ref Hashtable f_objNCXExpiryDates)
        {
            f_objNCXExpiryDates = (Hashtable)m_objNCXExpiryDates.Clone();
        }
        #endregion
        #region GetForexHolidays
        /// <summary>
        /// Starts as an empty DataSet, so GetForexHolidays returns an empty set rather than null
        /// before any Set.
        /// </summary>
        private static DataSet m_objForexHolidays = new DataSet();
        public static void SetForexHolidays(DataSet f_objForexHolidays)
        {
            // The same object is stored and handed back with no copy, so every caller shares the
            // holiday table.
            m_objForexHolidays = f_objForexHolidays;
        }
        public static void GetForexHolidays(ref DataSet f_objForexHolidays)
        {
            f_objForexHolidays = m_objForexHolidays;
        }
        #endregion
        #region Encryption / Decryption
        /// <summary>
        /// To Encode Password before sending Login Request.
        /// </summary>
        /// <param name="f_sPassword"></param>
        /// <returns>Encoded Password</returns>
        /// <remarks></remarks>
        public static string EncryptData(string f_sPassword)
        {
            // Converts the text to UTF-8 bytes and writes them as Base64, which DecryptData
            // reverses exactly: "abc" becomes "YWJj" and an empty string stays empty. The array
            // sized from Length is replaced by the result of GetBytes, whose length can differ for
            // non-ASCII text; a null argument throws at Length.
            string sEncryptedPassword = string.Empty;

            //Byte Array Creation
            Byte[] Char_Array = new Byte[f_sPassword.Length];

            //Copy String data into Char_Array
            Char_Array = System.Text.Encoding.UTF8.GetBytes(f_sPassword);

            //Convert Char_Array data into Base64 format
            sEncryptedPassword = Convert.ToBase64String(Char_Array);

            return sEncryptedPassword;
        }

        /// <summary>
        /// To Decode Password.
        /// </summary>
        /// <param name="f_sEncryptPwd"></param>
        /// <returns>Decoded Password</returns>
        /// <remarks></remarks>
        public static string DecryptData(string f_sEncryptPwd)
        {
            // Base64 text is decoded to bytes and then to characters with a UTF-8 decoder, so
            // "YWJj" gives "abc". Malformed Base64 throws FormatException, which is not caught
            // here.
            string sDecryptedPassword = string.Empty;
            UTF8Encoding encodeType = new UTF8Encoding();
            Decoder decode = encodeType.GetDecoder();

            //Copy Encoded Data into Byte[] Variable
            Byte[] CharArr = Convert.FromBase64String(f_sEncryptPwd);

            //Calculate total characters in the Char Array
            int totalChars = decode.GetCharCount(CharArr, 0, CharArr.Length);
            // GetCharCount sizes the array exactly. Invalid UTF-8 byte sequences become U+FFFD
            // replacement characters instead of throwing, because a plain UTF8Encoding does not
            // throw on invalid bytes.
            Char[] Char_Array = new Char[totalChars];

            //calculate actual data size into Char Format from UTF8
            decode.GetChars(CharArr, 0, CharArr.Length, Char_Array, 0);

            sDecryptedPassword = new string(Char_Array);

            return sDecryptedPassword;
        }
        #endregion
    }
}
