#region Namespaces
//*******************************************************************************************************************************************//
using System; //NameSpace for For IntPtr, Environment                                                                                      //
using System.IO; //NameSpace for For Directory                                                                                              //
using System.IO.Compression; //NameSpace for For archiving and compressing files                                                            //
using System.Collections; //NameSpace for for ArrayList                                                                                     //
using System.Collections.Generic; //NameSpace for For Dictionary,List                                                                       //
using System.Diagnostics; //NameSpace for Diagnostics for Process, ProcessStartInfo
using System.Runtime.InteropServices; //NameSpace for for WAPI Managed Functins                                                             //
using System.Reflection; //NameSpace for for All Namespaces for irrespective of NameSpaces                                                  //
using System.Text; //NameSpace for For using encoding classes like Asciiencoding, StringBuilder                                            //
using System.Data; // NameSpace for Reading Writing Data in From Data Base With .NET                                                       //
using System.Drawing; // Namespace For Icon Class, Image.fromFile() method                                                                 //
using System.Windows.Forms; // Namespace For Winodws Management Like Forms, Button                                                         //

using System.Net.Sockets; // Namespace for TcpListener, TcpClient Class                                                                    //
using System.Net; // Namespace for WebRequet Class, Dns Request,Cookie Request                                                              //
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_UI; // NameSpace For UI Specific Functionality                                                                            //
using TickerPlant_Common;
using TickerPlant_ICEX;
using TickerPlant_Global;
using TickerPlant_MCX;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_BSEINX;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_BSE;
using Tickerplant_SpreadSymbol;
using TickerPlant_AgriWatch;
using TickerPlant_COMEX;
using TickerPlant_LME;
using TickerPlant_GlobalIndices;
using TickerPlant_INTL_FOREX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_NYMEX;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_GeneralFeed;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_USE;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

#endregion
//*******************************************************************************************************************************************//
 
namespace BriroDor
{
/// <summary>
/// summery description for MDIParent.
/// </summary>

    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {  

   
        #region TPContributors
        /// <summary>
        /// Takes one contributor tick (bid and ask, OHLC, source and time) for a composite USD/INR
        /// symbol and writes it into the forward-rate table cached for the currency. A buy rate is
        /// treated as the bid and a sell rate as the ask. The symbol picks a row: the spot row 0,
        /// the cash/tom/spot legs 1 to 3, or the month and year forward rows 4 to 20. For legs and
        /// forwards it derives Bid%, Ask% and outright forward rates from the spot row. When the
        /// online flag is 1, it pushes the values to the subscribed Excel clients, and it then
        /// refreshes the broken-date grids.
        /// </summary>
        private void TPContributerLiveDataUpdate(string f_strCompositeSymbol, double f_dbBuyRate, double f_dbSellRate,
            string f_strCurrencyName, short f_nOnlineFlag, double f_dbOpen, double f_dbHigh, double f_dbLow,
            double f_dbClose, string f_strSource, string f_strTime)
        {
            // Every step runs inside one try block, so the first exception (missing row, bad cast,
            // unparsable date or number) stops the update and is only logged. Writes made before
            // that point stay in the cached tables.
            try
            {
                // These flags are set only by the CASH/TOM and TOM/SPOT cases. When true, they
                // stop the derived Bid%/Ask%/forward update for that leg.
                bool lb_IsBusDate = false;
                bool lb_IsMatDate = false;
                string lstrSymbol = f_strCompositeSymbol;
                double ldbBidPrice = f_dbBuyRate;
                double ldbAskPrice = f_dbSellRate;

                // This is the mid of the raw tick, for example bid 83.10 and ask 83.12 give 83.11.
                // It is reused in the first Month End Rates message for non-spot rows.
                double ldbMidPrice = (ldbBidPrice + ldbAskPrice) / 2;
               
               
                double ldbOpenValue = f_dbOpen;
                double ldbHighValue = f_dbHigh;
                double ldbLowValue = f_dbLow;
                double ldbCloseValue = f_dbClose;
                string lstrSource = f_strSource;
                string lstrTimestamp = f_strTime;
                // These defaults hold until the row-specific branch fills them. The day count and
                // spot points stay 0 for the spot row and for skipped legs.
                TimeSpan ltsTimeSpan = new TimeSpan();
                Double ldbNoOfDays = 0;
                DateTime ldtForwardDate = new DateTime();
                double ldbBidSpotPoints = 0.0;
                double ldbAskSpotPoints = 0.0;
                string lstrMaturityDate = "";
                // This divisor turns forward points into rate units: 25 points / 100 = 0.25 added
                // to or subtracted from the spot rate. It is also applied to the raw bid and ask
                // in the second Month End Rates feed.
                double ldbBidDivAmt = 100.0;

                // Zero means the spot row. An unmatched symbol also leaves it at 0 and so takes
                // the same path as the spot symbol after the switch, apart from the row 0 writes
                // done only in the spot case.
                int lnMonthIndex = 0;
                StringBuilder lsbBidForwardPoints = new StringBuilder();
                StringBuilder lsbForwardHolidaysDtList = new StringBuilder();
                StringBuilder lsbSettlementHolidaysDtList = new StringBuilder();
                DateTime ldtBusDate = new DateTime();
                DateTime ldtMatDate = new DateTime();
                DateTime ldtMarketDate = new DateTime();

                // An empty table is the fallback when the currency has no cached table. Reading
                // Rows[0] further down then throws, and the catch logs it, so a cached table with
                // at least the spot row is a precondition.
                DataTable lobjDataTable = new DataTable();
                if (m_objFWRCDataTableHashTable.ContainsKey(f_strCurrencyName))
                {
                    lobjDataTable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                }

                // Each per-currency holiday entry is an ArrayList holding three StringBuilders:
                // forward business days, forward holidays and settlement holidays, in that order.
                // With fewer than three entries both holiday lists stay empty.
                if (m_objFWRCHolidayListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ArrayList larrHolidayList = new ArrayList();
                    larrHolidayList = (ArrayList)m_objFWRCHolidayListHashTable[f_strCurrencyName];
                    if (larrHolidayList.Count >= 3)
                    {
                        StringBuilder lsbForwardBusDaysList = (StringBuilder)larrHolidayList[0];
                        lsbForwardHolidaysDtList = (StringBuilder)larrHolidayList[1];
                        lsbSettlementHolidaysDtList = (StringBuilder)larrHolidayList[2];
                    }
                }

                // The date list must hold exactly four values: business date, maturity date,
                // market date and a fourth date that is read but not used here. Any other count
                // leaves the three dates at default(DateTime), which then feeds the day counts
                // below.
                if (m_objFWRCDateTimeListHashTable.ContainsKey(f_strCurrencyName))
                {
                    ArrayList larrDateTimeList = new ArrayList();
                    larrDateTimeList = (ArrayList)m_objFWRCDateTimeListHashTable[f_strCurrencyName];
                    if (larrDateTimeList.Count == 4)
                    {
                        ldtBusDate = Convert.ToDateTime(larrDateTimeList[0]);
                        ldtMatDate = Convert.ToDateTime(larrDateTimeList[1]);
                        ldtMarketDate = Convert.ToDateTime(larrDateTimeList[2]);
                        DateTime ldtMatDateOfBalMonth = Convert.ToDateTime(larrDateTimeList[3]);
                    }
                }

                // Row 0 is the spot row and the base for every derived rate. Cells are stored as
                // formatted strings, so they are read back as text, and an empty cell counts as 0.
                string lstrBidRateOfhighestIndex = Convert.ToString(lobjDataTable.Rows[0]["nBidRate"]);
                double ldbBidRateOfhighestIndex = 0.0;
                if (lstrBidRateOfhighestIndex != "")
                {
                    ldbBidRateOfhighestIndex = Convert.ToDouble(lstrBidRateOfhighestIndex);
                }

                // A zero ask rate on row 0 leaves Bid% at 0, and a zero bid rate leaves Ask% at 0.
                // Each percentage divides by the opposite side's spot rate.
                string lstrAskRateOfhighestIndex = Convert.ToString(lobjDataTable.Rows[0]["nAskRate"]);
                double ldbAskRateOfhighestIndex = 0.0;
                if (lstrAskRateOfhighestIndex != "")
                {
                    ldbAskRateOfhighestIndex = Convert.ToDouble(lstrAskRateOfhighestIndex);
                }

                // Every Excel message starts with the online flag and "@", followed by "key=value"
                // pairs joined by '|'. Each key is the subscription key plus a field name suffixed
                // with the row index, such as "FWRC1#C#Month End Rates#0#BidPrice0".
                StringBuilder lsbExcelMessage = new StringBuilder();
                lsbExcelMessage.Append(f_nOnlineFlag);
                lsbExcelMessage.Append("@");
                string lstrMSMKey = "";
              

                // The symbol maps to a fixed row of the forward table. USDINRCOMP is row 0,
                // CASH/TOM is 1, CASH/SPOT is 2, TOM/SPOT is 3, Fwd ME 0M to 11M are rows 4 to 15,
                // and Fwd ME 1Y to 5Y are rows 16 to 20. Any other symbol keeps index 0.
                switch (lstrSymbol)
                {
                    case "USDINRCOMP":
                        {
                            lobjDataTable.Rows[0]["nBidRate"] = Convert.ToDouble(ldbBidPrice).ToString("0.0000");
                            lobjDataTable.Rows[0]["nAskRate"] = Convert.ToDouble(ldbAskPrice).ToString("0.0000");
                            // For example, bid 83.10 and ask 83.12 store MidPrice "83.1100".
                            lobjDataTable.Rows[0]["MidPrice"] = Convert.ToDouble((ldbBidPrice + ldbAskPrice) / 2).ToString("0.0000");
                            // For the spot row there are no points to add, so the forward outright
                            // is the spot bid and ask themselves.
                            lobjDataTable.Rows[0]["Forward Bid"] = Convert.ToDouble(ldbBidPrice).ToString("0.0000");
                            lobjDataTable.Rows[0]["Forward Ask"] = Convert.ToDouble(ldbAskPrice).ToString("0.0000");
                            lobjDataTable.Rows[0]["nOpenRate"] = Convert.ToDouble(ldbOpenValue).ToString("0.0000");
                            lobjDataTable.Rows[0]["nHighRate"] = Convert.ToDouble(ldbHighValue).ToString("0.0000");
                            lobjDataTable.Rows[0]["nLowRate"] = Convert.ToDouble(ldbLowValue).ToString("0.0000");
                            lobjDataTable.Rows[0]["nCloseRate"] = Convert.ToDouble(ldbCloseValue).ToString("0.0000");
                            lobjDataTable.Rows[0][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = lstrSource;
                            lobjDataTable.Rows[0]["sTimeStamp"] = lstrTimestamp;
                            // The entry is written back under the same currency key, which keeps
                            // the hashtable holding the updated table.
                            m_objFWRCDataTableHashTable[f_strCurrencyName] = lobjDataTable;
                            DataTable mlobjDataTableForMonthEnd = new DataTable();
                            // The month-wise table, when one is cached for the currency, gets the
                            // same spot values on its row 0. This keeps its broken-date
                            // calculations, driven later in the index-0 branch, on the current
                            // spot.
                            if (m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey(f_strCurrencyName))
                            {
                                mlobjDataTableForMonthEnd = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[f_strCurrencyName];
                                mlobjDataTableForMonthEnd.Rows[0]["nBidRate"] = Convert.ToDouble(ldbBidPrice).ToString("0.0000");
                                mlobjDataTableForMonthEnd.Rows[0]["nAskRate"] = Convert.ToDouble(ldbAskPrice).ToString("0.0000");
                                mlobjDataTableForMonthEnd.Rows[0]["MidPrice"] = Convert.ToDouble((ldbBidPrice + ldbAskPrice) / 2).ToString("0.0000");
                                mlobjDataTableForMonthEnd.Rows[0]["Forward Bid"] = Convert.ToDouble(ldbBidPrice).ToString("0.0000");
                                mlobjDataTableForMonthEnd.Rows[0]["Forward Ask"] = Convert.ToDouble(ldbAskPrice).ToString("0.0000");
                                mlobjDataTableForMonthEnd.Rows[0]["nOpenRate"] = Convert.ToDouble(ldbOpenValue).ToString("0.0000");
                                mlobjDataTableForMonthEnd.Rows[0]["nHighRate"] = Convert.ToDouble(ldbHighValue).ToString("0.0000");
                                mlobjDataTableForMonthEnd.Rows[0]["nLowRate"] = Convert.ToDouble(ldbLowValue).ToString("0.0000");
                                mlobjDataTableForMonthEnd.Rows[0]["nCloseRate"] = Convert.ToDouble(ldbCloseValue).ToString("0.0000");
                                mlobjDataTableForMonthEnd.Rows[0][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = lstrSource;
                                mlobjDataTableForMonthEnd.Rows[0]["sTimeStamp"] = lstrTimestamp;
                                m_objFWRCUSDINRMonthWiseDataTableHashTable[f_strCurrencyName] = mlobjDataTableForMonthEnd;

                            }
                            // Only ticks with online flag 1 reach Excel. Other ticks only update
                            // the cached tables.
                            if (f_nOnlineFlag == 1)
                            {
                                // Up to four subscriber groups are served: Month End Rates #0 and
                                // #1 and Month Wise Rates #0 and #1. Each group is a List<IntPtr>
                                // of client handles stored under its key, and a group without a
                                // key is skipped.
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month End Rates#0"))
                                {
                                    List<IntPtr> larrClientInformation = new List<IntPtr>();
                                    larrClientInformation = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month End Rates#0"];
                                    lstrMSMKey = "FWRC1#" + f_strCurrencyName + "#Month End Rates#0#";

                                    // The index is still 0 here, so the fields go out as
                                    // BidPrice0, AskPrice0 and so on, which are the spot-row cells
                                    // on the client side.
                                    lsbExcelMessage.Append(lstrMSMKey + "BidPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbBidPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "AskPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbAskPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightBid" + lnMonthIndex + "=" + Convert.ToDouble(ldbBidPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightAsk" + lnMonthIndex + "=" + Convert.ToDouble(ldbAskPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "MidPrice" + lnMonthIndex + "=" + Convert.ToDouble((ldbBidPrice + ldbAskPrice) / 2).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Source" + lnMonthIndex + "=" + lstrSource + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Time" + lnMonthIndex + "=" + lstrTimestamp + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Open" + lnMonthIndex + "=" + Convert.ToDouble(ldbOpenValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "High" + lnMonthIndex + "=" + Convert.ToDouble(ldbHighValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Low" + lnMonthIndex + "=" + Convert.ToDouble(ldbLowValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Close" + lnMonthIndex + "=" + Convert.ToDouble(ldbCloseValue).ToString("0.0000") + '|');
                                    // This drops the trailing '|'. The builder is reset before
                                    // each later subscriber group, so each send carries only its
                                    // own pairs.
                                    lsbExcelMessage.Replace("|", "", lsbExcelMessage.Length - 1, 1);

                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(System.Convert.ToString(lsbExcelMessage), larrClientInformation);
                                }
                                // The second Month End group gets the same spot fields under its
                                // own key prefix.
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month End Rates#1"))
                                {
                                    List<IntPtr> larrClientInformation1 = new List<IntPtr>();
                                    larrClientInformation1 = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month End Rates#1"];
                                    lsbExcelMessage = new StringBuilder().Append(f_nOnlineFlag).Append("@");
                                    lstrMSMKey = "FWRC1#" + f_strCurrencyName + "#Month End Rates#1#";
                                    lsbExcelMessage.Append(lstrMSMKey + "BidPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbBidPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "AskPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbAskPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightBid" + lnMonthIndex + "=" + Convert.ToDouble(ldbBidPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightAsk" + lnMonthIndex + "=" + Convert.ToDouble(ldbAskPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "MidPrice" + lnMonthIndex + "=" + Convert.ToDouble((ldbBidPrice + ldbAskPrice) / 2).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Source" + lnMonthIndex + "=" + lstrSource + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Time" + lnMonthIndex + "=" + lstrTimestamp + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Open" + lnMonthIndex + "=" + Convert.ToDouble(ldbOpenValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "High" + lnMonthIndex + "=" + Convert.ToDouble(ldbHighValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Low" + lnMonthIndex + "=" + Convert.ToDouble(ldbLowValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Close" + lnMonthIndex + "=" + Convert.ToDouble(ldbCloseValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Replace("|", "", lsbExcelMessage.Length - 1, 1);

                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(System.Convert.ToString(lsbExcelMessage), larrClientInformation1);
                                }
                                // Month Wise Rates subscribers get the spot row with the same
                                // field set, under the Month Wise key.
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"))
                                {
                                    List<IntPtr> larrClientInformation = new List<IntPtr>();
                                    larrClientInformation = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0"];
                                    lsbExcelMessage = new StringBuilder().Append(f_nOnlineFlag).Append("@");
                                    lstrMSMKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#0#";

                                    lsbExcelMessage.Append(lstrMSMKey + "BidPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbBidPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "AskPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbAskPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightBid" + lnMonthIndex + "=" + Convert.ToDouble(ldbBidPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightAsk" + lnMonthIndex + "=" + Convert.ToDouble(ldbAskPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "MidPrice" + lnMonthIndex + "=" + Convert.ToDouble((ldbBidPrice + ldbAskPrice) / 2).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Source" + lnMonthIndex + "=" + lstrSource + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Time" + lnMonthIndex + "=" + lstrTimestamp + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Open" + lnMonthIndex + "=" + Convert.ToDouble(ldbOpenValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "High" + lnMonthIndex + "=" + Convert.ToDouble(ldbHighValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Low" + lnMonthIndex + "=" + Convert.ToDouble(ldbLowValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Close" + lnMonthIndex + "=" + Convert.ToDouble(ldbCloseValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Replace("|", "", lsbExcelMessage.Length - 1, 1);

                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(System.Convert.ToString(lsbExcelMessage), larrClientInformation);
                                }
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"))
                                {
                                    List<IntPtr> larrClientInformation = new List<IntPtr>();
                                    larrClientInformation = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1"];
                                    lsbExcelMessage = new StringBuilder().Append(f_nOnlineFlag).Append("@");
                                    lstrMSMKey = "FWRC1#" + f_strCurrencyName + "#Month Wise Rates#1#";

                                    lsbExcelMessage.Append(lstrMSMKey + "BidPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbBidPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "AskPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbAskPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightBid" + lnMonthIndex + "=" + Convert.ToDouble(ldbBidPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightAsk" + lnMonthIndex + "=" + Convert.ToDouble(ldbAskPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "MidPrice" + lnMonthIndex + "=" + Convert.ToDouble((ldbBidPrice + ldbAskPrice) / 2).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Source" + lnMonthIndex + "=" + lstrSource + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Time" + lnMonthIndex + "=" + lstrTimestamp + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Open" + lnMonthIndex + "=" + Convert.ToDouble(ldbOpenValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "High" + lnMonthIndex + "=" + Convert.ToDouble(ldbHighValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Low" + lnMonthIndex + "=" + Convert.ToDouble(ldbLowValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Close" + lnMonthIndex + "=" + Convert.ToDouble(ldbCloseValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Replace("|", "", lsbExcelMessage.Length - 1, 1);

                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(System.Convert.ToString(lsbExcelMessage), larrClientInformation);
                                }
                            }
                            lnMonthIndex = 0;
                            break;
                        }
                    case "USDINRCOMP CASH/TOM":
                        {
                            // CASH/TOM passes the business date and the forward holiday list to
                            // GetValidDateCalculate. A true result suppresses this leg's derived
                            // update below.
                            lb_IsBusDate = GetValidDateCalculate(ldtBusDate, lsbForwardHolidaysDtList);
                            lnMonthIndex = 1;
                            break;
                        }
                    case "USDINRCOMP CASH/SPOT":
                        {
                            lnMonthIndex = 2;
                            break;
                        }
                    case "USDINRCOMP TOM/SPOT":
                        {
                            // TOM/SPOT first takes the valid settlement date from the day after
                            // the business date, using the settlement holidays. It then checks
                            // that date against the forward holidays, and a true result suppresses
                            // this leg's derived update.
                            DateTime ldtDate = GetValidDate(ldtBusDate.AddDays(1), lsbSettlementHolidaysDtList);
                            lb_IsMatDate = GetValidDateCalculate(ldtDate, lsbForwardHolidaysDtList);
                            lnMonthIndex = 3;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 0M":
                        {
                            lnMonthIndex = 4;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 1M":
                        {
                            lnMonthIndex = 5;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 2M":
                        {
                            lnMonthIndex = 6;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 3M":
                        {
                            lnMonthIndex = 7;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 4M":
                        {
                            lnMonthIndex = 8;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 5M":
                        {
                            lnMonthIndex = 9;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 6M":
                        {
                            lnMonthIndex = 10;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 7M":
                        {
                            lnMonthIndex = 11;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 8M":
                        {
                            lnMonthIndex = 12;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 9M":
                        {
                            lnMonthIndex = 13;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 10M":
                        {
                            lnMonthIndex = 14;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 11M":
                        {
                            lnMonthIndex = 15;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 1Y":
                        {
                            lnMonthIndex = 16;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 2Y":
                        {
                            lnMonthIndex = 17;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 3Y":
                        {
                            lnMonthIndex = 18;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 4Y":
                        {
                            lnMonthIndex = 19;
                            break;
                        }
                    case "USDINRCOMP Fwd ME 5Y":
                        {
                            lnMonthIndex = 20;
                            break;
                        }

                }
                // Only legs and forward rows take this branch. The spot row was fully handled
                // inside the switch.
                if (lnMonthIndex != 0)
                {
                    // CASH/TOM is updated here only when the business-date check returned false.
                    // Every other row passes this test.
                    if (lnMonthIndex != 1 || !lb_IsBusDate)
                    {
                        // TOM/SPOT is updated here only when its maturity-date check returned
                        // false.
                        if (!(lnMonthIndex == 3 && lb_IsMatDate))
                        {
                            lobjDataTable.Rows[lnMonthIndex]["nBidRate"] = Convert.ToDouble(ldbBidPrice).ToString("0.0000");
                            lobjDataTable.Rows[lnMonthIndex]["nAskRate"] = Convert.ToDouble(ldbAskPrice).ToString("0.0000");
                            lobjDataTable.Rows[lnMonthIndex]["MidPrice"] = Convert.ToDouble((ldbBidPrice + ldbAskPrice) / 2).ToString("0.0000");
                            lobjDataTable.Rows[lnMonthIndex]["nOpenRate"] = Convert.ToDouble(ldbOpenValue).ToString("0.0000");
                            lobjDataTable.Rows[lnMonthIndex]["nHighRate"] = Convert.ToDouble(ldbHighValue).ToString("0.0000");
                            lobjDataTable.Rows[lnMonthIndex]["nLowRate"] = Convert.ToDouble(ldbLowValue).ToString("0.0000");
                            lobjDataTable.Rows[lnMonthIndex]["nCloseRate"] = Convert.ToDouble(ldbCloseValue).ToString("0.0000");
                            lobjDataTable.Rows[lnMonthIndex][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = lstrSource;
                            lobjDataTable.Rows[lnMonthIndex]["sTimeStamp"] = lstrTimestamp;
                            // Every non-spot row needs a parsable sLastForwardDate.
                            // Convert.ToDateTime throws on an empty or invalid value even for rows
                            // 1 to 3, which do not use it, and the catch then abandons the update.
                            lstrMaturityDate = lobjDataTable.Rows[lnMonthIndex]["sLastForwardDate"].ToString();
                            ldtForwardDate = Convert.ToDateTime(lstrMaturityDate);
                           
                            // The day count depends on the leg: CASH/TOM runs from the business
                            // date to the maturity date, CASH/SPOT from the business date to the
                            // market date, TOM/SPOT from the maturity date to the market date, and
                            // each forward row from the market date to the row's last forward
                            // date.
                            if (lnMonthIndex == 1)
                            {
                                ltsTimeSpan = ldtMatDate.Date - ldtBusDate.Date;
                            }
                            else if (lnMonthIndex == 2)
                            {
                                ltsTimeSpan = ldtMarketDate.Date - ldtBusDate.Date;
                            }
                            else if (lnMonthIndex == 3)
                            {
                                ltsTimeSpan = ldtMarketDate.Date - ldtMatDate.Date;
                            }
                           
                            else
                            {
                                ltsTimeSpan = ldtForwardDate.Date - ldtMarketDate.Date;
                            }

                            // This 100 cancels the 100 in the numerator, so the formula reduces to
                            // points × 365 / (days × spot rate).
                            int lnSettlementDuration = 100;
                            ldbNoOfDays = ltsTimeSpan.TotalDays;
                            // Same-day dates give 0 days. Treating them as 1 day avoids dividing
                            // by zero.
                            if (ldbNoOfDays == 0)
                            {
                                ldbNoOfDays = 1;
                            }
                            if (ldbAskRateOfhighestIndex != 0)
                            {
                                // For example, bid 12 points over 30 days with a spot ask of 83.12
                                // gives 12 × 36500 / (30 × 83.12 × 100) = 1.7565. The result is
                                // rounded to four decimals.
                                ldbBidSpotPoints = Math.Round((ldbBidPrice * 365 * 100) / (ldbNoOfDays * ldbAskRateOfhighestIndex * lnSettlementDuration), 4);

                            }
                            ldbBidSpotPoints.ToString("0.0000");

                            if (ldbBidRateOfhighestIndex != 0)
                            {
                                // Ask% mirrors the Bid% formula, with the ask points divided by
                                // the spot bid rate.
                                ldbAskSpotPoints = Math.Round((ldbAskPrice * 365 * 100) / (ldbNoOfDays * ldbBidRateOfhighestIndex * lnSettlementDuration), 4);
                            }
                            ldbAskSpotPoints.ToString("0.0000");

                            // Bid% and Ask% are stored only on this path. A non-empty pair on a
                            // leg row therefore shows that the leg has passed through here, which
                            // the CASH/TOM and TOM/SPOT branches test before combining with each
                            // other.
                            lobjDataTable.Rows[lnMonthIndex]["Bid%"] = ldbBidSpotPoints.ToString("0.0000");
                            lobjDataTable.Rows[lnMonthIndex]["Ask%"] = ldbAskSpotPoints.ToString("0.0000");

                            double DblBid = 0.0;
                            double DblAsk = 0.0;

                            // CASH/TOM is quoted backward from spot, so its outright subtracts its
                            // own points plus any TOM/SPOT points. The ask points are taken from
                            // the spot bid, and the bid points from the spot ask.
                            if (lnMonthIndex == 1)
                            {
                                double ldbAskPart1 = ldbAskPrice / ldbBidDivAmt;
                                double ldbBidPart1 = ldbBidPrice / ldbBidDivAmt;
                                string lstrPart2Bid = "";
                                string lstrPart2Ask = "";


                                double ldbAskPart2 = 0.0;
                                double ldbBidPart2 = 0.0;

                                // Without stored Bid%/Ask% on the TOM/SPOT row, the second part
                                // stays 0 and only the CASH/TOM points are used.
                                if (lobjDataTable.Rows[3]["Bid%"].ToString() != "" && lobjDataTable.Rows[3]["Ask%"].ToString() != "")
                                {
                                    lstrPart2Bid = lobjDataTable.Rows[3]["nBidRate"].ToString();
                                    lstrPart2Ask = lobjDataTable.Rows[3]["nAskRate"].ToString();
                                    ldbAskPart2 = Convert.ToDouble(lstrPart2Ask) / ldbBidDivAmt;
                                    ldbBidPart2 = Convert.ToDouble(lstrPart2Bid) / ldbBidDivAmt;

                                }
                                ldbAskPart1 = ldbAskPart1 + ldbAskPart2;
                                ldbBidPart1 = ldbBidPart1 + ldbBidPart2;
                                // For example, with a spot of 83.10/83.12, CASH/TOM at 2/3 points
                                // and TOM/SPOT at 1/1.5 points, the ask part is 0.03 + 0.015 =
                                // 0.045, giving a bid of 83.055. The bid part is 0.02 + 0.01 =
                                // 0.03, giving an ask of 83.09.
                                DblBid = ldbBidRateOfhighestIndex - ldbAskPart1;
                                DblAsk = ldbAskRateOfhighestIndex - ldbBidPart1;

                            }
                            else if (lnMonthIndex == 3)
                            {
                                // A TOM/SPOT tick also changes the CASH/TOM outright, because that
                                // outright sums both legs' points. The CASH/TOM row is recomputed
                                // here when it already has Bid%/Ask%.
                                double ldbBidPart1 = ldbBidPrice / ldbBidDivAmt;
                                double ldbAskPart1 = ldbAskPrice / ldbBidDivAmt;

                                if (lobjDataTable.Rows[1]["Bid%"].ToString() != "" && lobjDataTable.Rows[1]["Ask%"].ToString() != "")
                                {
                                    string lstrPart2Bid = lobjDataTable.Rows[1]["nBidRate"].ToString();
                                    string lstrPart2Ask = lobjDataTable.Rows[1]["nAskRate"].ToString();

                                    // The bid side takes the CASH/TOM ask and the ask side takes
                                    // the CASH/TOM bid, matching the crossing used in the CASH/TOM
                                    // branch. Each side then adds this tick's opposite-side
                                    // points.
                                    double ldbBidPart2 = Convert.ToDouble(lstrPart2Ask) / ldbBidDivAmt;
                                    double ldbAskPart2 = Convert.ToDouble(lstrPart2Bid) / ldbBidDivAmt;

                                    ldbBidPart2 = ldbBidPart2 + ldbAskPart1;
                                    ldbAskPart2 = ldbAskPart2 + ldbBidPart1;

                                    DblBid = ldbBidRateOfhighestIndex - ldbBidPart2;
                                    DblAsk = ldbAskRateOfhighestIndex - ldbAskPart2;

                                    // Only row 1's forward cells change here. Its rates and
                                    // percentages keep the values from its own last tick.
                                    lobjDataTable.Rows[1]["Forward Bid"] = DblBid.ToString("0.0000");
                                    lobjDataTable.Rows[1]["Forward Ask"] = DblAsk.ToString("0.0000");
                                    // Clients get only the two recomputed row-1 outright fields,
                                    // FwdOutrightBid1 and FwdOutrightAsk1, on the Month End
                                    // groups. Month Wise groups get nothing from this recompute.
                                    if (f_nOnlineFlag == 1)
                                    {
                                        lsbExcelMessage = new StringBuilder();
                                        lsbExcelMessage.Append(f_nOnlineFlag);
                                        lsbExcelMessage.Append("@");
                                        lstrMSMKey = "";
                                        if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month End Rates#0"))
                                        {
                                            List<IntPtr> larrClientInformation = new List<IntPtr>();
                                            larrClientInformation = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month End Rates#0"];
                                            lstrMSMKey = "FWRC1#" + f_strCurrencyName + "#Month End Rates#0#";
                                            lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightBid1=" + DblBid.ToString("0.0000") + '|');
                                            lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightAsk1=" + DblAsk.ToString("0.0000") + '|');
                                            lsbExcelMessage.Replace("|", "", lsbExcelMessage.Length - 1, 1);

                                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(System.Convert.ToString(lsbExcelMessage), larrClientInformation);
                                        }
                                        if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month End Rates#1"))
                                        {
                                            List<IntPtr> larrClientInformation1 = new List<IntPtr>();
                                            larrClientInformation1 = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month End Rates#1"];
                                            lsbExcelMessage = new StringBuilder().Append(f_nOnlineFlag).Append("@");
                                            lstrMSMKey = "FWRC1#" + f_strCurrencyName + "#Month End Rates#1#";
                                            lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightBid1=" + DblBid.ToString("0.0000") + '|');
                                            lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightAsk1=" + DblAsk.ToString("0.0000") + '|');

                                            lsbExcelMessage.Replace("|", "", lsbExcelMessage.Length - 1, 1);

                                            m_objMasterPumpForExcel.Channels["MyDataStream"].Send(System.Convert.ToString(lsbExcelMessage), larrClientInformation1);
                                        }
                                    }


                                }
                                // The TOM/SPOT outright uses only its own points. For example, a
                                // spot of 83.10/83.12 with points 1/1.5 gives 83.10 − 0.015 =
                                // 83.085 and 83.12 − 0.01 = 83.11.
                                DblBid = ldbBidRateOfhighestIndex - ldbAskPart1;
                                DblAsk = ldbAskRateOfhighestIndex - ldbBidPart1;
                            }
                            else if (lnMonthIndex == 2)
                            {
                                // CASH/SPOT spans the whole distance to spot, so its outright is
                                // the spot rate itself and its points are not applied.
                                DblBid = ldbBidRateOfhighestIndex;
                                DblAsk = ldbAskRateOfhighestIndex;
                            }
                            else
                            {
                                // Forward rows add points to spot. For example, 25/27 points on a
                                // spot of 83.10/83.12 give 83.35/83.39.
                                DblBid = (ldbBidPrice / ldbBidDivAmt) + ldbBidRateOfhighestIndex;
                                DblAsk = (ldbAskPrice / ldbBidDivAmt) + ldbAskRateOfhighestIndex;
                            }

                            // Row 3's outright is written here after row 1's recompute, so both
                            // legs are current in the table before it is stored back.
                            lobjDataTable.Rows[lnMonthIndex]["Forward Bid"] = DblBid.ToString("0.0000");
                            lobjDataTable.Rows[lnMonthIndex]["Forward Ask"] = DblAsk.ToString("0.0000");
                            m_objFWRCDataTableHashTable[f_strCurrencyName] = lobjDataTable;

                            // The builder is rebuilt because the spot-only branch or the row-1
                            // recompute may already have filled it.
                            if (f_nOnlineFlag == 1)
                            {
                                lsbExcelMessage = new StringBuilder();
                                lsbExcelMessage.Append(f_nOnlineFlag);
                                lsbExcelMessage.Append("@");
                                lstrMSMKey = "";
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month End Rates#0"))
                                {
                                    List<IntPtr> larrClientInformation = new List<IntPtr>();
                                    larrClientInformation = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month End Rates#0"];
                                    lstrMSMKey = "FWRC1#" + f_strCurrencyName + "#Month End Rates#0#";

                                    lsbExcelMessage.Append(lstrMSMKey + "BidPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbBidPrice).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "AskPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbAskPrice).ToString("0.0000") + '|');
                                    // This sends the same mid as the stored MidPrice, computed
                                    // once from the raw tick.
                                    lsbExcelMessage.Append(lstrMSMKey + "MidPrice" + lnMonthIndex + "=" + ldbMidPrice.ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Bid%" + lnMonthIndex + "=" + ldbBidSpotPoints.ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Ask%" + lnMonthIndex + "=" + ldbAskSpotPoints.ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Open" + lnMonthIndex + "=" + Convert.ToDouble(ldbOpenValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "High" + lnMonthIndex + "=" + Convert.ToDouble(ldbHighValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Low" + lnMonthIndex + "=" + Convert.ToDouble(ldbLowValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Close" + lnMonthIndex + "=" + Convert.ToDouble(ldbCloseValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Source" + lnMonthIndex + "=" + lstrSource + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Time" + lnMonthIndex + "=" + lstrTimestamp + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightBid" + lnMonthIndex + "=" + DblBid.ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightAsk" + lnMonthIndex + "=" + DblAsk.ToString("0.0000") + '|');
                                    lsbExcelMessage.Replace("|", "", lsbExcelMessage.Length - 1, 1);

                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(System.Convert.ToString(lsbExcelMessage), larrClientInformation);
                                }
                                // The second Month End group gets bid, ask and mid divided by 100,
                                // for example 25 points as 0.2500. Bid%, Ask% and the outrights go
                                // out unchanged.
                                if (m_objExcelRequestCollection.ContainsKey("FWRC1#" + f_strCurrencyName + "#Month End Rates#1"))
                                {
                                    List<IntPtr> larrClientInformation1 = new List<IntPtr>();
                                    larrClientInformation1 = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + f_strCurrencyName + "#Month End Rates#1"];
                                    lsbExcelMessage = new StringBuilder().Append(f_nOnlineFlag).Append("@");
                                    lstrMSMKey = "FWRC1#" + f_strCurrencyName + "#Month End Rates#1#";
                                    lsbExcelMessage.Append(lstrMSMKey + "BidPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbBidPrice / ldbBidDivAmt).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "AskPrice" + lnMonthIndex + "=" + Convert.ToDouble(ldbAskPrice / ldbBidDivAmt).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "MidPrice" + lnMonthIndex + "=" + Convert.ToDouble((ldbBidPrice / ldbBidDivAmt + ldbAskPrice / ldbBidDivAmt) / 2).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Bid%" + lnMonthIndex + "=" + ldbBidSpotPoints.ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Ask%" + lnMonthIndex + "=" + ldbAskSpotPoints.ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Open" + lnMonthIndex + "=" + Convert.ToDouble(ldbOpenValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "High" + lnMonthIndex + "=" + Convert.ToDouble(ldbHighValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Low" + lnMonthIndex + "=" + Convert.ToDouble(ldbLowValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "Close" + lnMonthIndex + "=" + Convert.ToDouble(ldbCloseValue).ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Source" + lnMonthIndex + "=" + lstrSource + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "S#Time" + lnMonthIndex + "=" + lstrTimestamp + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightBid" + lnMonthIndex + "=" + DblBid.ToString("0.0000") + '|');
                                    lsbExcelMessage.Append(lstrMSMKey + "FwdOutrightAsk" + lnMonthIndex + "=" + DblAsk.ToString("0.0000") + '|');
                                    lsbExcelMessage.Replace("|", "", lsbExcelMessage.Length - 1, 1);

                                    m_objMasterPumpForExcel.Channels["MyDataStream"].Send(System.Convert.ToString(lsbExcelMessage), larrClientInformation1);
                                }
                               
                            }
                        }
                    }
                }
                // Broken-date grids exist only for currencies registered under "#Month End Rates".
                // The table is re-read from the cache so the helper sees the rows written above,
                // and it gets the row index, which is 0 for the spot tick.
                if (m_objFWRCBrokenDatesHashTable.ContainsKey(f_strCurrencyName + "#Month End Rates"))
                {
                    lobjDataTable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                    LiveUpdateBrokenDateDataInTPContributor(lobjDataTable, lstrSymbol, ldbBidPrice, ldbAskPrice, lnMonthIndex, f_nOnlineFlag);
                }
                // The forward broken-date grid is refreshed the same way, with the currency name
                // passed along.
                if (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(f_strCurrencyName + "#Month End Rates"))
                {
                    lobjDataTable = (DataTable)m_objFWRCDataTableHashTable[f_strCurrencyName];
                    LiveUpdateForwardGridForTPContributor(lobjDataTable, lstrSymbol, ldbBidPrice, ldbAskPrice, lnMonthIndex, f_strCurrencyName, f_nOnlineFlag);
                }
                // This rewrite runs whatever the business-date checks decided. A suppressed
                // CASH/TOM or TOM/SPOT tick still stores its rates, OHLC, source and time here,
                // but not Bid%, Ask% or forward values.
                if (lnMonthIndex != 0)
                {

                    lobjDataTable.Rows[lnMonthIndex]["nBidRate"] = Convert.ToDouble(ldbBidPrice).ToString("0.0000");
                    lobjDataTable.Rows[lnMonthIndex]["nAskRate"] = Convert.ToDouble(ldbAskPrice).ToString("0.0000");
                    lobjDataTable.Rows[lnMonthIndex]["MidPrice"] = Convert.ToDouble((ldbBidPrice + ldbAskPrice) / 2).ToString("0.0000");
                    lobjDataTable.Rows[lnMonthIndex]["nOpenRate"] = Convert.ToDouble(ldbOpenValue).ToString("0.0000");
                    lobjDataTable.Rows[lnMonthIndex]["nHighRate"] = Convert.ToDouble(ldbHighValue).ToString("0.0000");
                    lobjDataTable.Rows[lnMonthIndex]["nLowRate"] = Convert.ToDouble(ldbLowValue).ToString("0.0000");
                    lobjDataTable.Rows[lnMonthIndex]["nCloseRate"] = Convert.ToDouble(ldbCloseValue).ToString("0.0000");
                    lobjDataTable.Rows[lnMonthIndex][WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE] = lstrSource;
                    lobjDataTable.Rows[lnMonthIndex]["sTimeStamp"] = lstrTimestamp;
                    m_objFWRCDataTableHashTable[f_strCurrencyName] = lobjDataTable;
                    // The month-wise system gets the row index, the symbol and the raw OHLC,
                    // source and time. The bid and ask are not passed, since they are already
                    // stored in the cached table.
                    FillExcelForUSDINRMonthWiseSystem(lnMonthIndex, lstrSymbol, f_strCurrencyName, f_nOnlineFlag, f_dbOpen, f_dbHigh, f_dbLow, f_dbClose, f_strSource, f_strTime);
                }
                else
                {
                    // For the spot row and unmatched symbols, the month-wise broken-date grids are
                    // driven from the month-wise table, with a fixed "USDINR" name and a currency
                    // divisor of 100.
                    if (m_objFWRCBrokenDatesHashTable.ContainsKey(f_strCurrencyName + "#Month Wise Rates"))
                    {
                        int lnCCYDiv = 100;
                        lobjDataTable = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[f_strCurrencyName];
                        LiveUpdateBrokenDateData(lobjDataTable, lstrSymbol, ldbBidPrice, ldbAskPrice, lnMonthIndex, "USDINR", lnCCYDiv, f_nOnlineFlag);
                    }
                    if (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(f_strCurrencyName + "#Month Wise Rates"))
                    {
                        // The month-wise forward grid goes through the international forex helper
                        // with the same divisor of 100.
                        int lnCCYDiv = 100;
                        lobjDataTable = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[f_strCurrencyName];
                        LiveUpdateForwardGridForIntlForex(lobjDataTable, lstrSymbol, ldbBidPrice, ldbAskPrice, lnMonthIndex, "USDINR", lnCCYDiv, f_nOnlineFlag);
                    }
                }


            }

            catch (Exception ex)
            {
                // The exception is logged with HIGH severity and not rethrown, so the caller never
                // sees a failed tick.
                CErrorLog.WriteLog("ExcelRTD.cs", "TPContributerLiveDataUpdate()", ex.Message, CErrorLevel.HIGH);
            }

        }

     #endregion

    }
}
