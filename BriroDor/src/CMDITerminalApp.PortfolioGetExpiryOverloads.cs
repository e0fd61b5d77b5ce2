/*
 * Builds expiry lists for a requested segment and instrument type, then removes from each list the
 * entries that fail a per-segment check. Each of the five overloads lets the chosen exchange store
 * fill the caller's collection through ref. It then passes each entry to
 * CCommonFunctions.CheckForExpiry, together with the form's m_nTimeStamp in most cases. It
 * collects every entry whose flag comes back other than 1 and removes those after the scan. The
 * ArrayList overloads hold bare expiry ints. The SortedList overloads key by expiry, and most of
 * their checks also read element 1 of each value's object[]. If the store fails, the method logs
 * and returns at once, so no entries are removed and nothing is sorted.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Configuration.Install;
using TickerPlant_Common;

using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_BSEINX;
using TickerPlant_NCDEX;
using TickerPlant_NSECOM;
using TickerPlant_MCX_SE;
using TickerPlant_BSECOM;
using TickerPlant_DGCX;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ACE;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {


        /// <summary>
        /// Store objects that the segment cases below read directly. Each one starts null, so a
        /// case that uses one throws NullReferenceException if it runs before something else in the
        /// class assigns that field.
        /// </summary>
        TickerPlant_BSEINX.CBSEINXDataInfo m_objBSEINXDataInfo = null;
        TickerPlant_NCX.CNCXDataInfo m_objNCXDataInfo = null;
        TickerPlant_NSECOM.CNSECOMDataInfo m_objNSECOMDataInfo = null;
        TickerPlant_BSECOM.BSECOMDataInfo m_objBSECOMDataInfo = null;
        TickerPlant_MCX_SE.CMCXSE_DataInfo m_objMCXSEDataInfo = null;
        /// <summary>
        /// Although its type is the USE store, this field is read only by the CONTRIBUTERS_USE case
        /// of the SortedList overload, which passes it a symbol and a type string.
        /// </summary>
        TickerPlant_USE.CUSEDataInfo m_objBCXFAODataInfo = null;



        /// <summary>
        /// ArrayList overload keyed by a segment id and one symbol string. The store fills
        /// f_nArrayExpiryDates. The method then removes the entries whose check flag is not 1 and
        /// sorts the rest in ascending order. For a segment with no case here, or MCXSE with an
        /// instrument type other than 4, nothing is fetched and the caller's list is only sorted.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetExpiry(int f_nSegmentId, int f_nInstrumentType, string f_strSymbolIndication, ref ArrayList f_nArrayExpiryDates)
        {
            // Removals are gathered here and applied after the switch. Calling Remove on the list
            // inside its own foreach would make the enumerator throw InvalidOperationException on
            // its next step.
            ArrayList l_arrayExpiredDates = new System.Collections.ArrayList();
            int l_nSegmentId = f_nSegmentId;
            int l_nInstrumentType = f_nInstrumentType;

            // Each case uses its own store and the matching segment value in the check. Segments
            // with no case leave the removal list empty.
            switch (l_nSegmentId)
            {
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_MCX_FUTURE:
                    // The MCX store is keyed by a numeric instrument id parsed from the symbol
                    // string. A non-numeric string throws FormatException, while a null string
                    // converts to 0.
                    int l_nMCXInstrumentId = Convert.ToInt32(f_strSymbolIndication);
                    // A return value of -1 means the store failed. The method returns here, so the
                    // list is neither filtered nor sorted.
                    if (-1 == this.m_objMCXDataInfo.GetExpiryDates(l_nMCXInstrumentId, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                        return;
                    }

                    // Each element is unboxed to int. An element of any other type would throw
                    // InvalidCastException at this point.
                    foreach (int expiry in f_nArrayExpiryDates)
                    {
                        // The flag starts at 1. If the check leaves it unchanged, the entry is
                        // kept, so only a value the check writes can mark it for removal.
                        short l_usExpired = 1;
                        // A failed check is only logged and the loop continues. Whatever the flag
                        // holds afterwards still decides whether the entry is removed.
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_MCX_FUTURE, m_nTimeStamp, expiry, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                        }
                        // Any flag value other than 1 marks the entry. If the same expiry appears
                        // twice in the list, it is added here twice, and both copies are later
                        // removed.
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }
                    break;

                // NCDEX takes the symbol string as is, with no numeric parsing. The fetch, check
                // and removal steps that follow are the same as in the MCX case.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_NCDEX_FUTURE:

                    if (-1 == this.m_objNCDEXDataInfo.GetExpiryDates(f_strSymbolIndication, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                        return;
                    }
                    foreach (int expiry in f_nArrayExpiryDates)
                    {
                        short l_usExpired = 1;
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_NCDEX_FUTURE, m_nTimeStamp, expiry, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                        }
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }
                    break;

                // Like MCX, SMX parses the symbol into a numeric instrument id before the lookup,
                // so the same FormatException and null-to-0 rules apply.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_SMX_FUTURE:
                    int l_nSMXInstrumentId = Convert.ToInt32(f_strSymbolIndication);
                    if (-1 == this.m_objSMXDataInfo.GetExpiryDates(l_nSMXInstrumentId, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                        return;
                    }

                    foreach (int expiry in f_nArrayExpiryDates)
                    {
                        short l_usExpired = 1;
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_SMX_FUTURE, m_nTimeStamp, expiry, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for SMX Failed.", 1);
                        }
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }

                    break;

                // ACE is looked up by the raw symbol string, and the ACE segment value is used in
                // each check.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_ACE_FUTURE:
                    if (-1 == this.m_objACEDataInfo.GetExpiryDates(f_strSymbolIndication, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                        return;
                    }

                    foreach (int expiry in f_nArrayExpiryDates)
                    {
                        short l_usExpired = 1;
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_ACE_FUTURE, m_nTimeStamp, expiry, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for ACE Failed.", 1);
                        }
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }

                    break;

                // Only instrument type 4 is handled for MCXSE. Any other type breaks out without
                // touching the list, and the list is then only sorted.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_MCXSE_FUTURE:
                    switch (l_nInstrumentType)
                    {
                        case 4:
                            int l_nMCXSEInstrumentId = Convert.ToInt32(f_strSymbolIndication);
                            // This uses the MCXSE store's separate GetExpiryDatesMCXSEDer lookup
                            // rather than its GetExpiryDates.
                            if (-1 == this.m_objMCXSEDataInfo.GetExpiryDatesMCXSEDer(l_nMCXSEInstrumentId, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetMCXSEDERExpiryDatesForFuture() Failed.", 1);
                                return;
                            }

                            foreach (int expiry in f_nArrayExpiryDates)
                            {
                                short l_usExpired = 1;
                                // This check uses the overload without m_nTimeStamp: it receives
                                // only the segment, the expiry and the flag.
                                if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_MCXSE_FUTURE, expiry, ref l_usExpired))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", 1);
                                }
                                if (1 != l_usExpired)
                                {
                                    l_arrayExpiredDates.Add(expiry);
                                }
                            }
                            break;
                    }
                    break;
            }

            // ArrayList.Remove deletes the first element equal to the boxed int. For example, with
            // list [5, 7, 5] and marked values [5, 5], two calls leave [7].
            foreach (int expiry in l_arrayExpiredDates)
            {
                f_nArrayExpiryDates.Remove(expiry);
            }

            // The default comparer sorts the remaining ints in ascending order. For example, [300,
            // 100, 200] becomes [100, 200, 300]. An early return above skips this step.
            f_nArrayExpiryDates.Sort();
        }


        /// <summary>
        /// SortedList overload keyed by a segment id and one symbol string. The store fills
        /// f_nSortedExpiryDates, whose keys are int expiries and whose values are object[]. Most
        /// checks also pass element 1 of the value. No sort is needed at the end because a
        /// SortedList keeps its keys in order.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetExpiry(int f_nSegmentId, int f_nInstrumentType, string f_strSymbolIndication, ref SortedList f_nSortedExpiryDates)
        {
            ArrayList l_arrayExpiredDates = new System.Collections.ArrayList();
            // Used only by the USE and BSEINX cases to pick a type string. It stays empty when the
            // instrument type has no mapping.
            string l_strBFXIndication = "";
            int l_nSegmentId = f_nSegmentId;
            int l_nInstrumentType = f_nInstrumentType;

            switch (l_nSegmentId)
            {
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_MCX_FUTURE:
                    int l_nMCXInstrumentId = Convert.ToInt32(f_strSymbolIndication);

                    // MCX parses the symbol into an int id, as in the ArrayList overload, but
                    // fills the sorted collection instead.
                    if (-1 == this.m_objMCXDataInfo.GetExpiryDates(l_nMCXInstrumentId, ref f_nSortedExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                        return;
                    }
                    // The enumerator reads keys in ascending order. Removing a key during the scan
                    // would invalidate it, which is why marked keys go to l_arrayExpiredDates
                    // first.
                    IDictionaryEnumerator enumeratorMCX = f_nSortedExpiryDates.GetEnumerator();
                    while (enumeratorMCX.MoveNext())
                    {
                        // The key unboxes directly to int. A key of another type would throw
                        // InvalidCastException.
                        int expiry = (int)enumeratorMCX.Key;
                        // The value must be an object[] with at least two elements. Otherwise the
                        // cast throws InvalidCastException, or the index throws
                        // IndexOutOfRangeException. Element 1 is then converted with
                        // Convert.ToInt32.
                        int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorMCX.Value))[1]);

                        short l_usExpired = 1;
                        // This five-argument check receives both the key and the date read from
                        // the value.
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_MCX_FUTURE, m_nTimeStamp, expiry, l_nExpiryDate, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                        }
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }
                    break;
                // NCDEX passes the raw symbol string to its store, then runs the same
                // key-and-value check as MCX.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_NCDEX_FUTURE:
                    if (-1 == this.m_objNCDEXDataInfo.GetExpiryDates(f_strSymbolIndication, ref f_nSortedExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                        return;
                    }
                    IDictionaryEnumerator enumeratorNCDEX = f_nSortedExpiryDates.GetEnumerator();
                    while (enumeratorNCDEX.MoveNext())
                    {
                        int expiry = (int)enumeratorNCDEX.Key;
                        int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorNCDEX.Value))[1]);

                        short l_usExpired = 1;
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_NCDEX_FUTURE, m_nTimeStamp, expiry, l_nExpiryDate, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCDEX Failed.", 1);
                        }
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }
                    break;
                // MCXSE routes by instrument type. Types 1 and 2 share GetExpiryDates and differ
                // only in its first argument. Type 4 uses a separate lookup, and any other type
                // does nothing.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_MCXSE_FUTURE:
                    switch (l_nInstrumentType)
                    {
                        case 1:    // Currency Future
                            int l_nMCXSEInstrumentId = Convert.ToInt32(f_strSymbolIndication);
                            // The leading 1 is the instrument type passed through to the store.
                            if (-1 == this.m_objMCXSEDataInfo.GetExpiryDates(1, l_nMCXSEInstrumentId, ref f_nSortedExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                                return;
                            }
                            IDictionaryEnumerator enumeratorMCXSE = f_nSortedExpiryDates.GetEnumerator();
                            while (enumeratorMCXSE.MoveNext())
                            {
                                int expiry = (int)enumeratorMCXSE.Key;
                                int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorMCXSE.Value))[1]);

                                short l_usExpired = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_MCXSE_FUTURE, m_nTimeStamp, expiry, l_nExpiryDate, ref l_usExpired))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", 1);
                                }
                                if (1 != l_usExpired)
                                {
                                    l_arrayExpiredDates.Add(expiry);
                                }
                            }
                            break;

                        case 2:    // IRF
                            int l_nMCXIRTInstrumentId = Convert.ToInt32(f_strSymbolIndication);
                            // This is the same store call as type 1 but with 2 as its first
                            // argument. The parsed id comes from the symbol in the same way.
                            if (-1 == this.m_objMCXSEDataInfo.GetExpiryDates(2, l_nMCXIRTInstrumentId, ref f_nSortedExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetMCXSEIRDExpiryDates() Failed.", 1);
                                return;
                            }
                            IDictionaryEnumerator enumeratorMCXSEIRD = f_nSortedExpiryDates.GetEnumerator();
                            while (enumeratorMCXSEIRD.MoveNext())
                            {
                                int expiry = (int)enumeratorMCXSEIRD.Key;
                                int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorMCXSEIRD.Value))[1]);

                                short l_usExpired = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_MCXSE_FUTURE, m_nTimeStamp, expiry, l_nExpiryDate, ref l_usExpired))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", 1);
                                }
                                if (1 != l_usExpired)
                                {
                                    l_arrayExpiredDates.Add(expiry);
                                }
                            }
                            break;

                        case 4:    // DER
                            int l_nMCXSEDERInstrumentId = Convert.ToInt32(f_strSymbolIndication);
                            // In this branch the value is never read. Each key goes to the
                            // three-argument check, without m_nTimeStamp or a second date.
                            if (-1 == this.m_objMCXSEDataInfo.GetMCXSEDERExpiryDatesForFuture(l_nMCXSEDERInstrumentId, ref f_nSortedExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetMCXSEDERExpiryDatesForFuture() Failed.", 1);
                                return;
                            }
                            IDictionaryEnumerator enumeratorMCXSEDER = f_nSortedExpiryDates.GetEnumerator();
                            while (enumeratorMCXSEDER.MoveNext())
                            {
                                int expiry = (int)enumeratorMCXSEDER.Key;

                                short l_usExpired = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_MCXSE_FUTURE, expiry, ref l_usExpired))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", 1);
                                }
                                if (1 != l_usExpired)
                                {
                                    l_arrayExpiredDates.Add(expiry);
                                }
                            }
                            break;
                    }
                    break;
                // DGCX type 1 looks up by a numeric identifier parsed from the symbol. Type 2
                // looks up by the symbol's bytes. Any other type leaves the collection untouched.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_DGCX_FUTURE:
                    {
                        switch (l_nInstrumentType)
                        {
                            case 1:
                                int l_nDGCXIndentifier = Convert.ToInt32(f_strSymbolIndication);
                                if (-1 == this.m_objDGCXDataInfo.GetExpiryDates(l_nDGCXIndentifier, ref f_nSortedExpiryDates))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() DGCX Failed.", 1);
                                    return;
                                }
                                IDictionaryEnumerator enumeratorDGCX = f_nSortedExpiryDates.GetEnumerator();
                                while (enumeratorDGCX.MoveNext())
                                {
                                    int expiry = (int)enumeratorDGCX.Key;
                                    int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorDGCX.Value))[1]);

                                    short l_usExpired = 1;
                                    if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_DGCX_FUTURE, m_nTimeStamp, expiry, l_nExpiryDate, ref l_usExpired))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for DGCX Failed.", 1);
                                    }
                                    if (1 != l_usExpired)
                                    {
                                        l_arrayExpiredDates.Add(expiry);
                                    }
                                }
                                break;
                            case 2:
                                {
                                    // Encoding.ASCII turns each non-ASCII character into '?', and
                                    // it throws ArgumentNullException for a null symbol.
                                    if (-1 == this.m_objDGCXDataInfo.GetExpiryDatesForSymbol(System.Text.Encoding.ASCII.GetBytes(f_strSymbolIndication), ref f_nSortedExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() DGCX Failed.", 1);
                                        return;
                                    }
                                    IDictionaryEnumerator enumeratorDGCXIRD = f_nSortedExpiryDates.GetEnumerator();
                                    while (enumeratorDGCXIRD.MoveNext())
                                    {
                                        int expiry = (int)enumeratorDGCXIRD.Key;
                                        int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorDGCXIRD.Value))[1]);

                                        short l_usExpired = 1;
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_DGCX_FUTURE, m_nTimeStamp, expiry, l_nExpiryDate, ref l_usExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for DGCX Failed.", 1);
                                        }
                                        if (1 != l_usExpired)
                                        {
                                            l_arrayExpiredDates.Add(expiry);
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    }

                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_USE:
                    // Instrument types 1 to 4 map to fixed type strings. Any other value leaves
                    // the string empty, and the empty string is still passed to the store.
                    if (f_nInstrumentType == 1) l_strBFXIndication = "FUTCUR";
                    else if (f_nInstrumentType == 2) l_strBFXIndication = "OPTCUR";
                    else if (f_nInstrumentType == 3) l_strBFXIndication = "FUTIRT";
                    else if (f_nInstrumentType == 4) l_strBFXIndication = "FUTIRD";

                    // The USE store is queried with both the symbol and the mapped type string.
                    if (-1 == this.m_objBCXFAODataInfo.GetExpiryDates(f_strSymbolIndication, l_strBFXIndication, ref f_nSortedExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() BFX Failed.", 1);
                        return;
                    }

                    IDictionaryEnumerator enumeratorBFX = f_nSortedExpiryDates.GetEnumerator();
                    while (enumeratorBFX.MoveNext())
                    {
                        int expiry = (int)enumeratorBFX.Key;
                        int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorBFX.Value))[1]);

                        short l_usExpired = 1;
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_USE, m_nTimeStamp, expiry, expiry, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for BFX Failed.", 1);
                        }
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }
                    break;

                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_BSEINX_FUTURE:
                    // This is the same mapping as the USE case, except that type 1 maps to
                    // "EQUITY".
                    if (f_nInstrumentType == 1) l_strBFXIndication = "EQUITY";
                    else if (f_nInstrumentType == 2) l_strBFXIndication = "OPTCUR";
                    else if (f_nInstrumentType == 3) l_strBFXIndication = "FUTIRT";
                    else if (f_nInstrumentType == 4) l_strBFXIndication = "FUTIRD";

                    // The BSEINX store takes the same symbol and type-string pair as the USE
                    // store.
                    if (-1 == this.m_objBSEINXDataInfo.GetExpiryDates(f_strSymbolIndication, l_strBFXIndication, ref f_nSortedExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() BFX Failed.", 1);
                        return;
                    }

                    IDictionaryEnumerator enumeratorBSEINX = f_nSortedExpiryDates.GetEnumerator();
                    while (enumeratorBSEINX.MoveNext())
                    {
                        int expiry = (int)enumeratorBSEINX.Key;
                        int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorBSEINX.Value))[1]);

                        short l_usExpired = 1;
                        // This check passes CONTRIBUTERS_BSEINX_FUTURE as the market type, matching
                        // the BSEINX store the data comes from, so the BSEINX rules decide expiry
                        // for these keys.
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_BSEINX_FUTURE, m_nTimeStamp, expiry, expiry, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for BFX Failed.", 1);
                        }
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }
                    break;

                // SMX parses the symbol into an int id and runs the five-argument check, with
                // element 1 of the value as the second date.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_SMX_FUTURE:
                    int l_nSMXInstrumentId = Convert.ToInt32(f_strSymbolIndication);
                    if (-1 == this.m_objSMXDataInfo.GetExpiryDates(l_nSMXInstrumentId, ref f_nSortedExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() SMX Failed.", 1);
                        return;
                    }
                    IDictionaryEnumerator enumeratorSMX = f_nSortedExpiryDates.GetEnumerator();
                    while (enumeratorSMX.MoveNext())
                    {
                        int expiry = (int)enumeratorSMX.Key;
                        int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorSMX.Value))[1]);

                        short l_usExpired = 1;
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_SMX_FUTURE, m_nTimeStamp, expiry, l_nExpiryDate, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for SMX Failed.", 1);
                        }
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }
                    break;

                // GBOT follows the same numeric-id path: parse the symbol, fetch, then check each
                // key with its value's element 1.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_GBOT_FUTURE:
                    int l_nGBOTInstrumentId = Convert.ToInt32(f_strSymbolIndication);
                    if (-1 == this.m_objGBOTDataInfo.GetExpiryDates(l_nGBOTInstrumentId, ref f_nSortedExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() GBOT Failed.", 1);
                        return;
                    }
                    IDictionaryEnumerator enumeratorGBOT = f_nSortedExpiryDates.GetEnumerator();
                    while (enumeratorGBOT.MoveNext())
                    {
                        int expiry = (int)enumeratorGBOT.Key;
                        int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorGBOT.Value))[1]);

                        short l_usExpired = 1;
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_GBOT_FUTURE, m_nTimeStamp, expiry, l_nExpiryDate, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for GBOT Failed.", 1);
                        }
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }
                    break;

                // BFX is keyed by a numeric id here, unlike the type-string lookups of the USE and
                // BSEINX cases.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_BFX_FUTURE:
                    int l_nBFXInstrumentId = Convert.ToInt32(f_strSymbolIndication);
                    if (-1 == this.m_objBFXDataInfo.GetExpiryDates(l_nBFXInstrumentId, ref f_nSortedExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() BFX Failed.", 1);
                        return;
                    }
                    IDictionaryEnumerator enumeratorBFXFuture = f_nSortedExpiryDates.GetEnumerator();
                    while (enumeratorBFXFuture.MoveNext())
                    {
                        int expiry = (int)enumeratorBFXFuture.Key;
                        int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorBFXFuture.Value))[1]);

                        short l_usExpired = 1;
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_BFX_FUTURE, m_nTimeStamp, expiry, l_nExpiryDate, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for BFX Failed.", 1);
                        }
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }
                    break;

                // ACE copies the symbol into a local and passes it unchanged to its store.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_ACE_FUTURE:
                    string l_strACESymbol = f_strSymbolIndication;
                    if (-1 == this.m_objACEDataInfo.GetExpiryDates(l_strACESymbol, ref f_nSortedExpiryDates))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                        return;
                    }
                    IDictionaryEnumerator enumeratorACE = f_nSortedExpiryDates.GetEnumerator();
                    while (enumeratorACE.MoveNext())
                    {
                        int expiry = (int)enumeratorACE.Key;
                        int l_nExpiryDate = Convert.ToInt32(((object[])(enumeratorACE.Value))[1]);

                        short l_usExpired = 1;
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_ACE_FUTURE, m_nTimeStamp, expiry, l_nExpiryDate, ref l_usExpired))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for ACE Failed.", 1);
                        }
                        if (1 != l_usExpired)
                        {
                            l_arrayExpiredDates.Add(expiry);
                        }
                    }
                    break;
            }

            // SortedList.Remove deletes the entry for that key and does nothing if the key is
            // absent. Keys are unique, so each marked expiry is removed once.
            foreach (int expiry in l_arrayExpiredDates)
            {
                f_nSortedExpiryDates.Remove(expiry);
            }
        }



        /// <summary>
        /// SortedList overload for BSECOM, which takes an instrument string, FT code, scrip code
        /// and symbol bytes. It handles only BSECOM_CASH with instrument type 1. Every other
        /// combination leaves the caller's collection as it was passed in.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetExpiry(int f_nSegmentId, int f_nInstrumentType, string f_strInstrument, int f_nFTCode, int f_nScripCode, byte[] f_btSymbol, ref SortedList f_nSortedExpiryDates)
        {
            ArrayList l_arrayExpiredDates = new System.Collections.ArrayList();
            int l_nSegmentId = f_nSegmentId;
            int l_nInstrumentType = f_nInstrumentType;
            switch (l_nSegmentId)
            {
                // Within BSECOM_CASH, only instrument type 1 reaches the store. Other types break
                // out, so nothing is removed.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_BSECOM_CASH:
                    {
                        switch (l_nInstrumentType)
                        {
                            case 1:	// Equity
                                // The store is given all four lookup keys and fills the sorted
                                // collection by ref.
                                if (-1 == this.m_objBSECOMDataInfo.GetExpiryDates(f_nFTCode, f_nScripCode, f_strInstrument, f_btSymbol, ref f_nSortedExpiryDates))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() for BSECOM Failed.", 1);
                                    return;
                                }
                                IDictionaryEnumerator l_Enumerator = f_nSortedExpiryDates.GetEnumerator();
                                while (l_Enumerator.MoveNext())
                                {
                                    // Only the key is read. The check is the four-argument
                                    // overload, with the segment, m_nTimeStamp, the key and the
                                    // flag.
                                    int l_nExpiry = (int)l_Enumerator.Key;

                                    short l_usExpired = 1;
                                    if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_BSECOM_CASH, m_nTimeStamp, l_nExpiry, ref l_usExpired))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for BSECOM Failed.", 1);
                                    }
                                    if (1 != l_usExpired)
                                    {
                                        l_arrayExpiredDates.Add(l_nExpiry);
                                    }
                                }
                                break;
                        }
                        break;
                    }

                // A segment other than BSECOM_CASH skips the lookup, so the removal loop below has
                // nothing to do.
                default:
                    break;
            }

            // Keys marked during the scan are removed only now, after the enumerator is no longer
            // in use.
            foreach (int l_nExpiry in l_arrayExpiredDates)
            {
                f_nSortedExpiryDates.Remove(l_nExpiry);
            }
        }


        /// <summary>
        /// ArrayList overload for NSECOM, which takes an instrument string, FT code and symbol
        /// bytes. It handles only NSECOM_CASH with instrument type 1.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetExpiry(int f_nSegmentId, int f_nInstrumentType, string f_strInstrument, int f_nFTCode, byte[] f_btSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            ArrayList l_arrayExpiredDates = new System.Collections.ArrayList();
            int l_nSegmentId = f_nSegmentId;
            int l_nInstrumentType = f_nInstrumentType;

            switch (l_nSegmentId)
            {
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_NSECOM_CASH:
                    {
                        switch (l_nInstrumentType)
                        {
                            case 1:	// Equity
                                // The NSECOM store fills the list by ref from the FT code,
                                // instrument string and symbol bytes.
                                if (-1 == this.m_objNSECOMDataInfo.GetExpiryDates(f_nFTCode, f_strInstrument, f_btSymbol, ref f_nArrayExpiryDates))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                                    return;
                                }
                                foreach (int expiry in f_nArrayExpiryDates)
                                {
                                    short l_usExpired = 1;
                                    if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_NSECOM_CASH, m_nTimeStamp, expiry, ref l_usExpired))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NSECOM Failed.", 1);
                                    }
                                    if (1 != l_usExpired)
                                    {
                                        l_arrayExpiredDates.Add(expiry);
                                    }
                                }
                                break;
                        }
                        break;
                    }

                default:
                    break;
            }

            // This overload does not sort, so the remaining entries stay in the order the store
            // left them after the removals.
            foreach (int expiry in l_arrayExpiredDates)
            {
                f_nArrayExpiryDates.Remove(expiry);
            }
        }


        /// <summary>
        /// ArrayList overload for NSE and NCX, keyed by an instrument string and an FT code. After
        /// the removals it sorts the list in ascending order, as the first overload does.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetExpiry(int f_nSegmentId, int f_nInstrumentType, string f_strInstrument, int f_nFTCode, ref ArrayList f_nArrayExpiryDates)
        {
            ArrayList l_arrayExpiredDates = new System.Collections.ArrayList();

            int l_nSegmentId = f_nSegmentId;
            int l_nInstrumentType = f_nInstrumentType;

            switch (l_nSegmentId)
            {
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_NSE_CASH:
                    {
                        // Cash
                        if (l_nInstrumentType == 2)
                        {
                            // Instrument types 2 and 8 make the same store call and the same
                            // checks. Because the instrument type holds one value, at most one of
                            // the two blocks runs.
                            if (-1 == this.m_objNSEDataInfo.GetExpiryDates(f_nFTCode, f_strInstrument, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                                return;
                            }
                            foreach (int expiry in f_nArrayExpiryDates)
                            {
                                short l_usExpired = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_NSE_CASH, m_nTimeStamp, expiry, ref l_usExpired))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                }
                                if (1 != l_usExpired)
                                {
                                    l_arrayExpiredDates.Add(expiry);
                                }
                            }
                        }

                        // FUT Index
                        if (l_nInstrumentType == 8)
                        {
                            // This repeats the type-2 path for type 8, including the NSE_CASH
                            // segment value in the check.
                            if (-1 == this.m_objNSEDataInfo.GetExpiryDates(f_nFTCode, f_strInstrument, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                                return;
                            }
                            foreach (int expiry in f_nArrayExpiryDates)
                            {
                                short l_usExpired = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_NSE_CASH, m_nTimeStamp, expiry, ref l_usExpired))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                }
                                if (1 != l_usExpired)
                                {
                                    l_arrayExpiredDates.Add(expiry);
                                }
                            }
                        }
                        break;
                    }

                // For NCX, type 1 uses the store's GetExpiryDates and type 2 uses
                // GetNCXIRDExpiryDates. Both paths then run the same check against the NCX segment
                // value.
                case (int)ENUM_MARKET_TYPE.CONTRIBUTERS_NCX_FUTURE:
                    switch (l_nInstrumentType)
                    {
                        case 1:	// Currency Future
                            if (-1 == this.m_objNCXDataInfo.GetExpiryDates(f_nFTCode, f_strInstrument, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", 1);
                                return;
                            }
                            foreach (int expiry in f_nArrayExpiryDates)
                            {
                                short l_usExpired = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_NCX_FUTURE, m_nTimeStamp, expiry, ref l_usExpired))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", 1);
                                }
                                if (1 != l_usExpired)
                                {
                                    l_arrayExpiredDates.Add(expiry);
                                }
                            }
                            break;
                        case 2:	// IRF
                            // This is a separate store method with the same FT-code and instrument
                            // arguments as the type-1 call.
                            if (-1 == this.m_objNCXDataInfo.GetNCXIRDExpiryDates(f_nFTCode, f_strInstrument, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetNCXIRDExpiryDates() Failed.", 1);
                                return;
                            }
                            foreach (int expiry in f_nArrayExpiryDates)
                            {
                                short l_usExpired = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_MARKET_TYPE.CONTRIBUTERS_NCX_FUTURE, m_nTimeStamp, expiry, ref l_usExpired))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", 1);
                                }
                                if (1 != l_usExpired)
                                {
                                    l_arrayExpiredDates.Add(expiry);
                                }
                            }
                            break;
                    }
                    // An NCX instrument type other than 1 or 2 fetches nothing, so the caller's
                    // list is only sorted below.
                    break;
            }

            // Each marked value removes one matching element, so an expiry that appears twice and
            // was marked twice is removed completely.
            foreach (int expiry in l_arrayExpiredDates)
            {
                f_nArrayExpiryDates.Remove(expiry);
            }

            // The list is sorted in ascending order by default int comparison. An early return
            // after a store failure skips this step.
            f_nArrayExpiryDates.Sort();
        }
    }
}
