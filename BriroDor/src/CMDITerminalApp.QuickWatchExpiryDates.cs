#region Description :
//  This files contains all the functions relate to Quick Watch.
#endregion

#region NameSpaces
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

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
using TickerPlant_BURSAMALAYSIA ;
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
using TickerPlant_MCX_SE;
using DalvaRix;
#endregion

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Form_Events
        #region UI_Creation
        //-------------------------------------------------------------------------------
        // Function Name:	GetExpiryDate
        //-------------------------------------------------------------------------------
        // Parameter:
        // Input :  Segment, instrument type, symbol, option type, instrument and session.
        // Output :	Fills the expiry dates of the selected contract.
        // Description: Returns 0 on success and -1 on failure.
        //-------------------------------------------------------------------------------
        private short GetExpiryDate(int f_nSegmentId, int f_nInstrumentType, string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, ref ArrayList f_nArrayExpiryDates)
        {
            // Picks the exchange data object that matches the segment and lets it append that
            // contract's expiry dates to the list passed by ref. This method does not clear the
            // list. Every data call is tested for -1; the first failure is logged under the quick
            // watch log name and ends the method with -1. A segment that no case names changes
            // nothing and ends with 0. Which overload runs, and which of the symbol, option type,
            // instrument, instrument type and session arguments it receives, differs from one
            // segment to the next.
            switch (f_nSegmentId)
            {
                // NSE commodity passes only the option type and symbol. The instrument, instrument
                // type and session arguments are not used in this case.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NSE_COMM:
                    if (-1 == m_objNSECOMDataInfo.GetExpiryDates(f_strOptionType, f_strSymbol, true, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NSECOM GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                        return -1;
                    }
                    break;
                // BSE commodity uses the same call shape as NSE commodity, with option type and
                // symbol only.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BSE_COMM:
                    if (-1 == m_objBSECOMDataInfo.GetExpiryDates(f_strOptionType, f_strSymbol, true, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "BSECOM GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                        return -1;
                    }
                    break;
                // ICEX also takes option type and symbol only. A failure returns -1 before
                // anything else runs.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_ICEX:
                    if (-1 == m_objICEXDataInfo.GetExpiryDates(f_strOptionType, f_strSymbol, true, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "MCX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                        return -1;
                    }
                    break;

                // MCX branches on the instrument text. Each instrument calls a different overload,
                // so the order of arguments must match the branch that is taken.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_MCX:
                    switch (f_strInstrument)
                    {
                        // The two option instruments fall through to one call that takes the
                        // instrument first and then the option type.
                        case "OPTFUT":
                        case "OPTCOM":
                            if (-1 == m_objMCXDataInfo.GetExpiryDates(f_strInstrument, f_strOptionType, f_strSymbol, true, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "MCX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                return -1;
                            }
                            break;
                        default:
                            // Every other MCX instrument uses the overload without an option type;
                            // the symbol comes first and the instrument comes after the flag.
                            if (-1 == m_objMCXDataInfo.GetExpiryDates(f_strSymbol, true, f_strInstrument, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "MCX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                return -1;
                            }
                            break;
                    }

                    break;
                // NCDEX sends only OPTFUT to the overload that takes option type and instrument;
                // every other instrument is looked up by symbol alone.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NCDEX:
                    switch (f_strInstrument)
                    {
                        case "OPTFUT":
                            if (-1 == m_objNCDEXDataInfo.GetExpiryDates(f_strInstrument, f_strOptionType, f_strSymbol, true, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "MCX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                return -1;
                            }
                            break;
                        default:
                            if (-1 == m_objNCDEXDataInfo.GetExpiryDates(f_strSymbol, true, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NCDEX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                return -1;
                            }
                            break;
                    }

                    break;
                // NYMEX and COMEX are the only cases above this point that pass the session
                // indicator, so dates can differ by session for the same symbol.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NYMEX:
                    if (-1 == m_objNYMEXDataInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSessionIndicator, true,
                                                                ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NYMEX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                        return -1;
                    }
                    break;
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_COMEX:
                    if (-1 == m_objCOMEXDataInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSessionIndicator, true,
                                                                ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "COMEX GetExpiryDates() failed",
                                           (short)EErrorLog.ERR_LOG);
                        return -1;
                    }
                    break;
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BSE_EQUITY:
                    // For BSE equity the dates come from the NSE data object. An instrument type
                    // equal to LORVADEX_INSTRUMENT_NONE_INDEX is passed as a string to one
                    // overload, and any other type uses the overload that takes the option type.
                    if (f_nInstrumentType == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_NONE_INDEX)
                    {
                        if (-1 == m_objNSEDataInfo.GetExpiryDates(f_strSymbol, f_strInstrument, true, f_nInstrumentType.ToString(), ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NSE GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                    }
                    else
                    {
                        if (-1 == m_objNSEDataInfo.GetExpiryDates(f_strSymbol, f_strInstrument, f_strOptionType, true,
                                                                  ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NSE GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                    }
                    break;

                // MCXSE switches on the instrument type combo box text, not on the
                // f_nInstrumentType parameter. The result therefore depends on what the form shows
                // at the time of the call.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_MCXSE:

                    switch (m_ComboBoxInstrumentType.Text)
                    {
                        // With no instrument type selected, the method returns success without
                        // asking for dates, so the list stays as it was.
                        case "":
                            return 0;
                        // Currency derivatives pass the CD segment constant together with
                        // instrument, symbol and option type.
                        case "CDS":

                            if (-1 == m_objMCXSEDataInfo.GetExpiryDates(TickerPlant_Common.CMCXSECommon.CD_SEGMENT, f_strInstrument, f_strSymbol, f_strOptionType, true, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "MCXSE GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                return -1;
                            }
                            break;
                        // Interest rate derivatives need only the IRD segment constant and the
                        // symbol.
                        case "IRD":
                            if (-1 == m_objMCXSEDataInfo.GetExpiryDates(TickerPlant_Common.CMCXSECommon.IRD_SEGMENT, f_strSymbol, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "MCXSE GetMCXSEIRDExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                return -1;
                            }
                            break;
                        // F&O goes through a separate method that takes no flag argument.
                        // Instrument type text that none of these three cases names adds nothing
                        // and still returns 0.
                        case "F&O":
                            if (-1 == m_objMCXSEDataInfo.GetMCXSEDERExpiryDates(f_strSymbol, f_strInstrument, f_strOptionType, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetMCXSEDERExpiryDates()", "MCXSE GetMCXSEDERExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                return -1;
                            }
                            break;

                    }
                    break;
                // NCEX also reads the instrument type combo box; empty text returns 0 at once, and
                // text other than F&O or IRD leaves the list untouched.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NCEX:
                    switch (m_ComboBoxInstrumentType.Text)
                    {
                        case "":
                            return 0;
                        case "F&O":
                            if (-1 == m_objNCXDataInfo.GetExpiryDates(f_strInstrument, f_strSymbol, f_strOptionType, true, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NCXFAO GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                return -1;
                            }
                            break;
                        // Within IRD, only the FUTIRD and FUTIRT instruments fetch dates, each
                        // from its own method. Any other instrument falls through to break and
                        // returns 0 with no dates added.
                        case "IRD":

                            if (f_strInstrument == "FUTIRD")
                            {
                                if (-1 == m_objNCXDataInfo.GetNCXIRDExpiryDates(f_strSymbol, true, ref f_nArrayExpiryDates))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NCXFAO GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                    return -1;
                                }
                            }
                            else if (f_strInstrument == "FUTIRT")
                            {
                                if (-1 == m_objNCXDataInfo.GetNCXIRTExpiryDates(f_strSymbol, true, ref f_nArrayExpiryDates))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NCXFAO GetNCXIRTExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                    return -1;
                                }

                            }
                            break;
                    }
                    break;

                // ICE passes the numeric instrument type together with option type, instrument and
                // session, so all five selections narrow the lookup.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_ICE:
                    {
                        if (-1 == m_objICEDataInfo.GetExpiryDates(f_strSymbol, f_nInstrumentType, f_strOptionType, f_strInstrument, f_nSessionIndicator, true, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "ICE GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }


                // NMCE looks up dates by symbol alone; option type and instrument are ignored.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NMCE:
                    {
                        if (-1 == m_objNMCEDataInfo.GetExpiryDates(f_strSymbol, true, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NMCE FAOGetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }

                // CBOT, CME, Bursa Malaysia and LIFFE below use the same seven-argument shape as
                // ICE: symbol, instrument type, option type, instrument, session, flag and list.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_CBOT:
                    {
                        if (-1 == m_objCBOTDataInfo.GetExpiryDates(f_strSymbol, f_nInstrumentType, f_strOptionType, f_strInstrument, f_nSessionIndicator, true, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "CBOT GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_CME:
                    {
                        if (-1 == m_objCMEDataInfo.GetExpiryDates(f_strSymbol, f_nInstrumentType, f_strOptionType, f_strInstrument, f_nSessionIndicator, true, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "CME GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }

                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BURSAMALAYSIA:
                    {
                        if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAExpiryDates(f_strSymbol, f_nInstrumentType, f_strOptionType, f_strInstrument, f_nSessionIndicator, true, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "BURSAMALAYSIA GetBURSAMALYSIAExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_SMX:
                    {
                        // The option type parameter is overwritten with the option type combo box
                        // text before the call, so for SMX the caller's value has no effect. GBOT,
                        // BFX, BCXFAO and BSEINX below do the same.
                        f_strOptionType = m_ComboBoxOptionType.Text;
                        if (-1 == m_objSMXDataInfo.GetExpiryDates(f_strSymbol, true, f_strInstrument, f_strOptionType, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "SMX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_LIFFE:
                    {
                        if (-1 == m_objLIFFEDataInfo.GetExpiryDates(f_strSymbol, f_nInstrumentType, f_strOptionType, f_strInstrument, f_nSessionIndicator, true, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "LIFFE GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }
                // DGCX sends the four named instruments to GetFNOExpiryDates and any other
                // instrument to GetExpiryDates; both take symbol, flag and instrument.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_DGCX:
                    //DGCX
                    switch (f_strInstrument)
                    {
                        case "FUTURES":
                        case "OPTION":
                        case "SPREAD":
                        case "SPOT":
                            if (-1 == m_objDGCXDataInfo.GetFNOExpiryDates(f_strSymbol, true, f_strInstrument, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "DGCX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                return -1;
                            }
                            break;
                        default:
                            if (-1 == m_objDGCXDataInfo.GetExpiryDates(f_strSymbol, true, f_strInstrument, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "DGCX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                                return -1;
                            }
                            break;
                    }
                    break;

                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_GBOT:
                    {
                        f_strOptionType = m_ComboBoxOptionType.Text;
                        if (-1 == m_objGBOTDataInfo.GetExpiryDates(f_strSymbol, true, f_strInstrument, f_strOptionType,  ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "GBOt GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BFX:
                    {
                        f_strOptionType = m_ComboBoxOptionType.Text;
                        if (-1 == m_objBFXDataInfo.GetExpiryDates(f_strSymbol, true, f_strInstrument, f_strOptionType, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "SMX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BCXFAO:
                    {
                        f_strOptionType = m_ComboBoxOptionType.Text;
                        if (-1 == m_objBCXFAODataInfo.GetExpiryDates(f_strSymbol, true, f_strInstrument, f_strOptionType, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "SMX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BSEINX:
                    {
                        f_strOptionType = m_ComboBoxOptionType.Text;
                        if (-1 == m_objBSEINXDataInfo.GetExpiryDates(f_strSymbol, true, f_strInstrument, f_strOptionType, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "SMX GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }
                // DCE passes option type, instrument and session but not the numeric instrument
                // type.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_DCE:
                    {
                        if (-1 == m_objDCEDataInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSessionIndicator, true, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "DCE GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }
                        break;
                    }
                // ACE uses the symbol-only lookup, like NMCE.
                case TickerPlant_Common.CCommonGlobalVariables.LORVADEX_ACE:
                    {
                        if (-1 == m_objACEDataInfo.GetExpiryDates(f_strSymbol, true, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "ACE GetExpiryDates() failed", (short)EErrorLog.ERR_LOG);
                            return -1;
                        }

                        break;
                    }
            }
            // Reached after a successful fetch or for a segment with no case. Either way the
            // caller sees 0, so a 0 result does not mean dates were added.
            return 0;
        }
        /// <summary>
        /// Rebuilds the expiry date combo box from raw expiry values. Each value is turned into
        /// display text from a segment-chosen base date, entries that CheckForExpiry flags off are
        /// skipped, and for listed segments and instrument selections a " -SELECT- " header and the
        /// NEAR/NEXT/FAR shortcuts are put in front. The list always ends non-empty with the first
        /// item selected, unless CheckForExpiry returns -1.
        /// </summary>
        public void FillExpiryDate(int f_nSegmentId, ArrayList f_nArrayExpiryDate)
        {
            // ArrayList.Sort uses the default comparer: ascending numbers for Int32 values and
            // ordinal-culture string order for the spread strings. Mixing types in the list makes
            // Sort throw.
            f_nArrayExpiryDate.Sort();
            // Items are cleared before filling, so a repeated call replaces the list instead of
            // appending to it.
            m_ComboBoxExpiryDate.Items.Clear();
            DateTime l_DateStart;
            // Starts at 1, which means show the entry. CheckForExpiry can change it through ref on
            // each call, and the value left by the last call is read again after the loops.
            short f_nSetFlag = 1;
            // The segments listed here, and CME below, send expiry values as seconds from the 1970
            // base named in the trailing comment. Each value is added as seconds to this base
            // date.
            if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_MCX ||
                f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BSE_COMM ||
                f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_CBOT ||
                f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BURSAMALAYSIA ||
               f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_LIFFE ||
               f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_GBOT ||
                f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BFX ||
                f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BCXFAO ||
               f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_MCXSE) // AS PER NEW FORMAT EXPIRY DATE VALUE IS IN SECONDS FROM 1/1/1970 
            {
                l_DateStart = System.Convert.ToDateTime("1970-01-01");
            }
            else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_CME)
            {
                l_DateStart = System.Convert.ToDateTime("1970-01-01");
            }
            else
            {
                // All other segments, SGX and NSE among them, count seconds from a 1980 base. A
                // segment put in the wrong group is shown ten years off.
                l_DateStart = System.Convert.ToDateTime("01/01/1980");
            }
            string l_strExpiryDateString = "";
            // Only NSE index with the spread instrument type enters this branch, where each
            // element is a "start|end" string instead of a single Int32.
            if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NSE_INDEX
                && this.m_ComboBoxInstrumentType.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_TYPE_SPREAD)
            {
                // The map from display text to raw string is rebuilt on every fill, so text picked
                // from the combo box can later be looked up to get its raw pair.
                m_objExpiryDates.Clear();

                foreach (String l_objExpiryDate in f_nArrayExpiryDate)
                {
                    // The shared time stamp is the reference time passed to CheckForExpiry for
                    // every entry.
                    int l_nLTT = 0;
                    l_nLTT = m_nTimeStamp;
                    // Field 0 of the split is the start leg in seconds. A string without a number
                    // there makes ToInt32 throw, and a string without a '|' makes index 1 below
                    // throw.
                    Int32 l_nExpiryDateStart = System.Convert.ToInt32((l_objExpiryDate.Split('|'))[0]);
                    // A -1 result returns at once. The combo box keeps whatever was added so far,
                    // with no header, no N/A and no selection set.
                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(f_nSegmentId, 
                        l_nLTT, l_nExpiryDateStart, ref f_nSetFlag))
                    {
                        return;
                    }
                    // Only the month is kept. "MMM" gives the abbreviated month in the current
                    // culture, which is then upper-cased, so day and year are dropped.
                    string l_strExpiryDateString_Start = l_DateStart.AddSeconds(System.Convert.ToInt32(l_nExpiryDateStart)).ToString("MMM").ToUpper();
                    Int32 l_nExpiryDateEnd = System.Convert.ToInt32((l_objExpiryDate.Split('|'))[1]);
                    string l_strExpiryDateString_End = l_DateStart.AddSeconds(System.Convert.ToInt32(l_nExpiryDateEnd)).ToString("MMM").ToUpper();
                    // For example, a start leg in January and an end leg in February give
                    // "JAN-FEB". Two pairs with the same months produce the same text.
                    l_strExpiryDateString = l_strExpiryDateString_Start + "-" + l_strExpiryDateString_End;

                    // The map entry is added whether or not the flag hides the entry, so the map
                    // can hold pairs that do not appear in the combo box.
                    m_objExpiryDates.Add(l_strExpiryDateString, l_objExpiryDate);
                    if (f_nSetFlag == 1)
                        m_ComboBoxExpiryDate.Items.Add(l_strExpiryDateString);
                }

            }
            else
            {
                // The foreach casts each element to Int32, so every element on this path must be a
                // boxed Int32. Any other type throws InvalidCastException.
                foreach (Int32 l_nExpiryDate in f_nArrayExpiryDate)
                {
                    int l_nLTT = 0;
                    l_nLTT = m_nTimeStamp;
                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(f_nSegmentId, l_nLTT, 
                        l_nExpiryDate, ref f_nSetFlag))
                    {
                        return;
                    }

                    // Only entries that CheckForExpiry leaves at 1 get a line. The flag is not
                    // reset to 1 between entries, so a 0 stays until the next call changes it.
                    if (f_nSetFlag == 1)
                    {
                        // CME shows month and year only, for example "MAR 2025"-style text in the
                        // "MMM yyyy" pattern. Two CME expiries in the same month give identical
                        // lines.
                        if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_CME)
                        {
                            l_strExpiryDateString = l_DateStart.AddSeconds(
                                 System.Convert.ToInt32(l_nExpiryDate)).ToString("MMM yyyy").ToUpper();
                        }
                        else
                        {
                            // Everything else shows "dd MMM yyyy", upper-cased. For example, a
                            // value of 86400 lands one day after the base date and prints day 02
                            // of the base month and year.
                            l_strExpiryDateString = l_DateStart.AddSeconds(
                            System.Convert.ToInt32(l_nExpiryDate)).ToString("dd MMM yyyy").ToUpper();
                        }
                        m_ComboBoxExpiryDate.Items.Add(l_strExpiryDateString);
                    }
                }
            }
            // The header and shortcuts are added only when at least one date line was added, so an
            // empty result gets only N/A below.
            if (m_ComboBoxExpiryDate.Items.Count >= 1)
            {
                // Index 0 is the prompt. Dates shift down by one, or by four when the shortcuts
                // are added next.
                m_ComboBoxExpiryDate.Items.Insert(0, " -SELECT- ");
                // The first branch whose segment test matches decides about the shortcuts, and
                // later branches for the same segment are not checked. Several branches test the
                // instrument combo box, and some test the instrument type combo box.
                if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NSE_INDEX)
                {
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_INDEX
                        || m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_STOCK)
                    {
                        // With two dates the list becomes " -SELECT- ", NEAR, NEXT, FAR, then the
                        // two dates in sorted order, and index 0 is selected at the end.
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BSE_COMM &&
                    m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                {
                    m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                    m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                    m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NSE_COMM &&
                    m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                {
                    m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                    m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                    m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_ICEX)
                {
                    m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                    m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                    m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_ICE)
                {
                    // ICE, CBOT, CME, COMEX, NYMEX, DCE and LIFFE add the shortcuts only when the
                    // instrument text is the commodity future constant.
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_CBOT)
                {
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_CME)
                {
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BURSAMALAYSIA)
                {
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT
                        || m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_SPREAD)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_COMEX
                        || f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NYMEX)
                {
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_SMX)
                {
                    // SMX, GBOT, BSEINX and BCXFAO compare the instrument type combo box, not the
                    // instrument combo box, with the commodity future constant.
                    if (m_ComboBoxInstrumentType.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_GBOT || f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BSEINX)
                {
                    if (m_ComboBoxInstrumentType.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BCXFAO)
                {
                    if (m_ComboBoxInstrumentType.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_DCE)
                {
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_LIFFE)
                {
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NCDEX)
                {
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BSE_EQUITY || f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NCDEX)
                {
                    // Here the test is on the FUTCOM field id or the index future field id in the
                    // instrument combo box. NCEX and NMCE below use the same pair.
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_FIELD_ID_FUTCOM ||
                        m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_INDEX)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NCEX)
                {
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_FIELD_ID_FUTCOM ||
                        m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_INDEX)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NMCE)
                {
                    if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_FIELD_ID_FUTCOM ||
                        m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_INDEX)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_MCXSE)
                {
                    // MCXSE adds the shortcuts for a commodity future instrument type, or for any
                    // of the four named instruments: option currency, index future, stock future
                    // and IRD future.
                    if (m_ComboBoxInstrumentType.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT
                        || m_ComboBoxInstrument.Text == TickerPlant_Common.CMCXSECommon.INSTRUMENT_FIELD_ID_OPT_CURR
                        || m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_INDEX
                        || m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_STOCK
                        || m_ComboBoxInstrument.Text == TickerPlant_Common.CMCXSECommon.INSTRUMENT_FIELD_ID_FUTURE_IRD)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_NCDEX_SPOT)
                {
                    // NCDEX spot uses the same five-way test as MCXSE, including the MCXSE
                    // constants for option currency and IRD future.
                    if (m_ComboBoxInstrumentType.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT
                        || m_ComboBoxInstrument.Text == TickerPlant_Common.CMCXSECommon.INSTRUMENT_FIELD_ID_OPT_CURR
                        || m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_INDEX
                        || m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_STOCK
                        || m_ComboBoxInstrument.Text == TickerPlant_Common.CMCXSECommon.INSTRUMENT_FIELD_ID_FUTURE_IRD)
                    {
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
                else
                {
                    // This group is reached only by segments that no earlier branch matched. It
                    // checks the instrument type for commodity futures, or the instrument for
                    // option currency.
                    if ((f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_MCX) || (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_CME)
                        || f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_LIFFE || f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_GBOT
                        || f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BSEINX || f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_SMX
                        || f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BCXFAO || f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BFX)
                    {
                        if (m_ComboBoxInstrumentType.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT
                            || m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_FIELD_ID_OPT_CURR)
                        {
                            m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                            m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                            m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                        }
                    }
                    else if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_DGCX)
                    {
                        // DGCX accepts any of three instrument type constants for futures before
                        // adding the shortcuts.
                        if (m_ComboBoxInstrumentType.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT ||
                            m_ComboBoxInstrumentType.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_TYPE_FUTURES ||
                            m_ComboBoxInstrumentType.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_TYPE_FUTURE)
                        {
                            m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                            m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                            m_ComboBoxExpiryDate.Items.Insert(3, "FAR");

                        }
                    }
                    else if ((f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_FORWARD) || (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_DCE))
                    {
                        // Forward and DCE depend on the instrument combo box holding the commodity
                        // future constant.
                        if (m_ComboBoxInstrument.Text == TickerPlant_UI.CUIConstants.LORVADEX_INSTRUMENT_COMMODITY_FUT)
                        {
                            m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                            m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                            m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                        }
                    }
                    else // Other Comm Seg
                    {
                        // Any segment that no test above names gets the shortcuts without
                        // conditions, whenever at least one date was listed.
                        m_ComboBoxExpiryDate.Items.Insert(1, "NEAR");
                        m_ComboBoxExpiryDate.Items.Insert(2, "NEXT");
                        m_ComboBoxExpiryDate.Items.Insert(3, "FAR");
                    }
                }
            }
            // Both branches add a single "N/A" whenever nothing was added, whatever the flag. This
            // keeps the list non-empty, because setting SelectedIndex to 0 on an empty combo box
            // throws.
            if (f_nSetFlag == 0 && m_ComboBoxExpiryDate.Items.Count == 0)
            {
                m_ComboBoxExpiryDate.Items.Add("N/A");
            }
            else if (m_ComboBoxExpiryDate.Items.Count == 0)
            {
                m_ComboBoxExpiryDate.Items.Add("N/A");
            }
            // Selects the prompt, the N/A entry, or the first date when no header was added, so
            // the box never shows a blank choice after a fill.
            m_ComboBoxExpiryDate.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills the SGX expiry dates into the unique info drop-down.
        /// </summary>
        /// <param name="f_nSegmentId">Segment of the selected contract.</param>
        /// <param name="f_nArrayExpiryDate">Expiry dates to show.</param>
        public void FillSGXExpiryDate(int f_nSegmentId, ArrayList f_nArrayExpiryDate)
        {
            // Sorted ascending with the default comparer. All elements must be Int32, because the
            // loop below casts each one.
            f_nArrayExpiryDate.Sort();
            // This method owns the unique info combo box while it fills it, and clears it first,
            // so earlier contents do not remain.
            m_ComboBoxLMEUniqueInfo.Items.Clear();
            DateTime l_DateStart;
            short f_nSetFlag = 1;
            // The 1970 base list matches FillExpiryDate except that CBOT, Bursa Malaysia and CME
            // are missing. SGX itself is not listed and so uses the 1980 base below.
            if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_MCX ||
               f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BSE_COMM ||
               f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_LIFFE ||
               f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_GBOT ||
               f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BFX ||
               f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_BCXFAO ||
               f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_MCXSE
               ) // AS PER NEW FORMAT EXPIRY DATE VALUE IS IN SECONDS FROM 1/1/1970 
            {
                l_DateStart = System.Convert.ToDateTime("1970-01-01");
            }
            else
            {
                l_DateStart = System.Convert.ToDateTime("01/01/1980");
            }
            string l_strExpiryDateString = "";

            // Each value is checked against the shared time stamp, formatted as "dd MMM yyyy" and
            // upper-cased, the same as the non-CME path above.
            foreach (Int32 l_nExpiryDate in f_nArrayExpiryDate)
            {
                Int32 l_nLTT = 0;
                l_nLTT = m_nTimeStamp;
                // A -1 from CheckForExpiry stops the fill at once, leaving the partial list with
                // no header, N/A or selection set.
                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(f_nSegmentId, l_nLTT, l_nExpiryDate, ref f_nSetFlag))
                {
                    return;
                }

                // Entries that the check marked 0 are left out. The flag carries over from one
                // entry to the next in the same way as in FillExpiryDate.
                if (f_nSetFlag == 1)
                {
                    l_strExpiryDateString = l_DateStart.AddSeconds(
                    System.Convert.ToInt32(l_nExpiryDate)).ToString("dd MMM yyyy").ToUpper();
                    m_ComboBoxLMEUniqueInfo.Items.Add(l_strExpiryDateString);
                }
            }
            // The prompt goes in only when at least one date was listed.
            if (m_ComboBoxLMEUniqueInfo.Items.Count >= 1)
            {
                m_ComboBoxLMEUniqueInfo.Items.Insert(0, " -SELECT- ");
                // Only SGX gets NEAR, NEXT and FAR at indexes 1 to 3. Any other segment gets the
                // prompt followed straight by the dates.
                if (f_nSegmentId == TickerPlant_Common.CCommonGlobalVariables.LORVADEX_SGX)
                {
                    m_ComboBoxLMEUniqueInfo.Items.Insert(1, "NEAR");
                    m_ComboBoxLMEUniqueInfo.Items.Insert(2, "NEXT");
                    m_ComboBoxLMEUniqueInfo.Items.Insert(3, "FAR");
                }
            }

            // As in FillExpiryDate, an empty box always receives "N/A" so that the index
            // assignment below has an item to select.
            if (f_nSetFlag == 0 && m_ComboBoxLMEUniqueInfo.Items.Count == 0)
            {
                m_ComboBoxLMEUniqueInfo.Items.Add("N/A");
            }
            else if (m_ComboBoxLMEUniqueInfo.Items.Count == 0)
            {
                m_ComboBoxLMEUniqueInfo.Items.Add("N/A");
            }
            // Selects the first item, which is the prompt or N/A.
            m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
            // Clears any highlighted text in the edit part of the box after the selection changes.
            m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
        }
        #endregion
        #endregion

    }
}
