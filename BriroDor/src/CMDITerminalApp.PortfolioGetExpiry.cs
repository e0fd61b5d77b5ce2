/*
 * Fills the caller's ArrayList, passed by reference, with expiry dates for one portfolio symbol.
 * The segment id and instrument type in the portfolio's message header select which exchange data
 * object does the fetch and which overload it uses. After the fetch, each entry is checked against
 * the shared m_nTimeStamp with CCommonFunctions.CheckForExpiry. Every entry whose flag ends up as
 * a value other than 1 is recorded during that loop and removed from the caller's list afterwards.
 * What remains is sorted in place. A fetch that returns -1 ends the method at once, so the caller
 * then gets the list exactly as the fetch left it, neither filtered nor sorted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Configuration.Install;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_ICEX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_Tullett;
using TickerPlant_MutualFund;
using TickerPlant_NCX;
using TickerPlant_BSE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
using TickerPlant_LME;
using TickerPlant_MoneyMarket;
using TickerPlant_Insurance;
using TickerPlant_MCX_SE;
using TickerPlant_NorviNor;
using TickerPlant_SGX;
using TickerPlant_AgriWatch;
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
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_FBIL;
using Tickerplant_SpreadSymbol;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp:System.Windows.Forms.Form
	{
		



        #region "GetExpiry Event And Functions"

        /// <summary>
        /// Used to Call common GetExpiryDates() for specified segment and Instrument.
        /// </summary>
        /// <param name="f_objLorvaDexPortfolioInfo">
        /// object which contain MCX segment and Instrument << e.g. 2/0 or 2/1 >>.
        /// </param>
        /// <param name="f_strSymbol">
        /// String contaning Symbol for which Expiry dates are required.
        /// </param>
        /// <param name="f_nArrayExpiryDates">
        /// ArrayList containing all Expiry Dates for specified segment and instrument.
        /// </param>
        private void m_objfrmPortfolio_m_eventGetExpiry(CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo,
                                                            string f_strSymbol,                                                           
                                                            ref ArrayList f_nArrayExpiryDates )
        {
            // Holds the entries picked out by the per-segment loops, so they can be removed from
            // f_nArrayExpiryDates only after the switch ends. The loops enumerate
            // f_nArrayExpiryDates itself, and changing an ArrayList while a foreach runs over it
            // throws InvalidOperationException. So recording first and removing later is what
            // keeps the enumeration valid. Entries are boxed ints in most cases and strings in
            // two.
            ArrayList nEpxpDates = new ArrayList();
           

            // The segment id selects the outer case. A segment id with no case fetches nothing,
            // leaves nEpxpDates empty, and only sorts the list as the caller passed it in.
            int l_nSegmentId = f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // For several segments the instrument type selects an inner case. It is read again
            // after the switch to decide whether the recorded entries are removed as strings or as
            // ints, so it must describe the same case that filled nEpxpDates.
            int l_nInstrument = f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

            // Every fetch writes into the caller's list by reference and signals failure with -1.
            // Some cases log that failure and some return silently, but all of them return before
            // the removal and sort steps.
            switch (l_nSegmentId)
            {
                // The option-type bytes are cleaned with
                // RemoveTrailingNullCharAndHandleSingleQoute and then decide the overload. A value
                // that is neither empty nor "XX" in upper case takes the first branch, which
                // passes the uppercased instrument, the uppercased option type and the symbol. For
                // example "ce" becomes "CE" and takes the first branch. "xx" becomes "XX" and,
                // like an empty field, takes the second branch.
                case 2:
                    {
                        if ((CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                            f_objLorvaDexPortfolioInfo.m_btOptionType).ToUpper()) != "XX" &&
                            CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                            f_objLorvaDexPortfolioInfo.m_btOptionType) != "")
                        {
                            // The four-argument form receives both cleaned strings in upper case,
                            // so upper-casing them here is what decides how they are matched,
                            // whatever the raw bytes held.
                            if (-1 == m_objMCXDataInfo.GetExpiryDates(CCommonFunctions.
                                        RemoveTrailingNullCharAndHandleSingleQoute(f_objLorvaDexPortfolioInfo.m_btInstrument).ToUpper(),
                                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                                        f_objLorvaDexPortfolioInfo.m_btOptionType).ToUpper(),
                                        f_strSymbol, false, ref f_nArrayExpiryDates))
                            {
                                // A failure in either MCX branch is logged and ends the method.
                                // The removal loop and the sort after the switch are then skipped.
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.",
                                                            1);
                                return;
                            }
                        }
                        else
                        {
                            // This fallback overload takes the symbol first and the cleaned
                            // instrument last. Here the instrument is not uppercased, unlike in
                            // the branch above.
                            if (-1 == m_objMCXDataInfo.GetExpiryDates(f_strSymbol, false,
                                CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                                         f_objLorvaDexPortfolioInfo.m_btInstrument), ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.",
                                                            1);
                                return;
                            }
                        }

                        // The foreach casts each element to int, so this case relies on the MCX
                        // fetch filling the list with ints. A string or any other element type
                        // would throw InvalidCastException here.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            // The flag starts at 1. If CheckForExpiry does not write it, the entry
                            // counts as flagged 1 and stays in the final list. Only a value other
                            // than 1 marks an entry for removal.
                            short nIsExpired = 1;
                            // A failed check is logged, but the loop goes on to the next test. The
                            // entry's fate then rests on whatever the flag holds after the call.
                            // The first argument repeats this case's segment number.
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                // The entry is only recorded here. For example, with three dates
                                // where the flag comes back 0 for one of them, that one date is
                                // recorded, later removed, and two dates reach the sort.
                                nEpxpDates.Add(s);
                            }
                        }
                        break;
                    }
                // This case has no option-type test. It always passes the cleaned, uppercased
                // option type together with the symbol and the flag false.
                case 66:
                    {
                        if (-1 == m_objICEXDataInfo.GetExpiryDates(CCommonFunctions.
                                        RemoveTrailingNullCharAndHandleSingleQoute(
                                        f_objLorvaDexPortfolioInfo.m_btOptionType).ToUpper(),
                                        f_strSymbol, false, ref f_nArrayExpiryDates))
                        {
                            // A failed fetch is logged and returns, so neither the filter nor the
                            // sort runs.
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.",
                                                        1);
                            return;
                        }

                        // The same int-only filter as the MCX case, with 66 passed to
                        // CheckForExpiry. Any non-int element would throw here.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(66, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for ICEX Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }
                        break;
                    }
                // This case uses the same option-type test as the MCX case, with the same "XX" and
                // empty-string rule.
                case 9:
                    {
                        if ((CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                            f_objLorvaDexPortfolioInfo.m_btOptionType).ToUpper()) != "XX" &&
                            CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                            f_objLorvaDexPortfolioInfo.m_btOptionType) != "")
                        {

                            // The first branch passes the uppercased instrument, the uppercased
                            // option type, the symbol and false, in the same order as the MCX
                            // call.
                            if (-1 == m_objNCDEXDataInfo.GetExpiryDates(CCommonFunctions.
                                                RemoveTrailingNullCharAndHandleSingleQoute(f_objLorvaDexPortfolioInfo.m_btInstrument).ToUpper(),
                                                CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                                                f_objLorvaDexPortfolioInfo.m_btOptionType).ToUpper(),
                                                f_strSymbol, false, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.",
                                                            1);
                                return;
                            }
                        }
                        else
                        {

                            // Unlike MCX, the fallback passes only the symbol and the flag, with
                            // no instrument. So instrument bytes make no difference on this path.
                            if (-1 == m_objNCDEXDataInfo.GetExpiryDates(f_strSymbol,
                                                false, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objNCDEXDataInfo.GetExpiryDates() Failed.",
                                                            1);
                                return;
                            }
                        }

                        // Entries from either NCDEX branch are cast to int and checked with 9. A
                        // flag other than 1 queues the entry for removal.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCDEX Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }
                        break;
                    }
                // The COMEX fetch receives the whole portfolio object rather than cleaned strings,
                // plus the symbol and the list.
                case 5:
                    {
                        if (-1 == m_objCOMEXDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo,
                                    f_strSymbol, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objCOMEXDataInfo.GetExpiryDates() Failed.",
                                                        1);
                            return;
                        }


                        // Each int entry is checked with 5, and entries flagged other than 1 are
                        // recorded for the removal step after the switch.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(5, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCDEX Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }

                        }

                        break;
                    }
                // NYMEX follows the COMEX pattern: it passes the whole portfolio object and logs a
                // failure before returning.
                case 8:
                    {
                        if (-1 == m_objNYMEXDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo,
                                    f_strSymbol, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objNYMEXDataInfo.GetExpiryDates() Failed.",
                                                        1);
                            return;
                        }

                        // The same int filter, checked with 8. The instrument type plays no part
                        // in this segment.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(8, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCDEX Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }

                        break;
                    }
                // Segment 4 fetches only for instrument types 2 and 8. Any other type leaves the
                // incoming list untouched, and the method then just sorts it.
                case 4:
                    {
                        switch (l_nInstrument)
                        {
                            case 2:
                                {
                                    // Instrument type 2 passes the portfolio object and the
                                    // symbol. A failure returns without a log entry, unlike the
                                    // MCX or COMEX cases.
                                    if (-1 == m_objNSEDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo,
                                        f_strSymbol, ref f_nArrayExpiryDates))
                                    {
                                        return;
                                    }

                                    // For instrument type 2 the entries are ints, so the int
                                    // removal loop after the switch is the one that matches them.
                                    foreach (int s in f_nArrayExpiryDates)
                                    {
                                        short nIsExpired = 1;
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, s, ref nIsExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NSE Failed.",
                                                        1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            nEpxpDates.Add(s);
                                        }
                                    }

                                    break;
                                }
                            case 8:
                                {
                                    // This overload receives the instrument with trailing nulls
                                    // removed and no case change, the flag false, and the
                                    // instrument type as the string "8". It fills the list with
                                    // strings, not ints.
                                    if (-1 == m_objNSEDataInfo.GetExpiryDates(f_strSymbol, CCommonFunctions.
                                        RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument), false, System.Convert.ToString(8), ref f_nArrayExpiryDates))
                                    {
                                        return;
                                    }

                                    // Each entry is a '|'-separated string, and only the first
                                    // field is parsed for the check. For example "15|x" gives 15.
                                    // A non-numeric first field makes Convert.ToInt32 throw
                                    // FormatException, and nothing here catches it.
                                    foreach (string i in f_nArrayExpiryDates)
                                    {
                                        int nExptDt = Convert.ToInt32(i.Split('|')[0]);
                                        short nIsExpired = 1;
                                        // The check uses 4, the outer segment number, not the
                                        // instrument type.
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, nExptDt, ref nIsExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NSE Failed.",
                                                        1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            // The entry recorded is i, the full string. Adding
                                            // nExptDt would box an int, which equals no string
                                            // under ArrayList.Remove, so nothing would be removed.
                                            nEpxpDates.Add(i);
                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // LME passes the portfolio object, the list and true, and no symbol. So
                // f_strSymbol plays no part here. A failure returns without logging.
                case 7:
                    {
                        if (-1 == m_objLMEDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo, ref f_nArrayExpiryDates, true))
                        {
                            return;
                        }
                        // The int filter, checked with 7.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(7, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for LME Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }
                        break;
                    }
                // Segment 34 fetches only for instrument types 1, 2 and 4. Type 3 or any other
                // value fetches nothing, and the incoming list is only sorted.
                case 34:
                    {
                        switch (l_nInstrument)
                        {
                            case 1: //FAO
                                {
                                    // The instrument and option type have trailing nulls removed
                                    // and keep their case. They are passed with a leading 1 that
                                    // matches this inner case, plus the symbol and false.
                                    string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
                                    string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btOptionType);
                                    if (-1 == m_objMCXSEDataInfo.GetExpiryDates(1, strInstrument, f_strSymbol, strOptionType, false,
                                                ref f_nArrayExpiryDates))
                                    {
                                        return;
                                    }

                                    // Each inner case of segment 34 runs its own filter loop
                                    // before its break. All of them check with 34.
                                    foreach (int s in f_nArrayExpiryDates)
                                    {
                                        short nIsExpired = 1;
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, s, ref nIsExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE FAO Failed.",
                                                        1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            nEpxpDates.Add(s);
                                        }
                                    }
                                    break;
                                }
                            case 2: //IRD
                                {
                                    // The IRD overload takes only the leading 2, the symbol and
                                    // the list. The portfolio's instrument and option-type bytes
                                    // are not used on this path.
                                    if (-1 == m_objMCXSEDataInfo.GetExpiryDates(2, f_strSymbol,
                                                ref f_nArrayExpiryDates))
                                    {
                                        return;
                                    }

                                    // The same filter as the FAO branch, checked with 34.
                                    foreach (int s in f_nArrayExpiryDates)
                                    {
                                        short nIsExpired = 1;
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, s, ref nIsExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE IRD Failed.",
                                                      1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            nEpxpDates.Add(s);
                                        }
                                    }

                                    break;
                                }
                            case 4: //DER
                                {
                                    // The DER overload receives the whole portfolio object and the
                                    // symbol.
                                    if (-1 == m_objMCXSEDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo, f_strSymbol,
                                                ref f_nArrayExpiryDates))
                                    {
                                        return;
                                    }

                                    // The filter repeats the pattern of the two cases above.
                                    // Entries flagged other than 1 go to nEpxpDates for removal
                                    // after the switch.
                                    foreach (int s in f_nArrayExpiryDates)
                                    {
                                        short nIsExpired = 1;
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, s, ref nIsExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE DER Failed.",
                                                      1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            nEpxpDates.Add(s);
                                        }
                                    }

                                    break;
                                }

                        }
                        break;
                    }
                // Segment 35 handles instrument types 1 and 2 only. Each inner case filters inside
                // its own block, so other types neither fetch nor filter.
                case 35:
                    {
                        switch (l_nInstrument)
                        {
                            case 1:
                                {
                                    // The instrument and option type are stripped of trailing
                                    // nulls only and passed with the symbol and false. No check on
                                    // the option-type value picks the overload here.
                                    string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
                                    string strOptionTyoe = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btOptionType);
                                    if (-1 == m_objNCXDataInfo.GetExpiryDates(strInstrument, f_strSymbol,
                                                strOptionTyoe, false, ref f_nArrayExpiryDates))
                                    {
                                        return;
                                    }

                                    // Each entry is checked with 35. A check failure is logged,
                                    // and the flag decides the entry.
                                    foreach (int s in f_nArrayExpiryDates)
                                    {
                                        short nIsExpired = 1;
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, s, ref nIsExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX Failed.",
                                                        1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            nEpxpDates.Add(s);
                                        }
                                    } break;
                                }
                            case 2: // IRD
                                {
                                    // IRD dates come from a separate NCX method that takes the
                                    // symbol and false. The portfolio bytes are not consulted.
                                    if (-1 == m_objNCXDataInfo.GetNCXIRDExpiryDates(f_strSymbol,
                                        false, ref f_nArrayExpiryDates))
                                    {
                                        return;
                                    }

                                    // The same filter, checked with 35.
                                    foreach (int s in f_nArrayExpiryDates)
                                    {
                                        short nIsExpired = 1;
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, s, ref nIsExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX Failed.",
                                                        1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            nEpxpDates.Add(s);
                                        }
                                    } break;
                                }

                        }
                        break;
                    }
                // Segment 24 fetches only for instrument type 2. Its list holds strings, which is
                // why the removal after the switch has a string branch for this pair.
                case 24:
                    {
                        switch (l_nInstrument)
                        {
                            case 2:
                                {
                                    // The fetch takes only the symbol and fills the list with
                                    // strings.
                                    if (-1 == m_objCCILDataInfo.GetCCILRBINDSCALLMONEYMaturityDate(
                                        f_strSymbol,
                                        ref f_nArrayExpiryDates))
                                    {
                                        return;
                                    }
                                    foreach (string i in f_nArrayExpiryDates)
                                    {
                                        // Unlike segment 4, the whole string is parsed, so "5"
                                        // gives 5. A string holding anything other than a whole
                                        // number throws FormatException out of the method.
                                        int nExptDt = Convert.ToInt32(i);
                                        short nIsExpired = 1;
                                        // The check uses 24 with the parsed value. The flag rule
                                        // is the same as for the int cases.
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(24, m_nTimeStamp, nExptDt, ref nIsExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for CCIL Failed.",
                                                        1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            // The original string entry is collected, not the
                                            // converted int, so the later Remove can match it.
                                            nEpxpDates.Add(i);
                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // SGX passes the portfolio object and the symbol. A failure is logged and returns.
                case 45:
                    {
                        if (-1 == m_objSGXDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo,
                                    f_strSymbol, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objSGXDataInfo.GetExpiryDates() Failed.",
                                                        1);
                            return;
                        }


                        // The int filter, checked with 45.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(45, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for SGX Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }

                        break;

                    }
                // Segment 46 fetches in an inner switch by instrument type 1 to 4, then runs one
                // filter loop shared by all of them. For a type outside 1 to 4 nothing is fetched,
                // yet the loop still runs over the list as the caller passed it. It can then
                // remove entries from that list.
                case 46:
                    {
                        switch (l_nInstrument)
                        {
                            case 1:
                                {
                                    // Each of the four inner cases calls a different ICE method
                                    // with the same three arguments. Only the method changes with
                                    // the instrument type.
                                    if (-1 == m_objICEDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo,
                                                               f_strSymbol,
                                                               ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objICEDataInfo.GetExpiryDates() Failed.",
                                                        1);
                                        return;
                                                            
                                    }
                                    
                                }
                                break;

                            case 2:
                                {
                                    if (-1 == m_objICEDataInfo.GetICECommodityExpiryDates(f_objLorvaDexPortfolioInfo,
                                            f_strSymbol,
                                            ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objICEDataInfo.GetExpiryDates() Failed.",
                                                        1);
                                        return;

                                    }
                                }
                                break;

                            case 3:
                                {
                                    if (-1 == m_objICEDataInfo.GetICEEUROPEFAOExpiryDates(f_objLorvaDexPortfolioInfo,
                                                               f_strSymbol,
                                                               ref f_nArrayExpiryDates))
                                    {
                                        // A failure is logged and returns before the shared loop,
                                        // so nothing is filtered.
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objICEDataInfo.GetICEEUROPECommodityExpiryDates() Failed.",
                                                        1);
                                        return;

                                    }
                                }
                                break;
                            case 4:
                                {
                                    if (-1 == m_objICEDataInfo.GetICEEUROPECommodityExpiryDates(f_objLorvaDexPortfolioInfo,
                                                               f_strSymbol,
                                                               ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objICEDataInfo.GetICEEUROPECommodityExpiryDates() Failed.",
                                                        1);
                                        return;

                                    }
                                }
                                break;
                               
                        }
                        // The shared loop sits after the inner switch, so it covers whichever
                        // fetch ran. It casts every entry to int, including entries the caller
                        // passed in when no fetch ran.
                        foreach (int s in f_nArrayExpiryDates)
                        {

                            short nIsExpired = 1;
                            // The check uses 46 for all four instrument types.
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(46, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for ICE Futures Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }

                        break;
                    }
                // Segment 15 fetches only for instrument type 1. Any other type runs the shared
                // loop over the incoming list unchanged.
                case 15:
                    {
                        switch (l_nInstrument)
                        {
                            case 1:
                                {
                                    // This fetch passes the symbol and false, not the portfolio
                                    // object.
                                    if (-1 == m_objNMCEDataInfo.GetExpiryDates(f_strSymbol,
                                                               false, ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objICEDataInfo.GetExpiryDates() Failed.",
                                                        1);
                                        return;

                                    }

                                }
                                break;

                        }
                        // The shared loop checks with 15. Entries flagged other than 1 are queued
                        // for removal.
                        foreach (int s in f_nArrayExpiryDates)
                        {

                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(15, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for ICE Futures Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }

                        break;
                    }
                // Segment 48 fetches for instrument types 1 and 2 through two CBOT methods. The
                // shared loop after the inner switch then filters the result.
                case 48:
                    {
                        switch (l_nInstrument)
                        {
                            case 1:
                                {
                                    if (-1 == m_objCBOTDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo,
                                                               f_strSymbol,
                                                               ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objICEDataInfo.GetExpiryDates() Failed.",
                                                        1);
                                        return;

                                    }

                                }
                                break;

                            case 2:
                                {
                                    // Instrument type 2 uses the commodity method with the same
                                    // arguments as type 1.
                                    if (-1 == m_objCBOTDataInfo.GetCommodityExpiryDates(f_objLorvaDexPortfolioInfo,
                                             f_strSymbol,
                                             ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objCBOTDataInfo.GetCommodityExpiryDates() Failed.",
                                                        1);
                                        return;

                                    }
                                }
                                break;

                        }
                        // The filter shared by both CBOT instrument types. It runs even when
                        // neither inner case matched.
                        foreach (int s in f_nArrayExpiryDates)
                        {

                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(46, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for ICE Futures Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }

                        break;
                    }
                // Segment 49 fetches for instrument types 1 and 2, each with its own CME method,
                // then filters in one shared loop.
                case 49:
                    {
                        switch (l_nInstrument)
                        {
                            case 1:
                                {
                                    if (-1 == m_objCMEDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo,
                                                               f_strSymbol,
                                                               ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objCMEDataInfo.GetExpiryDates() Failed.",
                                                        1);
                                        return;

                                    }


                                }
                                break;
                            case 2:
                                {
                                    if (-1 == m_objCMEDataInfo.GetCMECURIRDExpiryDates(f_objLorvaDexPortfolioInfo,
                                               f_strSymbol,
                                               ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objCMEDataInfo.GetCMECURIRDExpiryDates() Failed.",
                                                        1);
                                        return;

                                    }


                                }
                                break;

                        }
                        // The loop checks with 49 and casts each entry to int, so both CME methods
                        // must fill the list with ints.
                        foreach (int s in f_nArrayExpiryDates)
                        {

                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(49, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for ICE Futures Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }

                        break;
                    }
                // Segment 50 maps instrument types 1 to 4 to four separate methods on the same
                // data object. Each takes the portfolio object and the symbol.
                case 50:
                    {
                        switch (l_nInstrument)
                        {
                            case 1:
                                {
                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOExpiryDates(f_objLorvaDexPortfolioInfo, f_strSymbol,
                                                                    ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFAOExpiryDates() Failed.",
                                                        1);
                                        return;
                                    }

                                }
                                break;

                            case 2:
                                {
                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADExpiryDates(f_objLorvaDexPortfolioInfo, f_strSymbol,
                                                                ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIASPREADExpiryDates() Failed.",
                                                        1);
                                        return;
                                    }

                                }
                                break;

                            case 3:
                                {
                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDates(f_objLorvaDexPortfolioInfo, f_strSymbol,
                                                                    ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDates() Failed.",
                                                        1);
                                        return;
                                    }

                                }
                                break;

                            case 4:
                                {
                                    // Instrument type 4 is the last one handled. Any higher value
                                    // skips every fetch but still reaches the shared loop below.
                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDates(f_objLorvaDexPortfolioInfo, f_strSymbol,
                                                                   ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDates() Failed.",
                                                        1);
                                        return;
                                    }

                                }
                                break;
                        }
                        // The shared loop checks with 50 and records entries flagged other than 1.
                        foreach (int s in f_nArrayExpiryDates)
                        {

                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(50, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for BURSA MALAYSIA Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }

                        break;
                    }
                // Segment 10 branches on the instrument text, not on l_nInstrument. The text has
                // trailing nulls stripped but is not uppercased, so labels match exactly and
                // case-sensitively.
                case 10:
                    {
                        string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
                        switch (strInstrument)
                        {
                            // Labels ending in a dot go to GetExpiryDates. The same words without
                            // the dot, and "FUTURES" with an S, go to GetFNOExpiryDates. Any other
                            // text fetches nothing and leaves the list as passed in.
                            case "FUTURE.":
                            case "OPTION.":
                            case "SPREAD.":
                                {
                                    if (-1 == m_objDGCXDataInfo.GetExpiryDates(f_strSymbol, false,
                                            strInstrument, ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.",
                                                                        1);
                                        return;
                                    }

                                    // The loop casts each entry to int. This segment's removal
                                    // then goes through the int branch after the switch.
                                    foreach (int s in f_nArrayExpiryDates)
                                    {
                                        short nIsExpired = 1;

                                        // A zero entry skips CheckForExpiry through the
                                        // short-circuit &&. Its flag stays 1, so a zero is never
                                        // queued and always stays in the final list. After the
                                        // sort it comes first.
                                        if ((0 != s) && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(10, m_nTimeStamp, s, ref nIsExpired)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for DGCX Failed.",
                                                        1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            nEpxpDates.Add(s);
                                        }
                                    }
                                    break;
                                }
                            case "FUTURES":
                            case "OPTION":
                            case "SPREAD":
                                {
                                    // The undotted labels take the FNO method with the same
                                    // argument order: symbol, false, instrument text, list.
                                    if (-1 == m_objDGCXDataInfo.GetFNOExpiryDates(f_strSymbol, false,
                                            strInstrument, ref f_nArrayExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetFNOExpiryDates() Failed.",
                                                                        1);

                                        return;
                                    }
                                    foreach (int s in f_nArrayExpiryDates)
                                    {
                                        short nIsExpired = 1;
                                        // The same zero rule applies here, so zero entries stay in
                                        // the list as well.
                                        if ((0 != s) && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(10, m_nTimeStamp, s, ref nIsExpired)))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for DGCX Failed.",
                                                        1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            nEpxpDates.Add(s);
                                        }
                                    }
                                    break;
                                }
                        }

                        break;
                    }
                // LIFFE passes the portfolio object and the symbol, and logs a failure before
                // returning.
                case 54:
                    {
                        if (-1 == m_objLIFFEDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo,
                                    f_strSymbol, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objLIFFEDataInfo.GetExpiryDates() Failed.",
                                                        1);
                            return;
                        }


                        // The int filter for this segment. The flag rule is unchanged.
                        foreach (int s in f_nArrayExpiryDates)
                        {                           
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(5, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCDEX Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }

                        }
                        break;
                    }
                // Segment 52 strips trailing nulls from the instrument and option type and passes
                // them after the symbol and false, with no case change.
                case 52:
                    {
                        string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
                        string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btOptionType);

                        if (-1 == m_objSMXDataInfo.GetExpiryDates( f_strSymbol, false,
                                strInstrument, strOptionType, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.",
                                                            1);
                            return;
                        }

                        // Each entry is checked with 52 and queued for removal when the flag is
                        // other than 1.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(52, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for SMX Failed.",
                                            1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }
                        break;
                    }
                // GBOT uses the same argument order as segment 52: symbol, false, instrument,
                // option type, list.
                case 55:
                    {
                        string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
                        string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btOptionType);

                        if (-1 == m_objGBOTDataInfo.GetExpiryDates(f_strSymbol, false,
                                strInstrument,strOptionType, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.",
                                                            1);
                            return;
                        }

                        // The int filter, checked with 55.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(55, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for GBOT Failed.",
                                            1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }
                        break;
                    }
                // BFX again uses the symbol, false, instrument, option type order, with both
                // strings stripped of trailing nulls.
                case 56:
                    {
                        string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
                        string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btOptionType);

                        if (-1 == m_objBFXDataInfo.GetExpiryDates(f_strSymbol, false,
                               strInstrument, strOptionType, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.",
                                                            1);
                            return;
                        }

                        // The int filter, checked with 56.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(56, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for BFX Failed.",
                                            1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }
                        break;
                    }
                // Segment 36 handles instrument type 1 only. It takes the code from m_btCodeSymbol
                // instead of f_strSymbol, so the symbol argument has no effect in this case.
                case 36:
                    {
                        switch (l_nInstrument)
                        {
                            case 1:
                                {
                                    string strCode = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btCodeSymbol);
                                    string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btOptionType);
                                    string strProductCode = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btProductCode);
                                    string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
                                    // The fetch receives the stripped code, false, the instrument
                                    // and the option type. A failure returns without a log entry.
                                    if (-1 == m_objBCXFAODataInfo.GetExpiryDates(
                                        strCode, false,
                                        strInstrument, strOptionType, ref f_nArrayExpiryDates))
                                    {
                                        return;
                                    }

                                    // The int filter, checked with 36.
                                    foreach (int s in f_nArrayExpiryDates)
                                    {
                                        short nIsExpired = 1;
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(36, m_nTimeStamp, s, ref nIsExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for USE FAO Failed.",
                                                            1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            nEpxpDates.Add(s);
                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 64 repeats the segment 36 pattern. It handles instrument type 1 only and
                // uses the code from m_btCodeSymbol rather than f_strSymbol.
                case 64:
                    {
                        switch (l_nInstrument)
                        {
                            case 1:
                                {
                                    string strCode = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btCodeSymbol);
                                    string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btOptionType);
                                    string strProductCode = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btProductCode);
                                    string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
                                    if (-1 == m_objBSEINXDataInfo.GetExpiryDates(
                                        strCode, false,
                                        strInstrument, strOptionType, ref f_nArrayExpiryDates))
                                    {
                                        return;
                                    }

                                    // The int filter, checked with 64.
                                    foreach (int s in f_nArrayExpiryDates)
                                    {
                                        short nIsExpired = 1;
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(64, m_nTimeStamp, s, ref nIsExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for BSEINX Failed.",
                                                            1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            nEpxpDates.Add(s);
                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // DCE passes the portfolio object and the symbol, and logs before returning on
                // failure.
                case 57:
                    {
                        if (-1 == m_objDCEDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo,
                                    f_strSymbol, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "m_objDCEDataInfo.GetExpiryDates() Failed.",
                                                        1);
                            return;
                        }


                        // The int filter, checked with 57.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(57, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for DCE Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }

                        }
                        break;
                    }
                // ACE passes only the symbol and false. Instrument and option-type bytes play no
                // part.
                case 60:
                    {
                        if (-1 == m_objACEDataInfo.GetExpiryDates(f_strSymbol,
                                    false, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.",
                                                            1);
                            return;
                        }

                        // The int filter, checked with 60.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(60, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for ACE Failed.",
                                            1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }

                        break;
                    }
                // Segment 68 handles instrument type 1 only, through GetExpiryDatesPortfolio with
                // the instrument, symbol, option type and false. A failure returns silently.
                case 68:
                    {
                        switch (l_nInstrument)
                        {
                            case 1:
                                {
                                    int nFTCode = f_objLorvaDexPortfolioInfo.m_nFTCode;
                                    string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
                                    string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btOptionType);

                                    if (-1 == m_objNSECOMDataInfo.GetExpiryDatesPortfolio(strInstrument, f_strSymbol,

                                                    strOptionType, false, ref f_nArrayExpiryDates))
                                    {
                                        return;
                                    }

                                    // The int filter, checked with 68.
                                    foreach (int s in f_nArrayExpiryDates)
                                    {
                                        short nIsExpired = 1;
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(68, m_nTimeStamp, s, ref nIsExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NSECOM Failed.",
                                                            1);
                                        }
                                        if (nIsExpired != 1)
                                        {
                                            nEpxpDates.Add(s);
                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // BSECOM always uses the four-string form, with the instrument and option type
                // cleaned and uppercased. It has no "XX" test and no fallback overload.
                case 69:
                    {
                        if (-1 == m_objBSECOMDataInfo.GetExpiryDates(
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                                    f_objLorvaDexPortfolioInfo.m_btInstrument).ToUpper(),
                                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(
                                    f_objLorvaDexPortfolioInfo.m_btOptionType).ToUpper(),
                                    f_strSymbol,false, ref f_nArrayExpiryDates))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.",
                                                            1);
                            return;
                        }


                        // The int filter, checked with 69. This is the last case, so the removal
                        // step follows.
                        foreach (int s in f_nArrayExpiryDates)
                        {
                            short nIsExpired = 1;
                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(69, m_nTimeStamp, s, ref nIsExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for BSECOM Failed.",
                                                        1);
                            }
                            if (nIsExpired != 1)
                            {
                                nEpxpDates.Add(s);
                            }
                        }
                        break;
                    }

            }

            // Segment 4 with instrument 8 and segment 24 with instrument 2 are the cases whose
            // entries are strings. Enumerating nEpxpDates as int there would throw.
            if ((l_nSegmentId == 4 && l_nInstrument == 8) || (l_nSegmentId == 24 && l_nInstrument == 2))
            {
                foreach (string s in nEpxpDates)
                {
                    // ArrayList.Remove compares with Equals, so a string matches by content. Each
                    // call removes only the first match. A value listed twice was also recorded
                    // twice, so both copies go.
                    f_nArrayExpiryDates.Remove(s);
                }
            }
            else
            {
                // The cast to int here must succeed for every recorded entry. This holds because
                // each int case recorded boxed ints only.
                foreach (int s in nEpxpDates)
                {
                    // Boxed ints are equal by value under Equals. So a recorded date finds its
                    // entry even though Add created a new box, and each call removes a single
                    // entry.
                    f_nArrayExpiryDates.Remove(s);
                }
            }


            // ArrayList.Sort uses the default comparer. Ints sort in ascending numeric order, so
            // {30, 10, 20} becomes {10, 20, 30}. The two string cases use string order instead, so
            // "10|x" comes before "9|x". This step runs only when no fetch returned -1.
            f_nArrayExpiryDates.Sort();

        }

        #endregion


    }
    
}
