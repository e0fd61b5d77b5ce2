/*
 * Counts how many new price-broadcast subscriptions a collection of instrument keys for a market
 * watch window would add, and rejects the collection when the running total would pass the window
 * limit. Each entry is parsed from an optional "contractType@@" prefix and '|'-separated fields,
 * then routed by its segment, exchange and sub-segment codes. Along the way it is gated by the
 * user's privileges, moved to the near, mid or far expiry when a contract type is given, dropped
 * if expired, and turned into a broadcast key by the matching CreateKey. A key is counted when the
 * broadcast monitor has no subscription for it, or when the monitor reports a last instance and
 * the window's list view already holds it; some branches also suppress repeats through per-call
 * hash tables. The final test weighs that count against m_nBCastSentForMarketWatch, the end-scrip
 * count and m_nMaxBCastLimitFoMarketwatch, showing a warning and returning -1 when the limit is
 * passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NSECOM;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_MoneyMarket;
using TickerPlant_TPContributors;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_MCX_SE;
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
        /// Returns 0 when the keys fit within the subscription limit and -1 otherwise. A -1 also
        /// comes back, without the limit warning, when one of the branches that treat a CreateKey
        /// or expiry-list failure as fatal hits that failure, so a caller cannot tell the two cases
        /// apart from the value alone. Entries are read through ToString, so the collection may
        /// hold strings or any object whose text follows the key layout. An empty collection counts
        /// nothing, and the result then depends only on the sent count minus the end-scrip count.
        /// </summary>
        public short CheckPortfolioIntegrity(TickerPlant_UI.CfrmMarketWatch f_objMarketWatch, ArrayList f_objKeyCollection)
        {
            // The window's list view is consulted only in the second counting path: when the
            // monitor already holds a key and reports it as a last instance, the key counts only
            // if this list view's item collection contains it.
            CListViewControl mobjListView = f_objMarketWatch.MarketWatchListView;
            // Per-call set of keys already counted by the MCX, ICEX, NCDEX, NYMEX, precious metal,
            // international forex, contributors, spread-symbol and ACE branches. Key and value are
            // the same trimmed string. Because these branches share one table, a key counted by
            // one of them is not counted again by another in the same call. Branches that do not
            // consult the table count a repeated key once per occurrence.
            Hashtable l_HsetKeys = new Hashtable();
            // Separate seen-key table for custom-index member keys, so custom indices deduplicate
            // only among themselves and not against keys recorded in l_HsetKeys.
            Hashtable l_HsetKeysForCustomIndex = new Hashtable();
            // Number of subscriptions this collection would add; it is the only per-row total that
            // feeds the final limit test.
            int l_nMaxBCastsCount = 0;
            // Stays 0 unless GetEndScripCount runs, in which case it is subtracted from the
            // already-sent count in the final test.
            int l_nEndScripCount = 0;
            int l_Count = 0;
            // Shared across iterations and filled by reference by most CreateKey calls, so it
            // holds whatever the last successful call wrote; every branch tests the CreateKey
            // return before reading it.
            string key = "";
            // When the window was opened from symbol search, the end-scrip count is not taken and
            // nothing is subtracted from the sent count at the final test.
            if (null != f_objMarketWatch && !f_objMarketWatch.m_bIsComingFromSymbolSearch)
                l_nEndScripCount = GetEndScripCount(f_objMarketWatch);
            // One pass per entry. Inside the switch blocks, continue moves on to the next entry
            // without counting it, break leaves the switch after the entry has been handled, and
            // return ends the whole check immediately.
            for (int l_nKeyCollectionCount = 0; l_nKeyCollectionCount < f_objKeyCollection.Count; l_nKeyCollectionCount++)
            {
                // Used only by the MCX index branch as its CreateKey target; the other branches
                // write into key or into a local touchline key string.
                string l_strKey = "";
                // Zero means the entry names a fixed contract. A positive value, taken from the
                // "@@" prefix, asks the branch to replace the stored expiry with the near, mid or
                // far one from a fresh expiry list.
                int l_nContractType = 0;
                string l_strCompleteKey = f_objKeyCollection[l_nKeyCollectionCount].ToString();
                // Placeholder rows starting with "Blank" are skipped before any parsing, so they
                // never reach privilege checks or counting.
                if (l_strCompleteKey.StartsWith("Blank"))
                    continue;
                // An entry such as "2@@4|2|..." yields contract type 2 and the remainder
                // "4|2|...". A prefix that is not an integer makes Convert.ToInt32 throw
                // FormatException, which this method does not catch.
                if (l_strCompleteKey.Contains("@@"))
                {
                    l_nContractType = Convert.ToInt32(l_strCompleteKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                    // Only the text between the first and a possible second "@@" is kept; anything
                    // after a second separator is dropped by taking element 1.
                    l_strCompleteKey = l_strCompleteKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                }
                // Fields 0, 1 and 2 are common to every layout: segment code, exchange code and
                // sub-segment code. The meaning of field 3 onward differs by branch, and an entry
                // with too few fields makes the indexing below throw IndexOutOfRangeException.
                string[] l_CompleteKeyArray = l_strCompleteKey.Split('|');
                int l_nMarketWatchExchangeSegment = Convert.ToInt32(l_CompleteKeyArray[0]);
                int l_nExchange = Convert.ToInt32(l_CompleteKeyArray[1]);
                int l_nSegment = Convert.ToInt32(l_CompleteKeyArray[2]);
                // Reset for every entry; the expiry checks write it by reference, and a value of 0
                // after the check makes the branch skip the entry, while 1 lets it through.
                short l_nFlagIsExpired = 0;

                // Segment codes not listed fall to the default case and are neither counted nor
                // rejected.
                switch (l_nMarketWatchExchangeSegment)
                {
                    case 3:     // BSE
                        {
                            // BSE entries are considered only on exchange 1; any other exchange
                            // code skips the entry before the privilege check.
                            if (l_nExchange != 1)
                                continue;
                            // Only sub-segments 1 and 3 produce a key; other values reach the
                            // inner default and leave the entry uncounted.
                            switch (l_nSegment)
                            {
                                case 1:     // Cash Equity
                                    {
                                        // The privilege pair repeats the segment and exchange
                                        // codes; a result of 0 means the user lacks the right, and
                                        // the entry is skipped silently rather than failing the
                                        // check.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) == 0)
                                            continue;
                                        // Field 3 holds the scrip code for this layout; nothing
                                        // beyond field 3 is read.
                                        int l_nScripCountOfCashEquity = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        // A failed key build skips only this entry; unlike the NSE
                                        // FAO branch, it does not abort the whole check.
                                        if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nScripCountOfCashEquity, ref key))
                                            continue;
                                        // Core counting rule shared by all branches: a 0 from
                                        // IsKeyExistForFixedBCast means the monitor holds no
                                        // subscription for this key, so adding it costs one. If
                                        // the key is already held, it counts only when
                                        // IsLastInstances returns 1 and this window's list view
                                        // already contains it. A key that is held and not a last
                                        // instance adds nothing. The key is trimmed before every
                                        // call so padding from CreateKey cannot cause a mismatch.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            // This branch does not consult l_HsetKeys, so the same
                                            // BSE key appearing twice in the collection is counted
                                            // twice.
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 3:     // Indices
                                    {
                                        // Either privilege (3, 1) or (3, 5) is enough; the entry
                                        // is skipped only when both return 0.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) == 0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 5) == 0)
                                            continue;
                                        // Field 3 is the index number passed to the indices key
                                        // builder.
                                        int l_nIndex = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        if (-1 == CBSEEQIndicesInfo.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nIndex, ref key))
                                            continue;
                                        // Same counting rule as the cash branch, without
                                        // deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                // Other BSE sub-segments are ignored; the break leaves the entry
                                // uncounted.
                                default:
                                    break;
                            }
                            break;
                        }
                    case 4:     // NSE
                        {
                            // NSE routes on the exchange code first and only then, for cash, on
                            // the sub-segment.
                            switch (l_nExchange)
                            {
                                // Exchange 3 entries are skipped outright, before any privilege
                                // check or key parsing.
                                case 3:
                                    continue;
                                case 1:     // Cash Equity
                                    {
                                        switch (l_nSegment)
                                        {
                                            case 1:
                                                {
                                                    // Cash equity needs privilege (4, 1); without it the
                                                    // entry is skipped.
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 0)
                                                        continue;
                                                    // Field 3 is the token and field 4 the board or
                                                    // index name text, converted with ASCII encoding,
                                                    // which turns any non-ASCII character into '?'.
                                                    int l_nToken = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    byte[] l_arrSmBoardIndName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                                    // The key builder also receives the byte for 'N' as
                                                    // a fixed argument; a failed build skips the entry.
                                                    if (-1 == CNSEEQTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nToken, l_arrSmBoardIndName, Convert.ToByte('N'), ref key))
                                                        continue;
                                                    // Counted under the shared rule with no
                                                    // deduplication table.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                                    {
                                                        l_nMaxBCastsCount++;
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                                    {
                                                        if (mobjListView.Items.ContainsKey(key.Trim()))
                                                            l_nMaxBCastsCount++;
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // NSE index entries pass when either privilege (4,
                                                    // 1) or (4, 7) is granted.
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7) == 0)
                                                        continue;
                                                    int l_nIndex = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    // Field 3 is the index number; a failed key skips
                                                    // the entry.
                                                    if (-1 == CNSEEQIndexInfo.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nIndex, ref key))
                                                        continue;
                                                    // Counted under the shared rule; repeats are not
                                                    // filtered.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                                    {
                                                        l_nMaxBCastsCount++;
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                                    {
                                                        if (mobjListView.Items.ContainsKey(key.Trim()))
                                                            l_nMaxBCastsCount++;
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            default:
                                                // NSE cash sub-segments other than 1 and 2 are
                                                // ignored.
                                                break;
                                        }
                                        break;
                                    }
                                case 2:     // FAO
                                    {
                                        // NSE FAO needs privilege (4, 2); the sub-segment code is
                                        // not checked in this branch.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) == 0)
                                            continue;
                                        // FAO layout: field 3 view type, field 4 instrument id,
                                        // field 5 stored expiry, field 6 token, field 7 code.
                                        byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        byte[] l_arrCode = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[7]);
                                        int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        int l_nToken = Convert.ToInt32(l_CompleteKeyArray[6]);
                                        int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[5]);
                                        // l_strExpiry holds the text of field 4, the same text as
                                        // the instrument id; it is the lookup string handed to the
                                        // expiry event below.
                                        string l_strExpiry = l_CompleteKeyArray[4].ToString();
                                        // Only a prefixed entry replaces its stored expiry; with
                                        // contract type 0 the date from field 5 is used as is.
                                        if (l_nContractType > 0)
                                        {
                                            ArrayList l_arrFAOExpiryDatesArray = new ArrayList();
                                            // The event fills l_arrFAOExpiryDatesArray; positions
                                            // 0, 1 and 2 are used as near, mid and far in the
                                            // order the list is returned, without sorting here.
                                            m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strExpiry, l_nViewType, ref l_arrFAOExpiryDatesArray);
                                            // Near picks position 0. If the list holds dates A, B,
                                            // C, near gives A, mid B and far C. When the list is
                                            // shorter than the requested position, the stored date
                                            // from field 5 is kept.
                                            if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                            {
                                                if (l_arrFAOExpiryDatesArray.Count > 0)
                                                    l_nExpiryDate = Convert.ToInt32(l_arrFAOExpiryDatesArray[0]);
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                            {
                                                // Mid needs at least two dates; with only one, the
                                                // field 5 date is kept.
                                                if (l_arrFAOExpiryDatesArray.Count > 1)
                                                    l_nExpiryDate = Convert.ToInt32(l_arrFAOExpiryDatesArray[1]);
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                            {
                                                // Far needs at least three dates.
                                                if (l_arrFAOExpiryDatesArray.Count > 2)
                                                    l_nExpiryDate = Convert.ToInt32(l_arrFAOExpiryDatesArray[2]);
                                            }
                                        }
                                        // A zero expiry skips the check entirely, so undated FAO
                                        // entries go on to key creation. For a non-zero date, a
                                        // failed check or a flag of 0 skips the entry.
                                        if (l_nExpiryDate != 0)
                                            if (-1 == CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                                continue;
                                        // A failed key build here is fatal: it logs and returns -1
                                        // for the whole collection, so no limit warning is shown
                                        // and entries after this one are not examined.
                                        if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrInstrumentId, l_nExpiryDate, l_nToken, l_arrCode, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted under the shared rule without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 8:     // FAO spread
                                    {
                                        // Spreads reuse the FAO privilege (4, 2).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) == 0)
                                            continue;
                                        // First leg: field 3 view type, field 4 instrument id,
                                        // field 5 expiry, field 6 token, field 7 code. l_strExpiry
                                        // is again the field 4 text.
                                        byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        byte[] l_arrCode = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[7]);
                                        int l_nFirstViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        int l_nFirstToken = Convert.ToInt32(l_CompleteKeyArray[6]);
                                        int l_nFirstExpiryDate = Convert.ToInt32(l_CompleteKeyArray[5]);
                                        string l_strExpiry = l_CompleteKeyArray[4].ToString();

                                        //second leg related blocks
                                        byte[] l_arrInstType = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[9]);
                                        // Second leg: field 8 view type, field 9 instrument type,
                                        // field 10 expiry, field 11 token, field 12 code.
                                        byte[] l_arrSecCode = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[12]);
                                        int l_nSecViewType = Convert.ToInt32(l_CompleteKeyArray[8]);
                                        int l_nSecToken = Convert.ToInt32(l_CompleteKeyArray[11]);
                                        int l_nSecExpiryDate = Convert.ToInt32(l_CompleteKeyArray[10]);
                                        string l_strInstType = l_CompleteKeyArray[9].ToString();

                                        // Spread entries resolve near, mid or far from a list that
                                        // considers both legs, and only the first-leg date is
                                        // replaced.
                                        if (l_nContractType > 0)
                                        {
                                            ArrayList l_arrFAOExpiryDatesArray = new ArrayList();
                                            // Each returned entry is a '|'-separated string whose
                                            // first part is an expiry date.
                                            m_objNSEDataInfo.GetExpiryDates(l_nFirstViewType, l_strExpiry, l_nSecViewType, l_strInstType, ref l_arrFAOExpiryDatesArray);
                                            ArrayList l_arrFAOExpiryDatesArrayList = new ArrayList();
                                            // First pass marks entries whose date is no longer
                                            // live; they are removed afterwards because removing
                                            // from the ArrayList while the foreach runs over it
                                            // would throw InvalidOperationException.
                                            foreach (string l_strValue in l_arrFAOExpiryDatesArray)
                                            {
                                                // Status starts at 1, the value that keeps the
                                                // entry, so a date is marked for removal only when
                                                // CheckForExpiry sets the status to something else.
                                                short l_nResponseStatus = 1;
                                                string[] l_strSplit = l_strValue.Split('|');
                                                int l_nTempExpiryDate = Convert.ToInt32(l_strSplit[0]);
                                                // A -1 from the check only writes a log entry; the
                                                // entry's fate still rests on the status value.
                                                if (-1 == CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_nTempExpiryDate, ref l_nResponseStatus))
                                                {
                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                                }
                                                // Any status other than 1 marks the string for
                                                // removal.
                                                if (l_nResponseStatus != 1)
                                                {
                                                    l_arrFAOExpiryDatesArrayList.Add(l_strValue);
                                                }
                                            }
                                            // ArrayList.Remove deletes the first equal string, so
                                            // duplicate entries need one marked copy each to be
                                            // removed fully.
                                            foreach (string l_strValue in l_arrFAOExpiryDatesArrayList)
                                            {
                                                l_arrFAOExpiryDatesArray.Remove(l_strValue);
                                            }
                                            // The list holds strings, so Sort orders them by text;
                                            // for date strings of equal length that matches
                                            // numeric order.
                                            l_arrFAOExpiryDatesArray.Sort();
                                            if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                            {
                                                if (l_arrFAOExpiryDatesArray.Count > 0)
                                                {
                                                    // Near takes the date part of the first remaining
                                                    // entry, for example "101|..." gives 101. If every
                                                    // entry was removed, the stored first-leg date is
                                                    // kept.
                                                    l_nFirstExpiryDate = (Convert.ToInt32(l_arrFAOExpiryDatesArray[0].ToString().Split('|')[0]));
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                            {
                                                if (l_arrFAOExpiryDatesArray.Count > 1)
                                                {
                                                    // Mid uses the second remaining entry and needs at
                                                    // least two.
                                                    l_nFirstExpiryDate = (Convert.ToInt32(l_arrFAOExpiryDatesArray[1].ToString().Split('|')[0]));
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                            {
                                                if (l_arrFAOExpiryDatesArray.Count > 2)
                                                {
                                                    // Far uses the third remaining entry and needs at
                                                    // least three.
                                                    l_nFirstExpiryDate = (Convert.ToInt32(l_arrFAOExpiryDatesArray[2].ToString().Split('|')[0]));
                                                }
                                            }
                                        }
                                        // Only the first-leg expiry is checked here; the
                                        // second-leg date from field 10 goes to the key builder
                                        // unchecked.
                                        if (l_nFirstExpiryDate != 0)
                                            if (-1 == CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_nFirstExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                                continue;

                                        // The spread key combines both legs; a failure is fatal
                                        // and returns -1 for the whole collection after logging.
                                        if (-1 == CNSEFAOSpreadTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nFirstViewType, l_arrInstrumentId, l_nFirstExpiryDate, l_nFirstToken, l_arrCode, l_nSecViewType, l_arrInstType, l_nSecExpiryDate, l_nSecToken, l_arrSecCode, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted under the shared rule, with no deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 4:   //WDM
                                    {
                                        // WDM requires privilege (4, 4) and then sub-segment 1;
                                        // either failing skips the entry.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 4) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        // Field 3 is the scrip code and field 4 the instrument
                                        // text.
                                        int l_nScripCode = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_bytInstrument = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failed WDM key skips the entry rather than aborting.
                                        if (-1 == CNSEWDMTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nScripCode, l_bytInstrument, ref key))
                                            continue;
                                        // Counted under the shared rule, without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    // Other NSE exchange codes are ignored and left uncounted.
                                    break;
                            }
                            break;
                        }
                    case 2:     // MCX
                        {
                            // MCX checks the privilege per exchange before looking at the
                            // sub-segment, so one privilege gates both sub-segments of an
                            // exchange.
                            switch (l_nExchange)
                            {
                                case 1:
                                    {
                                        // Exchange 1 needs privilege (2, 1).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) == 0)
                                            continue;
                                        switch (l_nSegment)
                                        {
                                            case 1:
                                                {
                                                    // FAO layout: field 3 view type, field 4 token,
                                                    // field 5 stored expiry; fields 6 and 7 are read
                                                    // only after the expiry check.
                                                    int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    int l_nToken = Convert.ToInt32(l_CompleteKeyArray[4]);
                                                    int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[5]);
                                                    if (l_nContractType > 0)
                                                    {
                                                        // The event fills a SortedList keyed by expiry date,
                                                        // ascending; each value is an object array whose
                                                        // element 0 is the token for that date.
                                                        SortedList l_SortedKeys = new SortedList();
                                                        // The lookup is keyed by the current token's text.
                                                        m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_nToken.ToString(), ref l_SortedKeys);
                                                        if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                                        {
                                                            if (l_SortedKeys.Count > 0)
                                                            {
                                                                // Near takes the smallest key and pulls the matching
                                                                // token from that key's value. With keys 11, 22, 33,
                                                                // near gives 11, mid 22 and far 33, each with its
                                                                // own token.
                                                                l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                                                l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                                        {
                                                            // Mid needs at least two entries; otherwise the
                                                            // stored date and token stay.
                                                            if (l_SortedKeys.Count > 1)
                                                            {
                                                                l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                                                l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                                        {
                                                            // Far needs three entries; otherwise the stored date
                                                            // and token stay.
                                                            if (l_SortedKeys.Count > 2)
                                                            {
                                                                l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                                                l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                    }
                                                    // Unlike the NSE branches, this check runs even when
                                                    // the date is 0, so a zero date is kept only if
                                                    // CheckForExpiry accepts it.
                                                    if (-1 == CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                                        continue;
                                                    // Min quantity and long block symbol are parsed only
                                                    // for entries that passed the expiry check, so a bad
                                                    // value in fields 6 or 7 only throws for live
                                                    // entries.
                                                    int l_nMinQty = Convert.ToInt32(l_CompleteKeyArray[6]);
                                                    byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[7]);
                                                    // A failed key build skips the entry.
                                                    if (-1 == CMCXFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_nToken, l_nExpiryDate, l_nMinQty, l_arrLongBlockSymbol, ref key))
                                                        continue;
                                                    // Deduplicated path: the first occurrence of a key
                                                    // is recorded in l_HsetKeys and counted; later
                                                    // occurrences in the same call, from any branch
                                                    // sharing the table, add nothing.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                                    {
                                                        if (!l_HsetKeys.ContainsKey(key.Trim()))
                                                        {
                                                            l_HsetKeys.Add(key.Trim(), key.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                                    {
                                                        // The list-view path records the key as well, so the
                                                        // same key cannot be counted again through either
                                                        // path later in the call.
                                                        if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                                        {
                                                            l_HsetKeys.Add(key.Trim(), key.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // Field 3 is the only field read for this
                                                    // sub-segment.
                                                    int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    // The scrip-info key is built from the view type
                                                    // alone.
                                                    if (-1 == CMCXFAOScripInfo.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, ref key))
                                                        continue;
                                                    // Deduplicated through l_HsetKeys like the FAO
                                                    // sub-segment.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                                    {
                                                        if (!l_HsetKeys.ContainsKey(key.Trim()))
                                                        {
                                                            l_HsetKeys.Add(key.Trim(), key.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                                    {
                                                        if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                                        {
                                                            l_HsetKeys.Add(key.Trim(), key.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            // MCX exchange 1 sub-segments other than 1 and 2 are
                                            // ignored.
                                            default:
                                                break;
                                        }
                                        break;
                                    }
                                case 2:
                                    {
                                        // Exchange 2 needs privilege (2, 2), checked once for both
                                        // of its sub-segments.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2) == 0)
                                            continue;
                                        switch (l_nSegment)
                                        {
                                            case 1:
                                                {
                                                    // This sub-segment writes into its own local key
                                                    // string rather than the shared key.
                                                    string l_strTouchLineKey = "";
                                                    // Field 3 is the view type and field 4 the scrip
                                                    // code.
                                                    int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    int l_nScripCode = Convert.ToInt32(l_CompleteKeyArray[4]);
                                                    if (-1 == CMCXSpotTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_nScripCode, ref l_strTouchLineKey))
                                                        continue;
                                                    // Deduplicated through l_HsetKeys, keyed on the
                                                    // trimmed touchline key.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strTouchLineKey.Trim()) == 0)
                                                    {
                                                        if (!l_HsetKeys.ContainsKey(l_strTouchLineKey.Trim()))
                                                        {
                                                            l_HsetKeys.Add(l_strTouchLineKey.Trim(), l_strTouchLineKey.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(l_strTouchLineKey.Trim()))
                                                    {
                                                        if (mobjListView.Items.ContainsKey(l_strTouchLineKey.Trim()) && (!l_HsetKeys.ContainsKey(l_strTouchLineKey.Trim())))
                                                        {
                                                            l_HsetKeys.Add(l_strTouchLineKey.Trim(), l_strTouchLineKey.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // Field 3 is the scrip code for the MCX index key.
                                                    int l_nScripCode = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    // Writes into l_strKey, which is local to this
                                                    // iteration.
                                                    if (-1 == CMCXIndexInfo.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nScripCode, ref l_strKey))
                                                        continue;
                                                    // Deduplicated through l_HsetKeys.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim()) == 0)
                                                    {
                                                        if (!l_HsetKeys.ContainsKey(l_strKey.Trim()))
                                                        {
                                                            l_HsetKeys.Add(l_strKey.Trim(), l_strKey.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(l_strKey.Trim()))
                                                    {
                                                        if (mobjListView.Items.ContainsKey(l_strKey.Trim()) && (!l_HsetKeys.ContainsKey(l_strKey.Trim())))
                                                        {
                                                            l_HsetKeys.Add(l_strKey.Trim(), l_strKey.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                        break;
                                    }
                                default:
                                    // Other MCX exchange codes are ignored.
                                    break;
                            }
                            break;
                        }
                    case 66:    // ICEX
                        {
                            // ICEX accepts only exchange 1 with privilege (66, 1), and then only
                            // sub-segment 1.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 1) == 0)
                                continue;
                            if (l_nSegment != 1)
                                continue;
                            // Layout: field 3 view type, field 4 symbol, field 5 instrument id,
                            // field 6 stored expiry, field 7 token, field 8 code.
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[6]);
                            byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                            byte[] l_arrCode = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[8]);
                            if (l_nContractType > 0)
                            {
                                SortedList l_SortedKeys = new SortedList();
                                ArrayList l_arrSortedDates = new ArrayList();
                                // Trailing NUL characters are removed from the code and instrument
                                // id before they are used as lookup strings.
                                string l_strGetToken = CCommonFunctions.RemoveTrailingNullChar(l_arrCode);
                                string l_strInstrumentId = CCommonFunctions.RemoveTrailingNullChar(l_arrInstrumentId);
                                // This overload fills l_arrSortedDates with expiry values for the
                                // code and instrument.
                                m_objfrmPortfolio_m_eventGetExpiry(l_strGetToken, l_strInstrumentId, true, ref l_arrSortedDates);
                                // Each date becomes both key and value in a SortedList, which
                                // orders them ascending; a repeated date would make SortedList.Add
                                // throw ArgumentException.
                                for (int i = 0; i < l_arrSortedDates.Count; i++)
                                {
                                    l_SortedKeys.Add(l_arrSortedDates[i], l_arrSortedDates[i]);
                                }
                                // Near, mid and far take positions 0, 1 and 2 of the sorted dates;
                                // a shorter list leaves the field 6 date in place.
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    if (l_SortedKeys.Count > 0)
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    if (l_SortedKeys.Count > 1)
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    if (l_SortedKeys.Count > 2)
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                }
                            }
                            // Runs even for a zero date, as in the MCX branch.
                            if (-1 == CCommonFunctions.CheckForExpiry(66, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                continue;
                            // Token and symbol are parsed only after the expiry check passes.
                            int l_nToken = Convert.ToInt32(l_CompleteKeyArray[7]);
                            byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            // A failed key build skips the entry.
                            if (-1 == CICEXFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, l_arrInstrumentId, l_nExpiryDate, l_nToken, l_arrCode, ref key))
                                continue;
                            // Deduplicated through l_HsetKeys.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                if (!l_HsetKeys.ContainsKey(key.Trim()))
                                {
                                    l_HsetKeys.Add(key.Trim(), key.Trim());
                                    l_nMaxBCastsCount++;
                                }
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                {
                                    l_HsetKeys.Add(key.Trim(), key.Trim());
                                    l_nMaxBCastsCount++;
                                }
                            }
                            l_Count++;
                            break;
                        }
                    case 9:     // NCDEX
                        {
                            // NCDEX checks privilege per exchange, then routes on the sub-segment.
                            switch (l_nExchange)
                            {
                                case 1:
                                    {
                                        // Exchange 1 needs privilege (9, 1).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) == 0)
                                            continue;
                                        switch (l_nSegment)
                                        {
                                            case 1:
                                                {
                                                    string l_strTouchLineKey = "";
                                                    // Layout: field 3 view type, field 4 instrument id,
                                                    // field 5 stored expiry, field 6 token, field 7 long
                                                    // block symbol, field 9 long name; field 8 is not
                                                    // read.
                                                    int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                                    int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[5]);
                                                    byte[] l_arrLongName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[9]);
                                                    // The expiry list is looked up by the long name with
                                                    // trailing NULs removed.
                                                    if (l_nContractType > 0)
                                                    {
                                                        string l_strLongName = CCommonFunctions.RemoveTrailingNullChar(l_arrLongName);
                                                        SortedList l_SortedKeys = new SortedList();
                                                        // SortedList keyed by expiry date; element 0 of each
                                                        // value is the long name for that date.
                                                        m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strLongName, ref l_SortedKeys);
                                                        if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                                        {
                                                            if (l_SortedKeys.Count > 0)
                                                            {
                                                                // Both the date and the long name bytes are
                                                                // replaced, so the key is built for the chosen
                                                                // contract's own name.
                                                                l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                                                l_arrLongName = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                                        {
                                                            // Mid needs two entries; otherwise the stored date
                                                            // and name are kept.
                                                            if (l_SortedKeys.Count > 1)
                                                            {
                                                                l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                                                l_arrLongName = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                                        {
                                                            // Far needs three entries.
                                                            if (l_SortedKeys.Count > 2)
                                                            {
                                                                l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                                                l_arrLongName = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                    }
                                                    // Runs regardless of a zero date.
                                                    if (-1 == CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                                        continue;
                                                    int l_nToken = Convert.ToInt32(l_CompleteKeyArray[6]);
                                                    byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[7]);
                                                    // The key builder gets the byte 'N' as a fixed
                                                    // argument; a failed build skips the entry.
                                                    if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrInstrumentId, l_nExpiryDate, l_nToken, l_arrLongBlockSymbol, (byte)'N', l_arrLongName, ref l_strTouchLineKey))
                                                        continue;
                                                    // Deduplicated through l_HsetKeys.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strTouchLineKey.Trim()) == 0)
                                                    {
                                                        if (!l_HsetKeys.ContainsKey(l_strTouchLineKey.Trim()))
                                                        {
                                                            l_HsetKeys.Add(l_strTouchLineKey.Trim(), l_strTouchLineKey.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(l_strTouchLineKey.Trim()))
                                                    {
                                                        if (mobjListView.Items.ContainsKey(l_strTouchLineKey.Trim()) && (!l_HsetKeys.ContainsKey(l_strTouchLineKey.Trim())))
                                                        {
                                                            l_HsetKeys.Add(l_strTouchLineKey.Trim(), l_strTouchLineKey.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // Field 3 is passed to the index key builder.
                                                    int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    // The same index key builder serves both NCDEX
                                                    // exchanges, told apart by the exchange code passed
                                                    // in.
                                                    if (-1 == CNCDEXIndexInfo.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, ref key))
                                                        continue;
                                                    // Deduplicated through l_HsetKeys.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                                    {
                                                        if (!l_HsetKeys.ContainsKey(key.Trim()))
                                                        {
                                                            l_HsetKeys.Add(key.Trim(), key.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                                    {
                                                        if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                                        {
                                                            l_HsetKeys.Add(key.Trim(), key.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                        break;
                                    }
                                case 2:
                                    {
                                        // Exchange 2 needs privilege (9, 2).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 2) == 0)
                                            continue;
                                        switch (l_nSegment)
                                        {
                                            case 1:
                                                {
                                                    string l_strTouchLineKey = "";
                                                    // Field 3 view type and field 4 instrument id are
                                                    // all this spot key needs.
                                                    int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                                    // A failed build skips the entry.
                                                    if (-1 == CNCDEXSpotTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrInstrumentId, ref l_strTouchLineKey))
                                                        continue;
                                                    // Deduplicated through l_HsetKeys.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strTouchLineKey.Trim()) == 0)
                                                    {
                                                        if (!l_HsetKeys.ContainsKey(l_strTouchLineKey.Trim()))
                                                        {
                                                            l_HsetKeys.Add(l_strTouchLineKey.Trim(), l_strTouchLineKey.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(l_strTouchLineKey.Trim()))
                                                    {
                                                        if (mobjListView.Items.ContainsKey(l_strTouchLineKey.Trim()) && (!l_HsetKeys.ContainsKey(l_strTouchLineKey.Trim())))
                                                        {
                                                            l_HsetKeys.Add(l_strTouchLineKey.Trim(), l_strTouchLineKey.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    // Index key for exchange 2, using field 3.
                                                    if (-1 == CNCDEXIndexInfo.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, ref key))
                                                        continue;
                                                    // Deduplicated through l_HsetKeys.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                                    {
                                                        if (!l_HsetKeys.ContainsKey(key.Trim()))
                                                        {
                                                            l_HsetKeys.Add(key.Trim(), key.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                                    {
                                                        if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                                        {
                                                            l_HsetKeys.Add(key.Trim(), key.Trim());
                                                            l_nMaxBCastsCount++;
                                                        }
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                        break;
                                    }
                                default:
                                    // Other NCDEX exchange codes are ignored.
                                    break;
                            }
                            break;
                        }
                    case 5:     // COMEX
                        {
                            // COMEX accepts only exchange 1 with privilege (5, 1), then only
                            // sub-segment 1.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1) == 0)
                                continue;
                            if (l_nSegment != 1)
                                continue;
                            // The expiry is not taken from the entry; it starts at 0 and is set by
                            // the contract-type lookup or by GetExpiryDate below.
                            int l_nExpiryDate = 0;
                            // Field 3 is the view type and field 4 the symbol.
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            if (l_nContractType > 0)
                            {
                                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrSymbol);
                                SortedList l_SortedKeys = new SortedList();
                                // Lookup by symbol text and view type; each value's element 0 is
                                // the symbol for that expiry.
                                m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strSymbol, l_nViewType, ref l_SortedKeys);
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    if (l_SortedKeys.Count > 0)
                                    {
                                        // Near replaces both the date and the symbol bytes with
                                        // those of the earliest expiry.
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    // Mid needs two entries.
                                    if (l_SortedKeys.Count > 1)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    // Far needs three entries.
                                    if (l_SortedKeys.Count > 2)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                            }
                            // Read as three alternatives, because && binds tighter than ||: the
                            // data store's expiry lookup fails; or the date it leaves is non-zero
                            // and fails the expiry check; or the key build fails. Any one of them
                            // skips the entry. The lookup runs after the contract-type step and
                            // may overwrite the date chosen there.
                            if (-1 == m_objCOMEXDataInfo.GetExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate)
                                || l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(5, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                || -1 == CCOMEXFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key))
                                continue;
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 8:     // NYMEX
                        {
                            // NYMEX follows the COMEX pattern with privilege (8, 1), exchange 1
                            // and sub-segment 1.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1) == 0)
                                continue;
                            if (l_nSegment != 1)
                                continue;
                            // Starts at 0; set only by the contract-type lookup or the data store.
                            int l_nExpiryDate = 0;
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            if (l_nContractType > 0)
                            {
                                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrSymbol);
                                SortedList l_SortedKeys = new SortedList();
                                // Lookup by symbol and view type, values carrying the replacement
                                // symbol in element 0.
                                m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strSymbol, l_nViewType, ref l_SortedKeys);
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    if (l_SortedKeys.Count > 0)
                                    {
                                        // Near takes the earliest expiry and its symbol.
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    // Mid needs two entries.
                                    if (l_SortedKeys.Count > 1)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    // Far needs three entries.
                                    if (l_SortedKeys.Count > 2)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                            }
                            // Same three-part condition as COMEX: data-store lookup failure, a
                            // non-zero date that fails the expiry check, or a failed key build
                            // skips the entry.
                            if (-1 == m_objNYMEXDataInfo.GetExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate)
                                || l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(8, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                || -1 == CNYMEXFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key))
                                continue;
                            // Unlike COMEX, NYMEX deduplicates through l_HsetKeys.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                if (!l_HsetKeys.ContainsKey(key.Trim()))
                                {
                                    l_HsetKeys.Add(key.Trim(), key.Trim());
                                    l_nMaxBCastsCount++;
                                }
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                {
                                    l_HsetKeys.Add(key.Trim(), key.Trim());
                                    l_nMaxBCastsCount++;
                                }
                            }
                            l_Count++;
                            break;
                        }
                    case 68:    // NSECOM
                        {
                            // NSECOM requires exchange 1 and privilege (68, 1); the sub-segment is
                            // not checked.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(68, 1) == 0)
                                continue;
                            // Layout: field 3 view type, field 4 instrument id, field 5 company
                            // name, field 6 expiry, field 7 token, field 8 code.
                            byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            byte[] l_arrCode = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[8]);
                            byte[] l_arrCompanyName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            int l_nToken = Convert.ToInt32(l_CompleteKeyArray[7]);
                            int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[6]);
                            // A zero expiry bypasses the check; no contract-type resolution
                            // happens for this segment.
                            if (l_nExpiryDate != 0)
                                if (-1 == CCommonFunctions.CheckForExpiry(68, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                    continue;
                            // A failure is fatal: it logs and returns -1 for the whole collection.
                            if (-1 == CNSECOMFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrInstrumentId, l_arrCompanyName, l_nExpiryDate, l_nToken, l_arrCode, ref key))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSECOMFAOTouchlineDetail.CreateKey() Failed.", 1);
                                return -1;
                            }
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 35:    // NCX
                        {
                            // NCX has two exchanges, each with its own privilege and key builder
                            // but the same field layout.
                            switch (l_nExchange)
                            {
                                case 1:     // NCX FAO
                                    {
                                        // Exchange 1 needs privilege (35, 1); the sub-segment is
                                        // not checked.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1) == 0)
                                            continue;
                                        // Field 3 view type, field 4 instrument id, field 5
                                        // expiry, field 6 token, field 7 code.
                                        byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        byte[] l_arrCode = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[7]);
                                        int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        int l_nToken = Convert.ToInt32(l_CompleteKeyArray[6]);
                                        int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[5]);
                                        // Zero dates bypass the check.
                                        if (l_nExpiryDate != 0)
                                            if (-1 == CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                                continue;
                                        // Fatal on failure, logging and returning -1.
                                        if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrInstrumentId, l_nExpiryDate, l_nToken, l_arrCode, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 2:     // IRD FAO
                                    {
                                        // Exchange 2 needs privilege (35, 2).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 2) == 0)
                                            continue;
                                        // Same layout as NCX exchange 1.
                                        byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        byte[] l_arrCode = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[7]);
                                        int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        int l_nToken = Convert.ToInt32(l_CompleteKeyArray[6]);
                                        int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[5]);
                                        // Zero dates bypass the check.
                                        if (l_nExpiryDate != 0)
                                            if (-1 == CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                                continue;
                                        // Fatal on failure.
                                        if (-1 == CNCXIRDTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrInstrumentId, l_nExpiryDate, l_nToken, l_arrCode, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNCXIRDTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case 13:    // Precious metal
                        {
                            // Precious metal needs exchange 1, privilege (13, 1) and sub-segment
                            // 1.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(13, 1) == 0)
                                continue;
                            if (l_nSegment != 1)
                                continue;
                            string l_strTouchLineKey = "";
                            // Field 3 view type and field 4 symbol build the key; there is no
                            // expiry handling.
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            // A failed build skips the entry.
                            if (-1 == CTickerPlantPreciousMetalDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref l_strTouchLineKey))
                                continue;
                            // Deduplicated through l_HsetKeys.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strTouchLineKey.Trim()) == 0)
                            {
                                if (!l_HsetKeys.ContainsKey(l_strTouchLineKey.Trim()))
                                {
                                    l_HsetKeys.Add(l_strTouchLineKey.Trim(), l_strTouchLineKey.Trim());
                                    l_nMaxBCastsCount++;
                                }
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(l_strTouchLineKey.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(l_strTouchLineKey.Trim()) && (!l_HsetKeys.ContainsKey(l_strTouchLineKey.Trim())))
                                {
                                    l_HsetKeys.Add(l_strTouchLineKey.Trim(), l_strTouchLineKey.Trim());
                                    l_nMaxBCastsCount++;
                                }
                            }
                            l_Count++;
                            break;
                        }
                    case 12:    // International forex
                        {
                            // International forex routes on exchange: 1 forward and 2 spot, each
                            // with its own privilege.
                            switch (l_nExchange)
                            {
                                case 1:     // Forward Contracts
                                    {
                                        // Forward needs privilege (12, 1) and sub-segment 1.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 1) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        // Field 3 contract reference number and field 4 symbol.
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failed build skips the entry.
                                        if (-1 == CINTL_FOREXFwdTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nContRefnumber, l_arrSymbol, ref key))
                                            continue;
                                        // Deduplicated through l_HsetKeys.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            if (!l_HsetKeys.ContainsKey(key.Trim()))
                                            {
                                                l_HsetKeys.Add(key.Trim(), key.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                            {
                                                l_HsetKeys.Add(key.Trim(), key.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 2:     // Spot
                                    {
                                        // Spot needs privilege (12, 2) and sub-segment 1.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 2) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        string l_strTouchLineKey = "";
                                        // Same fields as forward, written into a local key string.
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        if (-1 == CINTL_FOREXSpotTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nContRefnumber, l_arrSymbol, ref l_strTouchLineKey))
                                            continue;
                                        // Deduplicated through l_HsetKeys.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strTouchLineKey.Trim()) == 0)
                                        {
                                            if (!l_HsetKeys.ContainsKey(l_strTouchLineKey.Trim()))
                                            {
                                                l_HsetKeys.Add(l_strTouchLineKey.Trim(), l_strTouchLineKey.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(l_strTouchLineKey.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(l_strTouchLineKey.Trim()) && (!l_HsetKeys.ContainsKey(l_strTouchLineKey.Trim())))
                                            {
                                                l_HsetKeys.Add(l_strTouchLineKey.Trim(), l_strTouchLineKey.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case 7:     // LME
                        {
                            // LME has three exchanges sharing one layout: field 3 contract
                            // reference number and field 4 symbol.
                            switch (l_nExchange)
                            {
                                case 1:     // Metal
                                    {
                                        // Metal needs privilege (7, 1) and sub-segment 1.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 1) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        string l_strTouchLineKey = "";
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failed build skips the entry.
                                        if (-1 == CLMEMetalTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nContRefnumber, l_arrSymbol, ref l_strTouchLineKey))
                                            continue;
                                        // LME counts without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strTouchLineKey.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(l_strTouchLineKey.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(l_strTouchLineKey.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 2:     // Plastic
                                    {
                                        // Plastic needs privilege (7, 2) and sub-segment 1.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 2) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        string l_strTouchLineKey = "";
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failed build skips the entry.
                                        if (-1 == CLMEPlasticTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nContRefnumber, l_arrSymbol, ref l_strTouchLineKey))
                                            continue;
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strTouchLineKey.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(l_strTouchLineKey.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(l_strTouchLineKey.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 3:     // Steel
                                    {
                                        // Steel needs privilege (7, 3) and sub-segment 1.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 3) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        string l_strTouchLineKey = "";
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failed build skips the entry.
                                        if (-1 == CLMESteelTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nContRefnumber, l_arrSymbol, ref l_strTouchLineKey))
                                            continue;
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strTouchLineKey.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(l_strTouchLineKey.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(l_strTouchLineKey.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case 17:    // Contributors
                        {
                            // Contributor exchanges 1, 2, 3 and 6 each have their own privilege
                            // and key builder; other codes are ignored.
                            switch (l_nExchange)
                            {
                                case 2:     // Forward
                                    {
                                        // Forward needs privilege (17, 2) and sub-segment 1.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 2) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        // Field 3 contract reference number and field 4 symbol.
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failed build skips the entry.
                                        if (-1 == CTPContributorFWDTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nContRefnumber, l_arrSymbol, ref key))
                                            continue;
                                        // Deduplicated through l_HsetKeys.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            if (!l_HsetKeys.ContainsKey(key.Trim()))
                                            {
                                                l_HsetKeys.Add(key.Trim(), key.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                            {
                                                l_HsetKeys.Add(key.Trim(), key.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 1:     // Spot
                                    {
                                        // Spot needs privilege (17, 1) and sub-segment 1.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 1) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failed build skips the entry.
                                        if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nContRefnumber, l_arrSymbol, ref key))
                                            continue;
                                        // Deduplicated through l_HsetKeys.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            if (!l_HsetKeys.ContainsKey(key.Trim()))
                                            {
                                                l_HsetKeys.Add(key.Trim(), key.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                            {
                                                l_HsetKeys.Add(key.Trim(), key.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 3:     // Cross currency
                                    {
                                        // Cross currency needs privilege (17, 3) and sub-segment
                                        // 1.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 3) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failed build skips the entry.
                                        if (-1 == CTPContributorCrossCurrencyTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nContRefnumber, l_arrSymbol, ref key))
                                            continue;
                                        // Deduplicated through l_HsetKeys.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            if (!l_HsetKeys.ContainsKey(key.Trim()))
                                            {
                                                l_HsetKeys.Add(key.Trim(), key.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                            {
                                                l_HsetKeys.Add(key.Trim(), key.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 6:     // DTR
                                    {
                                        // This case needs privilege (17, 6) and sub-segment 1.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 6) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failed build skips the entry.
                                        if (-1 == CTPContributorFOREXTDRTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nContRefnumber, l_arrSymbol, ref key))
                                            continue;
                                        // Deduplicated through l_HsetKeys.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            if (!l_HsetKeys.ContainsKey(key.Trim()))
                                            {
                                                l_HsetKeys.Add(key.Trim(), key.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                            {
                                                l_HsetKeys.Add(key.Trim(), key.Trim());
                                                l_nMaxBCastsCount++;
                                            }
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case 34:    // MCX-SE
                        {
                            // MCX-SE checks a per-exchange privilege; only the equity exchange
                            // also routes on the sub-segment.
                            switch (l_nExchange)
                            {
                                case 1:     // FAO
                                    {
                                        // FAO needs privilege (34, 1); the sub-segment is not
                                        // checked.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1) == 0)
                                            continue;
                                        // Layout: field 3 view type, field 4 token, field 5
                                        // instrument id, field 6 expiry, field 7 min quantity.
                                        int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        int l_nToken = Convert.ToInt32(l_CompleteKeyArray[4]);
                                        int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[6]);
                                        int l_nMinQty = Convert.ToInt32(l_CompleteKeyArray[7]);
                                        byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                                        // Zero dates bypass the check; there is no contract-type
                                        // resolution here.
                                        if (l_nExpiryDate != 0)
                                            if (-1 == CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                                continue;
                                        // Fatal on failure: logs and returns -1 for the whole
                                        // collection.
                                        if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_nToken, l_arrInstrumentId, l_nExpiryDate, l_nMinQty, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXFAOScripDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 2:     // IRD
                                    {
                                        // IRD needs privilege (34, 2) and uses the FAO layout.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 2) == 0)
                                            continue;
                                        int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        int l_nToken = Convert.ToInt32(l_CompleteKeyArray[4]);
                                        int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[6]);
                                        int l_nMinQty = Convert.ToInt32(l_CompleteKeyArray[7]);
                                        byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                                        // Zero dates bypass the check.
                                        if (l_nExpiryDate != 0)
                                            if (-1 == CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                                continue;
                                        // Fatal on failure.
                                        if (-1 == CMCXSEIRDTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_nToken, l_arrInstrumentId, l_nExpiryDate, l_nMinQty, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXSEIRDTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 3:     // Equity
                                    {
                                        // Equity needs privilege (34, 3) before the sub-segment
                                        // switch.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3) == 0)
                                            continue;
                                        switch (l_nSegment)
                                        {
                                            case 1:
                                                {
                                                    // Field 3 is the scrip token and field 5 the board
                                                    // or index name; field 4 is not read here.
                                                    int l_nScripToken = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    byte[] l_arrSmBoardIndName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                                                    // The constant 2 is passed to the key builder as its
                                                    // fifth argument; a failed build skips the entry.
                                                    if (-1 == CMCXSEEQTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nScripToken, l_arrSmBoardIndName, 2, ref key))
                                                        continue;
                                                    // Counted without deduplication.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                                    {
                                                        l_nMaxBCastsCount++;
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                                    {
                                                        if (mobjListView.Items.ContainsKey(key.Trim()))
                                                            l_nMaxBCastsCount++;
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // Field 3 is the index number.
                                                    int l_nIndex = Convert.ToInt32(l_CompleteKeyArray[3]);
                                                    // A failed build skips the entry.
                                                    if (-1 == CMCXSE_EQIndexMasterInfo.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nIndex, ref key))
                                                        continue;
                                                    // Counted without deduplication.
                                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                                    {
                                                        l_nMaxBCastsCount++;
                                                    }
                                                    else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                                    {
                                                        if (mobjListView.Items.ContainsKey(key.Trim()))
                                                            l_nMaxBCastsCount++;
                                                    }
                                                    l_Count++;
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                        break;
                                    }
                                case 4:     // Derivatives
                                    {
                                        // Derivatives need privilege (34, 4).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 4) == 0)
                                            continue;
                                        // This layout swaps the first two fields compared with
                                        // FAO: field 3 is the token and field 4 the view type;
                                        // field 5 is the board or index name, field 6 the expiry,
                                        // field 7 the min quantity.
                                        int l_nToken = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[4]);
                                        int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[6]);
                                        int l_nMinQty = Convert.ToInt32(l_CompleteKeyArray[7]);
                                        byte[] l_arrSmBoardIndName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);

                                        if (l_nContractType > 0)
                                        {
                                            SortedList l_SortedKeys = new SortedList();
                                            // The expiry list is looked up by the view type text,
                                            // and only the date is replaced; the token stays as
                                            // stored.
                                            m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType.ToString(), ref l_SortedKeys);
                                            if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                            {
                                                // Near takes the smallest key; with fewer entries
                                                // than needed the stored date stays.
                                                if (l_SortedKeys.Count > 0)
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                            {
                                                if (l_SortedKeys.Count > 1)
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                            {
                                                if (l_SortedKeys.Count > 2)
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                            }
                                        }

                                        // Zero dates bypass the check.
                                        if (l_nExpiryDate != 0)
                                            if (-1 == CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                                continue;

                                        // Fatal on failure.
                                        if (-1 == CMCXSEDERVTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nToken, l_nViewType, l_arrSmBoardIndName, l_nExpiryDate, l_nMinQty, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXSEDERVTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case 30:    // Money market
                        {
                            // Money market requires exchange 1 and privilege (30, 1); no
                            // sub-segment or expiry check is made.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(30, 1) == 0)
                                continue;
                            // Field 3 is the expiry and field 4 the long name.
                            int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[3]);
                            byte[] l_arrLongName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            // Segment and exchange are passed as literals matching the checked
                            // values; a failure returns -1 for the whole collection without a log
                            // entry.
                            if (-1 == CMoneyMarketScripInfo.CreateKey(30, 1, l_nExpiryDate, l_arrLongName, ref key))
                            {
                                return -1;
                            }
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 24:    // CCIL
                        {
                            // CCIL routes on the exchange code, and each case passes its own
                            // segment and exchange codes to its key builder as literals.
                            switch (l_nExchange)
                            {
                                case 1:     //ccil_rbindsom
                                    {
                                        // This case needs privilege (24, 1).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1) == 0)
                                            continue;
                                        // Field 3 sector id, then fields 4 to 9 as byte arrays:
                                        // short name, instrument, bid yield, bid price percent,
                                        // offer yield, offer price percent.
                                        int l_nSectorId = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrShortName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        byte[] l_arrInstrument = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                                        byte[] l_arrBidYield = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[6]);
                                        byte[] l_arrBidPricePercent = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[7]);
                                        byte[] l_arrOfferYield = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[8]);
                                        byte[] l_arrOfferPricePercent = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[9]);
                                        // Field 10 must be exactly one character; Convert.ToChar
                                        // throws FormatException for any other length.
                                        byte l_nSettlementType = System.Convert.ToByte(Convert.ToChar(l_CompleteKeyArray[10]));

                                        // Fatal on failure: logs and returns -1.
                                        if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(24, 1, l_nSectorId, l_arrShortName, l_arrInstrument, l_arrBidYield, l_arrBidPricePercent, l_arrOfferYield, l_arrOfferPricePercent, l_nSettlementType, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILRBINDSOMTouchlineInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 2:     //ccil_rbindscall
                                    {
                                        // Needs privilege (24, 2).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 2) == 0)
                                            continue;
                                        // Field 3 sector id, field 4 short name, field 5
                                        // instrument, field 6 offer price percent.
                                        int l_nSectorId = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrOfferPricePercent = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[6]);
                                        byte[] l_arrShortName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        byte[] l_arrInstrument = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                                        // Fatal on failure.
                                        if (-1 == CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(24, 2, l_nSectorId, l_arrShortName, l_arrInstrument, l_arrOfferPricePercent, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILRBINDSOMTouchlineInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 3:       //ccil_repo
                                    {
                                        // Needs privilege (24, 3).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 3) == 0)
                                            continue;
                                        // Field 3 sector id, field 4 short name, field 5
                                        // instrument.
                                        int l_nSectorId = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrShortName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        byte[] l_arrInstrument = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                                        // Fatal on failure.
                                        if (-1 == CCILCBLOTouchlineInfo.CreateKey(24, 3, l_nSectorId, l_arrShortName, l_arrInstrument, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILREPOTouchlineInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 4:     //ccil_crometrarep
                                    {
                                        // Needs privilege (24, 4).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 4) == 0)
                                            continue;
                                        // Only field 3 sector id and field 4 short name are read.
                                        int l_nSectorId = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrShortName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // Fatal on failure.
                                        if (-1 == CCCILREPOTouchlineInfo.CreateKey(24, 4, l_nSectorId, l_arrShortName, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILREPOTouchlineInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 7:     //ccil_forex_spot
                                    {
                                        // Needs privilege (24, 7).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 7) == 0)
                                            continue;
                                        int l_nSectorId = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrShortName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // Fatal on failure.
                                        if (-1 == CCCILFOREXSpotTouchlineInfo.CreateKey(24, 7, l_nSectorId, l_arrShortName, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILFOREXSpotTouchlineInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 5:     //ccil_call
                                    {
                                        // Needs privilege (24, 5).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 5) == 0)
                                            continue;
                                        int l_nSectorId = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrShortName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // Fatal on failure.
                                        if (-1 == CCCILCALLTouchlineInfo.CreateKey(24, 5, l_nSectorId, l_arrShortName, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILCALLTouchlineInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 8:     //ccil_cromsrep
                                    {
                                        // Needs privilege (24, 8).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 8) == 0)
                                            continue;
                                        // Fields are read out of order: field 7 offer price and
                                        // field 6 bid price; the builder receives them as
                                        // instrument (field 5), bid, then offer.
                                        int l_nSectorId = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrShortName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        byte[] l_arrOfferPrice = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[7]);
                                        byte[] l_arrBidPrice = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[6]);
                                        byte[] l_arrInstrument = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                                        // Fatal on failure.
                                        if (-1 == CCCILCROMSTouchlineInfo.CreateKey(24, 8, l_nSectorId, l_arrShortName, l_arrInstrument, l_arrBidPrice, l_arrOfferPrice, ref key))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILCROMSTouchlineInfo.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case 41:    // Tullett
                        {
                            // Tullett cases share one layout, field 3 contract reference number
                            // and field 4 long block symbol, and each passes its own literal codes
                            // to the builder.
                            switch (l_nExchange)
                            {
                                case 1:     // FOREX FWD
                                    {
                                        // Needs privilege (41, 1); no sub-segment check.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 1) == 0)
                                            continue;
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failure returns -1 for the whole collection without
                                        // logging.
                                        if (-1 == CTulletFOREXFwdTouchlineDetail.CreateKey(41, 1, l_nContRefnumber, l_arrLongBlockSymbol, ref key))
                                        {
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 2:     // SPOT FOREX
                                    {
                                        // Needs privilege (41, 2).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 2) == 0)
                                            continue;
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failure returns -1 without logging.
                                        if (-1 == CTulletFOREXSpotTouchlineDetail.CreateKey(41, 2, l_nContRefnumber, l_arrLongBlockSymbol, ref key))
                                        {
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 4:     // BOND
                                    {
                                        // Needs privilege (41, 4).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 4) == 0)
                                            continue;
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failure returns -1 without logging.
                                        if (-1 == CTulletBondTouchlineDetail.CreateKey(41, 4, l_nContRefnumber, l_arrLongBlockSymbol, ref key))
                                        {
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 3:      // MONEY MARKET
                                    {
                                        // Needs privilege (41, 3).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 3) == 0)
                                            continue;
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failure returns -1 without logging.
                                        if (-1 == CTullettMMTouchlineDetail.CreateKey(41, 3, l_nContRefnumber, l_arrLongBlockSymbol, ref key))
                                        {
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 5:     // FX OPTION
                                    {
                                        // Needs privilege (41, 5).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 5) == 0)
                                            continue;
                                        int l_nContRefnumber = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failure returns -1 without logging.
                                        if (-1 == CTullettFXOptionTouchlineDetail.CreateKey(41, 5, l_nContRefnumber, l_arrLongBlockSymbol, ref key))
                                        {
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case 26:    // FIMMDA bench index
                        {
                            // FIMMDA accepts only exchange 2 with privilege (26, 2).
                            if (l_nExchange != 2 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(26, 2) == 0)
                                continue;
                            // Field 3 contract id and field 4 short name.
                            int l_nContractId = Convert.ToInt32(l_CompleteKeyArray[3]);
                            byte[] l_arrShortName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            // A failure returns -1 without logging.
                            if (-1 == CFIMMDABenchmarkIndexTouchlineDetail.CreateKey(26, 2, l_nContractId, l_arrShortName, ref key))
                            {
                                return -1;
                            }
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 67:    // FBIL
                        {
                            // FBIL accepts only exchange 1 with privilege (67, 1).
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(67, 1) == 0)
                                continue;
                            // Field 3 contract id and field 4 short name.
                            int l_nContractId = Convert.ToInt32(l_CompleteKeyArray[3]);
                            byte[] l_arrShortName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            // A failure returns -1 without logging.
                            if (-1 == CFBILBenchmarkIndexTouchlineDetail.CreateKey(67, 1, l_nContractId, l_arrShortName, ref key))
                            {
                                return -1;
                            }
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 42:    // Global indices
                        {
                            // Global indices accept any exchange code for which privilege (42,
                            // exchange) is granted; there is no fixed exchange or sub-segment
                            // check.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(42, l_nExchange) == 0)
                                continue;
                            int l_nCountryCode = Convert.ToInt32(l_CompleteKeyArray[3]);
                            // Field 3 is read again as a 16-bit value; Convert.ToInt16 throws
                            // OverflowException for values outside the short range that the int
                            // read above would accept.
                            short l_nIndexCode = Convert.ToInt16(l_CompleteKeyArray[3]);
                            // A failure returns -1 without logging.
                            if (-1 == CGlobalIndicesTouchlineDetail.CreateKey(42, l_nExchange, l_nCountryCode, l_nIndexCode, ref key))
                            {
                                return -1;
                            }
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 45:    // SGX
                        {
                            // SGX follows the COMEX pattern: exchange 1, privilege (45, 1),
                            // sub-segment 1.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(45, 1) == 0)
                                continue;
                            if (l_nSegment != 1)
                                continue;
                            // Starts at 0; set only by the contract-type lookup or the data store.
                            int l_nExpiryDate = 0;
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            if (l_nContractType > 0)
                            {
                                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrSymbol);
                                SortedList l_SortedKeys = new SortedList();
                                // Lookup by symbol and view type; values carry the replacement
                                // symbol.
                                m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strSymbol, l_nViewType, ref l_SortedKeys);
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    if (l_SortedKeys.Count > 0)
                                    {
                                        // Near takes the earliest expiry and its symbol.
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    if (l_SortedKeys.Count > 1)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    if (l_SortedKeys.Count > 2)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                            }
                            // Data-store lookup failure, a non-zero date that fails the check, or
                            // a failed key build skips the entry.
                            if (-1 == m_objSGXDataInfo.GetExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate)
                                || l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(45, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                || -1 == CSGXFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key))
                                continue;
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 47:    // General feed
                        {
                            // General feed cases 4, 5 and 8 use the same key builder with field 3
                            // token and field 4 long block symbol, differing only in the literal
                            // exchange code and privilege.
                            switch (l_nExchange)
                            {
                                case 4:     // Nuggets
                                    {
                                        // Needs privilege (47, 4).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 4) == 0)
                                            continue;
                                        int l_nToken = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failure returns -1 without logging.
                                        if (-1 == CGeneralFeedTouchlineDetail.CreateKey(47, 4, l_nToken, l_arrLongBlockSymbol, ref key))
                                        {
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 5:     // Spot indices
                                    {
                                        // Needs privilege (47, 5).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 5) == 0)
                                            continue;
                                        int l_nToken = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failure returns -1 without logging.
                                        if (-1 == CGeneralFeedTouchlineDetail.CreateKey(47, 5, l_nToken, l_arrLongBlockSymbol, ref key))
                                        {
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 8:     // Spot rates
                                    {
                                        // Needs privilege (47, 8).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 8) == 0)
                                            continue;
                                        int l_nToken = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        // A failure returns -1 without logging.
                                        if (-1 == CGeneralFeedTouchlineDetail.CreateKey(47, 8, l_nToken, l_arrLongBlockSymbol, ref key))
                                        {
                                            return -1;
                                        }
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case 46:    // ICE
                        {
                            // ICE exchanges 1 and 3 share the FAO path; 2 and 4 share the
                            // commodity path. The privilege is checked with the entry's own
                            // exchange code.
                            switch (l_nExchange)
                            {
                                case 1:
                                case 3:
                                    {
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, l_nExchange) == 0)
                                            continue;
                                        // Only sub-segment 1 is accepted.
                                        if (l_nSegment != 1)
                                            continue;
                                        // Starts at 0; set only by the contract-type lookup or the
                                        // data store.
                                        int l_nExpiryDate = 0;
                                        int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        if (l_nContractType > 0)
                                        {
                                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrSymbol);
                                            SortedList l_SortedKeys = new SortedList();
                                            // Lookup by symbol and view type.
                                            m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strSymbol, l_nViewType, ref l_SortedKeys);
                                            if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                            {
                                                if (l_SortedKeys.Count > 0)
                                                {
                                                    // Near takes the earliest expiry and its symbol.
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                            {
                                                if (l_SortedKeys.Count > 1)
                                                {
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                            {
                                                if (l_SortedKeys.Count > 2)
                                                {
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }
                                        // The FAO path uses GetExpiryDate and the FAO key builder;
                                        // any of the three failures skips the entry.
                                        if (-1 == m_objICEDataInfo.GetExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate)
                                            || l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(46, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                            || -1 == CICEFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key))
                                            continue;
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 2:
                                case 4:
                                    {
                                        // Commodity path for exchanges 2 and 4.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, l_nExchange) == 0)
                                            continue;
                                        // Only sub-segment 1 is accepted.
                                        if (l_nSegment != 1)
                                            continue;
                                        // Starts at 0; set only by the lookups.
                                        int l_nExpiryDate = 0;
                                        int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        if (l_nContractType > 0)
                                        {
                                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrSymbol);
                                            SortedList l_SortedKeys = new SortedList();
                                            // Lookup by symbol and view type.
                                            m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strSymbol, l_nViewType, ref l_SortedKeys);
                                            if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                            {
                                                if (l_SortedKeys.Count > 0)
                                                {
                                                    // Near takes the earliest expiry and its symbol.
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                            {
                                                if (l_SortedKeys.Count > 1)
                                                {
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                            {
                                                if (l_SortedKeys.Count > 2)
                                                {
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }
                                        // Uses the commodity expiry lookup and the commodity key
                                        // builder; any of the three failures skips the entry.
                                        if (-1 == m_objICEDataInfo.GetExpiryDateForCommodity(l_nViewType, l_arrSymbol, ref l_nExpiryDate)
                                            || l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(46, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                            || -1 == CICECommodityTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key))
                                            continue;
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case 15:    // NMCE
                        {
                            // NMCE requires exchange 1, privilege (15, 1) and sub-segment 1.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(15, 1) == 0)
                                continue;
                            if (l_nSegment != 1)
                                continue;
                            // Layout: field 3 view type, field 4 token, field 5 second token,
                            // field 6 instrument id, field 7 expiry, field 8 min lot size, field 9
                            // long block symbol, field 10 single-character instrument group.
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            int l_nToken = Convert.ToInt32(l_CompleteKeyArray[4]);
                            int l_nSecondToken = Convert.ToInt32(l_CompleteKeyArray[5]);
                            byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[6]);
                            int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[7]);
                            int l_nMinLotSize = Convert.ToInt32(l_CompleteKeyArray[8]);
                            byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[9]);
                            // Field 10 must be exactly one character or Convert.ToChar throws
                            // FormatException.
                            byte l_InstrumentGroup = System.Convert.ToByte(Convert.ToChar(l_CompleteKeyArray[10]));
                            if (l_nContractType > 0)
                            {
                                string l_strInstrumentId = CCommonFunctions.RemoveTrailingNullChar(l_arrInstrumentId);
                                SortedList l_SortedKeys = new SortedList();
                                // Lookup by instrument id and view type; each value holds both
                                // tokens, in elements 0 and 1.
                                m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strInstrumentId, l_nViewType, ref l_SortedKeys);
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    if (l_SortedKeys.Count > 0)
                                    {
                                        // Near replaces the date and both tokens with those of the
                                        // earliest expiry.
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                        l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                        l_nSecondToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[1].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    // Mid needs two entries.
                                    if (l_SortedKeys.Count > 1)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                        l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                        l_nSecondToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[1].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    // Far needs three entries.
                                    if (l_SortedKeys.Count > 2)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                        l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                        l_nSecondToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[1].ToString());
                                    }
                                }
                            }
                            // A non-zero date that fails the check, or a failed key build, skips
                            // the entry; the && binds the date test to the expiry check only.
                            if (l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(15, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                || -1 == CNMCEFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_nToken, l_nSecondToken, l_arrInstrumentId, l_nExpiryDate, l_nMinLotSize, l_arrLongBlockSymbol, l_InstrumentGroup, ref key))
                                continue;
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 48:    // CBOT
                        {
                            // CBOT exchange 1 uses the FX/index path and exchange 2 the commodity
                            // path, each with its own privilege.
                            switch (l_nExchange)
                            {
                                case 1:
                                    {
                                        // Needs privilege (48, 1) and sub-segment 1.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 1) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        // Starts at 0; set only by the lookups.
                                        int l_nExpiryDate = 0;
                                        int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        if (l_nContractType > 0)
                                        {
                                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrSymbol);
                                            SortedList l_SortedKeys = new SortedList();
                                            // Lookup by symbol and view type.
                                            m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strSymbol, l_nViewType, ref l_SortedKeys);
                                            if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                            {
                                                if (l_SortedKeys.Count > 0)
                                                {
                                                    // Near takes the earliest expiry and its symbol.
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                            {
                                                if (l_SortedKeys.Count > 1)
                                                {
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                            {
                                                if (l_SortedKeys.Count > 2)
                                                {
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }
                                        // Data-store lookup failure, a failed expiry check on a
                                        // non-zero date, or a failed key build skips the entry.
                                        if (-1 == m_objCBOTDataInfo.GetExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate)
                                            || l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(48, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                            || -1 == CCBOTFXIDXTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key))
                                            continue;
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                case 2:
                                    {
                                        // Needs privilege (48, 2) and sub-segment 1.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 2) == 0)
                                            continue;
                                        if (l_nSegment != 1)
                                            continue;
                                        // Starts at 0; set only by the lookups.
                                        int l_nExpiryDate = 0;
                                        int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        if (l_nContractType > 0)
                                        {
                                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrSymbol);
                                            SortedList l_SortedKeys = new SortedList();
                                            // Lookup by symbol and view type.
                                            m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strSymbol, l_nViewType, ref l_SortedKeys);
                                            if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                            {
                                                if (l_SortedKeys.Count > 0)
                                                {
                                                    // Near takes the earliest expiry and its symbol.
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                            {
                                                if (l_SortedKeys.Count > 1)
                                                {
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                            {
                                                if (l_SortedKeys.Count > 2)
                                                {
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }
                                        // Uses the commodity expiry lookup and the commodity key
                                        // builder.
                                        if (-1 == m_objCBOTDataInfo.GetCommodityExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate)
                                            || l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(48, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                            || -1 == CCBOTCommodityTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key))
                                            continue;
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case 49:    // CME
                        {
                            switch (l_nExchange)
                            {
                                case 1:
                                case 2:
                                    {
                                        // CME exchanges 1 and 2 share one path; the privilege uses
                                        // the entry's exchange code.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, l_nExchange) == 0)
                                            continue;
                                        // The sub-segment must equal the exchange code: exchange 2
                                        // needs sub-segment 2, so exchange 2 with sub-segment 1 is
                                        // skipped.
                                        if (l_nSegment != l_nExchange)
                                            continue;
                                        // Starts at 0; set only by the lookups.
                                        int l_nExpiryDate = 0;
                                        int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                                        byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                                        if (l_nContractType > 0)
                                        {
                                            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrSymbol);
                                            SortedList l_SortedKeys = new SortedList();
                                            // Lookup by symbol and view type.
                                            m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strSymbol, l_nViewType, ref l_SortedKeys);
                                            if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                            {
                                                if (l_SortedKeys.Count > 0)
                                                {
                                                    // Near takes the earliest expiry and its symbol.
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                            {
                                                if (l_SortedKeys.Count > 1)
                                                {
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                            {
                                                if (l_SortedKeys.Count > 2)
                                                {
                                                    l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                                    l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                                }
                                            }
                                        }
                                        // Both exchanges use the same expiry lookup; its failure,
                                        // or a non-zero date failing the check, skips the entry
                                        // before any key is built.
                                        if (-1 == m_objCMEDataInfo.GetCMECURFAOExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate)
                                            || l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(49, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0))
                                            continue;
                                        // The key builder depends on the exchange: 1 gets the FAO
                                        // key, 2 the IRD key; a failure skips the entry.
                                        if (l_nExchange == 1)
                                        {
                                            if (-1 == CCMECURFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key))
                                                continue;
                                        }
                                        else if (-1 == CCMECURIRDTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key))
                                            continue;
                                        // Counted without deduplication.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                        {
                                            l_nMaxBCastsCount++;
                                        }
                                        else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                        {
                                            if (mobjListView.Items.ContainsKey(key.Trim()))
                                                l_nMaxBCastsCount++;
                                        }
                                        l_Count++;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    case 50:    // Bursa Malaysia
                        {
                            // Bursa Malaysia accepts exchange codes 1 to 4 only, which keeps the
                            // default cases of the two switches below limited to exchange 4.
                            if (l_nExchange < 1 || l_nExchange > 4)
                                continue;
                            // The privilege uses the entry's own exchange code.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, l_nExchange) == 0)
                                continue;
                            // As with CME, the sub-segment must equal the exchange code.
                            if (l_nSegment != l_nExchange)
                                continue;
                            // Starts at 0; set only by the lookups.
                            int l_nExpiryDate = 0;
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            if (l_nContractType > 0)
                            {
                                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrSymbol);
                                SortedList l_SortedKeys = new SortedList();
                                // Lookup by symbol and view type.
                                m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strSymbol, l_nViewType, ref l_SortedKeys);
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    if (l_SortedKeys.Count > 0)
                                    {
                                        // Near takes the earliest expiry and its symbol.
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    if (l_SortedKeys.Count > 1)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    if (l_SortedKeys.Count > 2)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                            }
                            // Holds first the expiry lookup result and then the key-build result.
                            short l_nResult;
                            // Each exchange has its own expiry lookup on the data store.
                            switch (l_nExchange)
                            {
                                case 1:     // Commodity FAO
                                    l_nResult = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate);
                                    break;
                                case 2:     // Commodity spread
                                    l_nResult = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate);
                                    break;
                                case 3:     // Financial FAO
                                    l_nResult = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate);
                                    break;
                                // Reached only for exchange 4, given the range check above.
                                default:    // Financial spread
                                    l_nResult = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate);
                                    break;
                            }
                            // A lookup failure, or a non-zero date that fails the check, skips the
                            // entry before a key is built.
                            if (-1 == l_nResult
                                || l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(50, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0))
                                continue;
                            // The key builder is chosen per exchange in the same order as the
                            // expiry lookups.
                            switch (l_nExchange)
                            {
                                case 1:
                                    l_nResult = CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key);
                                    break;
                                case 2:
                                    l_nResult = CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key);
                                    break;
                                case 3:
                                    l_nResult = CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key);
                                    break;
                                default:
                                    l_nResult = CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key);
                                    break;
                            }
                            // A failed build skips the entry.
                            if (-1 == l_nResult)
                                continue;
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 52:    // SMX
                    case 55:    // GBOT
                    case 56:    // BFX
                        {
                            // SMX, GBOT and BFX share one path; the privilege is checked with the
                            // segment code itself and exchange 1.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(l_nMarketWatchExchangeSegment, 1) == 0)
                                continue;
                            // Only sub-segment 1 is accepted.
                            if (l_nSegment != 1)
                                continue;
                            // Layout: field 3 view type, field 4 token, field 5 stored expiry;
                            // fields 6 and 7 are read after the expiry check.
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            int l_nToken = Convert.ToInt32(l_CompleteKeyArray[4]);
                            int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[5]);
                            if (l_nContractType > 0)
                            {
                                SortedList l_SortedKeys = new SortedList();
                                // Lookup by the token text; each value's element 0 is the token
                                // for that expiry.
                                m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_nToken.ToString(), ref l_SortedKeys);
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    if (l_SortedKeys.Count > 0)
                                    {
                                        // Near replaces both the date and the token.
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                        l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    // Mid needs two entries.
                                    if (l_SortedKeys.Count > 1)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                        l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    // Far needs three entries.
                                    if (l_SortedKeys.Count > 2)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                        l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                            }
                            // Zero dates bypass the check, which is called with the entry's own
                            // segment code.
                            if (l_nExpiryDate != 0)
                                if (-1 == CCommonFunctions.CheckForExpiry(l_nMarketWatchExchangeSegment, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                    continue;
                            // Field 6 min quantity and field 7 long block symbol are parsed only
                            // for live entries.
                            int l_nMinQty = Convert.ToInt32(l_CompleteKeyArray[6]);
                            byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[7]);
                            short l_nResult;
                            // The segment code picks the key builder: 52 and 55 have their own,
                            // and anything else reaching this case, which can only be 56, uses the
                            // BFX builder.
                            if (l_nMarketWatchExchangeSegment == 52)
                                l_nResult = CSMXFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_nToken, l_nExpiryDate, l_nMinQty, l_arrLongBlockSymbol, ref key);
                            else if (l_nMarketWatchExchangeSegment == 55)
                                l_nResult = CGBOTFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_nToken, l_nExpiryDate, l_nMinQty, l_arrLongBlockSymbol, ref key);
                            else
                                l_nResult = CBFXFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_nToken, l_nExpiryDate, l_nMinQty, l_arrLongBlockSymbol, ref key);
                            // A failed build skips the entry.
                            if (-1 == l_nResult)
                                continue;
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 10:    // DGCX
                        {
                            // DGCX requires exchange 1, privilege (10, 1) and sub-segment 1.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 1) == 0)
                                continue;
                            if (l_nSegment != 1)
                                continue;
                            // Field 3 view type, field 4 token, field 5 stored expiry.
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            int l_nToken = Convert.ToInt32(l_CompleteKeyArray[4]);
                            int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[5]);
                            if (l_nContractType > 0)
                            {
                                SortedList l_SortedKeys = new SortedList();
                                // Lookup by token text; values carry the replacement token.
                                m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_nToken.ToString(), ref l_SortedKeys);
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    if (l_SortedKeys.Count > 0)
                                    {
                                        // Near replaces the date and the token.
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                        l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    if (l_SortedKeys.Count > 1)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                        l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    if (l_SortedKeys.Count > 2)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                        l_nToken = Convert.ToInt32(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                            }
                            // The expiry test runs only when the date is not 0, so undated rows
                            // are counted.
                            if (l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(10, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0))
                                continue;
                            // Min quantity and long block symbol are read only after the expiry
                            // test passes.
                            int l_nMinQty = Convert.ToInt32(l_CompleteKeyArray[6]);
                            byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[7]);
                            // A failed build skips the entry.
                            if (-1 == CDGCXFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_nToken, l_nExpiryDate, l_nMinQty, l_arrLongBlockSymbol, ref key))
                                continue;
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 54:    // LIFFE
                        {
                            // LIFFE requires exchange 1 and privilege (54, 1); the sub-segment is
                            // not checked.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(54, 1) == 0)
                                continue;
                            // Starts at 0; set only by the lookups.
                            int l_nExpiryDate = 0;
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            if (l_nContractType > 0)
                            {
                                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrSymbol);
                                SortedList l_SortedKeys = new SortedList();
                                // Lookup by symbol and view type.
                                m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strSymbol, l_nViewType, ref l_SortedKeys);
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    if (l_SortedKeys.Count > 0)
                                    {
                                        // Near takes the earliest expiry and its symbol.
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    if (l_SortedKeys.Count > 1)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    if (l_SortedKeys.Count > 2)
                                    {
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                        l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_SortedKeys[l_nExpiryDate])[0].ToString());
                                    }
                                }
                            }
                            // Data-store lookup failure, a non-zero date failing the check, or a
                            // failed key build skips the entry.
                            if (-1 == m_objLIFFEDataInfo.GetExpiryDate(l_nViewType, l_arrSymbol, ref l_nExpiryDate)
                                || l_nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(54, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                || -1 == CLIFFEFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrSymbol, ref key))
                                continue;
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 36:    // USE
                        {
                            // USE requires exchange 1 and privilege (36, 1); the sub-segment is
                            // not checked.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(36, 1) == 0)
                                continue;
                            // Layout: field 3 view type, field 4 token, field 5 instrument id,
                            // field 6 symbol, field 7 stored expiry, field 8 min quantity, field 9
                            // long block symbol.
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            int l_nToken = Convert.ToInt32(l_CompleteKeyArray[4]);
                            int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[7]);
                            int l_nMinQty = Convert.ToInt32(l_CompleteKeyArray[8]);
                            byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[9]);
                            byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                            byte[] l_arrSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[6]);
                            if (l_nContractType > 0)
                            {
                                SortedList l_SortedKeys = new SortedList();
                                // The lookup uses the raw field 6 text, and only the date is
                                // replaced; token and symbol stay as stored.
                                m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_CompleteKeyArray[6], ref l_SortedKeys);
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    // Near takes the smallest key when at least one exists.
                                    if (l_SortedKeys.Count > 0)
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    if (l_SortedKeys.Count > 1)
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    if (l_SortedKeys.Count > 2)
                                        l_nExpiryDate = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                }
                            }
                            // Zero dates bypass the check.
                            if (l_nExpiryDate != 0)
                                if (-1 == CCommonFunctions.CheckForExpiry(36, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                    continue;
                            // Fatal on failure: logs and returns -1 for the whole collection.
                            if (-1 == CBCXFAOMarketPictureDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_nToken, l_arrLongBlockSymbol, l_arrInstrumentId, l_arrSymbol, l_nExpiryDate, l_nMinQty, ref key))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CBCXFAOMarketPictureDetail.CreateKey() Failed.", 1);
                                return -1;
                            }
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 64:    // BSE index derivatives
                        {
                            // BSE index derivatives require exchange 1, privilege (64, 1) and
                            // sub-segment 1.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(64, 1) == 0)
                                continue;
                            if (l_nSegment != 1)
                                continue;
                            // Here field 4 is the view type and field 3 the token; field 2 is read
                            // again as the segment passed to the key builder, the same value
                            // already held in l_nSegment.
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[4]);
                            int l_nToken = Convert.ToInt32(l_CompleteKeyArray[3]);
                            int l_nExchangeSegment = Convert.ToInt32(l_CompleteKeyArray[2]);
                            // Field 7 expiry, field 8 flag, field 9 long block symbol, field 5
                            // instrument id, field 6 code.
                            int l_nExpiryDate = Convert.ToInt32(l_CompleteKeyArray[7]);
                            int l_nFlag = Convert.ToInt32(l_CompleteKeyArray[8]);
                            byte[] l_arrLongBlockSymbol = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[9]);
                            byte[] l_arrInstrumentId = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                            byte[] l_arrCode = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[6]);
                            // The code text from field 6 is also used as the token string for the
                            // expiry lookup.
                            string l_strGetToken = Convert.ToString(l_CompleteKeyArray[6]);
                            // Already 0 from the start of the iteration.
                            l_nFlagIsExpired = 0;
                            if (l_nContractType > 0)
                            {
                                SortedList l_ArrayExpiryList = new SortedList();
                                // Fills a SortedList keyed by expiry; its values are object
                                // arrays.
                                m_objBSEINXDataInfo.GetExpiryDates(l_CompleteKeyArray[6], l_strGetToken, ref l_ArrayExpiryList);
                                ArrayList l_ArrayListExpiredExpiry = new ArrayList();
                                // First pass walks the list and collects expired dates; removal
                                // waits until enumeration ends, because changing a SortedList
                                // while enumerating it throws InvalidOperationException.
                                IDictionaryEnumerator l_objDicEnum = l_ArrayExpiryList.GetEnumerator();
                                while (l_objDicEnum.MoveNext())
                                {
                                    // The key is unboxed directly, so it must be a boxed int; any
                                    // other key type throws InvalidCastException.
                                    int l_nTempExpiryDate = (int)l_objDicEnum.Key;
                                    int l_nTempToken = Convert.ToInt32(((object[])l_objDicEnum.Value)[0]);
                                    // Starts at 1, so a date is dropped only if the check sets
                                    // another value.
                                    short l_nResponseStatus = 1;
                                    // This overload takes the date twice; a -1 result only logs,
                                    // and the status still decides.
                                    if (-1 == CCommonFunctions.CheckForExpiry(64, m_nTimeStamp, l_nTempExpiryDate, l_nTempExpiryDate, ref l_nResponseStatus))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for BFX Failed.", 1);
                                    }
                                    // Any status other than 1 marks the date for removal.
                                    if (l_nResponseStatus != 1)
                                    {
                                        l_ArrayListExpiredExpiry.Add(l_nTempExpiryDate);
                                    }
                                }
                                // Second pass removes the collected dates by key.
                                foreach (int l_nTempExpiryDate in l_ArrayListExpiredExpiry)
                                {
                                    l_ArrayExpiryList.Remove(l_nTempExpiryDate);
                                }
                                // Near, mid and far index the remaining dates in ascending order;
                                // a shorter list keeps the field 7 date.
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    if (l_ArrayExpiryList.Count > 0)
                                        l_nExpiryDate = Convert.ToInt32(l_ArrayExpiryList.GetKey(0));
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    if (l_ArrayExpiryList.Count > 1)
                                        l_nExpiryDate = Convert.ToInt32(l_ArrayExpiryList.GetKey(1));
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    if (l_ArrayExpiryList.Count > 2)
                                        l_nExpiryDate = Convert.ToInt32(l_ArrayExpiryList.GetKey(2));
                                }
                            }
                            // Zero dates bypass the check.
                            if (l_nExpiryDate != 0)
                                if (-1 == CCommonFunctions.CheckForExpiry(64, m_nTimeStamp, l_nExpiryDate, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                    continue;
                            // Unlike the other logged failures, this one skips only the entry and
                            // lets the check continue.
                            if (-1 == CBSEINXMarketPictureDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nExchangeSegment, l_nToken, l_arrInstrumentId, l_nViewType, l_arrCode, l_nExpiryDate, l_nFlag, l_arrLongBlockSymbol, ref key))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CBSEINXMarketPictureDetail.CreateKey() Failed.", 1);
                                continue;
                            }
                            // Counted without deduplication.
                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                            {
                                l_nMaxBCastsCount++;
                            }
                            else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                            {
                                if (mobjListView.Items.ContainsKey(key.Trim()))
                                    l_nMaxBCastsCount++;
                            }
                            l_Count++;
                            break;
                        }
                    case 10000:     // Spread symbols
                        {
                            // Spread symbols need exchange 1; no privilege check is made for the
                            // entry itself.
                            if (l_nExchange != 1)
                                continue;
                            // Field 4 names the spread symbol whose member keys are fetched.
                            string l_strSpreadSymbol = l_CompleteKeyArray[4];
                            ArrayList l_SpreadKeyCollection = new ArrayList();
                            // A failed fetch skips the entry.
                            if (-1 == GetSpreadSymbolKeycollectionForIntegrity(l_strSpreadSymbol, ref l_SpreadKeyCollection))
                                continue;
                            // Each member key is counted separately, so one spread entry can add
                            // several subscriptions.
                            for (int l_indexSpread = 0; l_indexSpread < l_SpreadKeyCollection.Count; l_indexSpread++)
                            {
                                key = l_SpreadKeyCollection[l_indexSpread].ToString();
                                // Member keys are reduced through GetKeyFromKeyWithMsgType before
                                // the monitor and list-view tests.
                                string tempkey = GetKeyFromKeyWithMsgType(key);
                                // Deduplicated through l_HsetKeys, which the MCX, NCDEX and other
                                // branches share, so a member key already counted there adds
                                // nothing.
                                if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(tempkey.Trim()) == 0)
                                {
                                    if (!l_HsetKeys.ContainsKey(tempkey.Trim()))
                                    {
                                        l_HsetKeys.Add(tempkey.Trim(), tempkey.Trim());
                                        l_nMaxBCastsCount++;
                                    }
                                }
                                else if (1 == m_objControlBCastMonitor.IsLastInstances(tempkey.Trim()))
                                {
                                    if (mobjListView.Items.ContainsKey(tempkey.Trim()) && (!l_HsetKeys.ContainsKey(tempkey.Trim())))
                                    {
                                        l_HsetKeys.Add(tempkey.Trim(), tempkey.Trim());
                                        l_nMaxBCastsCount++;
                                    }
                                }
                                l_Count++;
                            }
                            break;
                        }
                    case 10001:     // Custom indices
                        {
                            // Custom indices need exchange 1 and no privilege check.
                            if (l_nExchange != 1)
                                continue;
                            // Field 4 names the custom index whose member keys are fetched.
                            string l_strCustomIndex = l_CompleteKeyArray[4];
                            ArrayList l_WorldIndicesKeyCollection = new ArrayList();
                            // A failed fetch skips the entry.
                            if (-1 == GetCustomIndexKeycollectionForIntegrity(l_strCustomIndex, ref l_WorldIndicesKeyCollection))
                                continue;
                            // Every member key is tested, so one custom index can add several
                            // subscriptions.
                            for (int l_indexSpread = 0; l_indexSpread < l_WorldIndicesKeyCollection.Count; l_indexSpread++)
                            {
                                key = l_WorldIndicesKeyCollection[l_indexSpread].ToString();
                                // Each member key is reduced through GetKeyFromKeyWithMsgType
                                // before testing.
                                string tempkey = GetKeyFromKeyWithMsgType(key);
                                // Deduplicated only against other custom-index members through
                                // l_HsetKeysForCustomIndex, not against keys in l_HsetKeys.
                                if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(tempkey.Trim()) == 0)
                                {
                                    if (!l_HsetKeysForCustomIndex.ContainsKey(tempkey.Trim()))
                                    {
                                        l_HsetKeysForCustomIndex.Add(tempkey.Trim(), tempkey.Trim());
                                        l_nMaxBCastsCount++;
                                    }
                                }
                                else if (1 == m_objControlBCastMonitor.IsLastInstances(tempkey.Trim()))
                                {
                                    if (mobjListView.Items.ContainsKey(tempkey.Trim()) && (!l_HsetKeysForCustomIndex.ContainsKey(tempkey.Trim())))
                                    {
                                        l_HsetKeysForCustomIndex.Add(tempkey.Trim(), tempkey.Trim());
                                        l_nMaxBCastsCount++;
                                    }
                                }
                                l_Count++;
                            }
                            break;
                        }
                    case 60:    // ACE
                        {
                            // ACE requires exchange 1, privilege (60, 1) and sub-segment 1.
                            if (l_nExchange != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1) == 0)
                                continue;
                            if (l_nSegment != 1)
                                continue;
                            // Field 3 view type, field 4 code, field 5 symbol name; trailing NULs
                            // are removed for the lookup strings.
                            int l_nViewType = Convert.ToInt32(l_CompleteKeyArray[3]);
                            byte[] l_arrCode = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[4]);
                            byte[] l_arrSymbolName = System.Text.Encoding.ASCII.GetBytes(l_CompleteKeyArray[5]);
                            string l_strSymbolName = CCommonFunctions.RemoveTrailingNullChar(l_arrSymbolName);
                            string l_strGetToken = CCommonFunctions.RemoveTrailingNullChar(l_arrCode);

                            SortedList tempArrayList = new SortedList();
                            int l_nTempToken = 0;
                            // The first call fills tempArrayList from the symbol name; failure is
                            // fatal and returns -1 for the whole collection.
                            if (-1 == m_objACEDataInfo.GetExpiryDates(l_strSymbolName, ref tempArrayList))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "CCommonFunctions.CheckForExpiry() <ACE FAO> Failed . ", 1);
                                return -1;
                            }
                            // The second call uses that list and the code to fill l_nTempToken;
                            // failure is also fatal.
                            if (-1 == m_objACEDataInfo.GetExpiryDates(l_strSymbolName, l_arrCode, tempArrayList, ref l_nTempToken))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "CCommonFunctions.CheckForExpiry() <ACE FAO> Failed . ", 1);
                                return -1;
                            }

                            // With a contract type, l_nTempToken and l_strGetToken are replaced by
                            // the chosen entry's key and its value's element 0.
                            if (l_nContractType > 0)
                            {
                                SortedList l_SortedKeys = new SortedList();
                                // Lookup by symbol name only.
                                m_objfrmPortfolio_m_eventGetExpiry(l_nMarketWatchExchangeSegment, l_nExchange, l_strSymbolName, ref l_SortedKeys);
                                if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_NEAR)))
                                {
                                    if (l_SortedKeys.Count > 0)
                                    {
                                        // Near takes the smallest key; the value stored under it
                                        // supplies the new code text.
                                        l_nTempToken = Convert.ToInt32(l_SortedKeys.GetKey(0));
                                        l_strGetToken = Convert.ToString(((object[])l_SortedKeys[l_nTempToken])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_MID)))
                                {
                                    // Mid needs two entries.
                                    if (l_SortedKeys.Count > 1)
                                    {
                                        l_nTempToken = Convert.ToInt32(l_SortedKeys.GetKey(1));
                                        l_strGetToken = Convert.ToString(((object[])l_SortedKeys[l_nTempToken])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32((CCommonConstants.ContractType)(CCommonConstants.CONTRACT_TYPE_FAR)))
                                {
                                    // Far needs three entries.
                                    if (l_SortedKeys.Count > 2)
                                    {
                                        l_nTempToken = Convert.ToInt32(l_SortedKeys.GetKey(2));
                                        l_strGetToken = Convert.ToString(((object[])l_SortedKeys[l_nTempToken])[0].ToString());
                                    }
                                }

                                // The code bytes are rebuilt from l_strGetToken; when no entry
                                // matched, this is the original code with trailing NULs removed.
                                l_arrCode = System.Text.Encoding.ASCII.GetBytes(l_strGetToken);

                                // The value in l_nTempToken is what is passed as the date here;
                                // the check runs only for prefixed entries, and a failure or 0
                                // flag skips the entry.
                                if (-1 == CCommonFunctions.CheckForExpiry(60, m_nTimeStamp, l_nTempToken, ref l_nFlagIsExpired) || l_nFlagIsExpired == 0)
                                    continue;
                            }
                            // Only a successful build is counted; a failed one skips the entry
                            // without logging.
                            if (-1 != CACEFAOTouchlineDetail.CreateKey(l_nMarketWatchExchangeSegment, l_nExchange, l_nViewType, l_arrCode, l_arrSymbolName, ref key))
                            {
                                // Deduplicated through l_HsetKeys.
                                if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(key.Trim()) == 0)
                                {
                                    if (!l_HsetKeys.ContainsKey(key.Trim()))
                                    {
                                        l_HsetKeys.Add(key.Trim(), key.Trim());
                                        l_nMaxBCastsCount++;
                                    }
                                }
                                else if (1 == m_objControlBCastMonitor.IsLastInstances(key.Trim()))
                                {
                                    if (mobjListView.Items.ContainsKey(key.Trim()) && (!l_HsetKeys.ContainsKey(key.Trim())))
                                    {
                                        l_HsetKeys.Add(key.Trim(), key.Trim());
                                        l_nMaxBCastsCount++;
                                    }
                                }
                                l_Count++;
                            }
                            break;
                        }
                    default:
                        // Unknown segment codes are ignored and do not affect the total.
                        break;
                }
            }
            // The limit is passed only when strictly exceeded. With 480 already sent, an end-scrip
            // count of 20, 45 new keys and a limit of 500: 480 - 20 + 45 = 505, so the warning
            // shows. With 40 new keys the total is exactly 500 and the check passes.
            if ((m_nBCastSentForMarketWatch - l_nEndScripCount + l_nMaxBCastsCount) > m_nMaxBCastLimitFoMarketwatch)
            {
                // A topmost warning box tells the user the limit was passed before -1 is returned.
                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT\u2122", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            // Every entry was handled and the projected total fits within the limit.
            return 0;
        }
    }
}
