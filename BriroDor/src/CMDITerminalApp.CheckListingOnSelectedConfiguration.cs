/*
 * Decides whether an instrument can be listed under a chosen pair of exchange configurations. A
 * single check returns 0 when the instrument qualifies and -1 otherwise. It first applies
 * user-privilege gates for the currency pairings. It then runs one branch picked by the
 * configuration string, where the order of the two names in the pair does not matter. Each branch
 * looks the FT code up in the relevant exchange data stores held on the form, sometimes filling in
 * a missing symbol or underlying identifier first, and rejects the instrument on any failed or
 * empty lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Media;
using System.Xml.Serialization;

using TickerPlant_Common;
using TickerPlant_INTL_FOREX;
using TickerPlant_UI;
using TickerPlant_LME;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using SelveLor;
using TickerPlant_GlobalIndices;
using TickerPlant_AgriWatch;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_FIMMDA;
using TickerPlant_Insurance;
using TickerPlant_Tullett;
using DalvaRix;
using TickerPlant_FBIL;
using TickerPlant_GeneralFeed;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_USE;
using TickerPlant_BFX;
using TickerPlant_DCE;
using TickerPlant_ECOIND;
using TickerPlant_TPContentsNews;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region For Market Watch Links

        /*****************************************************************
        '  Function : CheckListingOnSelectedConfiguration() 
        '  Description : To Check if the Symbol is On Selected Config. 
        '  Return Value : For Success returns 0, for failure -1. 
        ******************************************************************/
        private short CheckListingOnSelectedConfiguration(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfUnderlying, String f_strSymbol, String f_strSelectedConfiguration)
        {
            // Shared output buffer for the symbol lookups in every branch; an empty value after a
            // lookup is treated as "not listed".
            String l_strSymbol = "";
            // Filled by reference from the BSE equity store in the two branches that involve BSE,
            // so its FT code field can be checked afterwards.
            TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
            // Allowed USDINRCOMP forward contract names, 0M through 11M, used by both FWD ME
            // branches to limit which composite forwards pass.
            List<String> l_strlstCurrencyFutures = new List<String>();

            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 0M");
            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 1M");
            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 2M");
            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 3M");
            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 4M");
            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 5M");
            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 6M");
            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 7M");
            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 8M");
            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 9M");
            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 10M");
            l_strlstCurrencyFutures.Add("USDINRCOMP Fwd ME 11M");
            //Check for the user privileges.
            if ((f_strSelectedConfiguration == "FWD ME/MCX-SX") || (f_strSelectedConfiguration == "MCX-SX/FWD ME"))
            {
                // All three privileges must be granted; if any call returns 0 the pairing is
                // refused before any data lookup runs. The three privilege checks are separate
                // `if` statements, so a pairing can pass them and then fall into its data branch
                // below.
                if ((TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(17, 2) == 0) || (TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(17, 1) == 0) || (TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(34, 1) == 0))
                {
                    return -1;
                }
            }
            //Check for the user privileges.
            if ((f_strSelectedConfiguration == "FWD ME/NSE-CUR") || (f_strSelectedConfiguration == "NSE-CUR/FWD ME"))
            {
                // Same pattern as the MCX-SX/FWD ME gate, with the third privilege differing.
                if ((TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(17, 2) == 0) || (TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(17, 1) == 0) || (TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(35, 1) == 0))
                {
                    return -1;
                }
            }
            // check for the user privileges
            if ((f_strSelectedConfiguration == "MCX-SX/NSE-CUR") || (f_strSelectedConfiguration == "NSE-CUR/MCX-SX"))
            {
                // Needs only the two privileges for the pairing's own exchanges.
                if ((TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(34, 1) == 0) || (TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(35, 1) == 0))
                {
                    return -1;
                }
            }
            // check the corresponding FT Code BSEEQ scrip exists...or not in ...MemoryMapFile...
            if ((f_strSelectedConfiguration == "NSE/BSE") || (f_strSelectedConfiguration == "BSE/NSE"))
            {
                // The FT code must resolve in the BSE equity store, and the resolved detail must
                // carry a positive FT code. Both conditions are needed because a successful call
                // can still leave the detail's code at zero or below.
                if ((-1 == m_objBSEDataInfo.GetBSEEQQuickWatchData(f_nFTCode, ref l_objBSEEQScripInfo)))
                {
                    return -1;
                }

                if (l_objBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode <= 0)
                {
                    return -1;
                }

                // check the corresponding FT Code NSEEQ scrip exists...or not in ...MemoryMapFile...
                if ((-1 == m_objNSEDataInfo.GetNSEEQSymbol(TickerPlant_Common.en_Segment_Info.NSE_FAO_SEGMENT, TickerPlant_Common.en_InstrumentType.CM, f_nFTCode, ref l_strSymbol)))
                {
                    return -1;
                }

                if (l_strSymbol == "")
                {
                    return -1;
                }
            }

            // For MCX-SX/FWD ME combination
            else if ((f_strSelectedConfiguration == "MCX-SX/FWD ME") || (f_strSelectedConfiguration == "FWD ME/MCX-SX"))
            {
                // NCDEX instruments are never allowed in this pairing.
                if (f_nSegmentId == (int)TickerPlant_Common.en_Segment_Info.NCDEX_SEGMENT)
                {
                    return -1;
                }

                if (f_nSegmentId == (int)TickerPlant_Common.en_Segment_Info.FWDFX)
                {
                    // Only FWDFX currency futures are filtered here. Any symbol containing
                    // USDINRCOMP must match one of the twelve listed names exactly and
                    // case-sensitively, so "USDINRCOMP Fwd ME 3M" passes and "USDINRCOMP Fwd ME
                    // 12M" is rejected. Symbols without USDINRCOMP go on to the spot comparison
                    // below.
                    if (f_nInstrumentType == (int)TickerPlant_Common.en_InstrumentType.FUTCUR)
                    {
                        if ((f_strSymbol.Contains("USDINRCOMP")) && (!l_strlstCurrencyFutures.Contains(f_strSymbol)))
                        {
                            return -1;
                        }
                    }
                }
                TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo TPContributorsScripInfo = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();
                TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo pobjMCXSEScripDetail = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();
                int nCompFTCode = 0;
                byte[] fstrCompSymbol = new byte[TickerPlant_Common.LENGTH.SYMBOL];
                // GetBytes returns a new array, so the buffer ends up exactly as long as
                // "USDINRCOMP" (10 bytes) and not LENGTH.SYMBOL.
                fstrCompSymbol = Encoding.ASCII.GetBytes("USDINRCOMP");
                // Looks up the USDINRCOMP spot instrument to learn its FT code. A failure is only
                // logged, and the comparison that follows uses whatever FT code the info object
                // then holds.
                if (-1 == m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(fstrCompSymbol, TPContributorsScripInfo))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", " GetTPContributorSpotScripInfo() .", TickerPlant_Common.CErrorLog.enumErrorLocale.FIRST_LOCATION);
                }
                nCompFTCode = TPContributorsScripInfo.m_objScripDetail.m_nFTCode;
                // Only the instrument whose FT code equals that spot FT code passes this pairing;
                // every other FT code returns -1.
                if (f_nFTCode != nCompFTCode)
                {
                    return -1;
                }
            }

            // For MCX-SX/NSE-CUR combination
            else if ((f_strSelectedConfiguration == "MCX-SX/NSE-CUR") || (f_strSelectedConfiguration == "NSE-CUR/MCX-SX"))
            {
                // FWDFX instruments are refused in the MCX-SX/NSE-CUR pairing.
                if (f_nSegmentId == (int)TickerPlant_Common.en_Segment_Info.FWDFX)
                {
                    return -1;
                }
                // Fills in whichever of symbol and underlying identifier is missing. If the symbol
                // is empty and the identifier is set, the symbol is derived. If the symbol is set
                // and the identifier is 0, the identifier is derived. If both are missing, neither
                // lookup runs.
                if (f_strSymbol == "")
                {
                    // For NCX-SX MCX-SX is in MS Format                    
                    if (f_nIdentifierOfUnderlying != 0)
                    {
                        // f_strSymbol is a by-value parameter, so writing it through ref changes
                        // only this call's copy, never the caller's string.
                        if ((-1 == m_objMCXSEDataInfo.GetMCXSEFAOSymbol(f_nFTCode, f_nIdentifierOfUnderlying, ref f_strSymbol)))
                        {
                            return -1;
                        }
                    }
                }
                else
                {
                    if (f_nIdentifierOfUnderlying == 0)
                    {
                        // For NCX-SX MCX-SX is in MS Format
                        if ((-1 == m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(f_nFTCode, ref f_nIdentifierOfUnderlying, f_strSymbol)))
                        {
                            return -1;
                        }
                    }
                }


                // Resolves the MCX-SX symbol from the FT code and the possibly derived identifier.
                // That symbol, not the caller's, is what gets checked against NCX next.
                if ((-1 == m_objMCXSEDataInfo.GetMCXSEFAOSymbol(f_nFTCode, f_nIdentifierOfUnderlying, ref l_strSymbol)))
                {
                    return -1;
                }
                bool l_bIsScripExists = false;
                // The call must succeed and also report that the symbol exists in NCX. A
                // successful call with l_bIsScripExists left false still rejects.
                if ((-1 == m_objNCXDataInfo.IsSymbolExist(f_nFTCode, l_strSymbol, ref l_bIsScripExists)))
                {
                    return -1;
                }

                if (!l_bIsScripExists)
                {
                    return -1;
                }

                // Catches the case where both lookups succeeded but produced an empty symbol.
                if (l_strSymbol == "")
                {
                    return -1;
                }
            }

            // For FWD ME/NSE-CUR combination
            else if ((f_strSelectedConfiguration == "FWD ME/NSE-CUR") || (f_strSelectedConfiguration == "NSE-CUR/FWD ME"))
            {
                // Mirrors the MCX-SX/FWD ME branch except that NCX, not NCDEX, is the segment
                // refused outright.
                if (f_nSegmentId == (int)TickerPlant_Common.en_Segment_Info.NCX_SEGMENT)
                {
                    return -1;
                }

                if (f_nSegmentId == (int)TickerPlant_Common.en_Segment_Info.FWDFX)
                {
                    if (f_nInstrumentType == (int)TickerPlant_Common.en_InstrumentType.FUTCUR)
                    {
                        // Same USDINRCOMP forward-name filter as the MCX-SX/FWD ME branch, applied
                        // only to FWDFX currency futures.
                        if ((f_strSymbol.Contains("USDINRCOMP")) && (!l_strlstCurrencyFutures.Contains(f_strSymbol)))
                        {
                            return -1;
                        }
                    }
                }
                TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo TPContributorsScripInfo = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();
                TickerPlant_NCX.CTickerPlantNCXFAOScripInfo pobjNCXScripInfo = new TickerPlant_NCX.CTickerPlantNCXFAOScripInfo();
                int nCompFTCode = 0;
                byte[] fstrCompSymbol = new byte[TickerPlant_Common.LENGTH.SYMBOL];
                fstrCompSymbol = Encoding.ASCII.GetBytes("USDINRCOMP");
                // Same spot lookup as the MCX-SX/FWD ME branch; a failure is logged and processing
                // continues with the FT code the object holds.
                if (-1 == m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(fstrCompSymbol, TPContributorsScripInfo))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", " GetTPContributorSpotScripInfo() .", TickerPlant_Common.CErrorLog.enumErrorLocale.FIRST_LOCATION);
                }
                nCompFTCode = TPContributorsScripInfo.m_objScripDetail.m_nFTCode;
                // As in the MCX-SX pairing, only the USDINRCOMP spot FT code is accepted.
                if (f_nFTCode != nCompFTCode)
                {
                    return -1;
                }
            }

            // For NSE-CM/NSE-CUR combination
            else if ((f_strSelectedConfiguration == "NSE/NSE FAO") || (f_strSelectedConfiguration == "NSE FAO/NSE"))
            {
                // The FT code must have a non-empty NSE cash-market symbol before the futures
                // check runs.
                if ((-1 == m_objNSEDataInfo.GetNSEEQSymbol(TickerPlant_Common.en_Segment_Info.NSE_FAO_SEGMENT, TickerPlant_Common.en_InstrumentType.CM, f_nFTCode, ref l_strSymbol)))
                {
                    return -1;
                }

                if (l_strSymbol == "")
                {
                    return -1;
                }

                // bind the data here NSE_FAO_SEGMENT == 4
                l_strSymbol = "";
                // The buffer was cleared just above, so a symbol left from the cash-market lookup
                // cannot make this futures check pass.
                if ((-1 == m_objNSEDataInfo.GetNSEFAOSymbol(TickerPlant_Common.en_Segment_Info.NSE_FAO_SEGMENT, TickerPlant_Common.en_InstrumentType.FUTCUR, f_nFTCode, ref l_strSymbol)))
                {
                    return -1;
                }

                if (l_strSymbol == "")
                {
                    return -1;
                }
            }

            // For BSE/NSE-CUR combination
            else if ((f_strSelectedConfiguration == "BSE/NSE FAO") || (f_strSelectedConfiguration == "NSE FAO/BSE"))
            {
                // Same BSE presence test as the NSE/BSE branch, paired here with an NSE futures
                // lookup instead of a cash-market one.
                if ((-1 == m_objBSEDataInfo.GetBSEEQQuickWatchData(f_nFTCode, ref l_objBSEEQScripInfo)))
                {
                    return -1;
                }

                if (l_objBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode <= 0)
                {
                    return -1;
                }

                // The FT code must also have a non-empty NSE FUTCUR symbol.
                if ((-1 == m_objNSEDataInfo.GetNSEFAOSymbol(TickerPlant_Common.en_Segment_Info.NSE_FAO_SEGMENT, TickerPlant_Common.en_InstrumentType.FUTCUR, f_nFTCode, ref l_strSymbol)))
                {
                    return -1;
                }

                if (l_strSymbol == "")
                {
                    return -1;
                }
            }
            // For NSE-CUR/NSE-CUR
            else if (f_strSelectedConfiguration == "NSE FAO/NSE FAO")
            {
                // A single-exchange pairing, so only the NSE FUTCUR symbol lookup has to succeed
                // with a non-empty result.
                if ((-1 == m_objNSEDataInfo.GetNSEFAOSymbol(TickerPlant_Common.en_Segment_Info.NSE_FAO_SEGMENT, TickerPlant_Common.en_InstrumentType.FUTCUR, f_nFTCode, ref l_strSymbol)))
                {
                    return -1;
                }

                if (l_strSymbol == "")
                {
                    return -1;
                }
            }
            // For MCX-COM/MCX-COM combination
            else if (f_strSelectedConfiguration == "MCX FAO/MCX FAO")
            {
                // if UI request for automatic configuration for Native screen a
                // symbol is forwarded automatically..rather get the symbol from the FT Code 
                if (f_strSymbol == "")
                {
                    // With no symbol from the caller, the symbol is looked up from FT code and
                    // identifier. Only a failed call rejects; an empty symbol is not checked in
                    // this branch.
                    if ((-1 == m_objMCXDataInfo.GetMCXFAOSymbol(f_nFTCode, f_nIdentifierOfUnderlying, ref l_strSymbol)))
                    {
                        return -1;
                    }
                }
                else
                {
                    // A symbol supplied by the caller is taken as given, without any lookup.
                    l_strSymbol = f_strSymbol;
                }
              

            }
            // For NCDEX-COM/NCDEX-COM combination
            else if (f_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
            {
                // bind the data here
                l_strSymbol = f_strSymbol;
            }

            // For MCX-COM/NCDEX-COM combination
            else if (f_strSelectedConfiguration == "MCX FAO/NCDEX FAO")
            {
                // Same fill-in rule as the MCX-SX/NSE-CUR branch, using the MCX store, so the MCX
                // symbol can be derived.
                if (f_strSymbol == "")
                {
                    // For NCDEX the identifier will alwayz be 0..so we need to get it inorder to know the symbol 
                    if (f_nIdentifierOfUnderlying != 0)
                    {
                        if ((-1 == m_objMCXDataInfo.GetMCXFAOSymbol(f_nFTCode, f_nIdentifierOfUnderlying, ref f_strSymbol)))
                        {
                            return -1;
                        }
                    }
                }
                else
                {
                    if (f_nIdentifierOfUnderlying == 0)
                    {
                        // For NCDEX the identifier will alwayz be 0..so we need to get it inorder to know the symbol
                        if ((-1 == m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(f_nFTCode, ref f_nIdentifierOfUnderlying, f_strSymbol)))
                        {
                            return -1;
                        }
                    }
                }

                // Resolves the MCX symbol that is then tested for presence in the NCDEX store
                // under the same FT code.
                if ((-1 == m_objMCXDataInfo.GetMCXFAOSymbol(f_nFTCode, f_nIdentifierOfUnderlying, ref l_strSymbol)))
                {
                    return -1;
                }

                bool m_bIsScripExists = false;
                // Both the call and the existence flag must succeed; the flag starts false, so a
                // call that leaves it untouched rejects.
                if ((-1 == m_objNCDEXDataInfo.IsSymbolExist(f_nFTCode, l_strSymbol, ref m_bIsScripExists)))
                {
                    return -1;
                }

                if (!m_bIsScripExists)
                {
                    return -1;
                }

                // Reached only after NCDEX has confirmed the symbol, and rejects an empty symbol
                // that slipped through.
                if (l_strSymbol == "")
                {
                    return -1;
                }
            }

            // For NCDEX-COM/MCX-COM combination
            else if (f_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
            {
                // For NCDEX-COM/MCX_COM or  NCDEX COM/NCDEX COM  or MCX_COM/NCDEX COM combination
                if (f_strSymbol == "")
                {
                    // For NCDEX the identifier will alwayz be 0..so we need to get it inorder to know the symbol
                    if (f_nIdentifierOfUnderlying != 0)
                    {
                        // For NCDEX the identifier will alwayz be 0..so we need to get it inorder to know the symbol
                        if ((-1 == m_objMCXDataInfo.GetMCXFAOSymbol(f_nFTCode, f_nIdentifierOfUnderlying, ref f_strSymbol)))
                        {
                            // Fills a missing symbol from the MCX store, exactly as in the reverse
                            // MCX FAO/NCDEX FAO pairing.
                            return -1;
                        }
                    }
                }
                else
                {
                    if (f_nIdentifierOfUnderlying == 0)
                    {
                        // For NCDEX the identifier will alwayz be 0 so we need to get it inorder to know the symbol
                        if ((-1 == m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(f_nFTCode, ref f_nIdentifierOfUnderlying, f_strSymbol)))
                        {
                            // Fills a missing underlying identifier so the MCX symbol lookup below
                            // has both inputs.
                            return -1;
                        }
                    }
                }

                // In this order the NCDEX existence test uses the caller's (or derived) symbol
                // rather than the MCX lookup result. When that symbol is still empty, the
                // existence and MCX lookups are skipped entirely.
                if (f_strSymbol != "")
                {
                    bool m_bIsScripExists = false;
                    if ((-1 == m_objNCDEXDataInfo.IsSymbolExist(f_nFTCode, f_strSymbol, ref m_bIsScripExists)))
                    {
                        return -1;
                    }

                    if (!m_bIsScripExists)
                    {
                        return -1;
                    }

                    // Runs only after NCDEX confirms the symbol, and fills l_strSymbol from MCX.
                    if ((-1 == m_objMCXDataInfo.GetMCXFAOSymbol(f_nFTCode, f_nIdentifierOfUnderlying, ref l_strSymbol)))
                    {
                        return -1;
                    }
                }

                // Example: an empty symbol with identifier 0 triggers no lookups, leaves both
                // strings empty, and returns -1. If either string is non-empty the instrument
                // passes.
                if ((l_strSymbol == "") && (f_strSymbol == ""))
                {
                    return -1;
                }
            }
            // Reached when the chosen branch found no failure, and also for any configuration
            // string that matches no branch. "NCDEX FAO/NCDEX FAO", for example, has no check
            // beyond the privilege gates.
            return 0;
        }

        #endregion
    }
}
