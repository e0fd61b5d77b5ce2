/*
 * Builds the symbol list behind a quick-watch window for one segment and instrument type, reading
 * most choices from the form's combo boxes, and hands the result to FillData. GetQuickWatch
 * switches first on the segment id and then on the instrument type. Most branches ask that
 * segment's data-info member to append symbols into one shared ArrayList, and some also fill a
 * list of index names or a list of market-breadth names. Two segments store lists in a Hashtable
 * keyed by group name instead, and FillData receives that table whenever it holds an entry. A
 * failed fetch is usually logged and returns FAILURE before FillData runs, but the branches that
 * walk linked lists only log a failed scrip fetch and carry on. Several branches also change
 * combo-box items, selections and the form's m_bIsFrom* flags, so a call changes the form beyond
 * its returned status.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Timers;
using System.Resources;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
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
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
using Microsoft.Win32;

namespace BriroDor
{
    /// <summary>
    /// Summary description for CMDITerminalApp.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns ENUM_RETURN_VALUE.SUCCESS or FAILURE cast to short. f_nSegmentId is matched
        /// against ENUM_INSTRUMENT_CLASS values and f_nInstrumentType against
        /// ENUM_TERMINAL_INSTRUMENT_TYPE values, plus a bare 5 inside INSTRUMENT_NSE. A segment or
        /// type with no matching case reaches a default that fetches nothing, so FillData still
        /// runs with empty lists. The INSTRUMENT_LME default, INSTRUMENT_TULLETT,
        /// INSTRUMENT_GLOBAL_INDICES and INSTRUMENT_BSEINX still fetch for any type. Callers must
        /// set the combo boxes first, because most branches read their text rather than parameters.
        /// </summary>
        private short GetQuickWatch(int f_nSegmentId, int f_nInstrumentType)
        {

            // Main output. A branch that fetches plain symbols appends to this list through ref,
            // and FillData gets it unless the Hashtable below gains an entry. Because it is passed
            // by ref, a callee can replace the object. The INTL_FOREX branches also point it at
            // fresh lists on purpose, so the list FillData finally sees may not be the one created
            // here.
            System.Collections.ArrayList l_objArrSymbolList = new System.Collections.ArrayList();
            // Used only by the INTL_FOREX general-feed case, which stores it in the Hashtable
            // under "GENERAL FEED". The INTL_FOREX case replaces it with a new list, so whatever
            // is created here never reaches FillData.
            System.Collections.ArrayList l_objICFArrSymbolList = new System.Collections.ArrayList();

            // Second list handed to FillData, holding index names for the window. Only some
            // equity, future and spot paths fill it; everywhere else it stays empty. The
            // INSTRUMENT_BSE and INSTRUMENT_NSE equity paths also store this same object in form
            // fields, so those fields and FillData share one list rather than copies.
            System.Collections.ArrayList l_objArrQuickWatchWindowType = new System.Collections.ArrayList();
            
            // Maps a group name to a symbol list. Only the INSTRUMENT_BSE equity path, through
            // GetBSEEQScripCode, and the INTL_FOREX cases write to it. If it has at least one
            // entry at the end, FillData gets it in place of the plain list. It is created anew on
            // each call, and Hashtable.Add throws on a key that is already present, so each key
            // may be added at most once per call. The forex cases keep to that by adding each key
            // on one path only.
            System.Collections.Hashtable l_objllysis = new System.Collections.Hashtable();
            // Third list for FillData, holding market-breadth names. The equity paths fill it when
            // the chosen group or series is in m_objMBSeriesHash; the INSTRUMENT_BSE equity path
            // always fills it.
            System.Collections.ArrayList l_objArrMarketBreadthNames = new System.Collections.ArrayList();

            // Scratch values copied from combo boxes inside single branches. Each is assigned in
            // the branch that reads it, which the compiler needs, because a local is never given a
            // value shared across branches.
            string l_strInstrumentType;
            string l_strInstrument;
            string l_strOptionType;
            byte l_ucSessionType;
            string l_strFixedInstrument;

            string l_strISINNo;


            // Each CTickerPlantPortFolioInfo local below is created inside one branch, filled from
            // the form by the matching FillPortFolioFor* or FillPortfolioFor* method, and then
            // passed to that segment's query. Because a new object is built on every call, nothing
            // set by one call carries over to the next.
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objCCILPortFolioInfo;

            string l_strSelectedPortfolio;
            string l_strSelectedSTPInstrument;

            TickerPlant_Common.CTickerPlantPortFolioInfo l_objSGXPortFolioInfo;

            TickerPlant_Common.CTickerPlantPortFolioInfo l_objICEFOInfo;
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objICECOMInfo;
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objICEEUROPEFOInfo;
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objICEEUROPECOMInfo;

            TickerPlant_Common.CTickerPlantPortFolioInfo l_objCBOTAgriInfo;
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objCBOTForexInfo;

            TickerPlant_Common.CTickerPlantPortFolioInfo l_objCMEInfo;
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objCMEIRDInfo;

            TickerPlant_Common.CTickerPlantPortFolioInfo l_objBURSAMALAYSIAInfo;
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objBURSAMALAYSIASpreadInfo;
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objBURSAMALAYSIAFInfo;
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objBURSAMALAYSIAFSpreadInfo;

            TickerPlant_Common.CTickerPlantPortFolioInfo l_objLIFFEInfo;

            TickerPlant_Common.CTickerPlantPortFolioInfo l_objSMXInfo;
            // Each CLINKLIST local is created just before its query and receives scrip-info nodes
            // through ref. The branch then walks the nodes by index with GetNoOfNodes and GetNode.
            TickerPlant_Common.CLINKLIST l_objLLSMXWatchList;

            TickerPlant_Common.CTickerPlantPortFolioInfo l_objDGCXInfo;
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objDGCXFNOInfo;
            TickerPlant_Common.CTickerPlantPortFolioInfo l_objBSEINXInfo;
            TickerPlant_Common.CLINKLIST l_objLLDGCXWatchList;
            TickerPlant_Common.CLINKLIST l_objLLDGCXFNOWatchList;
            TickerPlant_Common.CLINKLIST l_objLLBSEINXWatchList;

            TickerPlant_Common.CTickerPlantPortFolioInfo l_objGBOTInfo;
            TickerPlant_Common.CLINKLIST l_objLLGBOTWatchList;

            TickerPlant_Common.CTickerPlantPortFolioInfo l_objBFXInfo;
            TickerPlant_Common.CLINKLIST l_objLLBFXWatchList;

            TickerPlant_Common.CTickerPlantPortFolioInfo l_objUSEInfo;
            TickerPlant_Common.CLINKLIST l_objLLUSEWatchList;

            

            // Outer dispatch on the segment. Each case ends with break, so after any branch that
            // does not return early, control reaches the FillData choice at the end.
            switch (f_nSegmentId)
            {
                // INSTRUMENT_BSECOM handles only TERMINAL_INSTR_FUTURE. The instrument combo text
                // is the only filter, and any other instrument type leaves every list empty.
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_BSECOM:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            // Pattern used throughout: the callee's result, cast to int, is
                            // compared with ENUM_RETURN_VALUE.FAILURE. On a match a LOG_WARN entry
                            // is written under TERMINAL_FILE_NAME_QUICK_WATCH and the method
                            // returns FAILURE at once. FillData is then skipped for the whole
                            // call, even if earlier steps in the same branch already filled lists.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objBSECOMDataInfo.GetBSECOMFAOSymbolforQuickWatch(m_ComboBoxInstrument.Text, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSECOMFAOSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }

                    break;

                // INSTRUMENT_NSECOM sends both TERMINAL_INSTR_FUTURE and TERMINAL_INSTR_OPTION to
                // the same query. Only the instrument combo text passed with it tells the two
                // apart.
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_NSECOM:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSECOMDataInfo.GetNSECOMFAOSymbolforQuickWatch(m_ComboBoxInstrument.Text, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSECOMFAOSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_OPTION:

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSECOMDataInfo.GetNSECOMFAOSymbolforQuickWatch(m_ComboBoxInstrument.Text, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSECOMFAOSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }

                    break;

                // INSTRUMENT_ICEX takes no filter from the form. FUTURE and SPOT each return the
                // whole scrip list for that kind, and no index names are fetched.
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_ICEX:
                switch (f_nInstrumentType)
                {
                    case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:
                        
                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objICEXDataInfo.GetICEXFAOScripInfo(ref l_objArrSymbolList))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXFAOScripInfo() Failed .", (short)LOG_WARN);
                            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                        }
                        break;
                    case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_SPOT:
                        
                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objICEXDataInfo.GetICEXSpotScripInfo(ref l_objArrSymbolList))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXSpotScripInfo() Failed .", (short)LOG_WARN);
                            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                        }
                        break;

                    default:
                        break;
                }
                break;

                // The INSTRUMENT_BSE equity path makes three fetches in a fixed order: scrip
                // codes, then index names, then market-breadth names. A failure at any step
                // returns before the index-name list is stored on the form.
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_BSE:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_EQUITY:

                            // GetBSEEQScripCode writes into the Hashtable, not the plain list. If
                            // it adds any entry, data for this path reaches FillData through the
                            // Hashtable branch at the end.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == m_objBSEDataInfo.GetBSEEQScripCode(l_objllysis))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetBSEEQScripCode() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }

                            // Fills the window-type list with index names; FillData receives it as
                            // its second list.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == m_objBSEDataInfo.GetBSEEQIndexNames(l_objArrQuickWatchWindowType))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetBSEEQIndexNames() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }

                            // Market-breadth names for this path are fetched without any series
                            // filter, unlike the NSE and MCX_SX equity paths, which filter by the
                            // group-series text.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == m_objBSEDataInfo.GetBSEEQMarketBreadthNames(l_objArrMarketBreadthNames))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetBSEEQMarketBreadthNames() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }

                            // Keeps the same ArrayList object that FillData will get, not a copy.
                            // It is assigned only after all three fetches have succeeded, so a
                            // failed call leaves m_objArrBSEEQIndexName as it was.
                            m_objArrBSEEQIndexName = l_objArrQuickWatchWindowType;
                            break;

                        default:
                            break;
                    }
                    break;

                // INSTRUMENT_MCX: FUTURE picks its query by the instrument combo text, and SPOT
                // fetches spot scrips together with spot index names.
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_MCX:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            l_strInstrument = m_ComboBoxInstrument.Text;
                            // Only the exact text "FUTCOM" gets the full scrip list plus index
                            // names. Any other text, "FUTIDX" included, is passed on to
                            // GetMCXFAOScripInfoQuickWatch and fetches no index names. For
                            // example, with "FUTIDX" the call becomes
                            // GetMCXFAOScripInfoQuickWatch("FUTIDX", ref list) and the window-type
                            // list stays empty.
                            if (l_strInstrument == "FUTCOM")
                            {
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXDataInfo.GetMCXFAOScripInfo(ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXFAOScripInfo() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }

                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXDataInfo.GetMCXFAOIndexNames(l_objArrQuickWatchWindowType))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXFAOIndexNames() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }
                            else
                            {
                                if (l_strInstrument == "FUTIDX")
                                {
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXDataInfo.GetMCXFAOScripInfoQuickWatch(l_strInstrument, ref l_objArrSymbolList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXFAOScripInfoQuickWatch() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                    


                                }
                                else
                                {
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXDataInfo.GetMCXFAOScripInfoQuickWatch(l_strInstrument, ref l_objArrSymbolList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXFAOScripInfo() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                }

                            }
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_SPOT:

                            // Spot scrips come first and spot index names second; if the first
                            // fetch fails, the index-name fetch never runs.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXDataInfo.GetMCXSpotScripInfo(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXSpotScripInfo() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXDataInfo.GetMCXSpotIndexNames(l_objArrQuickWatchWindowType))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXSpotIndexNames() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }
                    break;


                // INSTRUMENT_NCDEX follows the MCX scheme. For FUTURE, "FUTCOM" loads all scrips
                // plus index names and any other instrument text loads a per-instrument list. SPOT
                // loads spot scrips and spot index names.
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_NCDEX:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            l_strInstrument = m_ComboBoxInstrument.Text;
                            if (l_strInstrument == "FUTCOM")
                            {
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNCDEXDataInfo.GetNCDEXFAOScripInfo(ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNCDEXFAOScripInfo() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }

                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNCDEXDataInfo.GetNCDEXFAOIndexNames(l_objArrQuickWatchWindowType))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNCDEXFAOIndexNames() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }
                            else
                            {
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNCDEXDataInfo.GetNCDEXFAOScripInfoQuickWatch(l_strInstrument, ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNCDEXFAOScripInfo() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_SPOT:
                            // Same two-step order as the MCX spot path: scrips first, then index
                            // names into the window-type list.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNCDEXDataInfo.GetNCDEXSpotScripInfo(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNCDEXSpotScripInfo() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNCDEXDataInfo.GetNCDEXSpotIndexNames(l_objArrQuickWatchWindowType))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNCDEXSpotIndexNames() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }
                    break;


                // INSTRUMENT_NYMEX FUTURE reads three values from the form: the instrument text,
                // the option-type text and a session code built from the session-indicator combo.
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_NYMEX:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            l_strInstrument = m_ComboBoxInstrument.Text;
                            l_strOptionType = m_ComboBoxOptionType.Text;

                            // The session code starts at 0 and stays 0 for an empty indicator or
                            // any text other than the two matched below. "RTH" gives 1 and "ETH"
                            // gives 2; for example, the text "ETH" sends 2 to GetNYMEXFAOSymbol.
                            // The matches are exact and case-sensitive, so "rth" also gives 0.
                            l_ucSessionType = 0;
                            if (m_ComboBoxSessionIndicator.Text != "")
                            {
                                switch (m_ComboBoxSessionIndicator.Text)
                                {
                                    case "RTH":
                                        l_ucSessionType = 1;
                                        break;
                                    case "ETH":
                                        l_ucSessionType = 2;
                                        break;
                                }
                            }
                            // The instrument, option type and session code are passed together,
                            // and the query appends matching symbols to the plain list.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNYMEXDataInfo.GetNYMEXFAOSymbol(l_strInstrument, l_strOptionType, l_ucSessionType, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNYMEXFAOSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                // INSTRUMENT_COMEX FUTURE repeats the NYMEX steps: instrument and option-type text
                // plus the same 0, 1 or 2 session code, sent to GetCOMEXFAOSymbol.
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_COMEX:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            l_strInstrument = m_ComboBoxInstrument.Text;
                            l_strOptionType = m_ComboBoxOptionType.Text;

                            l_ucSessionType = 0;
                            if (m_ComboBoxSessionIndicator.Text != "")
                            {
                                switch (m_ComboBoxSessionIndicator.Text)
                                {
                                    case "RTH":
                                        l_ucSessionType = 1;
                                        break;
                                    case "ETH":
                                        l_ucSessionType = 2;
                                        break;
                                }
                            }
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCOMEXDataInfo.GetCOMEXFAOSymbol(l_strInstrument, l_strOptionType, l_ucSessionType, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCOMEXFAOSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }
                    break;





                // INSTRUMENT_NSE covers equity-like types, futures, calendar spreads, merged STP,
                // debt and the bare type 5. Most of these read several combo boxes and some change
                // them.
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_NSE:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_EQUITY:
                            // IsUserPrivilegesAllowed signals permission by returning 1. The
                            // equity privilege is tested first. The index-only path in the else-if
                            // runs only for users without CM_EQ_ALLOWED who have CM_INDEX_ALLOWED.
                            // A user with neither gets no fetch and empty lists.
                            if (1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_NSE, (int)TickerPlant_Common.ENUM_TERMINAL_NSE_CAPITALMARKET_ALLOWED_INSTRUMENT_TYPES.CM_EQ_ALLOWED))
                            {
                                // The instrument-type text picks one of four paths: EQUITY,
                                // DEBENTURES, WARRANTS or PREFERENCE. Any other text fetches
                                // nothing, and m_objArrNSEEQIndexName is left unchanged.
                                if (m_ComboBoxInstrumentType.Text == "EQUITY")
                                {
                                    // A series found in m_objMBSeriesHash is a market-breadth
                                    // series and loads market-breadth names. Any other series
                                    // loads symbols. The Contains check uses the untrimmed text,
                                    // but the symbol query is given the trimmed text, so a series
                                    // with surrounding spaces is looked up in the hash as typed.
                                    if (m_objMBSeriesHash.Contains(m_ComboBoxGroupSeries.Text) == false)
                                    {
                                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEEQ_BESymbolforQuickWatch(m_ComboBoxGroupSeries.Text.Trim(), ref l_objArrSymbolList))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEEQSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                        }
                                        // Only the exact series "EQ" also loads index names. Other
                                        // symbol series leave the window-type list empty.
                                        if (m_ComboBoxGroupSeries.Text == "EQ")
                                        {
                                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEEQIndexNames(l_objArrQuickWatchWindowType))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEEQIndexNames() Failed .", (short)LOG_WARN);
                                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEEQMarketBreadthNames(m_ComboBoxGroupSeries.Text, l_objArrMarketBreadthNames))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEEQMarketBreadthNames() Failed .", (short)LOG_WARN);
                                            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                        }
                                    }
                                    // Runs on every EQUITY call that gets this far, including
                                    // market-breadth series. In that case the list is still empty,
                                    // so the field is set to an empty list. The field and
                                    // FillData's second argument are the same object.
                                    m_objArrNSEEQIndexName = l_objArrQuickWatchWindowType;
                                }
                                else if (m_ComboBoxInstrumentType.Text == "DEBENTURES")
                                {
                                    // DEBENTURES uses the same series test as EQUITY but never
                                    // loads index names and does not touch m_objArrNSEEQIndexName.
                                    if (m_objMBSeriesHash.Contains(m_ComboBoxGroupSeries.Text) == false)
                                    {
                                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEDebentures_BESymbolforQuickWatch(m_ComboBoxGroupSeries.Text.Trim(), ref l_objArrSymbolList))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEDebentures_BESymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                        }
                                    }
                                    else
                                    {
                                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEEQMarketBreadthNames(m_ComboBoxGroupSeries.Text, l_objArrMarketBreadthNames))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEEQMarketBreadthNames() Failed .", (short)LOG_WARN);
                                            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                        }
                                    }
                                }
                                else if (m_ComboBoxInstrumentType.Text == "WARRANTS")
                                {
                                    // WARRANTS follows the DEBENTURES shape: symbols for an
                                    // ordinary series, market-breadth names for a series in
                                    // m_objMBSeriesHash.
                                    if (m_objMBSeriesHash.Contains(m_ComboBoxGroupSeries.Text) == false)
                                    {
                                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEWarrant_BESymbolforQuickWatch(m_ComboBoxGroupSeries.Text.Trim(), ref l_objArrSymbolList))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEWarrant_BESymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                        }
                                    }
                                    else
                                    {
                                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEEQMarketBreadthNames(m_ComboBoxGroupSeries.Text, l_objArrMarketBreadthNames))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEEQMarketBreadthNames() Failed .", (short)LOG_WARN);
                                            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                        }
                                    }
                                }
                                else if (m_ComboBoxInstrumentType.Text == "PREFERENCE")
                                {
                                    // PREFERENCE follows the same shape, with its own symbol query
                                    // for ordinary series.
                                    if (m_objMBSeriesHash.Contains(m_ComboBoxGroupSeries.Text) == false)
                                    {
                                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEPreference_BESymbolforQuickWatch(m_ComboBoxGroupSeries.Text.Trim(), ref l_objArrSymbolList))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEPreference_BESymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                        }
                                    }
                                    else
                                    {
                                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEEQMarketBreadthNames(m_ComboBoxGroupSeries.Text, l_objArrMarketBreadthNames))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEEQMarketBreadthNames() Failed .", (short)LOG_WARN);
                                            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                        }
                                    }
                                }
                            }
                            else if (1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_NSE, (int)TickerPlant_Common.ENUM_TERMINAL_NSE_CAPITALMARKET_ALLOWED_INSTRUMENT_TYPES.CM_INDEX_ALLOWED))
                            {
                                // Index-only users get index names only when the series text is
                                // exactly "EQ"; no symbols are fetched on this path.
                                if (m_ComboBoxGroupSeries.Text == "EQ")
                                {
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEEQIndexNames(l_objArrQuickWatchWindowType))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEEQIndexNames() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                }
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:
                            
                            // NSE futures are filtered only by the instrument combo text, for
                            // example the text selected there such as an index-future or
                            // stock-future code.
                            l_strInstrument = m_ComboBoxInstrument.Text;

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEFAOSymbolforQuickWatch(l_strInstrument, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEFAOSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_CALENDAR_SPREAD:
                            
                            // Calendar spreads use the instrument combo text as well, but with a
                            // separate spread query, so their symbols never mix with outright
                            // futures here.
                            l_strInstrument = m_ComboBoxInstrument.Text;

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSEDataInfo.GetNSEFAOSpreadSymbolforQuickWatch(l_strInstrument, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEFAOSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_MERGED_STP:
                            // Merged STP is filtered by two texts, the instrument and the group
                            // series, both passed as shown in the combos.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == m_objNSEDataInfo.GetNSEWDMSymbolList(m_ComboBoxInstrument.Text, m_ComboBoxGroupSeries.Text, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEFAOSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }

                            break;

                        // The debt path is driven by three form flags that record which combo
                        // changed: instrument type, instrument or ISIN. Each flag that is set runs
                        // its own block and is cleared there. If no flag is set, nothing is
                        // fetched and the list stays empty.
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_DEBT:
                            l_strISINNo = m_ComboBoxISINNo.Text;

                            // The ISIN filter is normalized once, before any combo is changed. The
                            // placeholder " -SELECT- " (with its spaces), an empty text or a
                            // pending instrument-type change all become "ALL". Any other ISIN text
                            // is used as it stands.
                            if (l_strISINNo == " -SELECT- " || l_strISINNo == "" || m_bIsFromInstrumentType == true)
                            {
                                l_strISINNo = "ALL";
                            }

                            if (m_bIsFromInstrumentType == true)
                            {
                                // After an instrument-type change, the instrument and ISIN combos
                                // are refilled with empty filters before the fetch. The ISIN
                                // selection is reset only afterwards, so the fetch uses the "ALL"
                                // value worked out above.
                                this.FillNSEDEBTComboInstrumentList("", "");
                                this.FillISIN();

                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == m_objNSEDataInfo.GetNSEDEBTSymbolList(m_ComboBoxInstrument.Text, "ALL", l_strISINNo, ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEDEBTSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                                // Setting SelectedIndex on a WinForms combo raises
                                // SelectedIndexChanged when the index changes. This happens while
                                // m_bIsFromInstrumentType is still true, and the flag is cleared
                                // on the next line.
                                m_ComboBoxISINNo.SelectedIndex = 0;
                                m_bIsFromInstrumentType = false;
                            }
                            if (m_bIsFromInstrument == true)
                            {
                                // A placeholder or "ALL" ISIN makes the ISIN combo be cleared,
                                // refilled and set to its first item. The fetch then uses the
                                // combo's text after that reset, not the saved l_strISINNo.
                                if (l_strISINNo == " -SELECT- " || l_strISINNo == "ALL")
                                {
                                    m_ComboBoxISINNo.Items.Clear();
                                    m_ComboBoxISINNo.Text = "";
                                    this.FillISIN();
                                    m_ComboBoxISINNo.SelectedIndex = 0;
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == m_objNSEDataInfo.GetNSEDEBTSymbolList(m_ComboBoxInstrument.Text, "ALL", m_ComboBoxISINNo.Text, ref l_objArrSymbolList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEDEBTSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                }
                                else
                                {
                                    // A specific ISIN is passed straight from the combo text,
                                    // together with the current instrument text.
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == m_objNSEDataInfo.GetNSEDEBTSymbolList(m_ComboBoxInstrument.Text, "ALL", m_ComboBoxISINNo.Text, ref l_objArrSymbolList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEDEBTSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                }
                                // Cleared only after the fetch succeeds. A failed fetch returns
                                // early and leaves the flag set for the next call.
                                m_bIsFromInstrument = false;
                            }
                            if (m_bIsFromISIN == true)
                            {
                                // An ISIN change first refilters the instrument list using the
                                // chosen ISIN and symbol texts.
                                this.FillNSEDEBTComboInstrumentList(m_ComboBoxISINNo.Text, m_ComboBoxSymbol.Text);
                                // If the ISIN went back to the placeholder, the ISIN combo is
                                // rebuilt and reset. m_bIsFromInstrumentType is true only while
                                // SelectedIndex changes, so any handler that runs during that
                                // change sees it set, and it is false again right after.
                                if (m_ComboBoxISINNo.Text.ToString() == " -SELECT- ")
                                {
                                    m_ComboBoxISINNo.Items.Clear();
                                    this.FillISIN();
                                    m_bIsFromInstrumentType = true;
                                    m_ComboBoxISINNo.SelectedIndex = 0;
                                    m_bIsFromInstrumentType = false;
                                }
                                // Both the ISIN and symbol flags are cleared before the fetch, so
                                // even a failed fetch does not leave them set.
                                m_bIsFromISIN = false;
                                m_bIsFromSymbol = false;
                                // The ISIN passed here is the value captured before the combos
                                // were rebuilt. After a reset to the placeholder it is "ALL".
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == m_objNSEDataInfo.GetNSEDEBTSymbolList(m_ComboBoxInstrument.Text, "ALL", l_strISINNo, ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEDEBTSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }
                            break;

                        case 5: // corporate bonds
                            // Same ISIN normalization as the debt path: placeholder, empty text or
                            // a pending instrument-type change becomes "ALL".
                            l_strISINNo = m_ComboBoxISINNo.Text;

                            if (l_strISINNo == " -SELECT- " || l_strISINNo == "" || m_bIsFromInstrumentType == true)
                            {
                                l_strISINNo = "ALL";
                            }

                            // The bare type 5 acts only on an instrument-type change. Without that
                            // flag nothing is fetched and FillData gets an empty list.
                            if (m_bIsFromInstrumentType == true)
                            {
                                // Uses the same combo-refill helpers as the debt path before
                                // querying the corporate-bond broadcast list.
                                this.FillNSEDEBTComboInstrumentList("", "");
                                this.FillISIN();

                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == m_objNSEDataInfo.GetNSECORPBONDBCASTSymbolList(m_ComboBoxInstrument.Text, "ALL", l_strISINNo, ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEDEBTSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                                else
                                {
                                    // m_objArrAllSymbols ends up pointing at the same ArrayList as
                                    // l_objArrSymbolList, so the insert below changes both.
                                    // FillData's list therefore also begins with "-SELECT-". For
                                    // example, a result of ["A","B"] becomes ["-SELECT-","A","B"]
                                    // in both places. This placeholder has no surrounding spaces,
                                    // unlike " -SELECT- " used elsewhere.
                                    m_objArrAllSymbols = new System.Collections.ArrayList();
                                    m_objArrAllSymbols = l_objArrSymbolList;
                                    m_objArrAllSymbols.Insert(0, "-SELECT-");
                                }
                                // The ISIN selection is reset after the list is stored, and then
                                // the instrument-type flag is cleared.
                                m_ComboBoxISINNo.SelectedIndex = 0;
                                m_bIsFromInstrumentType = false;
                            }
                            break;


                    }
                    break;

                // INSTRUMENT_PRECIOUSMETAL handles only TERMINAL_PRECIOUS_METAL_SETS. Unlike the
                // other branches, it logs a failure at LOG_ERROR.
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_PRECIOUSMETAL:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_PRECIOUS_METAL_SETS:
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objPRECIOUSMETALDataInfo.GetPreciousMetalScripDescription(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetPreciousMetalScripInfo() Failed.", (short)LOG_ERROR);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }

                            break;

                        default:
                            break;
                    }

                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_INTL_FOREX:

                    // A second list holds cross-currency symbols so they can be appended after the
                    // spot symbols. l_objICFArrSymbolList is replaced here, so a general-feed
                    // result always starts from an empty list.
                    ArrayList l_objForexArrlist;
                    l_objForexArrlist = new ArrayList();
                    l_objICFArrSymbolList = new ArrayList();

                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FORWARD:

                            // Each forex case can add up to two Hashtable entries, one per allowed
                            // feed group. FillData then receives the Hashtable and never the plain
                            // list, as long as any key was added.
                            if (m_bFOREXAllowed == true)
                            {
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objIntlFOREXDataInfo.GetIntlFOREXFwdSymbol(ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetIntlFOREXFwdSymbol() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }

                                // The list stored under "FOREX" is the object the query filled.
                                // From here on it must not receive more symbols, which is why the
                                // next block starts a new list.
                                l_objllysis.Add("FOREX", l_objArrSymbolList);
                            }

                            if (m_bDOMESTICFOREXAllowed == true)
                            {
                                // A fresh list keeps the domestic results out of the list already
                                // stored under "FOREX". Without it both keys would point at one
                                // list and show the same symbols.
                                l_objArrSymbolList = new ArrayList();

                                // The two privilege checks are independent, and both append to the
                                // same domestic list. A user with both sees FWD symbols first and
                                // MIFOR symbols after them.
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)ENUM_INSTRUMENT_CLASS.INSTRUMENT_TP_CONTRIBUTORS, (int)ENUM_TERMINAL_TPCONTRIBUTORS_FOREX_ALLOWED_INSTRUMENT_TYPES.NODE_INSTRUMENT_FOREX_FWD))
                                {
                                    //Getting the AllTPContributor(FWD) Symbol list
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objTPContributorsDataInfo.GetTPContributorFWDSymbol(ref l_objArrSymbolList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetTPContributorFWDSymbol() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                }
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)ENUM_INSTRUMENT_CLASS.INSTRUMENT_TP_CONTRIBUTORS, (int)ENUM_TERMINAL_TPCONTRIBUTORS_FOREX_ALLOWED_INSTRUMENT_TYPES.NODE_INSTRUMENT_FOREX_MIFOR))
                                {
                                    //Getting the AllTPContributor(MIFOR) Symbol list
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objTPContributorsDataInfo.GetTPContributorFOREXMIFORSymbol(ref l_objArrSymbolList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetTPContributorFOREXMIFORSymbol() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                }

                                // Added even when neither privilege passed. Then the entry holds
                                // an empty list, but it still makes the Hashtable count non-zero,
                                // so FillData takes the Hashtable path.
                                l_objllysis.Add("DOMESTIC FOREX", l_objArrSymbolList);
                            }
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_SPOT:

                            if (m_bFOREXAllowed == true)
                            {
                                // Spot forex symbols, stored under "FOREX" only when
                                // m_bFOREXAllowed is set.
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objIntlFOREXDataInfo.GetIntlFOREXSpotSymbol(ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetIntlFOREXSpotSymbol() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }

                                l_objllysis.Add("FOREX", l_objArrSymbolList);
                            }

                            if (m_bDOMESTICFOREXAllowed == true)
                            {
                                // Fresh list for the domestic group, for the same reason as the
                                // forward case: the "FOREX" entry keeps its own list.
                                l_objArrSymbolList = new ArrayList();

                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)ENUM_INSTRUMENT_CLASS.INSTRUMENT_TP_CONTRIBUTORS, (int)ENUM_TERMINAL_TPCONTRIBUTORS_FOREX_ALLOWED_INSTRUMENT_TYPES.NODE_INSTRUMENT_FOREX_SPOT))
                                {
                                    // Getting the AllTPContributor(SPOT) Symbol list 
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objTPContributorsDataInfo.GetTPContributorSpotSymbol(ref l_objArrSymbolList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetTPContributorSpotSymbol() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                }

                                // Cross-currency symbols are collected in their own list and then
                                // appended to the end of the domestic spot list. For example, spot
                                // symbols [A,B] and cross-currency [C] give [A,B,C] under
                                // "DOMESTIC FOREX".
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)ENUM_INSTRUMENT_CLASS.INSTRUMENT_TP_CONTRIBUTORS, (int)ENUM_TERMINAL_TPCONTRIBUTORS_FOREX_ALLOWED_INSTRUMENT_TYPES.NODE_INSTRUMENT_FOREX_CROSSCURRENCY))
                                {
                                    // Getting the Cross currency rates from the list
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objTPContributorsDataInfo.GetTPContributorCrossCurrencySymbol(ref l_objForexArrlist))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetTPContributorSpotSymbol() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                    // Merging it to the list.
                                    l_objArrSymbolList.AddRange(l_objForexArrlist);
                                }

                                l_objllysis.Add("DOMESTIC FOREX", l_objArrSymbolList);
                            }

                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_CROSS_CURRENCY:

                            // The cross-currency type stores its list under "FOREX", not "DOMESTIC
                            // FOREX", and is gated only by m_bDOMESTICFOREXAllowed.
                            if (m_bDOMESTICFOREXAllowed == true)
                            {
                                l_objArrSymbolList = new ArrayList();

                                // Getting the AllTPContributor(Cross Currency) Symbol list 
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objTPContributorsDataInfo.GetTPContributorCrossCurrencySymbol(ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetTPContributorSpotSymbol() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }

                                l_objllysis.Add("FOREX", l_objArrSymbolList);
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_GENERAL_FEED:

                            l_objICFArrSymbolList = new System.Collections.ArrayList();

                            // The instrument-type combo text filters the general-feed query, and
                            // the result is stored under its own "GENERAL FEED" key.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateSymbol(m_ComboBoxInstrumentType.Text, ref l_objICFArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetGeneralFeedRBIRefRateSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }

                            l_objllysis.Add("GENERAL FEED", l_objICFArrSymbolList);

                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_TDR_FOREIGN_CURRENCY:

                            if (m_bDOMESTICFOREXAllowed == true)
                            {
                                // TDR symbols form the domestic group on their own; no other fetch
                                // adds to this list.
                                l_objArrSymbolList = new System.Collections.ArrayList();

                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objTPContributorsDataInfo.GetTPContributorFOREXTDRSymbol(ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetTPContributorFOREXTDRSymbol() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }

                                l_objllysis.Add("DOMESTIC FOREX", l_objArrSymbolList);
                            }

                            break;

                        // An unmatched forex type adds nothing, so the Hashtable stays empty and
                        // FillData gets the plain list, which is still empty.
                        default:
                            break;
                    }

                    break;

                // INSTRUMENT_LME picks a scrip query by type: metals, plastics or steels. Any
                // other type, not just a missing one, falls to the default and fetches the metal
                // index list.
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_LME:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_METALS:

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objLMEDataInfo.GetLMEMetalScripInfo(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetLMEMetalScripInfo() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_PLASTICS:
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objLMEDataInfo.GetLMEPlasticScripInfo(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetLMEPlasticScripInfo() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_STEELS:
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objLMEDataInfo.GetLMESteelScripInfo(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetLMESteelScripInfo() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        default:
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objLMEDataInfo.GetLMEMetalINDEXScripInfo(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetLMEMetalScripInfo() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_MCX_SX:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_EQUITY:
                            // The MCX_SX equity path mirrors NSE equity: a series in
                            // m_objMBSeriesHash loads market-breadth names, any other series loads
                            // symbols, and only "EQ" also loads index names. It does not store the
                            // index names on the form.
                            if (m_objMBSeriesHash.Contains(m_ComboBoxGroupSeries.Text) == false)
                            {
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXSEDataInfo.GetMCXSEEQ_BESymbolforQuickWatch(m_ComboBoxGroupSeries.Text.Trim(), ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXSEEQ_BESymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                                if (m_ComboBoxGroupSeries.Text == "EQ")
                                {
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXSEDataInfo.GetMCXSEEQIndexNames(l_objArrQuickWatchWindowType))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXSEEQIndexNames() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                }
                            }
                            else
                            {
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXSEDataInfo.GetMCXSEEQMarketBreadthNames(m_ComboBoxGroupSeries.Text, l_objArrMarketBreadthNames))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXSEEQMarketBreadthNames() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_CURRENCY:
                            // Currency and interest-rate types share GetMCXSESymbol and pass their
                            // own type as the first argument. Currency also passes the instrument
                            // text, while interest rate passes an empty string.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXSEDataInfo.GetMCXSESymbol((int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_CURRENCY,
                                m_ComboBoxInstrument.Text, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXSESymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_INTEREST_RATE:
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXSEDataInfo.GetMCXSESymbol((int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_INTEREST_RATE, "",
                                ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXSEIRDSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_DERIVATIVE:
                            // Derivatives are filtered by the instrument combo text.
                            l_strInstrument = m_ComboBoxInstrument.Text;

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXSEDataInfo.GetMCXSEDERSymbolforQuickWatch(l_strInstrument, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEFAOSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_DEBT:
                            // Debt is filtered by the group-series combo text, not the instrument
                            // combo, which is a different source from the NSE debt path.
                            l_strInstrument = m_ComboBoxGroupSeries.Text;

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMCXSEDataInfo.GetMCXSEDEBTSymbolforQuickWatch(l_strInstrument, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMCXSEDEBTSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_NCX:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            // INSTRUMENT_NCX futures are filtered by the instrument combo text.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNCXDataInfo.GetNCXFAOSymbolforQuickWatch(m_ComboBoxInstrument.Text, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNCXFAOSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }

                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_INTEREST_RATE:
                            // Interest-rate symbols depend on the exact instrument text: "FUTIRD"
                            // and "FUTIRT" each have their own query. Any other text fetches
                            // nothing and leaves the list empty.
                            if (m_ComboBoxInstrument.Text == "FUTIRD")
                            {

                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNCXDataInfo.GetNCXIRDSymbolforQuickWatch(ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNCXIRDSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }
                            else if (m_ComboBoxInstrument.Text == "FUTIRT")
                            {
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNCXDataInfo.GetNCXFUTIRTSymbolforQuickWatch(ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNCXIRDSymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }


                            break;
                        default:
                            break;
                    }
                    break;



                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_CCIL:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_RBIND_SOM:

                            // Every INSTRUMENT_CCIL case builds a new portfolio object and fills
                            // it from the form. Only the RBIND_SOM, CBLO and CROMS queries take
                            // that object as an argument.
                            l_objCCILPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForCCIL(l_objCCILPortFolioInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCCILDataInfo.GetCCILRBINDSOMSymbolList(l_objCCILPortFolioInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCCILRBINDSOMSymbolList() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_CBLO:

                            l_objCCILPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForCCIL(l_objCCILPortFolioInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCCILDataInfo.GetCCILCBLOSymbolList(l_objCCILPortFolioInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCCILRBINDSOMSymbolList() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;


                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_REPO:

                            l_objCCILPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForCCIL(l_objCCILPortFolioInfo);
                            // The REPO query takes only the result list; the portfolio object
                            // filled just before it is not passed on.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCCILDataInfo.GetCCILREPOSymbolList(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCCILRBINDSOMSymbolList() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;


                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FOREX_SPOT_CCIL:

                            l_objCCILPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForCCIL(l_objCCILPortFolioInfo);
                            // The forex-spot query likewise takes only the result list.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCCILDataInfo.GetCCILFOREXSpotSymbolList(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCCILFOREXSpotSymbolList() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_CCIL_RBI_CALL:

                            l_objCCILPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForCCIL(l_objCCILPortFolioInfo);
                            //We need to get the Symbol List from the CCIL Data Info Buffer.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCCILDataInfo.GetCCILCALLSymbolList(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCCILRBICALLSymbolList() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_CROMS:

                            l_objCCILPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForCCIL(l_objCCILPortFolioInfo);
                            // CROMS passes the filled portfolio object, like RBIND_SOM and CBLO.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCCILDataInfo.GetCCILCROMSSymbolList(l_objCCILPortFolioInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCCILRBINDSOMSymbolList() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        default:
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_MONEY_MARKET:
                    switch (f_nInstrumentType)
                    {
                        // INSTRUMENT_MONEY_MARKET has one type and an unfiltered symbol query.
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_MONEY_MARKET:
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objMoneyMarketDataInfo.GetMoneyMarketSymbol(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetMoneyMarketSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }
                    break;



                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_TP_CONTRIBUTORS:

                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FOREX_MIOIS:
                            // INSTRUMENT_TP_CONTRIBUTORS handles only the MIOIS forex type here
                            // and writes to the plain list, not the Hashtable.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objTPContributorsDataInfo.GetTPContributorFOREXMIOISSymbol(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetTPContributorFOREXMIOISSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }

                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_TULLETT:

                    // The Tullett type is first turned into a text code, and a single query then
                    // runs for every type. For example, TERMINAL_INSTR_TULLETT_FX_OPTION gives "FX
                    // OPTION". An unmatched type keeps the empty string, and the query still runs
                    // with "".
                    l_strInstrumentType = "";
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_TULLETT_FOREX_FWD:
                            l_strInstrumentType = "FWD";
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_TULLETT_FOREX_SPOT:
                            l_strInstrumentType = "SPOT";
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.INSTRUMENT_TULLETT_MONEY_MARKET:
                            l_strInstrumentType = "MM";
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_TULLETT_BOND:
                            l_strInstrumentType = "BOND";
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_TULLETT_FX_OPTION:
                            l_strInstrumentType = "FX OPTION";
                            break;
                        default:
                            break;
                    }
                    // The query runs after the switch for every instrument type, so this branch
                    // does not use the usual do-nothing default.
                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objTullettDataInfo.GetTullettCountryCode(l_strInstrumentType, ref l_objArrSymbolList))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetTullettForexFWDSymbol() Failed .", (short)LOG_WARN);
                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                    }


                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_FIMMDA:

                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FIMMDA_BENCH_INDEX:
                            // The instrument combo text is passed to the benchmark-index query as
                            // it stands.
                            l_strFixedInstrument = m_ComboBoxInstrument.Text;

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexSymbol(l_strFixedInstrument, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetFIMMDABenchmarkIndexSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }

                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_FBIL:

                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FBIL_BENCH_INDEX:
                            // Same shape as the FIMMDA branch: the instrument text goes to the
                            // FBIL benchmark-index query.
                            l_strFixedInstrument = m_ComboBoxInstrument.Text;

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objFBILDataInfo.GetFBILBenchmarkIndexSymbol(l_strFixedInstrument, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetFBILBenchmarkIndexSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }

                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_GLOBAL_INDICES:

                    TickerPlant_Common.CLINKLIST l_objLinklist = null;
                    l_objLinklist = new TickerPlant_Common.CLINKLIST();


                    // Asks m_objLorvaDexSegmentAllowed for the "Global IDX" instrument types. If
                    // that call fails, the method returns SUCCESS at once, so FillData does not
                    // run and nothing is logged.
                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objLorvaDexSegmentAllowed.GetInstrumentTypes("Global IDX", l_objLinklist))
                    {
                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.SUCCESS;
                    }


                    // Symbols are fetched only when at least one instrument type came back. With
                    // zero nodes the branch ends normally and FillData gets an empty list.
                    if (l_objLinklist.GetNoOfNodes() > 0)
                    {
                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objGlobalIndicesDataInfo.GetGlobalIndicesSymbol(ref l_objArrSymbolList))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetFIMMDABenchmarkIndexSymbol() Failed .", (short)LOG_WARN);
                            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                        }
                    }
                    break;



                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_SGX:

                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_DERIVATIVE:

                            l_objSGXPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForSGX(l_objSGXPortFolioInfo);
                            break;

                        default:
                            break;


                    }

                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_GEN_FEED:

                    switch (f_nInstrumentType)
                    {
                        // The general-feed money-markets query is filtered by the instrument-type
                        // combo text.
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_MONEY_MARKETS:

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objGeneralFeedDataInfo.GetGeneralFeedMoneyMarketsSymbol(this.m_ComboBoxInstrumentType.Text, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetGeneralFeedMoneyMarketsSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }

                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_SEASONALS:                           

                            // Seasonals use the option-type combo text as the underlying for the
                            // commodity query, not the instrument combo.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objGeneralFeedDataInfo.GetGeneralFeedCommoditySymbolFromUnderlying(this.m_ComboBoxOptionType.Text, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetGeneralFeedCommoditySymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }

                            break;

                        default:
                            break;
                    }

                    break;
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_ICE:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:
                            // All four INSTRUMENT_ICE cases fill a new portfolio object with the
                            // same FillPortFolioForICE helper. Only the query that follows
                            // differs: futures, commodities, Europe futures or Europe commodities.
                            l_objICEFOInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForICE(l_objICEFOInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objICEDataInfo.GetICEFAOSymbol(l_objICEFOInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetICEFAOSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_COMMODITY:
                            l_objICECOMInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForICE(l_objICECOMInfo);

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objICEDataInfo.GetICECommoditySymbol(l_objICECOMInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetICECommoditySymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_EUROPE_FUTURE:
                            l_objICEEUROPEFOInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForICE(l_objICEEUROPEFOInfo);

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objICEDataInfo.GetICEEUROPEFAOSymbol(l_objICEEUROPEFOInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetICEEUROPEFAOSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_EUROPE_COM:
                            l_objICEEUROPECOMInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForICE(l_objICEEUROPECOMInfo);

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objICEDataInfo.GetICEEUROPECommoditySymbol(l_objICEEUROPECOMInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetICEEUROPECommoditySymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        default:
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_NMCE:

                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNMCEDataInfo.GetNMCEFAOScripInfo(ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNMCEFAOScripInfo() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        default:
                            break;
                    }

                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_CBOT:

                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            // INSTRUMENT_CBOT FUTURE queries FX and index symbols, and COMMODITY
                            // queries commodity symbols; both take a portfolio object filled by
                            // FillPortFolioForCBOT.
                            l_objCBOTAgriInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForCBOT(l_objCBOTAgriInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCBOTDataInfo.GetCBOTFXIDXSymbol(l_objCBOTAgriInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCBOTFXIDXSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_COMMODITY:

                            l_objCBOTForexInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForCBOT(l_objCBOTForexInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCBOTDataInfo.GetCBOTCommoditySymbol(l_objCBOTForexInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCBOTCommoditySymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }

                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_CME:

                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_CUR:

                            // INSTRUMENT_CME has a currency case and an interest-rate case, each
                            // with a portfolio object from FillPortFolioForCME.
                            l_objCMEInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForCME(l_objCMEInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCMEDataInfo.GetCMECURFAOSymbol(l_objCMEInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCMECURFAOSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_INTEREST_RATE:

                            l_objCMEIRDInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForCME(l_objCMEIRDInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCMEDataInfo.GetCMECURIRDSymbol(l_objCMEIRDInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCMECURFAOSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_BURSAMALAYSIA:


                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            // The four INSTRUMENT_BURSAMALAYSIA cases pair commodity or financial
                            // with outright or calendar spread. Each fills a new portfolio object
                            // with the same helper before its query.
                            l_objBURSAMALAYSIAInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortfolioForBURSAMALAYSIA(l_objBURSAMALAYSIAInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOSymbol(l_objBURSAMALAYSIAInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetBURSAMALYSIAFAOSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_CALENDAR_SPREAD:

                            l_objBURSAMALAYSIASpreadInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortfolioForBURSAMALAYSIA(l_objBURSAMALAYSIASpreadInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADSymbol(l_objBURSAMALAYSIASpreadInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetBURSAMALYSIASPREADSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_F_FUTURE:

                            l_objBURSAMALAYSIAFInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortfolioForBURSAMALAYSIA(l_objBURSAMALAYSIAFInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOSymbol(l_objBURSAMALAYSIAFInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetBURSAMALYSIAFINANCIALFAOSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_F_CALENDAR_SPREAD:

                            l_objBURSAMALAYSIAFSpreadInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortfolioForBURSAMALAYSIA(l_objBURSAMALAYSIAFSpreadInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADSymbol(l_objBURSAMALAYSIAFSpreadInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetBURSAMALYSIAFINANCIALSPREADSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_SMX:

                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:
                            // The symbol combo gets a " -SELECT- " item at index 0 and selects it
                            // before any data is fetched. Selecting it can raise
                            // SelectedIndexChanged on that combo.
                            m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                            m_ComboBoxSymbol.SelectedIndex = 0;
                            l_objSMXInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            this.FillPortFolioForSMX(l_objSMXInfo);
                            l_objLLSMXWatchList = new TickerPlant_Common.CLINKLIST();
                            // The contract type is set to -1 after FillPortFolioForSMX, so it
                            // overrides whatever that helper put there. Moving this line above the
                            // fill call would let the helper's value win.
                            l_objSMXInfo.m_nContractType = -1;
                            // A failed fetch is only logged, and the method goes on to walk
                            // whatever nodes the list holds, possibly none. This branch never
                            // returns FAILURE.
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objSMXDataInfo.GetSMXFAOScripInfoForQuickWatch(l_objSMXInfo, ref l_objLLSMXWatchList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetSMXFAOScripInfo Failed .", (short)LOG_WARN);
                            }
                            // Each node is cast to the SMX scrip-info type, so a node of another
                            // type would throw InvalidCastException. Its display-symbol bytes
                            // become a string with trailing NUL characters removed, and Contains
                            // keeps only the first copy. For example, nodes AAA, AAA, BBB give
                            // [AAA, BBB]. Contains scans the list, so the cost grows with the
                            // square of the node count.
                            for (int i = 0; i < l_objLLSMXWatchList.GetNoOfNodes(); i++)
                            {
                                object lParam = l_objLLSMXWatchList.GetNode(i);
                                TickerPlant_SMX.CTickerPlantSMXScripInfo l_objLorvaDexSMXScripInfo = new TickerPlant_SMX.CTickerPlantSMXScripInfo();
                                l_objLorvaDexSMXScripInfo = (TickerPlant_SMX.CTickerPlantSMXScripInfo)lParam;
                                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_btDisplaySymbol);
                                if (!l_objArrSymbolList.Contains(l_strSymbol))
                                {
                                    l_objArrSymbolList.Add(l_strSymbol);
                                }
                            }
                            break;

                        default:
                            break;
                    }

                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_LIFFE:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            l_objLIFFEInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            this.FillPortFolioForLIFFE(l_objLIFFEInfo);
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objLIFFEDataInfo.GetLIFFEFAOSymbol(l_objLIFFEInfo, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCMECURFAOSymbol() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_DGCX:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:
                            {
                                // DGCX futures repeat the SMX steps: placeholder in the symbol
                                // combo, contract type forced to -1 after the fill, log-only
                                // failure, then de-duplicated display symbols.
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                l_objDGCXInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                this.FillPortFolioForDGCX(l_objDGCXInfo);
                                l_objLLDGCXWatchList = new TickerPlant_Common.CLINKLIST();
                                l_objDGCXInfo.m_nContractType = -1;
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objDGCXDataInfo.GetDGCXFAOScripInfoForQuickWatch(l_objDGCXInfo, ref l_objLLDGCXWatchList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetDGCXFAOScripInfo Failed .", (short)LOG_WARN);
                                }
                                for (int i = 0; i < l_objLLDGCXWatchList.GetNoOfNodes(); i++)
                                {
                                    object lParam = l_objLLDGCXWatchList.GetNode(i);
                                    TickerPlant_DGCX.CTickerPlantDGCXScripInfo l_objLorvaDexDGCXScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXScripInfo();
                                    l_objLorvaDexDGCXScripInfo = (TickerPlant_DGCX.CTickerPlantDGCXScripInfo)lParam;
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);
                                    if (!l_objArrSymbolList.Contains(l_strSymbol))
                                    {
                                        l_objArrSymbolList.Add(l_strSymbol);
                                    }
                                }
                            }
                            break;
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_OPTION:
                            {
                                // DGCX options use the same steps with the FNO query and FNO
                                // scrip-info type. A fetch failure is again only logged.
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                l_objDGCXFNOInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                this.FillPortFolioForDGCX(l_objDGCXFNOInfo);
                                l_objLLDGCXFNOWatchList = new TickerPlant_Common.CLINKLIST();
                                l_objDGCXFNOInfo.m_nContractType = -1;
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objDGCXDataInfo.GetDGCXFNOScripInfoForQuickWatch(l_objDGCXFNOInfo, ref l_objLLDGCXFNOWatchList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetDGCXFNOScripInfo Failed .", (short)LOG_WARN);
                                }
                                for (int i = 0; i < l_objLLDGCXFNOWatchList.GetNoOfNodes(); i++)
                                {
                                    object lParam = l_objLLDGCXFNOWatchList.GetNode(i);
                                    TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo l_objLorvaDexDGCXFNOScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo();
                                    l_objLorvaDexDGCXFNOScripInfo = (TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo)lParam;
                                    // Options read the display symbol from their own detail
                                    // member; a node that is not an FNO scrip-info object fails
                                    // the cast.
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol);
                                    if (!l_objArrSymbolList.Contains(l_strSymbol))
                                    {
                                        l_objArrSymbolList.Add(l_strSymbol);
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }

                    break;
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_BSEINX:
                    // INSTRUMENT_BSEINX does not look at f_nInstrumentType. It runs only when the
                    // instrument-type combo text is exactly "EQUITY", "FUTURE" or "SPOT", and any
                    // other text leaves the list empty.
                    if ((m_ComboBoxInstrumentType.Text == "EQUITY") || (m_ComboBoxInstrumentType.Text == "FUTURE") || (m_ComboBoxInstrumentType.Text == "SPOT"))
                    {
                        l_objBSEINXInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                        this.FillPortFolioForBSEINX(l_objBSEINXInfo);
                        l_objLLBSEINXWatchList = new TickerPlant_Common.CLINKLIST();
                        // No placeholder is inserted and the contract type is not overridden here,
                        // unlike SMX. A failed fetch is still only logged.
                        if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objBSEINXDataInfo.GetBSEINXScripInfoForQuickWatch(l_objBSEINXInfo, ref l_objLLBSEINXWatchList))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetSMXFAOScripInfo Failed .", (short)LOG_WARN);
                        }

                        for (int i = 0; i < l_objLLBSEINXWatchList.GetNoOfNodes(); i++)
                        {
                            object lParam = l_objLLBSEINXWatchList.GetNode(i);
                            TickerPlant_BSEINX.CTickerPlantBSEINXScripInfo l_objLorvaDexBSEINXScripInfo = new TickerPlant_BSEINX.CTickerPlantBSEINXScripInfo();
                            l_objLorvaDexBSEINXScripInfo = (TickerPlant_BSEINX.CTickerPlantBSEINXScripInfo)lParam;
                            // Symbols here come from the asset-symbol bytes, not a display symbol.
                            // They are stripped of trailing NULs and de-duplicated the same way.
                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol);
                            if (!l_objArrSymbolList.Contains(l_strSymbol))
                            {
                                l_objArrSymbolList.Add(l_strSymbol);
                            }
                        }
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_GBOT:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            {
                                // GBOT futures follow the SMX steps, then also load index names,
                                // whose failure does return FAILURE.
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                l_objGBOTInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                this.FillPortFolioForGBOT(l_objGBOTInfo);
                                l_objLLGBOTWatchList = new TickerPlant_Common.CLINKLIST();
                                l_objGBOTInfo.m_nContractType = -1;
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objGBOTDataInfo.GetGBOTFAOScripInfoForQuickWatch(l_objGBOTInfo, ref l_objLLGBOTWatchList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetSMXFAOScripInfo Failed .", (short)LOG_WARN);
                                }
                                for (int i = 0; i < l_objLLGBOTWatchList.GetNoOfNodes(); i++)
                                {
                                    object lParam = l_objLLGBOTWatchList.GetNode(i);
                                    TickerPlant_GBOT.CTickerPlantGBOTScripInfo l_objLorvaDexGBOTScripInfo = new TickerPlant_GBOT.CTickerPlantGBOTScripInfo();
                                    l_objLorvaDexGBOTScripInfo = (TickerPlant_GBOT.CTickerPlantGBOTScripInfo)lParam;
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDisplaySymbol);
                                    if (!l_objArrSymbolList.Contains(l_strSymbol))
                                    {
                                        l_objArrSymbolList.Add(l_strSymbol);
                                    }
                                }
                                // The index type comes from the instrument-type combo text. For
                                // example, "OPTION" gives TERMINAL_INSTR_OPTION. Text other than
                                // FUTURE, OPTION, SPOT or SPREAD leaves 0, and 0 is still passed
                                // to GetGBOTFAOIndexNames.
                                int l_nIndexType = 0;
                                switch (m_ComboBoxInstrumentType.Text)
                                {
                                    case "FUTURE":
                                        l_nIndexType = (int)ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE;
                                        break;
                                    case "OPTION":
                                        l_nIndexType = (int)ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_OPTION;
                                        break;
                                    case "SPOT":
                                        l_nIndexType = (int)ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_SPOT;
                                        break;
                                    case "SPREAD":
                                        l_nIndexType = (int)ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_SPREAD;
                                        break;
                                }
                                // Unlike the scrip fetch above, a failure here returns FAILURE. By
                                // then the plain list may already hold symbols, but FillData does
                                // not run.
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objGBOTDataInfo.GetGBOTFAOIndexNames(l_nIndexType, ref l_objArrQuickWatchWindowType))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetGBOTFAOIndexNames() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                    break;
                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_BFX:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            {
                                // BFX futures repeat the GBOT steps: placeholder, contract type
                                // -1, log-only scrip failure, de-duplicated display symbols, then
                                // index names.
                                m_ComboBoxSymbol.Items.Insert(0, " -SELECT- ");
                                m_ComboBoxSymbol.SelectedIndex = 0;
                                l_objBFXInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                this.FillPortFolioForBFX(l_objBFXInfo);
                                l_objLLBFXWatchList = new TickerPlant_Common.CLINKLIST();
                                l_objBFXInfo.m_nContractType = -1;
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objBFXDataInfo.GetBFXFAOScripInfoForQuickWatch(l_objBFXInfo, ref l_objLLBFXWatchList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetSMXFAOScripInfo Failed .", (short)LOG_WARN);
                                }
                                for (int i = 0; i < l_objLLBFXWatchList.GetNoOfNodes(); i++)
                                {
                                    object lParam = l_objLLBFXWatchList.GetNode(i);
                                    TickerPlant_BFX.CTickerPlantBFXScripInfo l_objLorvaDexBFXScripInfo = new TickerPlant_BFX.CTickerPlantBFXScripInfo();
                                    l_objLorvaDexBFXScripInfo = (TickerPlant_BFX.CTickerPlantBFXScripInfo)lParam;
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_btDisplaySymbol);
                                    if (!l_objArrSymbolList.Contains(l_strSymbol))
                                    {
                                        l_objArrSymbolList.Add(l_strSymbol);
                                    }
                                }
                                // Same text-to-type mapping as GBOT; unmatched text passes 0.
                                int l_nIndexType = 0;
                                switch (m_ComboBoxInstrumentType.Text)
                                {
                                    case "FUTURE":
                                        l_nIndexType = (int)ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE;
                                        break;
                                    case "OPTION":
                                        l_nIndexType = (int)ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_OPTION;
                                        break;
                                    case "SPOT":
                                        l_nIndexType = (int)ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_SPOT;
                                        break;
                                    case "SPREAD":
                                        l_nIndexType = (int)ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_SPREAD;
                                        break;
                                }
                                // A failed index-name fetch returns FAILURE and skips FillData.
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objBFXDataInfo.GetBFXFAOIndexNames(l_nIndexType, ref l_objArrQuickWatchWindowType))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetBFXFAOIndexNames() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_USE:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:

                            // INSTRUMENT_USE queries m_objBCXFAODataInfo with a portfolio object
                            // from FillPortFolioForUSE. It inserts no placeholder and sets no
                            // contract type.
                            l_objUSEInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                            this.FillPortFolioForUSE(l_objUSEInfo);
                            l_objLLUSEWatchList = new TickerPlant_Common.CLINKLIST();
                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objBCXFAODataInfo.GetBCXFAOScripInfoForQuickWatch(l_objUSEInfo, ref l_objLLUSEWatchList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxInstrument_SelectedIndexChanged()", "GetSMXFAOScripInfo Failed .", (short)LOG_WARN);
                            }
                            // The instrument id is read back from the portfolio object after
                            // FillPortFolioForUSE and the query have run, so it reflects what
                            // those calls left in it.
                            int l_nIndexType = l_objUSEInfo.m_nInstrumentId;
                            if ((l_nIndexType == (int)ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_OPTION) || (l_nIndexType == (int)ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE))
                            {
                                for (int i = 0; i < l_objLLUSEWatchList.GetNoOfNodes(); i++)
                                {
                                    object lParam = l_objLLUSEWatchList.GetNode(i);
                                    TickerPlant_USE.CTickerPlantBCXFAOScripInfo l_objLorvaDexBCXFAOScripInfo = new TickerPlant_USE.CTickerPlantBCXFAOScripInfo();
                                    l_objLorvaDexBCXFAOScripInfo = (TickerPlant_USE.CTickerPlantBCXFAOScripInfo)lParam;
                                    // Symbols come from the m_btSymbol bytes, stripped of trailing
                                    // NULs and added only once.
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol);
                                    if (!l_objArrSymbolList.Contains(l_strSymbol))
                                    {
                                        l_objArrSymbolList.Add(l_strSymbol);
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < l_objLLUSEWatchList.GetNoOfNodes(); i++)
                                {
                                    object lParam = l_objLLUSEWatchList.GetNode(i);
                                    TickerPlant_USE.CTickerPlantBCXFAOScripInfo l_objLorvaDexBCXFAOScripInfo = new TickerPlant_USE.CTickerPlantBCXFAOScripInfo();
                                    l_objLorvaDexBCXFAOScripInfo = (TickerPlant_USE.CTickerPlantBCXFAOScripInfo)lParam;
                                    string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol);
                                    if (!l_objArrSymbolList.Contains(l_strSymbol))
                                    {
                                        l_objArrSymbolList.Add(l_strSymbol);
                                    }
                                }
                            }

                            break;

                        default:
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_ECOIND:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_ECONOMIC_DATA:
                            {

                                // Economic data is filtered by two texts: the instrument combo as
                                // the portfolio and the group-series combo as the instrument.
                                l_strSelectedPortfolio = m_ComboBoxInstrument.Text;
                                l_strSelectedSTPInstrument = m_ComboBoxGroupSeries.Text;
                                // The query runs only when neither text equals " -SELECT- "
                                // exactly, spaces included. If either still shows the placeholder,
                                // the branch ends with an empty list and FillData still runs.
                                if ((l_strSelectedPortfolio != " -SELECT- ") && (l_strSelectedSTPInstrument != " -SELECT- "))
                                {
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objECOINDDataInfo.GetEconDataSymbolList(l_strSelectedPortfolio,
                                        l_strSelectedSTPInstrument, ref l_objArrSymbolList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetEconDataSymbolList() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                }

                            }
                            break;

                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_ECONOMIC_DATA_INDIA:
                            {
                                l_strSelectedPortfolio = m_ComboBoxInstrument.Text;
                                l_strSelectedSTPInstrument = m_ComboBoxGroupSeries.Text;
                                // The India economic-data path applies the same two-placeholder
                                // guard before its own query.
                                if ((l_strSelectedPortfolio != " -SELECT- ") && (l_strSelectedSTPInstrument != " -SELECT- "))
                                {
                                    if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objECOINDDataInfo.GetEconIndiaDataSymbolList(l_strSelectedPortfolio,
                                        l_strSelectedSTPInstrument, ref l_objArrSymbolList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetEconDataSymbolList() Failed .", (short)LOG_WARN);
                                        return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }

                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_DCE:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_FUTURE:
                            {
                                String l_strInstrumentSub = m_ComboBoxInstrument.Text;
                                // The DCE session code uses the same mapping as NYMEX: empty or
                                // unmatched text gives 0, "RTH" gives 1 and "ETH" gives 2. Here it
                                // is an int, not a byte.
                                int l_nSessionInd = 0;
                                if (m_ComboBoxSessionIndicator.Text != "")
                                {
                                    switch (m_ComboBoxSessionIndicator.Text)
                                    {
                                        case "RTH":
                                            l_nSessionInd = 1;
                                            break;
                                        case "ETH":
                                            l_nSessionInd = 2;
                                            break;
                                    }
                                }
                                // The option type is always passed as an empty string; only the
                                // instrument text and session code vary.
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objDCEDataInfo.GetDCEFAOSymbol(l_strInstrumentSub, "", l_nSessionInd, ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCOMEXFAOSymbol() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_CSE:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_CSE:
                            // Both sides are trimmed before comparing, so " -SELECT- " is compared
                            // as "-SELECT-". Any other series, for example "  INDEX " trimmed to
                            // "INDEX", goes to the index path instead of the symbol path. The
                            // placeholder matches neither and fetches nothing.
                            if ((m_ComboBoxGroupSeries.Text.Trim() != Convert.ToString(" -SELECT- ").Trim()) && (m_ComboBoxGroupSeries.Text.Trim() != Convert.ToString("INDEX").Trim()))
                            {
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCSEDataInfo.GetCSESymbolforQuickWatch(m_ComboBoxGroupSeries.Text.Trim(), ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCSESymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }
                            else if (m_ComboBoxGroupSeries.Text.Trim() == Convert.ToString("INDEX").Trim())
                            {
                                // For the INDEX series the index list is fetched twice: once into
                                // the plain symbol list and once into the window-type list.
                                // FillData gets the same names in both.
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCSEDataInfo.GetCSEIndexforQuickWatch(ref l_objArrSymbolList))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCSESymbolforQuickWatch() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                                if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objCSEDataInfo.GetCSEIndexforQuickWatch(ref l_objArrQuickWatchWindowType))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetCSEIndexforQuickWatch() Failed .", (short)LOG_WARN);
                                    return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_ACE:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_ACE:
                            // INSTRUMENT_ACE is filtered by the instrument-type combo text.
                            l_strInstrumentType = m_ComboBoxInstrumentType.Text;

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objACEDataInfo.GetACEFAOScripInfo(l_strInstrumentType, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetACEFAOScripInfo() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        default:
                            break;
                    }
                    break;

                case (int)TickerPlant_Common.ENUM_INSTRUMENT_CLASS.INSTRUMENT_NSEL:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_Common.ENUM_TERMINAL_INSTRUMENT_TYPE.TERMINAL_INSTR_NSEL:
                            // INSTRUMENT_NSEL spot scrips are also filtered by the instrument-type
                            // combo text.
                            l_strInstrumentType = m_ComboBoxInstrumentType.Text;

                            if ((int)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE == (int)m_objNSELDataInfo.GetNSELSPOTScripInfo(l_strInstrumentType, ref l_objArrSymbolList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog((String)TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSELSPOTScripInfo() Failed .", (short)LOG_WARN);
                                return (short)TickerPlant_Common.ENUM_RETURN_VALUE.FAILURE;
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            // Only the INSTRUMENT_BSE equity and INTL_FOREX paths can add Hashtable entries. With
            // at least one entry, FillData gets the Hashtable and the plain list is ignored.
            // Otherwise it gets the plain list, which may be empty. The index-name and
            // market-breadth lists are passed either way.
            if (l_objllysis.Count > 0)
            {
                FillData(f_nSegmentId, f_nInstrumentType, l_objllysis, l_objArrQuickWatchWindowType, l_objArrMarketBreadthNames);
            }
            else
            {
                FillData(f_nSegmentId, f_nInstrumentType, l_objArrSymbolList, l_objArrQuickWatchWindowType, l_objArrMarketBreadthNames);
            }
            // Reached on every path that did not return early, including unmatched segments and
            // types. SUCCESS means FillData was called, not that any symbols were found.
            return (short)TickerPlant_Common.ENUM_RETURN_VALUE.SUCCESS;
        }

    }
}
