/*
 * Handles a profile choice from the filtered market watch form and opens a window based on the
 * view-type string: a ticker, a saved market watch, a bulk deal or a market eye view, or a
 * predefined window built from an index or futures listing. For predefined views, the name's
 * leading '#' and trailing suffix are stripped. The result is then tested against index names from
 * the BSE, NSE and MCXSE data objects and against fixed futures names. Each predefined branch runs
 * the same steps in order: get the window, fill a CTickerPlantPortFolioInfo filter, collect
 * records, load them, refresh, show. A step returning -1 is logged and ends the handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Media;


using System.Runtime.CompilerServices;

using System.Net.Sockets;
using System.Net.NetworkInformation;
using Microsoft.Win32;

using TickerPlant_Common;
using TickerPlant_UI;

using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_Global;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME;
using TickerPlant_BSEINX;
using TickerPlant_INTL_FOREX;

using TickerPlant_TPContributors;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_MoneyMarket;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;

using TickerPlant_Insurance;

using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;

using TickerPlant_NMCE;
using TickerPlant_ICE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;

using TickerPlant_BURSAMALAYSIA;

using TickerPlant_MutualFund;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when the filtered market watch form raises its profile event. f_strProfileName is
        /// the chosen profile (predefined ones arrive with a leading '#'), f_strViewType picks the
        /// kind of window, and e is never read. The method returns nothing, so each failure below
        /// is visible only as an error-log line written under TERMINAL_EVENTAPP_FILENAME before the
        /// early return.
        /// </summary>
        void l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess(string f_strProfileName, EventArgs e, string f_strViewType)
        {
            // Nothing is opened until m_nAppInitialised is non-zero, because the branches below
            // query the exchange data objects for index names and master records; a zero value
            // logs once and returns.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "Application is not initialized.", 1);
                return;
            }

            // View types are matched by exact, case-sensitive string equality; a value that
            // matches none of the branches falls through to the end without opening anything or
            // writing to the log.
            if (f_strViewType == "Ticker")
            {
                // The ticker profile name is stored before CreateTicker runs, so
                // m_strTickerProfile changes even when creation returns -1, while the on flag and
                // button image below stay as they were.
                m_strTickerProfile = f_strProfileName;

                if (-1 == CreateTicker(f_strProfileName))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "CreateTicker() Failed.", 1);
                    return;
                }

                // Only after a successful CreateTicker does the ticker count as running:
                // m_nTickerOn becomes 1 and the toolbar button switches to the stop image, keeping
                // the flag and the button in step.
                m_nTickerOn = 1;
                m_BtnTickerOff.Image = BriroDor.Properties.Resources.stop;
            }
            else if (f_strViewType == "Market Watch")
            {
                // A saved market watch profile is opened by its name as given, with no '#' or
                // suffix handling; the second argument is passed as null.
                if (-1 == OpenMarketWatch(f_strProfileName, null))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", ":OpenMarketWatch() Failed.", 1);
                    return;
                }
            }
            else if (f_strViewType == "Predefined Market Watch")
            {
                // These lists classify the profile name by exchange. Three are filled from the
                // data objects below; the debentures list holds only the fixed entry "DEBENTURES".
                ArrayList l_objGarnoTec = new ArrayList();
                ArrayList l_objNSEIndex = new ArrayList();
                ArrayList l_objNSEDebenturesIndex = new ArrayList();
                ArrayList l_objMCXSEIndex = new ArrayList();

                l_objNSEDebenturesIndex.Add("DEBENTURES");

                // A single filter object serves every branch of the predefined market watch. Each
                // branch sets the header segment and instrument type plus either an index FT code
                // or an instrument, contract type and start-with flag. Only one branch runs per
                // call, so no branch sees values set by another.
                CTickerPlantPortFolioInfo l_objPortFolioInfo = new CTickerPlantPortFolioInfo();

                // All three name lists must load. If any lookup returns -1, the handler logs and
                // returns before any window is obtained, even for a profile that would have
                // matched a fixed futures name needing none of the lists.
                if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_objGarnoTec))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexNames() Failed .", 1);
                    return;
                }

                // Fills the NSE index name list used to pick the NSE index branch below.
                if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_objNSEIndex))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEEQIndexNames() Failed .", 1);
                    return;
                }

                // Fills the MCXSE index name list; its branch is tested after the NSE futures and
                // NIFTY50 branches.
                if (-1 == m_objMCXSEDataInfo.GetMCXSEEQIndexNames(l_objMCXSEIndex))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetMCXSEEQIndexNames() Failed .", 1);
                    return;
                }

                // Predefined names arrive as '#name.suffix'. Replace removes every '#' in the
                // string, not only the first, and then everything from the last '.' is dropped.
                // Example: "#ABC.B" becomes "ABC.B", LastIndexOf('.') gives 3, and Remove(3, 2)
                // leaves "ABC".
                if (f_strProfileName.StartsWith('#'.ToString()))
                {
                    f_strProfileName = (f_strProfileName.Replace('#'.ToString(), ""));
                    // The six MCX ".M" and NCDEX ".N" futures names keep their suffix because
                    // their branches compare the full suffixed string. Stripping would turn "MCX
                    // FUT NEAR.M" into "MCX FUT NEAR", which the segment 34 MCX branch matches,
                    // and "NCDEX FUT NEAR.N" into "NCDEX FUT NEAR", which matches no branch.
                    if ((f_strProfileName != "MCX FUT NEAR.M") && (f_strProfileName != "MCX FUT NEXT.M") && (f_strProfileName != "MCX FUT FAR.M")
                        && (f_strProfileName != "NCDEX FUT NEAR.N") && (f_strProfileName != "NCDEX FUT NEXT.N") && (f_strProfileName != "NCDEX FUT FAR.N"))
                    {
                        int l_nCharecterIndex = f_strProfileName.LastIndexOf('.');
                        f_strProfileName = f_strProfileName.Remove(l_nCharecterIndex, f_strProfileName.Length - l_nCharecterIndex);
                    }
                }

                // Branches are tested in a fixed order: BSE index list, NSE index list,
                // debentures, NSE futures, NIFTY50 futures, MCXSE index list, then the MCX and
                // NCDEX futures names. The stripped suffix plays no part in the choice, so a name
                // found in more than one list is handled by the first branch that contains it.
                if (l_objGarnoTec.Contains(f_strProfileName))
                {
                    // The name that matched the BSE list serves both as the window key base and as
                    // the master-record lookup key.
                    string l_strIndexName = f_strProfileName;

                    // l_objArraylistPortFolioList receives the search results, and
                    // l_objGarnoTecInfo receives the BSE master record for the index.
                    ArrayList l_objArraylistPortFolioList = new ArrayList();
                    CTerminalGarnoTecMasterInfo l_objGarnoTecInfo = new CTerminalGarnoTecMasterInfo();

                    CfrmMarketWatch l_objPredefMarketWatch;

                    // The window key is rebuilt as '#' + name + ".B", so "ABC" from the example
                    // reopens as "#ABC.B". The window is obtained before the master lookup and
                    // search, so a later failure returns without calling Show on it.
                    if (-1 == OpenPredefinedMarketWatch(out l_objPredefMarketWatch, '#'.ToString() + l_strIndexName + ".B"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", 1);
                        return;
                    }

                    // Removes any '#' still in the name so the master lookup gets the bare index
                    // name.
                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The BSE index master record supplies the index's FT code, read from
                    // m_objTerminalGarnoTecMaster, which becomes the search key for the index
                    // members.
                    if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strIndexName, ref l_objGarnoTecInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexMasterRecord() Failed .", 1);
                        return;
                    }

                    // Segment 3, instrument type 1 and the index FT code form this branch's
                    // filter. The BSE branches of the bulk deal and market eye views use the same
                    // three values.
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    l_objPortFolioInfo.m_nIndexFTCode = l_objGarnoTecInfo.m_objTerminalGarnoTecMaster.m_nFTCode;

                    // The search fills l_objArraylistPortFolioList through ref. Only a -1 return
                    // is treated as failure; an empty list is passed on unchanged.
                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Records are loaded into the window before it is shown. A -1 from
                    // ProcessPortfolioInfo logs and leaves the window unshown.
                    if (-1 == ProcessPortfolioInfo(l_objPredefMarketWatch, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", 1);
                        return;
                    }

                    // The main form is repainted before the predefined window is shown; every
                    // predefined branch ends with this same pair of calls.
                    this.Refresh();

                    l_objPredefMarketWatch.Show();
                }
                else if (l_objNSEIndex.Contains(f_strProfileName))
                {
                    // NSE index branch: the same steps as the BSE branch, with the ".N" key
                    // suffix, the NSE master record and segment 4.
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();
                    CTickerPlantNSEEQIndexMasterInfo l_objNSEIndexInfo = new CTickerPlantNSEEQIndexMasterInfo();

                    CfrmMarketWatch l_objPredefMarketWatch;

                    // For a matched name such as "XYZ", the window key is "#XYZ.N".
                    if (-1 == OpenPredefinedMarketWatch(out l_objPredefMarketWatch, '#'.ToString() + l_strIndexName + ".N"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The NSE master record keeps its FT code in m_objIndexMasterRecord, a
                    // different field from the one in the BSE record.
                    if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strIndexName, ref l_objNSEIndexInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .", 1);
                        return;
                    }

                    // Segment 4 with instrument type 1 selects NSE index members by the index FT
                    // code; the NSE branches of the bulk deal and market eye views use the same
                    // values.
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    l_objPortFolioInfo.m_nIndexFTCode = l_objNSEIndexInfo.m_objIndexMasterRecord.m_nFTCode;

                    // The search fills the list for the NSE index; a -1 return ends the handler
                    // with the window unshown.
                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the NSE index records into the predefined market watch window.
                    if (-1 == ProcessPortfolioInfo(l_objPredefMarketWatch, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketWatch.Show();
                }
                else if (l_objNSEDebenturesIndex.Contains(f_strProfileName))
                {
                    // Debentures branch: the records are built here instead of by
                    // PredefinedPortFolioSearch, one pipe-delimited string for each FT code of
                    // each debenture series.
                    string l_strIndexName = f_strProfileName;
                    string l_strPredefExchTokenRecord = "";
                    ArrayList l_objArrayPortFolioList = new ArrayList();

                    // l_objArraySeries holds the series names, and l_objArrayFtcode holds the FT
                    // codes of the series being processed.
                    ArrayList l_objArraySeries = new ArrayList();
                    ArrayList l_objArrayFtcode = new ArrayList();

                    CTickerPlantNSEEQIndexMasterInfo l_objNSEIndexInfo = new CTickerPlantNSEEQIndexMasterInfo();


                    CfrmMarketWatch l_objPredefMarketWatch;
                    // Only the single "DEBENTURES" entry reaches this branch, so the window key is
                    // always "#DEBENTURES.N".
                    if (-1 == OpenPredefinedMarketWatch(out l_objPredefMarketWatch, '#'.ToString() + l_strIndexName + ".N"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // Fetches the debenture series names; a -1 return logs and ends the handler
                    // with the window obtained but not shown.
                    if (-1 == m_objNSEDataInfo.GetNSEDebenturesSeries(ref l_objArraySeries))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .", 1);
                        return;
                    }

                    // An exception raised while building records ends both loops, but the records
                    // collected up to that point still go to the window below.
                    try
                    {
                        // The outer loop walks the series and the inner loop walks that series' FT
                        // codes. l_objArrayFtcode is cleared for each series so codes from an
                        // earlier series are not added again.
                        for (int j = 0; j < l_objArraySeries.Count; j++)
                        {
                            int i = 1;
                            l_objArrayFtcode.Clear();

                            // Convert.ToString returns an empty string for a null entry instead of
                            // throwing, so a null series name produces records with an empty
                            // series field.
                            string l_strSeries = Convert.ToString(l_objArraySeries[j]);

                            // Fills the FT codes for the current series. A -1 return exits the
                            // whole handler, discarding the records already built.
                            if (-1 == m_objNSEDataInfo.GetNSEDebenturesFTcode(l_strSeries, ref l_objArrayFtcode))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .", 1);
                                return;
                            }

                            for (i = 0; i < l_objArrayFtcode.Count; i++)
                            {
                                l_strPredefExchTokenRecord = null;

                                // Layout: segment|instrument|instrument|FTcode|series|N. Both enum
                                // constants become numbers through Convert.ToInt32. Because an int
                                // plus a string is string concatenation, the whole expression is a
                                // string. Example with FT code 101 and series "D1", using the
                                // values noted beside each part: "4|1|1|101|D1|N".
                                l_strPredefExchTokenRecord =
                                    Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFOFEED_EQ_SEGMENT)                /*4*/
                                    + Convert.ToString('|')                                                /*|*/
                                    + Convert.ToInt32(CNSEConstants.InfoFeedNSEInstrumentTypes.INFOFEED_INS_EQ)   /*1*/
                                    + Convert.ToString('|')                                                /*|*/
                                    + Convert.ToInt32(CNSEConstants.InfoFeedNSEInstrumentTypes.INFOFEED_INS_EQ)   /*1*/
                                    + Convert.ToString('|')                                                /*|*/
                                    + l_objArrayFtcode[i]                                                  /*FTcode*/
                                    + Convert.ToString('|')                                                /*|*/
                                    + l_strSeries                                                          /*Series*/
                                    + Convert.ToString('|')                                                /*|*/
                                    + Convert.ToChar('N');                                                  /*N*/

                                // All records go into one list across all series, ordered by
                                // series as returned and then by FT code within each series.
                                l_objArrayPortFolioList.Add(l_strPredefExchTokenRecord);


                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // The built list goes to the same ProcessPortfolioInfo as the searched lists.
                    // An empty list, as happens when no series are returned, is still passed on
                    // and the window is then shown.
                    if (-1 == ProcessPortfolioInfo(l_objPredefMarketWatch, l_objArrayPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketWatch.Show();
                }
                else if ((f_strProfileName == "NSE FUT NEAR") || (f_strProfileName == "NSE FUT NEXT") || (f_strProfileName == "NSE FUT FAR"))
                {
                    // NSE futures branch. A profile such as "#NSE FUT NEAR.N" arrives here as "NSE
                    // FUT NEAR" after stripping, and its window key is rebuilt with ".N".
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    // These futures are filtered by instrument name instead of an index code: the
                    // ASCII bytes of "FUTSTK" with segment 4, instrument type 2 and a contract
                    // type taken from the name.
                    l_objPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");

                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;


                    // The contract type comes from the word the name contains. The three checks
                    // are separate ifs, so a name containing more than one word would keep the
                    // last match (FAR after NEXT after NEAR). For "NSE FUT NEXT" only the second
                    // check matches, giving INFOFEED_NEXT.
                    if (f_strProfileName.Contains("NEAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEAR);
                    }

                    if (f_strProfileName.Contains("NEXT"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEXT);
                    }

                    if (f_strProfileName.Contains("FAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_FAR);
                    }

                    // The futures branches set m_bStartWith to true; the index branches leave it
                    // unset.
                    l_objPortFolioInfo.m_bStartWith = true;

                    CfrmMarketWatch l_objPredefMarketWatch;

                    // The window key is "#NSE FUT NEAR.N", "#NSE FUT NEXT.N" or "#NSE FUT FAR.N",
                    // depending on the contract.
                    if (-1 == OpenPredefinedMarketWatch(out l_objPredefMarketWatch, '#'.ToString() + l_strIndexName + ".N"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // This branch does no master-record lookup; the filter built above goes
                    // straight to the search.
                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the futures records into the window; a -1 return leaves it unshown.
                    if (-1 == ProcessPortfolioInfo(l_objPredefMarketWatch, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketWatch.Show();
                }
                else if ((f_strProfileName == "NIFTY50 FUT NEAR") || (f_strProfileName == "NIFTY50 FUT NEXT") || (f_strProfileName == "NIFTY50 FUT FAR"))
                {
                    // NIFTY50 futures: the lookup key is fixed to "NIFTY 50", with a space, while
                    // the window key keeps the chosen name. Each of the three profiles therefore
                    // gets its own window, but all resolve to the same index FT code.
                    string l_strIndexName = "NIFTY 50";

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    CTickerPlantNSEEQIndexMasterInfo l_objNSEIndexInfo = new CTickerPlantNSEEQIndexMasterInfo();

                    // The filter combines FUTSTK, the contract type and the start-with flag with
                    // the index FT code set after the lookup below, so the search has both an
                    // instrument and an index to match.
                    l_objPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");

                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                    if (f_strProfileName.Contains("NEAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEAR);
                    }

                    if (f_strProfileName.Contains("NEXT"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEXT);
                    }

                    if (f_strProfileName.Contains("FAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_FAR);
                    }

                    // The start-with flag is set here, as in the other futures branches.
                    l_objPortFolioInfo.m_bStartWith = true;

                    CfrmMarketWatch l_objPredefMarketWatch;


                    // Unlike the other branches, this key is built from f_strProfileName, giving
                    // for example "#NIFTY50 FUT FAR.N"; l_strIndexName is used only for the master
                    // lookup.
                    if (-1 == OpenPredefinedMarketWatch(out l_objPredefMarketWatch, '#'.ToString() + f_strProfileName + ".N"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The NSE index master is looked up under "NIFTY 50" to get the FT code that
                    // ties the futures to that index.
                    if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strIndexName, ref l_objNSEIndexInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .", 1);
                        return;
                    }

                    // Segment 4 and instrument type 2 are written again with the same values; the
                    // new value here is m_nIndexFTCode.
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    l_objPortFolioInfo.m_nIndexFTCode = l_objNSEIndexInfo.m_objIndexMasterRecord.m_nFTCode;

                    // The search now runs with both the futures fields and the index FT code set.
                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the NIFTY50 futures records into the window.
                    if (-1 == ProcessPortfolioInfo(l_objPredefMarketWatch, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketWatch.Show();
                }
                else if (l_objMCXSEIndex.Contains(f_strProfileName))
                {
                    // MCXSE index branch: ".SX" key suffix, lookup through m_objMCXSEDataInfo, and
                    // segment 34 with instrument type 3.
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    CTickerPlantMCXSEEQIndexMasterInfo l_objMCXSEIndexInfo = new CTickerPlantMCXSEEQIndexMasterInfo();

                    CfrmMarketWatch l_objPredefMarketWatch;

                    // For a matched name such as "PQR", the window key is "#PQR.SX".
                    if (-1 == OpenPredefinedMarketWatch(out l_objPredefMarketWatch, '#'.ToString() + l_strIndexName + ".SX"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The MCXSE index master record supplies the FT code used as the index filter.
                    if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_strIndexName, ref l_objMCXSEIndexInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetMCXSEIndexMasterRecord() Failed .", 1);
                        return;
                    }

                    // Segment 34 and instrument type 3 select the MCXSE index members; the MCXSE
                    // branches of the other predefined views use the same values.
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    l_objPortFolioInfo.m_nIndexFTCode = l_objMCXSEIndexInfo.m_objIndexMasterRecord.m_nFTCode;

                    // Fills the list for the MCXSE index; a -1 return ends the handler.
                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the MCXSE index records into the window before it is shown.
                    if (-1 == ProcessPortfolioInfo(l_objPredefMarketWatch, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketWatch.Show();
                }
                else if ((f_strProfileName == "MCX FUT NEAR") || (f_strProfileName == "MCX FUT NEXT") || (f_strProfileName == "MCX FUT FAR"))
                {
                    // Unsuffixed MCX futures: any "#MCX FUT NEAR.<suffix>" profile (and likewise
                    // NEXT and FAR) other than the exempt ".M" form reaches this branch once its
                    // suffix is stripped.
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    l_objPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");

                    // This listing uses segment 34, instrument type 4 and FUTSTK, and its window
                    // is reopened with the ".SX" key.
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 4;


                    // The contract selection is the same as in the other futures branches: NEAR,
                    // NEXT and FAR map to their INFOFEED constants, and the last match wins.
                    if (f_strProfileName.Contains("NEAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEAR);
                    }

                    if (f_strProfileName.Contains("NEXT"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEXT);
                    }

                    if (f_strProfileName.Contains("FAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_FAR);
                    }

                    // The start-with flag is set as in every futures branch.
                    l_objPortFolioInfo.m_bStartWith = true;

                    CfrmMarketWatch l_objPredefMarketWatch;

                    // The window key becomes, for example, "#MCX FUT NEXT.SX".
                    if (-1 == OpenPredefinedMarketWatch(out l_objPredefMarketWatch, '#'.ToString() + l_strIndexName + ".SX"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The search runs with the segment 34 futures filter and no index FT code.
                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    if (-1 == ProcessPortfolioInfo(l_objPredefMarketWatch, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketWatch.Show();

                }
                else if ((f_strProfileName == "MCX FUT NEAR.M") || (f_strProfileName == "MCX FUT NEXT.M") || (f_strProfileName == "MCX FUT FAR.M"))
                {
                    // MCX ".M" futures: the suffix was kept above, so the name still reads, for
                    // example, "MCX FUT NEAR.M".
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    l_objPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");

                    // Segment 2 with instrument type 1 and FUTSTK is the filter for this listing,
                    // distinct from the segment 34 used by the unsuffixed MCX names.
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;


                    if (f_strProfileName.Contains("NEAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEAR);
                    }

                    if (f_strProfileName.Contains("NEXT"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEXT);
                    }

                    if (f_strProfileName.Contains("FAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_FAR);
                    }

                    l_objPortFolioInfo.m_bStartWith = true;

                    CfrmMarketWatch l_objPredefMarketWatch;

                    // No suffix is appended here because the name already ends in ".M"; the key is
                    // '#' plus the full name.
                    if (-1 == OpenPredefinedMarketWatch(out l_objPredefMarketWatch, '#'.ToString() + l_strIndexName))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The search runs with the segment 2 filter and the chosen contract type.
                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the MCX ".M" futures records into the window.
                    if (-1 == ProcessPortfolioInfo(l_objPredefMarketWatch, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketWatch.Show();
                }
                else if ((f_strProfileName == "NCDEX FUT NEAR.N") || (f_strProfileName == "NCDEX FUT NEXT.N") || (f_strProfileName == "NCDEX FUT FAR.N"))
                {
                    // NCDEX futures: as in the ".M" branch, the ".N" suffix stays in both the
                    // match and the window key. The exemption above keeps these names from being
                    // stripped and then matching no branch.
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    // The filter uses FUTSTK with segment 9 and instrument type 1, plus the
                    // contract type chosen below.
                    l_objPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");

                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;


                    if (f_strProfileName.Contains("NEAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEAR);
                    }

                    if (f_strProfileName.Contains("NEXT"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEXT);
                    }

                    if (f_strProfileName.Contains("FAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_FAR);
                    }

                    l_objPortFolioInfo.m_bStartWith = true;

                    CfrmMarketWatch l_objPredefMarketWatch;

                    // The key is '#' plus the full ".N" name, for example "#NCDEX FUT FAR.N".
                    if (-1 == OpenPredefinedMarketWatch(out l_objPredefMarketWatch, '#'.ToString() + l_strIndexName))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The search runs with the NCDEX futures filter.
                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the NCDEX records into the window; this is the last market watch
                    // branch, so an unmatched predefined name does nothing.
                    if (-1 == ProcessPortfolioInfo(l_objPredefMarketWatch, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketWatch.Show();
                }
            }
            else if (f_strViewType == "Bulk Deal")
            {
                // A saved bulk deal profile is opened by its name as given, with no normalization.
                if (-1 == OpenProfileBasedBulkDeal(f_strProfileName))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", ":OpenProfileBasedBulkDeal() Failed.", 1);
                    return;
                }
            }
            else if (f_strViewType == "Predefined Bulk Deal")
            {

                // Predefined bulk deal has only the BSE, NSE and MCXSE index branches. Debenture
                // and futures names match nothing here, and the handler ends without logging.
                ArrayList l_objGarnoTec = new ArrayList();
                ArrayList l_objNSEIndex = new ArrayList();
                ArrayList l_objMCXSEIndex = new ArrayList();

                // All three name lists must load before the name is classified; any -1 return logs
                // and ends the handler.
                if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_objGarnoTec))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexNames() Failed .", 1);
                    return;
                }

                if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_objNSEIndex))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEEQIndexNames() Failed .", 1);
                    return;
                }

                if (-1 == m_objMCXSEDataInfo.GetMCXSEEQIndexNames(l_objMCXSEIndex))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetMCXSEEQIndexNames() Failed .", 1);
                    return;
                }

                // Here the suffix is always stripped, with no futures exemption, because no bulk
                // deal branch compares a suffixed name. Example: "#XYZ.SX" becomes "XYZ".
                if (f_strProfileName.StartsWith('#'.ToString()))
                {
                    f_strProfileName = (f_strProfileName.Replace('#'.ToString(), ""));
                    int l_nCharecterIndex = f_strProfileName.LastIndexOf('.');
                    f_strProfileName = f_strProfileName.Remove(l_nCharecterIndex, f_strProfileName.Length - l_nCharecterIndex);
                }

                // The lists are tested in the order BSE, NSE, MCXSE, so a name found in more than
                // one list is handled by the first that contains it.
                if (l_objGarnoTec.Contains(f_strProfileName))
                {
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    // Unlike the market watch path, each bulk deal branch creates its own filter
                    // object.
                    CTickerPlantPortFolioInfo l_objPortFolioInfo = new CTickerPlantPortFolioInfo();

                    CTerminalGarnoTecMasterInfo l_objGarnoTecInfo = new CTerminalGarnoTecMasterInfo();

                    CFrmOnlineBulkDeal l_objPredefOnlineBulkDeal;
                    // OpenPredefinedBulkDeal returns the window through its out parameter, with
                    // the same "#name.B" key scheme as the market watch branch.
                    if (-1 == OpenPredefinedBulkDeal(out l_objPredefOnlineBulkDeal, '#'.ToString() + l_strIndexName + ".B"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedBulkDeal() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The BSE master record supplies the index FT code for the filter.
                    if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strIndexName, ref l_objGarnoTecInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexMasterRecord() Failed .", 1);
                        return;
                    }

                    // Same BSE filter values as in the predefined market watch: segment 3,
                    // instrument type 1 and the index FT code.
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    l_objPortFolioInfo.m_nIndexFTCode = l_objGarnoTecInfo.m_objTerminalGarnoTecMaster.m_nFTCode;

                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Records go to ProcessBulkDealPortfolioInfo instead of ProcessPortfolioInfo,
                    // which together with the window type is the only difference from the market
                    // watch BSE branch.
                    if (-1 == ProcessBulkDealPortfolioInfo(l_objPredefOnlineBulkDeal, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessBulkDealPortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefOnlineBulkDeal.Show();
                }
                else if (l_objNSEIndex.Contains(f_strProfileName))
                {
                    // NSE index bulk deal: ".N" key, NSE master record, segment 4 and instrument
                    // type 1.
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    CTickerPlantPortFolioInfo l_objPortFolioInfo = new CTickerPlantPortFolioInfo();

                    CTickerPlantNSEEQIndexMasterInfo l_objNSEIndexInfo = new CTickerPlantNSEEQIndexMasterInfo();

                    CFrmOnlineBulkDeal l_objPredefOnlineBulkDeal;
                    // For a name such as "XYZ", the bulk deal window key is "#XYZ.N".
                    if (-1 == OpenPredefinedBulkDeal(out l_objPredefOnlineBulkDeal, '#'.ToString() + l_strIndexName + ".N"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedBulkDeal() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The NSE master record supplies the FT code from m_objIndexMasterRecord.
                    if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strIndexName, ref l_objNSEIndexInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .", 1);
                        return;
                    }

                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    l_objPortFolioInfo.m_nIndexFTCode = l_objNSEIndexInfo.m_objIndexMasterRecord.m_nFTCode;

                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the NSE index records into the bulk deal window before it is shown.
                    if (-1 == ProcessBulkDealPortfolioInfo(l_objPredefOnlineBulkDeal, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessBulkDealPortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefOnlineBulkDeal.Show();
                }
                else if (l_objMCXSEIndex.Contains(f_strProfileName))
                {
                    // MCXSE index bulk deal: ".SX" key, MCXSE master record, segment 34 and
                    // instrument type 3.
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    CTickerPlantPortFolioInfo l_objPortFolioInfo = new CTickerPlantPortFolioInfo();

                    CTickerPlantMCXSEEQIndexMasterInfo l_objMCXSEIndexInfo = new CTickerPlantMCXSEEQIndexMasterInfo();

                    CFrmOnlineBulkDeal l_objPredefOnlineBulkDeal;
                    if (-1 == OpenPredefinedBulkDeal(out l_objPredefOnlineBulkDeal, '#'.ToString() + l_strIndexName + ".SX"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedBulkDeal() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The MCXSE master record supplies the index FT code.
                    if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_strIndexName, ref l_objMCXSEIndexInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetMCXSEIndexMasterRecord() Failed .", 1);
                        return;
                    }

                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    l_objPortFolioInfo.m_nIndexFTCode = l_objMCXSEIndexInfo.m_objIndexMasterRecord.m_nFTCode;

                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the MCXSE index records into the bulk deal window; a -1 return leaves
                    // it unshown.
                    if (-1 == ProcessBulkDealPortfolioInfo(l_objPredefOnlineBulkDeal, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessBulkDealPortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefOnlineBulkDeal.Show();
                }

            }

            else if (f_strViewType == "Market Eye")
            {
                // A saved market eye profile is opened by its name as given.
                if (-1 == OpenProfileBasedMarketEye(f_strProfileName))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", ":OpenProfileBasedMarketEye() Failed.", 1);
                    return;
                }
            }
            else if (f_strViewType == "Predefined Market Eye")
            {

                // Predefined market eye uses the same name lists and normalization as the market
                // watch path, including the futures exemption. Its only branches are the BSE, NSE
                // and MCXSE indexes and the MCX ".M" futures, so NCDEX ".N" names keep their
                // suffix and match nothing.
                ArrayList l_objGarnoTec = new ArrayList();
                ArrayList l_objNSEIndex = new ArrayList();
                ArrayList l_objMCXSEIndex = new ArrayList();

                if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_objGarnoTec))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexNames() Failed .", 1);
                    return;
                }

                if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_objNSEIndex))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEEQIndexNames() Failed .", 1);
                    return;
                }

                if (-1 == m_objMCXSEDataInfo.GetMCXSEEQIndexNames(l_objMCXSEIndex))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetMCXSEEQIndexNames() Failed .", 1);
                    return;
                }

                // The same stripping as in the market watch path: "#ABC.B" becomes "ABC", while
                // "#MCX FUT NEAR.M" keeps its suffix and reaches the last branch below.
                if (f_strProfileName.StartsWith('#'.ToString()))
                {
                    f_strProfileName = (f_strProfileName.Replace('#'.ToString(), ""));
                    if ((f_strProfileName != "MCX FUT NEAR.M") && (f_strProfileName != "MCX FUT NEXT.M") && (f_strProfileName != "MCX FUT FAR.M")
                        && (f_strProfileName != "NCDEX FUT NEAR.N") && (f_strProfileName != "NCDEX FUT NEXT.N") && (f_strProfileName != "NCDEX FUT FAR.N"))
                    {
                        int l_nCharecterIndex = f_strProfileName.LastIndexOf('.');
                        f_strProfileName = f_strProfileName.Remove(l_nCharecterIndex, f_strProfileName.Length - l_nCharecterIndex);
                    }
                }

                // BSE index market eye: the same lookup and filter as the other views, with
                // results passed to ProcessMarketEyePortfolioInfo.
                if (l_objGarnoTec.Contains(f_strProfileName))
                {
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    CTickerPlantPortFolioInfo l_objPortFolioInfo = new CTickerPlantPortFolioInfo();

                    CTerminalGarnoTecMasterInfo l_objGarnoTecInfo = new CTerminalGarnoTecMasterInfo();

                    CFrmProfileBasedMarketEye l_objPredefMarketEye;
                    // OpenPredefinedMarketEye returns the window through its out parameter under
                    // the key "#name.B".
                    if (-1 == OpenPredefinedMarketEye(out l_objPredefMarketEye, '#'.ToString() + l_strIndexName + ".B"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketEye() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The BSE master record supplies the index FT code.
                    if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strIndexName, ref l_objGarnoTecInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetBSEEQIndexMasterRecord() Failed .", 1);
                        return;
                    }

                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    l_objPortFolioInfo.m_nIndexFTCode = l_objGarnoTecInfo.m_objTerminalGarnoTecMaster.m_nFTCode;

                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the BSE index records into the market eye window before it is shown.
                    if (-1 == ProcessMarketEyePortfolioInfo(l_objPredefMarketEye, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessMarketEyePortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketEye.Show();
                }
                else if (l_objNSEIndex.Contains(f_strProfileName))
                {
                    // NSE index market eye: ".N" key, NSE master record, segment 4 and instrument
                    // type 1.
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    CTickerPlantPortFolioInfo l_objPortFolioInfo = new CTickerPlantPortFolioInfo();

                    CTickerPlantNSEEQIndexMasterInfo l_objNSEIndexInfo = new CTickerPlantNSEEQIndexMasterInfo();

                    CFrmProfileBasedMarketEye l_objPredefMarketEye;
                    if (-1 == OpenPredefinedMarketEye(out l_objPredefMarketEye, '#'.ToString() + l_strIndexName + ".N"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketEye() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The NSE master record supplies the FT code used as the index filter.
                    if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strIndexName, ref l_objNSEIndexInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetNSEIndexMasterRecord() Failed .", 1);
                        return;
                    }

                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    l_objPortFolioInfo.m_nIndexFTCode = l_objNSEIndexInfo.m_objIndexMasterRecord.m_nFTCode;

                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the NSE index records into the market eye window.
                    if (-1 == ProcessMarketEyePortfolioInfo(l_objPredefMarketEye, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessMarketEyePortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketEye.Show();
                }

                else if (l_objMCXSEIndex.Contains(f_strProfileName))
                {
                    // MCXSE index market eye: ".SX" key, MCXSE master record, segment 34 and
                    // instrument type 3.
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    CTickerPlantPortFolioInfo l_objPortFolioInfo = new CTickerPlantPortFolioInfo();

                    CTickerPlantMCXSEEQIndexMasterInfo l_objMCXSEIndexInfo = new CTickerPlantMCXSEEQIndexMasterInfo();

                    CFrmProfileBasedMarketEye l_objPredefMarketEye;
                    if (-1 == OpenPredefinedMarketEye(out l_objPredefMarketEye, '#'.ToString() + l_strIndexName + ".SX"))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketEye() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The MCXSE master record supplies the index FT code.
                    if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_strIndexName, ref l_objMCXSEIndexInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetMCXSEIndexMasterRecord() Failed .", 1);
                        return;
                    }

                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    l_objPortFolioInfo.m_nIndexFTCode = l_objMCXSEIndexInfo.m_objIndexMasterRecord.m_nFTCode;

                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the MCXSE index records into the market eye window.
                    if (-1 == ProcessMarketEyePortfolioInfo(l_objPredefMarketEye, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessMarketEyePortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketEye.Show();
                }
                else if ((f_strProfileName == "MCX FUT NEAR.M") || (f_strProfileName == "MCX FUT NEXT.M") || (f_strProfileName == "MCX FUT FAR.M"))
                {
                    // MCX ".M" futures in market eye: the same segment 2, instrument type 1 and
                    // contract selection as the market watch branch, but the instrument bytes are
                    // "FUTCOM" instead of "FUTSTK".
                    string l_strIndexName = f_strProfileName;

                    ArrayList l_objArraylistPortFolioList = new ArrayList();

                    CTickerPlantPortFolioInfo l_objPortFolioInfo = new CTickerPlantPortFolioInfo();

                    l_objPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes("FUTCOM");

                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                    l_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;


                    // NEAR, NEXT and FAR map to the INFOFEED contract constants through separate
                    // ifs, so the last match wins.
                    if (f_strProfileName.Contains("NEAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEAR);
                    }

                    if (f_strProfileName.Contains("NEXT"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_NEXT);
                    }

                    if (f_strProfileName.Contains("FAR"))
                    {
                        l_objPortFolioInfo.m_nContractType = Convert.ToInt32(CCommonConstants.ContractType.INFOFEED_FAR);
                    }

                    // The start-with flag is set as in the other futures branches.
                    l_objPortFolioInfo.m_bStartWith = true;

                    CFrmProfileBasedMarketEye l_objPredefMarketEye;

                    // The key is '#' plus the full suffixed name, for example "#MCX FUT FAR.M",
                    // with no extra suffix appended.
                    if (-1 == OpenPredefinedMarketEye(out l_objPredefMarketEye, '#'.ToString() + l_strIndexName))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "OpenPredefinedMarketWatch() Failed.", 1);
                        return;
                    }

                    if (l_strIndexName.StartsWith('#'.ToString()))
                    {
                        l_strIndexName = (l_strIndexName.Replace('#'.ToString(), ""));
                    }

                    // The search runs with the FUTCOM, segment 2 filter and no index FT code.
                    if (-1 == PredefinedPortFolioSearch(l_objPortFolioInfo, ref l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", 1);
                        return;
                    }

                    // Loads the futures records into the market eye window; this is the last
                    // market eye branch, so any other predefined name ends the handler without
                    // action.
                    if (-1 == ProcessMarketEyePortfolioInfo(l_objPredefMarketEye, l_objArraylistPortFolioList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessMarketEyePortfolioInfo() Failed.", 1);
                        return;
                    }

                    this.Refresh();

                    l_objPredefMarketEye.Show();

                }
            }

        }
    }
}
