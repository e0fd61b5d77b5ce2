using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Collections;
using System.Diagnostics;
using System.Data;
using System.Security.AccessControl;
using System.Data.SqlClient;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;

using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using System.Diagnostics.SymbolStore;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;

using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;

using ZALVORIX;

namespace TickerPlant_UI
{
    public partial class frmUIBase : System.Windows.Forms.Form
    {
        // Delegate for Excel Application method.
        public delegate void DelegateOpenExcel(string f_strExcelTitle, string f_strHeader, DataGridViewColumn[] f_objDataGridViewColumnCollection, DataGridViewRow[] f_objDataGridViewRowCollection);
        /// <summary>
        /// This export takes two grids: the main grid and a calculator grid, each passed as column
        /// and row arrays.
        /// </summary>
        public delegate void DelegateOpenExcelFWDCalc(string f_strExcelTitle, string f_strHeader, DataGridViewColumn[] f_objDataGridViewColumnCollection, DataGridViewRow[] f_objDataGridViewRowCollection, DataGridViewColumn[] f_objDataGridViewColumnCollectionCalculator, DataGridViewRow[] f_objDataGridViewRowCollectionCalculator);
        public delegate void DelegateOpenExcelForFourgridViews(string f_strExcelTitle, string f_strHeader, DataGridViewColumn[] f_objFirstDataGridViewExcelColumnCollection, DataGridViewRow[] f_objFirstDataGridViewRowCollection, DataGridViewColumn[] f_objSecondDataGridViewExcelColumnCollection, DataGridViewRow[] f_objSecondDataGridViewRowCollection, DataGridViewColumn[] f_objThirdDataGridViewExcelColumnCollection, DataGridViewRow[] f_objThirdDataGridViewRowCollection, DataGridViewColumn[] f_objFourthDataGridViewExcelColumnCollection, DataGridViewRow[] f_objFourthDataGridViewRowCollection);

        /// <summary>
        /// This export takes a separate header for each of the six grids, while the four-grid
        /// export shares one header.
        /// </summary>
        public delegate void DelegateOpenExcelForSixgridViews(string f_strExcelTitle, string f_strHeaderForFirstGridView, string f_strHeaderForSecondGridView, string f_strHeaderForThirdGridView, string f_strHeaderForFourthGridView, string f_strHeaderForFifthGridView, string f_strHeaderForSixthGridView, DataGridViewColumn[] f_objFirstDataGridViewExcelColumnCollection, DataGridViewRow[] f_objFirstDataGridViewRowCollection, DataGridViewColumn[] f_objSecondDataGridViewExcelColumnCollection, DataGridViewRow[] f_objSecondDataGridViewRowCollection, DataGridViewColumn[] f_objThirdDataGridViewExcelColumnCollection, DataGridViewRow[] f_objThirdDataGridViewRowCollection, DataGridViewColumn[] f_objFourthDataGridViewExcelColumnCollection, DataGridViewRow[] f_objFourthDataGridViewRowCollection, DataGridViewColumn[] f_objFifthDataGridViewExcelColumnCollection, DataGridViewRow[] f_objFifthDataGridViewRowCollection, DataGridViewColumn[] f_objSixthDataGridViewExcelColumnCollection, DataGridViewRow[] f_objSixthDataGridViewRowCollection);

        public delegate void DelegateOpenExcelWithFooter(string f_strExcelTitle, string f_strHeader, string f_strFooter, DataGridViewColumn[] f_objDataGridViewColumnCollection, DataGridViewRow[] f_objDataGridViewRowCollection);      //Added delegate for DataGridView Excel Export

        // delegate to maximize the specified window
        /// <summary>
        /// Delegate used for maximizing the window.
        /// </summary>
        /// <param name="f_objWindow"></param>
        public delegate void MaximizeWindow(object f_objWindow);
        /// <summary>
        /// The DataSet is passed by ref so the handler can replace it with the data it loads.
        /// </summary>
        public delegate void GetWebServiceData(object f_objWindow, tagInfoFeedRequestStructure f_stWebRequestStructure, ref DataSet f_objDataSet);

        /// <summary>
        /// This delegate is private, so only this form can raise the completion step with the CSV
        /// text, row headers, form name and the target worksheet.
        /// </summary>
        private delegate void DelegateExcelProcessCompleted(string f_strCSVString, ArrayList f_objRowsHeaderArr, string f_strFormName, Excel.Worksheet f_objWorkSheet);

        /// <summary>
        /// There is one Excel instance for the whole process. It is shared by every window derived
        /// from this form and is created only inside InitializeExcelApplication.
        /// </summary>
        public static Excel.Application m_objExcelApplication = null;
        public static string m_strAUMReportFootNotes = "";
        private static bool m_bExcelOpen = false;

        public static string m_strFormName = "";
        public static int m_nRowCountForMFScreener = 0;
        public static string m_strOrderByField = "";
        public static string m_strFootNotesForRBISubReports = "";
        public static string m_strECOINDReportsFootNotes = "";
        public static string m_strExportToExcelTitle = "";
        public static string m_strIndexBetaValuesNSEFootNotes1 = "";
        public static string m_strIndexBetaValuesNSEFootNotes2 = "";
        public static string m_strIndexBetaValuesNSEFootNotes3 = "";
        public static string m_strIndexBetaValuesNSEFootNotes4 = "";
        public static string m_strIndexBetaValuesBSEFootNotes1 = "";
        public static string m_strIndexBetaValuesBSEFootNotes2 = "";
        public static string m_strIndexBetaValuesBSEFootNotes3 = "";
        public static string m_strIndexBetaValuesBSEFootNotes4 = "";
        public static string m_strFIMMDAFootNotes = "";
        public static string m_strFIMMDAGOIFootNotes1 = "";
        public static string m_strFIMMDAGOIFootNotes2 = "";
        public static string m_strFIMMDAGOIFootNotes3 = "";
        public static string m_strFIMMDAGOIFootNotes4 = "";
        public static string m_strFIMMDAGOIFootNotes5 = "";
        public static string m_strFIMMDAGOIFootNotes6 = "";
        public static string m_strFIMMDAGOIFootNotes7 = "";
        public static string m_strFIMMDAGOIFootNotes8 = "";

        public static string m_strEdibleOilImportFootNote = "";
        public static string m_strEdibleOilExportFootNote = "";
        public static string m_strIndiaExportGemsAndJewelleryFootNote = "";
        public static string m_strAutoIndustryOutputFootNote = "";
        public static string m_strRBIECBFootNote = "";

        public static string m_strExcelFootNotes = "";
        public static string m_strRBIREERAndNEER6CurrencyMonthlyFootNote = "";
        public static string m_strRBIREERAndNEER36CurrencyYearlyFootNote = "";
        public static string m_strRBIREERAndNEER6CurrencyYearlyFootNote = "";
        public static string m_strSplitter1HeaderText = "";
        public static string m_strSplitter2HeaderText = "";
        public static string m_strSplitter3HeaderText = "";
        public static string m_strSplitter4HeaderText = "";
        public static string m_strSubReportType = "";

        public static string m_strBombayMetalExchangeFootNotes = "";
        public static string m_strCottonAssociationIndiaFootNotes = "";
        public static string m_strFIIInvestmentsFootNotes = "";
        public static string m_strFIIsDerivativeTradesFootNotes = "";
        public static string m_strMFInvestmentsFootNotes = "";
        public static string m_strECONCalendarDisclaimer = "";      // variable for setting Econ Calendar disclaimer
        public static string m_strECONCalendarDetailsDisclaimer = "";// variable for setting Econ Calendar Details disclaimer
        public static string m_strLifeInsurersFootNotes = "";
        public static bool m_bIsResearchReportDownloadRunning = false;
        public static bool m_bIsBSEAnnouncementsDownloadRunning = false;
        public static string m_strTelecomSubscribersFootNote = "";

        public static string m_strDebtMoneyBPLRFootNotes = "";    
        public static bool m_bCalenderDate = false;
        public static bool m_bCalenderDateFrom = false;

        /// <summary>
        /// A value of -1 is the starting value here, set apart from 0 and 1.
        /// </summary>
        public static int m_nIsContinuos = -1;                          

        // Data member to indicate info tool tip on form control
        private static ExToolTip m_tip = new ExToolTip();

        // Data member to hold the process id
        public static uint m_nProcessID = 0;
        /// <summary>
        /// The worksheet count starts at 1 because a new workbook already has one sheet.
        /// </summary>
        public static int m_nWorkSheetCount = 1;
        /// <summary>
        /// This row index is 5, not 1, so shared export state starts past the first rows of the
        /// sheet, which are left for titles and headers.
        /// </summary>
        public static int m_nExcelRowIndex = 5;

        /// <summary>
        /// Export data waits here for the Excel side. Queue&lt;T&gt; is not thread-safe, so any
        /// access from more than one thread needs a lock.
        /// </summary>
        public static Queue<CExcelData> m_objExcelDataCollection = new Queue<CExcelData>();

        /// <summary>
        /// This is a boxed int used only as a lock object. Each use of the field locks the same
        /// object, since the field is assigned once, so it must not be reassigned while in use.
        /// </summary>
        public static object m_objExcelSynchLock = 1;

        ///<summary>
        /// This method instantiates excel object and assigns process id to this form.
        /// This process id will be used to hide excel application when closing the 
        /// window.
        /// </summary>     
        public static uint InitializeExcelApplication()
        {
            uint processID = 0;

            // The lock makes the null check and the creation one step, so two threads calling at
            // once cannot each start an Excel process and overwrite the shared reference.
            lock (m_objExcelSynchLock)
            {
                // Every later call returns 0 without touching the existing instance, so only the
                // caller that created it gets a real process id.
                if (m_objExcelApplication == null)
                {
                    ArrayList objProcessIDsBeforeExcelOpen = new ArrayList();
                    Process[] objProcessBeforeExcelOpen = Process.GetProcessesByName("EXCEL");

                    foreach (Process objProcess in objProcessBeforeExcelOpen)
                    {
                        objProcessIDsBeforeExcelOpen.Add(objProcess.Id);
                    }

                    // Creating the application starts an EXCEL process, so the list of EXCEL
                    // process ids taken just before this call lets the new process be told apart
                    // from any Excel the user already had open.
                    m_objExcelApplication = new Excel.ApplicationClass();
                    

                    // The first EXCEL process whose id was not in the earlier list is taken as the
                    // one just started. If Excel was reused or no new id shows up, processID stays
                    // 0, the same value returned when an instance already exists.
                    Process[] objProcessAfterOpeningExcelOpen = Process.GetProcessesByName("EXCEL");

                    foreach (Process objProcess in objProcessAfterOpeningExcelOpen)
                    {
                        if (objProcessIDsBeforeExcelOpen.Contains(objProcess.Id) == false)
                        {
                            // Process.Id is a signed int. The unchecked cast keeps its bits as
                            // they are when storing it as the uint used for m_nProcessID.
                            processID = unchecked((uint)objProcess.Id);
                            break;
                        }
                    }

                    // While this is true, Excel ignores requests from other programs, so a
                    // workbook the user opens from outside is not routed into this shared
                    // instance. SetExcelProperties turns it back off.
                    m_objExcelApplication.IgnoreRemoteRequests = true;
                                        
                    return processID;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// This method is used to set the "ignore remote request" property of Excel.Application object.
        /// </summary>
        public static void SetExcelProperties()
        {
            try
            {
                if (m_objExcelApplication != null)
                {
                    m_objExcelApplication.IgnoreRemoteRequests = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// These are the real-time message codes for the CCIL feed, numbered 1 to 18. The repo,
        /// call and benchmark segments have no BOD or EOD codes, only touchline and master codes.
        /// </summary>
        public enum InfoFeedCCILMsgCode
        {
            /// <summary>Bank of Day message (Segment level). Contains forthcoming deals,deals to be locked on a particular day</summary>
            INFOFEED_CCIL_RBINDSOM_BOD_MSG_CODE = 1,
            /// <summary>Touch messages - Most recent data update for a given instrument</summary>
            INFOFEED_CCIL_RBINDSOM_TOUCHLINE_MSG_CODE = 2,
            /// <summary>Daily Scrip master data(Segment level)</summary>
            INFOFEED_CCIL_RBINDSOM_SCRIP_MASTER_MSG_CODE = 3,
            /// <summary>EOD message (Segment level). All market activity for the whole day</summary>
            INFOFEED_CCIL_RBINDSOM_EOD_MSG_CODE = 4,
            /// <summary>Bank of Day message (Segment level). Contains forthcoming deals, deals to be locked on a particular day</summary>
            INFOFEED_CCIL_RBINDSCALLMONEY_BOD_MSG_CODE = 5,
            /// <summary>Touch messages - Most recent data update for a given instrument</summary>
            INFOFEED_CCIL_RBINDSCALLMONEY_TOUCHLINE_MSG_CODE = 6,
            /// <summary>Daily Scrip master data(Segment level)</summary>
            INFOFEED_CCIL_RBINDSCALLMONEY_SCRIP_MASTER_MSG_CODE = 7,
            /// <summary>EOD message (Segment level). All market activity for the whole day</summary>
            INFOFEED_CCIL_RBINDSCALLMONEY_EOD_MSG_CODE = 8,
            /// <summary>Bank of Day message (Segment level). Contains forthcoming deals, deals to be locked on a particular day</summary>
            INFOFEED_CCIL_CBLO_BOD_MSG_CODE = 9,
            /// <summary>Touch messages - Most recent data update for a given instrument</summary>
            INFOFEED_CCIL_CBLO_TOUCHLINE_MSG_CODE = 10,
            /// <summary>Daily Scrip master data(Segment level)</summary>
            INFOFEED_CCIL_CBLO_SCRIP_MASTER_MSG_CODE = 11,
            /// <summary>EOD message (Segment level). All market activity for the whole day</summary>
            INFOFEED_CCIL_CBLO_EOD_MSG_CODE = 12,
            /// <summary>Touch messages - Most recent data update for a given instrument</summary>
            INFOFEED_CCIL_REPO_TOUCHLINE_MSG_CODE = 13,
            /// <summary>Daily Scrip master data(Segment level)</summary>
            INFOFEED_CCIL_REPO_SCRIP_MASTER_MSG_CODE = 14,
            /// <summary>Touch messages - Most recent data update for a given instrument</summary>
            INFOFEED_CCIL_CALL_TOUCHLINE_MSG_CODE = 15,
            /// <summary>Daily Scrip master data(Segment level)</summary>
            INFOFEED_CCIL_CALL_SCRIP_MASTER_MSG_CODE = 16,
            /// <summary>Touch messages - Most recent data update for a given instrument</summary>
            INFOFEED_CCIL_BENCHMARK_INDEX_MSG_CODE = 17,
            /// <summary>Daily Scrip master data(Segment level)</summary>
            INFOFEED_CCIL_BENCHMARK_INDEX_MASTER_MSG_CODE = 18
        }

        /// <summary>
        /// These download codes run in REQ/INFO pairs from 19000. Each request has an even value
        /// and its answer is that value plus one.
        /// </summary>
        public enum InfoFeedCCILDownLoadMessageTypes
        {
            /// <summary>
            /// Download Scrip Master For RBI NDS OM
            /// </summary>
            INFOFEED_CCIL_RBINDSOM_SCRIP_MASTER_DN_REQ = 19000,
            /// <summary>
            /// Message for RBI NDS OM Scrip Master Download
            /// </summary>
            INFOFEED_CCIL_RBINDSOM_SCRIP_MASTER_DN_INFO = 19001,
            /// <summary>
            /// Download Scrip Master For RBI NDS CALL MONEY
            /// </summary>
            INFOFEED_CCIL_RBINDSCALLMONEY_SCRIP_MASTER_DN_REQ = 19002,
            /// <summary>
            /// Message for RBI NDS CALL MONEY Scrip Master Download
            /// </summary>
            INFOFEED_CCIL_RBINDSCALLMONEY_SCRIP_MASTER_DN_INFO = 19003,
            /// <summary>
            /// Download Scrip Master For CBLO
            /// </summary>
            INFOFEED_CCIL_CBLO_SCRIP_MASTER_DN_REQ = 19004,
            /// <summary>
            /// Message for CBLO Scrip Master Download
            /// </summary>
            INFOFEED_CCIL_CBLO_SCRIP_MASTER_DN_INFO = 19005,
            /// <summary>
            /// Download Scrip Master For REPO 
            /// </summary>
            INFOFEED_CCIL_REPO_SCRIP_MASTER_DN_REQ = 19006,
            /// <summary>
            /// Message for REPO Scrip Master Download
            /// </summary>
            INFOFEED_CCIL_REPO_SCRIP_MASTER_DN_INFO = 19007,
            /// <summary>
            /// Download Scrip Master For CALL 
            /// </summary>
            INFOFEED_CCIL_CALL_SCRIP_MASTER_DN_REQ = 19008,
            /// <summary>
            /// Message for CALL Scrip Master Download
            /// </summary>
            INFOFEED_CCIL_CALL_SCRIP_MASTER_DN_INFO = 19009,
            /// <summary>
            /// Download Scrip Master For BENCHMARK INDEX 
            /// </summary>
            INFOFEED_CCIL_BENCHMARK_INDEX_MASTER_DN_REQ = 19010,
            /// <summary>
            /// Message for BENCHMARK INDEX Scrip Master Download
            /// </summary>
            INFOFEED_CCIL_BENCHMARK_INDEX_MASTER_DN_INFO = 19011
        }

        //this enum for realtime message
        public enum InfoFeedCCILInstrumentTypes
        {
            /// <summary>
            /// These instrument codes start at 1 and are a separate numbering from the message
            /// codes, even though both enums use small integers.
            /// </summary>
            INFOFEED_CCIL_RBI_NDS_OM_INST = 1,
            INFOFEED_CCIL_RBI_NDS_CALL_MONEY_INST = 2,
            INFOFEED_CCIL_CBLO_INST = 3,
            INFOFEED_CCIL_REPO_INST = 4,
            INFOFEED_CCIL_CALL_INST = 5,
            INFOFEED_CCIL_BENCHMARK_INDEX_INST = 6

        }
    }
}
