/*
 * Lists LME metal contracts from a linked list of scrip records in a list view, adding at most one
 * row per record. A record takes part only when its FT code is nonzero. Its instrument name then
 * picks the case that builds the row text. Options and TAPOs whose expiry date is before today are
 * left out, with today's date read through m_eventGetTimeStamp. Each added row gets a
 * pipe-separated key in its Name, which an alert button copies when the list is the
 * create-portfolio list and the profile type is Alerts. After the loop the PortfolioSearch list is
 * sorted on its expiry column, or m_nExecutedFlag is toggled when that list holds no rows.
 */
using System;
using TickerPlant_UI;
using System.Windows.Forms;
using System.Web;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using ZedGraph;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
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
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using FennoRel;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TorveZo;





namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch: Form ,IGeneralUIWindow
	{
        /// <summary>
        /// Only appends rows to f_objListView, so rows already in the list stay ahead of the new
        /// ones. Every return path gives 0, so callers learn nothing from the result and must read
        /// the list itself. The rows hold the text in their cells and the lookup key in their Name.
        /// </summary>
        public short DisplayLMEMetalScripInfo(CLINKLIST f_objLMEMetalScripInfo, CListViewControl f_objListView)
        {
            // Index of the next row to be added. Items.Add appends at the end, so this value must
            // equal Items.Count before each Add. Otherwise the cell writes that index by it would
            // land on another row. Each case raises it by one only after its row is fully built.
            int l_nTotalNoOfItems = f_objListView.Items.Count;
            // The control's name decides what runs after the rows are built. Alert buttons are
            // added only for m_ListViewCreatePortfolio, and the sort or the empty check runs only
            // for PortfolioSearch.
            String Name = f_objListView.Name;
            // Filled by m_eventGetTimeStamp as seconds counted from 01 Jan 1980. Despite the variable name below,
            // both base dates are 1980.
            int NoSecondsFromJan1St1980 = 0;
            DateTime JanFirst1970 = Convert.ToDateTime("01/01/1980");
            DateTime l_dtTime = Convert.ToDateTime("01/01/1980");

            // Set only in the OPTION and TAPO cases, from the record's expiry seconds, and written
            // to the fifth cell of their rows.
            string l_strexpirydate = "";
            string l_strtodaydate = "";
            if (m_eventGetTimeStamp != null)
            {
                // If m_eventGetTimeStamp is null the seconds stay 0 and "now" stays 01 Jan 1980. No option or TAPO
                // with a later expiry then counts as past, so none is left out.
                m_eventGetTimeStamp(ref NoSecondsFromJan1St1980);
            }
            // Turns the seconds into today's date and time. For example, 86400 seconds move the
            // clock one day past the base. Only the date part is used, in the expiry comparisons.
            l_dtTime = l_dtTime.AddSeconds(NoSecondsFromJan1St1980);
            // Sign of today's date compared with an expiry date. A value above 0 means today is
            // later, and the option or TAPO is dropped. It is reset to 0 for every node, so a
            // record without an expiry date is never treated as expired.
            int l_nCompareResult = 0;
            // Walks the list by index. Each node must be a CTickerPlantLMEScripInfo, or the cast
            // throws InvalidCastException. A null node passes the cast and then fails with
            // NullReferenceException at the FT code read.
            for (int nLoopCount = 0; nLoopCount < f_objLMEMetalScripInfo.GetNoOfNodes(); nLoopCount++)
            {
               
                object l_objNode = f_objLMEMetalScripInfo.GetNode(nLoopCount);
                CTickerPlantLMEScripInfo l_objTPScripInfo = new CTickerPlantLMEScripInfo();
                l_objTPScripInfo = (CTickerPlantLMEScripInfo)l_objNode;
                l_nCompareResult = 0;
                // A record with FT code 0 is skipped entirely: it gets no row and no alert button.
                // The FT code is also the fourth field of each row key.
                if (l_objTPScripInfo.m_objScripDetail.m_nFTCode != 0)
                {

                    // The session label built here is used only in the FWD OFFICIAL name. An
                    // indicator that matches none of the LME_SessionTypes values below leaves the
                    // label empty, and that name then ends with a space.
                    int l_nsessionno = l_objTPScripInfo.m_objScripDetail.m_nSessionIndicator;
                    string l_strSessionType = "";
                    if (l_nsessionno == (int)TickerPlant_LME.LME_SessionTypes.LME_Official)
                    {
                        l_strSessionType = "ADMINISTRATION";
                    }
                    else if (l_nsessionno == (int)TickerPlant_LME.LME_SessionTypes.LME_Inter_Office)
                    {
                        l_strSessionType = "INTER OFFICE";
                    }
                    else if (l_nsessionno == (int)TickerPlant_LME.LME_SessionTypes.LME_REPORT)
                    {
                        l_strSessionType = "REPORT";
                    }
                    else if (l_nsessionno == (int)TickerPlant_LME.LME_SessionTypes.LME_SELECT)
                    {
                        l_strSessionType = "SELECT";
                    }
                    else if (l_nsessionno == (int)TickerPlant_LME.LME_SessionTypes.LME_Unofficial)
                    {
                        l_strSessionType = "RING";
                    }
                    else if (l_nsessionno == (int)TickerPlant_LME.LME_SessionTypes.LME_UnOfficial_Ring_Kerb)
                    {
                        l_strSessionType = "RING KERB";
                    }
                    else if (l_nsessionno == (int)TickerPlant_LME.LME_SessionTypes.LME_UnOfficial_Kerb)
                    {
                        l_strSessionType = "KERB";
                    }

                    // The instrument name picks the switch case. Matching is exact and
                    // case-sensitive, so a name with other spacing or case falls through the
                    // switch and adds no row.
                    string l_strInstrumentname = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btInstrumentName);
                    string l_strCurrencyName = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btCurrencyName);
                    string l_strSymbolDescription = "";
                    string l_strScripname = "";
                    string l_strStrikePrice = "";
                    string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btOptionType);
                    // XX is shown as an empty cell. Only OPTION and TAPO rows show the option
                    // type, in their seventh cell.
                    if (l_strOptionType == "XX")
                    {
                        l_strOptionType = "";
                    }


                    // Row count before the switch. The alert block compares against it to tell
                    // whether this node added a row, because several cases add none.
                    int l_nItemsBeforeSwitch = l_nTotalNoOfItems;
                    switch (l_strInstrumentname)
                    {
                        case "FWD OFFICIAL":
                            // Removing FWD and trimming leaves OFFICIAL, which goes into the name
                            // just before the session label.
                            l_strInstrumentname = l_strInstrumentname.Replace("FWD", " ");
                            l_strInstrumentname = l_strInstrumentname.Trim();

                            l_strSymbolDescription = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                            // Only this case builds the name from symbol, description, instrument
                            // and session. For example, symbol AB, description 3M and a RING
                            // session give AB 3M OFFICIAL RING.
                            l_strScripname = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btSymbol) + " " + l_strSymbolDescription + " " + l_strInstrumentname + " " + l_strSessionType;


                            // Every row has seven cells: LME, METAL, the name, an empty cell,
                            // expiry, strike and option type. Forward rows leave the last three
                            // cells empty. The cells are reached through l_nTotalNoOfItems, which
                            // must be the new row's index.
                            f_objListView.Items.Add("LME");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("METAL");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strScripname);
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            // The key joins segment id, instrument type, the fixed value 1, FT
                            // code and exchange symbol with a | between each. For example, 5, 2,
                            // 1001 and XY give 5|2|1|1001|XY. Every case builds the key the same
                            // way, so rows of any kind are read alike.
                            f_objListView.Items[l_nTotalNoOfItems].Name = l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() +
                                Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + Convert.ToChar((byte)'|') + 1.ToString() + Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objScripDetail.m_nFTCode.ToString() + Convert.ToChar((byte)'|') + CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btExchangeSymbol);
                            // Raised only after the key is set, so every write above targets the
                            // new row.
                            l_nTotalNoOfItems = l_nTotalNoOfItems + 1;
                            break;



                        case "FWD OUTRIGHT":
                            l_strInstrumentname = l_strInstrumentname.Replace("FWD", " ");
                            l_strInstrumentname = l_strInstrumentname.Trim();

                            l_strSymbolDescription = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                            // An outright record whose description is exactly Expired is not
                            // listed. Otherwise the description alone becomes the row's name.
                            if (l_strSymbolDescription != "Expired")
                            {
                                l_strScripname = l_strSymbolDescription;

                                f_objListView.Items.Add("LME");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("METAL");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strScripname);
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                                f_objListView.Items[l_nTotalNoOfItems].Name = l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() +
                                    Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + Convert.ToChar((byte)'|') + 1.ToString() + Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objScripDetail.m_nFTCode.ToString() + Convert.ToChar((byte)'|') + CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btExchangeSymbol);
                                l_nTotalNoOfItems = l_nTotalNoOfItems + 1;
                            }
                            break;

                        // An unofficial forward is listed whatever its description holds, and the
                        // description is used as its name.
                        case "FWD UNOFFICIAL":
                            l_strInstrumentname = l_strInstrumentname.Replace("FWD", " ");
                            l_strInstrumentname = l_strInstrumentname.Trim();

                            l_strSymbolDescription = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btSymbolDetailInfo);

                            l_strScripname = l_strSymbolDescription;

                            f_objListView.Items.Add("LME");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("METAL");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strScripname);
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].Name = l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() +
                                Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + Convert.ToChar((byte)'|') + 1.ToString() + Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objScripDetail.m_nFTCode.ToString() + Convert.ToChar((byte)'|') + CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btExchangeSymbol);
                            l_nTotalNoOfItems = l_nTotalNoOfItems + 1;
                            break;


                        case "OPTION":
                            // An expiry of 0 skips the date check, so such an option is always
                            // listed.
                            if (l_objTPScripInfo.m_objScripDetail.m_nExpiryDate != 0)
                            {
                                // The expiry seconds count from the same base as the clock.
                                // Formatting to day, upper-case month abbreviation and four-digit
                                // year, then parsing that text back, drops the time of day. The
                                // same text fills the row's expiry cell.
                                DateTime l_dtexpirydate = JanFirst1970.AddSeconds(l_objTPScripInfo.m_objScripDetail.m_nExpiryDate);
                                l_strexpirydate = l_dtexpirydate.ToString("dd MMM yyyy").ToUpper();
                                DateTime l_dtscripdate = System.Convert.ToDateTime(l_strexpirydate);
                                DateTime l_dttoday = l_dtTime.Date;
                                l_strtodaydate = l_dttoday.ToString();
                                // Only the dates are compared, so an option stays listed through
                                // its expiry day and is dropped from the next day.
                                l_nCompareResult = l_dtTime.Date.CompareTo(l_dtscripdate.Date);
                                DateTime l_dtConvertTodaystr = System.Convert.ToDateTime(l_strtodaydate);
                            }

                            if (l_nCompareResult > 0)
                            {
                                // This break leaves the switch only. The alert block below adds
                                // no button for this node, as no row was added.
                                break;
                            }
                            l_strScripname = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                            l_strSymbolDescription = l_strScripname;
                            // The strike is the price times the multiplier, with .0000 appended as
                            // text. With whole-number fields, 25 and 100 give 2500.0000.
                            l_strStrikePrice = Convert.ToString((l_objTPScripInfo.m_objScripDetail.m_nStrikePrice * l_objTPScripInfo.m_objScripDetail.m_nStrikePriceMultiplier)) + ".0000";
                            f_objListView.Items.Add("LME");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("METAL");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strSymbolDescription);
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            // Options fill the expiry, strike and option type cells that other
                            // rows leave empty. Column 4, holding the expiry, is the one the final
                            // sort uses.
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strexpirydate);
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strStrikePrice);
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strOptionType);
                            f_objListView.Items[l_nTotalNoOfItems].Name = l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() +
                                Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + Convert.ToChar((byte)'|') + 1.ToString() + Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objScripDetail.m_nFTCode.ToString() + Convert.ToChar((byte)'|') + CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btExchangeSymbol);
                            l_nTotalNoOfItems = l_nTotalNoOfItems + 1;
                            break;

                        case "TAPO":
                            // Unlike OPTION, a TAPO is listed only when its expiry is nonzero.
                            // With expiry 0 this case adds no row and no alert button.
                            if (l_objTPScripInfo.m_objScripDetail.m_nExpiryDate != 0)
                            {
                                DateTime l_dtexpirydate = JanFirst1970.AddSeconds(l_objTPScripInfo.m_objScripDetail.m_nExpiryDate);
                                l_strexpirydate = l_dtexpirydate.ToString("dd MMM yyyy").ToUpper();
                                DateTime l_dtscripdate = System.Convert.ToDateTime(l_strexpirydate);
                                DateTime l_dttoday = l_dtTime.Date;
                                l_strtodaydate = l_dttoday.ToString();
                                DateTime l_dttodaydateformat = l_dtTime.Date;
                                // The same date-only comparison as the option case, made against
                                // today's date at midnight.
                                l_nCompareResult = l_dttodaydateformat.CompareTo(l_dtscripdate.Date);
                                DateTime l_dtConvertTodaystr = System.Convert.ToDateTime(l_strtodaydate);

                                if (l_nCompareResult > 0)
                                {
                                    // Leaves the switch without adding a row, just as an expired
                                    // option does.
                                    break;
                                }
                                l_strScripname = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                                l_strSymbolDescription = l_strScripname;
                                // The same strike text as for an option row.
                                l_strStrikePrice = Convert.ToString((l_objTPScripInfo.m_objScripDetail.m_nStrikePrice * l_objTPScripInfo.m_objScripDetail.m_nStrikePriceMultiplier)) + ".0000";
                                f_objListView.Items.Add("LME");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("METAL");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strSymbolDescription);
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strexpirydate);
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strStrikePrice);
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strOptionType);
                                f_objListView.Items[l_nTotalNoOfItems].Name = l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() +
                                    Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + Convert.ToChar((byte)'|') + 1.ToString() + Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objScripDetail.m_nFTCode.ToString() + Convert.ToChar((byte)'|') + CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btExchangeSymbol);
                                l_nTotalNoOfItems = l_nTotalNoOfItems + 1;

                            }
                            break;

                        case "WAREHOUSE":
                            l_strScripname = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                            // A warehouse record with an empty description adds no row.
                            if (l_strScripname != "")
                            {
                                l_strSymbolDescription = l_strScripname;

                                f_objListView.Items.Add("LME");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("METAL");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strSymbolDescription);
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                                f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                                f_objListView.Items[l_nTotalNoOfItems].Name = l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() +
                                    Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + Convert.ToChar((byte)'|') + 1.ToString() + Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objScripDetail.m_nFTCode.ToString() + Convert.ToChar((byte)'|') + CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btExchangeSymbol);
                                l_nTotalNoOfItems = l_nTotalNoOfItems + 1;
                            }
                            break;

                        // Both spread names share one body, which lists the record under its
                        // description.
                        case "SPREAD 3M":
                        case "SPREADS":
                            l_strScripname = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                            l_strSymbolDescription = l_strScripname;

                            f_objListView.Items.Add("LME");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("METAL");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strSymbolDescription);
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].Name = l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() +
                                Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + Convert.ToChar((byte)'|') + 1.ToString() + Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objScripDetail.m_nFTCode.ToString() + Convert.ToChar((byte)'|') + CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btExchangeSymbol);
                            l_nTotalNoOfItems = l_nTotalNoOfItems + 1;
                            break;

                        case "INDEX":
                            // An index row is named by its symbol rather than by its description.
                            l_strScripname = CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btSymbol);

                            f_objListView.Items.Add("LME");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("METAL");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add(l_strScripname);
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].SubItems.Add("");
                            f_objListView.Items[l_nTotalNoOfItems].Name = l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() +
                                Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + Convert.ToChar((byte)'|') + 1.ToString() + Convert.ToChar((byte)'|') + l_objTPScripInfo.m_objScripDetail.m_nFTCode.ToString() + Convert.ToChar((byte)'|') + CCommonFunctions.RemoveTrailingNullChar(l_objTPScripInfo.m_objScripDetail.m_btExchangeSymbol);
                            l_nTotalNoOfItems = l_nTotalNoOfItems + 1;
                            break;
                    }
                    
                    #region AlertSymbolSearch
                    // A button is embedded only when this node added a row. Without the count
                    // check, l_nTotalNoOfItems - 1 would point at an earlier node's row, and that
                    // row would get a second button.
                    if (Name == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts" && l_nTotalNoOfItems > l_nItemsBeforeSwitch)
                    {


                        Button l_BtnSet = new Button();
                        l_BtnSet.Size = new System.Drawing.Size(25, 20);
                        l_BtnSet.FlatStyle = FlatStyle.Flat;
                        // Every flat-style color is set to the list's back color, so only the
                        // image shows, including on hover and press.
                        l_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        // The button carries the key of the row it sits on, which is the row just
                        // added at l_nTotalNoOfItems - 1.
                        l_BtnSet.AccessibleName = f_objListView.Items[l_nTotalNoOfItems - (1)].Name;
                        l_BtnSet.Click += new EventHandler(l_BtnSet_Click);
                        // The button is placed in the MARKETWATCH_CLOSE_POS column of that row,
                        // without docking.
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nTotalNoOfItems - (1), DockStyle.None);

                    }
                    #endregion AlertSymbolSearch  
                }
            }
            // Only the PortfolioSearch list gets the empty check and the sort. Other lists keep
            // their insertion order.
            if (Name == "PortfolioSearch")
            {
                // This counts every row in the list, including rows there before the call. So a
                // list that already had rows is sorted even when this call added none.
                if (l_nTotalNoOfItems == 0)
                {
                    // On back-to-back empty results the flag alternates 1, 0, 1. Both paths return
                    // 0, so the only effect is the flag's new value.
                    if (m_nExecutedFlag == 1)
                    {
                        m_nExecutedFlag = 0;
                        return 0;
                    }
                    m_nExecutedFlag = 1;
                }
                else
                {
                    // The static flag is set before sorting and is not cleared in this method, so
                    // it stays true afterwards for every CListViewControl.
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    // Sorts ascending on column 4. This method fills that column with the expiry
                    // text for options and TAPOs and leaves it empty for other rows.
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }

  }
}
