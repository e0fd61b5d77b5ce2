/*
 * Turns a list of pipe-delimited portfolio entries into broadcast keys for an online bulk-deal
 * form, and asks the feed server for intraday block data after each accepted entry. The single
 * method first resets the form and three broadcast counters. It then reads each entry's first
 * three fields and switches on the cartridge number; each branch has its own field layout and its
 * own privilege, delay and flag checks. Entries with a numeric "@@" prefix get their expiry, and
 * in some branches a scrip code, scrip bytes or instrument type, from
 * m_objfrmPortfolio_m_eventGetExpiry. Entries that pass the expiry check are keyed by that
 * branch's CreateKey and stored once in m_objEventBCastHash.
 */
#region NameSpaces
using System;
using System.Text;
using System.Collections;
using Microsoft.Win32;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_GlobalIndices;
using TickerPlant_Global;
using TickerPlant_UI;
using VelviNor;
#endregion

namespace BriroDor
{
    public partial class CMDITerminalApp : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 on every path, including a null form, so the result carries no success or
        /// failure. The form's m_objEventBCastHash is filled with key-to-entry pairs, and the Send*
        /// requests go out as a side effect of each accepted entry. Parsing uses Convert.ToInt32
        /// and ToInt16 without guards, so a non-numeric field or an entry with too few '|' fields
        /// throws out of this method. Any keys already added in that pass stay in the hash.
        /// </summary>
        public short ProcessBulkDealPortfolioInfo(global::TickerPlant_UI.CFrmOnlineBulkDeal f_objOnlineBulkDeal, System.Collections.ArrayList f_objKeyCollection)
        {
            // These hold fields 0, 1 and 2 of the current entry. Every branch compares against
            // them: the cartridge picks the case, nSubscribed picks the sub-branch, and nTimeStamp
            // must equal 1 for any key to be built.
            int nCartridge = 0, nSubscribed = 0;
            int nTimeStamp = 0;

            // With a null form nothing is reset or sent, and the method still returns 0.
            if (f_objOnlineBulkDeal != null)
            {
                // Runs before the counters are reset and before any key is added, so whatever it
                // resets happens ahead of this pass's inserts.
                f_objOnlineBulkDeal.DeInitializeBulkDeal();
                // temp ends up holding the entry text with any "@@" prefix removed. That stripped
                // text is what gets stored as the hash value.
                string strScripDetail = "", temp = "";

                // These three counters are set to zero here and are not touched again in this
                // method.
                m_nBCastTotalItemsToBeProcess = 0;
                m_nBCastProcessedItems = 0;
                m_nBCastSentItems = 0;

                // Each element is turned into a string with Convert.ToString. A null element
                // therefore becomes an empty string, which has no numeric first field and throws a
                // FormatException at the cartridge parse.
                foreach (var objString in f_objKeyCollection)
                {
                    // CreateKey writes the key through a ref parameter, so it is cleared on each
                    // pass. An entry that never reaches CreateKey cannot carry over the previous
                    // entry's key.
                    strScripDetail = "";
                    // Zero means "no prefix". The branches then use the expiry and scrip fields
                    // exactly as written in the entry and never consult the expiry lookup.
                    int contrtype = 0;
                    temp = Convert.ToString(objString);
                    // The optional form is "<contract type>@@<fields>". For example,
                    // "3@@4|2|1|..." gives contrtype 3 and leaves temp as "4|2|1|...".
                    if (temp.Contains("@@".ToString()))
                    {
                        // Only pieces 0 and 1 of the split are used, so text after a second "@@"
                        // is dropped. A non-numeric prefix throws.
                        contrtype = Convert.ToInt32(temp.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                        temp = temp.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    }
                    // Fields 0 to 2 are shared by every branch. From field 3 on, the meaning and
                    // order depend on the cartridge and nSubscribed, as parsed in each case below.
                    string[] arrStr = temp.Split('|');
                    // An entry whose cartridge matches no case falls through the switch untouched:
                    // no key and no request.
                    nCartridge = Convert.ToInt32(arrStr[0]);
                    nSubscribed = Convert.ToInt32(arrStr[1]);
                    nTimeStamp = Convert.ToInt32(arrStr[2]);
                    // Inside a case, "break" leaves the switch, and "continue" moves the foreach
                    // to the next entry. Both skip the rest of the entry, so an expired entry and
                    // a failed key end the same way.
                    switch (nCartridge)
                    {
                        //'MCX
                        case 2:
                            // Only nSubscribed 1 is handled for this cartridge, and only when the
                            // privilege call for (2, 1) returns nonzero.
                            if (nSubscribed == 1 &&
                                0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1))
                            {
                                // Every branch requires this flag to be exactly 1. Any other value
                                // skips the entry silently.
                                if (nTimeStamp == 1)
                                {
                                    // CheckForExpiry reports through this ref value as well as its
                                    // return value. Starting at 1 means a call that leaves it
                                    // alone does not reject the entry.
                                    short pOpt = 1;
                                    // Layout here is field 3 instrument, 4 scrip code, 5 expiry, 6
                                    // strike and 7 option type, which is passed to CreateKey as
                                    // ASCII bytes.
                                    int nInstrument = Convert.ToInt32(arrStr[3]);
                                    int nScripCode = Convert.ToInt32(arrStr[4]);
                                    int nExpiryDate = Convert.ToInt32(arrStr[5]);
                                    int nStrikePrice = Convert.ToInt32(arrStr[6]);
                                    byte[] optionType = Encoding.ASCII.GetBytes(arrStr[7]);
                                    // A positive contract type replaces the expiry and scrip code
                                    // read from the entry with a value from the lookup. If the
                                    // type matches none of the three constants, or the list is too
                                    // short, the entry's own fields stay.
                                    if (contrtype > 0)
                                    {
                                        System.Collections.SortedList sListVal = new System.Collections.SortedList();
                                        // The lookup is keyed by the scrip code as text.
                                        // SortedList orders its keys ascending, so index 0 is the
                                        // lowest key, index 1 the next, and so on.
                                        m_objfrmPortfolio_m_eventGetExpiry(nCartridge, nSubscribed, nScripCode.ToString(), ref sListVal);
                                        // The first-month type takes index 0, the second-month
                                        // type index 1 and the third-month type index 2. Each is
                                        // guarded by a count check, so a short list leaves the
                                        // fields unchanged instead of throwing.
                                        if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FIRST_MONTH))
                                        {
                                            if (sListVal.Count > 0)
                                            {
                                                // The value stored under that key is read as an
                                                // object array, and its element 0 becomes the scrip
                                                // code. For example, with keys 100, 200 and 300, the
                                                // second-month type gives expiry 200 and the scrip
                                                // code stored with 200.
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(0));
                                                nScripCode = Convert.ToInt32(((object[])sListVal[nExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.SECOND_MONTH))
                                        {
                                            // Needs at least two entries. With one entry the
                                            // entry's own expiry and scrip code are kept.
                                            if (sListVal.Count > 1)
                                            {
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(1));
                                                nScripCode = Convert.ToInt32(((object[])sListVal[nExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.THIRD_MONTH))
                                        {
                                            // Needs at least three entries before index 2 is read.
                                            if (sListVal.Count > 2)
                                            {
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(2));
                                                nScripCode = Convert.ToInt32(((object[])sListVal[nExpiryDate])[0].ToString());
                                            }
                                        }
                                    }

                                    // The entry is dropped if the call returns -1 or leaves pOpt
                                    // at 0. The check always runs, so an expiry of 0 from the
                                    // entry still goes through it.
                                    if (-1 == global::TickerPlant_Common.CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, nExpiryDate, ref pOpt) || pOpt == 0)
                                        break;

                                    //'Key Must Contain ExchangeCode,SegmentCode, ScripGroup, ScripCode, ExpiryDate
                                    if (-1 == global::TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nCartridge, nSubscribed, nInstrument, nScripCode, nExpiryDate, nStrikePrice, optionType, ref strScripDetail))
                                    {
                                        //'"Unable to Create Key for Processing. 
                                        continue;
                                    }
                                    // The first entry that produces a given key wins. Later
                                    // entries with the same key keep the stored text and do not
                                    // overwrite it.
                                    if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strScripDetail))
                                        f_objOnlineBulkDeal.m_objEventBCastHash.Add(strScripDetail, temp);
                                    // This request is sent for every entry that reaches this
                                    // point, including ones whose key was already in the hash.
                                    SendIntradDayFAOBlockDRequestToInfoFeedServer(nCartridge, nSubscribed, 1);
                                }
                            }
                            // Ends this cartridge's handling. An entry rejected by the privilege,
                            // flag or nSubscribed checks reaches here without a key or a request.
                            break;
                        //'BSE
                        case 3:
                            // Besides the privilege call, IsDelayExists(3, 1) must not return 1,
                            // or the entry is skipped.
                            if (nSubscribed == 1 &&
                                0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) &&
                                (1 != TickerPlant_Common.CCommonFunctions.IsDelayExists(3, 1)))
                            {
                                if (nTimeStamp == 1)
                                {
                                    // This layout has only one extra field: the scrip code in
                                    // field 3. No expiry or contract-type lookup is done.
                                    int nScripCode = Convert.ToInt32(arrStr[3]);
                                    // Failure skips the entry with no log and no request.
                                    if (-1 == global::TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(nCartridge, nSubscribed, nScripCode, ref strScripDetail))
                                    {
                                        //'"Unable to Create Key for Processing. 
                                        continue;
                                    }
                                    if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strScripDetail))
                                        f_objOnlineBulkDeal.m_objEventBCastHash.Add(strScripDetail, temp);
                                    // Uses the cartridge-only request rather than the FAO variant
                                    // the expiry-based branches call.
                                    SendIntradDayBlockDRequestToInfoFeedServer(nCartridge);
                                }
                            }
                            break;
                        //'NSE
                        case 4:
                            // Cartridge 4 handles nSubscribed 1 and 2 with different layouts. Any
                            // other value does nothing.
                            if (nSubscribed == 1)
                            {
                                // Both the privilege call for (4, 1) and IsDelayExists(4, 1) are
                                // checked before the flag.
                                if (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1)
                                    && (1 != TickerPlant_Common.CCommonFunctions.IsDelayExists(4, 1)))
                                {
                                    if (nTimeStamp == 1)
                                    {
                                        // Field 3 is the scrip code and field 4 the scrip text,
                                        // passed to CreateKey as ASCII bytes along with the byte
                                        // value of 'N'.
                                        int nScripCode = Convert.ToInt32(arrStr[3]);
                                        byte[] objScrip = Encoding.ASCII.GetBytes(arrStr[4]);
                                        if (-1 == global::TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(nCartridge, nSubscribed, nScripCode, objScrip, Convert.ToByte('N'), ref strScripDetail))
                                        {
                                            //'"Unable to Create Key for Processing. 
                                            continue;
                                        }
                                        // Same first-wins rule as the other branches: a repeated
                                        // key keeps its original entry text.
                                        if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strScripDetail))
                                            f_objOnlineBulkDeal.m_objEventBCastHash.Add(strScripDetail, temp);

                                        // Sent once per accepted entry, so several accepted
                                        // entries for this cartridge produce several identical
                                        // requests.
                                        SendIntradDayBlockDRequestToInfoFeedServer(nCartridge);
                                    }
                                }
                            }
                            else if (nSubscribed == 2)
                            {
                                // The privilege and delay checks use nSubscribed 2 here,
                                // separately from the nSubscribed 1 branch.
                                if (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2)
                                    && (1 != TickerPlant_Common.CCommonFunctions.IsDelayExists(4, 2)))
                                {
                                    if (nTimeStamp == 1)
                                    {
                                        // Layout here is field 3 scrip code, 4 scrip text, 5
                                        // expiry, 6 strike and 7 option type.
                                        int nScripCode = Convert.ToInt32(arrStr[3]);
                                        byte[] objScrip = Encoding.ASCII.GetBytes(arrStr[4]);
                                        int nExpiryDate = Convert.ToInt32(arrStr[5]);
                                        int nStrikePrice = Convert.ToInt32(arrStr[6]);
                                        byte[] optionType = Encoding.ASCII.GetBytes(arrStr[7]);
                                        // The plain scrip text is kept for the expiry lookup,
                                        // which takes it together with the numeric scrip code.
                                        string strScrip = arrStr[4].ToString();

                                        // In this branch the lookup fills an ArrayList, and the
                                        // chosen element is itself the expiry. Only the expiry
                                        // changes; the scrip code and scrip text stay as read from
                                        // the entry.
                                        if (contrtype > 0)
                                        {
                                            System.Collections.ArrayList alColl = new System.Collections.ArrayList();
                                            // Unlike the SortedList overload, nothing here sorts
                                            // the result, so index 0, 1 or 2 is taken in whatever
                                            // order the lookup adds its items.
                                            m_objfrmPortfolio_m_eventGetExpiry(nCartridge, nSubscribed, strScrip, nScripCode, ref alColl);
                                            if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FIRST_MONTH))
                                            {
                                                // For example, a list of [100, 200] with the
                                                // second-month type sets the expiry to 200. With the
                                                // third-month type it keeps the entry's field 5.
                                                if (alColl.Count > 0)
                                                    nExpiryDate = Convert.ToInt32(alColl[0]);
                                            }
                                            else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.SECOND_MONTH))
                                            {
                                                if (alColl.Count > 1)
                                                    nExpiryDate = Convert.ToInt32(alColl[1]);
                                            }
                                            else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.THIRD_MONTH))
                                            {
                                                if (alColl.Count > 2)
                                                    nExpiryDate = Convert.ToInt32(alColl[2]);
                                            }
                                        }
                                        // Set to 1 just before the check, for the same reason as
                                        // in the other expiry branches.
                                        short pOpt = 1;
                                        // Leaving the switch here skips key creation and the
                                        // request for this entry.
                                        if (-1 == global::TickerPlant_Common.CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, nExpiryDate, ref pOpt) || pOpt == 0)
                                            break;

                                        //'Key Must Contain ExchangeCode,SegmentCode, ScripGroup, ScripCode, ExpiryDate
                                        if (-1 == global::TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(nCartridge, nSubscribed, nScripCode, objScrip, nExpiryDate, nStrikePrice, optionType, ref strScripDetail))
                                        {
                                            //'"Unable to Create Key for Processing. 
                                            continue;
                                        }

                                        // The key includes expiry, strike and option type, so
                                        // different contracts on one scrip are stored as separate
                                        // hash entries.
                                        if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strScripDetail))
                                            f_objOnlineBulkDeal.m_objEventBCastHash.Add(strScripDetail, temp);

                                        // The FAO request gets the cartridge, nSubscribed and a
                                        // constant 1.
                                        SendIntradDayFAOBlockDRequestToInfoFeedServer(nCartridge, nSubscribed, 1);
                                    }
                                }
                            }
                            break;
                        //'NCDEX
                        case 9:
                            // For this cartridge only nSubscribed 1 is handled, and no privilege
                            // or delay check is made before the flag test.
                            if (nSubscribed == 1)
                            {
                                if (nTimeStamp == 1)
                                {
                                    // Layout here is field 3 scrip code, 4 instrument type, 5
                                    // expiry, 6 strike, 7 option type and 9 scrip text. Field 8 is
                                    // not read.
                                    int nScripCode = Convert.ToInt32(arrStr[3]);
                                    byte[] instType = Encoding.ASCII.GetBytes(arrStr[4]);
                                    int nExpiryDate = Convert.ToInt32(arrStr[5]);
                                    int nStrikePrice = Convert.ToInt32(arrStr[6]);
                                    byte[] optionType = Encoding.ASCII.GetBytes(arrStr[7]);
                                    byte[] objScrip = Encoding.ASCII.GetBytes(arrStr[9]);
                                    // Declared before the lookup but used only by the expiry check
                                    // further down.
                                    short pOpt = 1;
                                    if (contrtype > 0)
                                    {
                                        // The scrip bytes are turned back into a string without
                                        // trailing null characters before being used as the lookup
                                        // key.
                                        string SNo = global::TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objScrip);
                                        System.Collections.SortedList sListVal = new System.Collections.SortedList();
                                        // SortedList lookup as in cartridge 2. Here, though,
                                        // element 0 of the stored array replaces the scrip bytes,
                                        // not the numeric scrip code.
                                        m_objfrmPortfolio_m_eventGetExpiry(nCartridge, nSubscribed, SNo, ref sListVal);
                                        if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FIRST_MONTH))
                                        {
                                            if (sListVal.Count > 0)
                                            {
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(0));
                                                // The replacement bytes are ASCII-encoded from the
                                                // stored value's text and go to CreateKey in place
                                                // of field 9.
                                                objScrip = Encoding.ASCII.GetBytes(((object[])sListVal[nExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.SECOND_MONTH))
                                        {
                                            if (sListVal.Count > 1)
                                            {
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(1));
                                                objScrip = Encoding.ASCII.GetBytes(((object[])sListVal[nExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.THIRD_MONTH))
                                        {
                                            if (sListVal.Count > 2)
                                            {
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(2));
                                                objScrip = Encoding.ASCII.GetBytes(((object[])sListVal[nExpiryDate])[0].ToString());
                                            }
                                        }
                                    }

                                    // The entry is dropped on -1 or when pOpt comes back as 0.
                                    if (-1 == global::TickerPlant_Common.CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, nExpiryDate, ref pOpt) || pOpt == 0)
                                        break;
                                    //'Key Must Contain ExchangeCode,SegmentCode, ScripGroup, ScripCode, ExpiryDate
                                    if (-1 == global::TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(nCartridge, nSubscribed, nScripCode, instType, nExpiryDate, nStrikePrice, optionType, (byte)'N', objScrip, ref strScripDetail))
                                    {
                                        // Failure skips the entry with no log, as in most
                                        // branches.
                                        continue;
                                    }

                                    // The key is built from all the parsed fields plus the 'N'
                                    // byte, so entries differing in any of them are stored
                                    // separately.
                                    if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strScripDetail))
                                        f_objOnlineBulkDeal.m_objEventBCastHash.Add(strScripDetail, temp);

                                    SendIntradDayFAOBlockDRequestToInfoFeedServer(nCartridge, nSubscribed, 1);
                                }
                            }
                            // Ends cartridge 9 handling.
                            break;
                        //'MCX-SX
                        case 34:
                            // Cartridge 34 handles nSubscribed 1, 3 and 4, each with its own
                            // layout. Only 3 and 4 also check IsDelayExists.
                            if (nSubscribed == 1)
                            {
                                // The flag test is folded into the same condition as the privilege
                                // call for (34, 1).
                                if (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1) && nTimeStamp == 1)
                                {
                                    // Layout here is field 3 instrument type, 4 scrip code, 5
                                    // scrip text, 6 expiry and 7 strike. No option-type field is
                                    // read.
                                    int nInstType = Convert.ToInt32(arrStr[3]);
                                    int nScripCode = Convert.ToInt32(arrStr[4]);
                                    int nExpiryDate = Convert.ToInt32(arrStr[6]);
                                    int nStrikePrice = Convert.ToInt32(arrStr[7]);
                                    byte[] objScrip = Encoding.ASCII.GetBytes(arrStr[5]);
                                    // Starts at 0, unlike the other branches. When the expiry is
                                    // nonzero, the entry passes only if CheckForExpiry writes a
                                    // nonzero value.
                                    short pOpt = 0;
                                    if (contrtype > 0)
                                    {
                                        System.Collections.SortedList sListVal = new System.Collections.SortedList();
                                        // SortedList lookup keyed by scrip code text. Both the
                                        // expiry and the scrip code are replaced from the chosen
                                        // index, as in cartridge 2.
                                        m_objfrmPortfolio_m_eventGetExpiry(nCartridge, nSubscribed, nScripCode.ToString(), ref sListVal);
                                        if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FIRST_MONTH))
                                        {
                                            if (sListVal.Count > 0)
                                            {
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(0));
                                                nScripCode = Convert.ToInt32(((object[])sListVal[nExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.SECOND_MONTH))
                                        {
                                            if (sListVal.Count > 1)
                                            {
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(1));
                                                nScripCode = Convert.ToInt32(((object[])sListVal[nExpiryDate])[0].ToString());
                                            }
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.THIRD_MONTH))
                                        {
                                            if (sListVal.Count > 2)
                                            {
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(2));
                                                nScripCode = Convert.ToInt32(((object[])sListVal[nExpiryDate])[0].ToString());
                                            }
                                        }
                                    }

                                    // An expiry of 0 skips the expiry check entirely and goes
                                    // straight to key creation. A nonzero expiry must give a
                                    // result other than -1 and a nonzero pOpt.
                                    if (nExpiryDate != 0 && (-1 == global::TickerPlant_Common.CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, nExpiryDate, ref pOpt) || pOpt == 0))
                                        break;

                                    //'Key Must Contain ExchangeCode,SegmentCode, ScripGroup, ScripCode, ExpiryDate
                                    if (-1 == global::TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(nCartridge, nSubscribed, nInstType, nScripCode, objScrip, nExpiryDate, nStrikePrice, ref strScripDetail))
                                    {
                                        // This is the only branch that writes to the error log
                                        // when key creation fails. The others skip the entry
                                        // silently.
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXFAOScripDetail.CreateKey() Failed.", 1);
                                        continue;
                                    }
                                    // Same first-wins rule when two entries give the same key.
                                    if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strScripDetail))
                                        f_objOnlineBulkDeal.m_objEventBCastHash.Add(strScripDetail, temp);

                                    // FAO request with the cartridge, nSubscribed and 1.
                                    SendIntradDayFAOBlockDRequestToInfoFeedServer(nCartridge, nSubscribed, 1);
                                }
                            }
                            else if (nSubscribed == 3)
                            {
                                // nSubscribed 3 needs privilege (34, 3), no delay for (34, 3), and
                                // the flag set to 1, all in one condition.
                                if (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3)
                                    && (1 != TickerPlant_Common.CCommonFunctions.IsDelayExists(34, 3))
                                    && nTimeStamp == 1)
                                {
                                    // Layout here is field 3 scrip code, 4 a series value parsed
                                    // as a short, and 5 scrip text. This branch has no expiry
                                    // handling.
                                    int nScripCode = Convert.ToInt32(arrStr[3]);
                                    byte[] objScrip = Encoding.ASCII.GetBytes(arrStr[5]);
                                    short nSeries = Convert.ToInt16(arrStr[4]);
                                    // Failure skips the entry with no log.
                                    if (-1 == global::TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(nCartridge, nSubscribed, nScripCode, objScrip, nSeries, ref strScripDetail))
                                    {
                                        //'"Unable to Create Key for Processing. 
                                        continue;
                                    }
                                    // A repeated key keeps the first entry's text.
                                    if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strScripDetail))
                                        f_objOnlineBulkDeal.m_objEventBCastHash.Add(strScripDetail, temp);

                                    // Uses the cartridge-only request, like the other branches
                                    // with no expiry.
                                    SendIntradDayBlockDRequestToInfoFeedServer(nCartridge);
                                }
                            }
                            else if (nSubscribed == 4)
                            {
                                // nSubscribed 4 needs privilege (34, 4), no delay for (34, 4), and
                                // the flag set to 1.
                                if (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 4)
                                    && (1 != TickerPlant_Common.CCommonFunctions.IsDelayExists(34, 4))
                                    && nTimeStamp == 1)
                                {
                                    // Same field order as the nSubscribed 1 branch: 3 instrument
                                    // type, 4 scrip code, 5 scrip text, 6 expiry and 7 strike.
                                    int nInstType = Convert.ToInt32(arrStr[3]);
                                    int nScripCode = Convert.ToInt32(arrStr[4]);
                                    byte[] objScrip = Encoding.ASCII.GetBytes(arrStr[5]);
                                    int nStrikePrice = Convert.ToInt32(arrStr[7]);
                                    int nExpiryDate = Convert.ToInt32(arrStr[6]);
                                    // Created outside the prefix test, but only filled when
                                    // contrtype is positive.
                                    System.Collections.SortedList sListVal = new System.Collections.SortedList();
                                    if (contrtype > 0)
                                    {
                                        // Only the expiry is taken from the chosen SortedList key.
                                        // The stored array is not read, so the scrip code stays as
                                        // parsed.
                                        m_objfrmPortfolio_m_eventGetExpiry(nCartridge, nSubscribed, nScripCode.ToString(), ref sListVal);
                                        if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FIRST_MONTH))
                                        {
                                            // For example, keys 100, 200 and 300 with the
                                            // first-month type set the expiry to 100.
                                            if (sListVal.Count > 0)
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(0));
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.SECOND_MONTH))
                                        {
                                            if (sListVal.Count > 1)
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(1));
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.THIRD_MONTH))
                                        {
                                            if (sListVal.Count > 2)
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(2));
                                        }
                                    }
                                    // Set to 1, and unlike the nSubscribed 1 branch the check
                                    // always runs, even for an expiry of 0.
                                    short pOpt = 1;
                                    if (-1 == global::TickerPlant_Common.CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, nExpiryDate, ref pOpt) || pOpt == 0)
                                        break;

                                    // The key carries instrument type, scrip code and text, expiry
                                    // and strike.
                                    if (-1 == global::TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(nCartridge, nSubscribed, nInstType, nScripCode, objScrip, nExpiryDate, nStrikePrice, ref strScripDetail))
                                    {
                                        //'"Unable to Create Key for Processing. 
                                        continue;
                                    }
                                    // First-wins insert, as elsewhere.
                                    if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strScripDetail))
                                        f_objOnlineBulkDeal.m_objEventBCastHash.Add(strScripDetail, temp);

                                    // FAO request with the cartridge, nSubscribed and 1.
                                    SendIntradDayFAOBlockDRequestToInfoFeedServer(nCartridge, nSubscribed, 1);
                                }
                            }
                            // Ends cartridge 34 handling for all three nSubscribed values.
                            break;
                        //'NCX
                        case 35:
                            // Only nSubscribed 1 with privilege (35, 1). No delay check is made.
                            if (nSubscribed == 1 &&
                                0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1))
                            {
                                if (nTimeStamp == 1)
                                {
                                    // Layout here is field 3 scrip code, 4 scrip text, 5 expiry, 6
                                    // strike and 7 option type.
                                    int nScripCode = Convert.ToInt32(arrStr[3]);
                                    byte[] objScrip = Encoding.ASCII.GetBytes(arrStr[4]);
                                    int nExpiryDate = Convert.ToInt32(arrStr[5]);
                                    int nStrikePrice = Convert.ToInt32(arrStr[6]);
                                    byte[] optionType = Encoding.ASCII.GetBytes(arrStr[7]);
                                    // Starts at 1, so the expiry check rejects only on -1 or an
                                    // explicit 0.
                                    short pOpt = 1;

                                    if (contrtype > 0)
                                    {
                                        System.Collections.ArrayList alColl = new System.Collections.ArrayList();
                                        // ArrayList lookup, as in cartridge 4 nSubscribed 2. It
                                        // takes the scrip text with trailing nulls removed plus
                                        // the numeric scrip code, and the chosen element becomes
                                        // the expiry.
                                        m_objfrmPortfolio_m_eventGetExpiry(nCartridge, nSubscribed, global::TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objScrip), nScripCode, ref alColl);
                                        if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FIRST_MONTH))
                                        {
                                            // A short list keeps the entry's own field 5.
                                            if (alColl.Count > 0)
                                                nExpiryDate = Convert.ToInt32(alColl[0]);
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.SECOND_MONTH))
                                        {
                                            if (alColl.Count > 1)
                                                nExpiryDate = Convert.ToInt32(alColl[1]);
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.THIRD_MONTH))
                                        {
                                            if (alColl.Count > 2)
                                                nExpiryDate = Convert.ToInt32(alColl[2]);
                                        }
                                    }

                                    // An expired entry or a rejected pOpt skips key creation and
                                    // the request.
                                    if (-1 == global::TickerPlant_Common.CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, nExpiryDate, ref pOpt) || pOpt == 0)
                                        break;

                                    //'Key Must Contain ExchangeCode,SegmentCode, ScripGroup, ScripCode, ExpiryDate
                                    if (-1 == global::TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(nCartridge, nSubscribed, nScripCode, objScrip, nExpiryDate, nStrikePrice, optionType, ref strScripDetail))
                                    {
                                        //'"Unable to Create Key for Processing. 
                                        continue;
                                    }

                                    // First-wins insert, as elsewhere.
                                    if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strScripDetail))
                                        f_objOnlineBulkDeal.m_objEventBCastHash.Add(strScripDetail, temp);
                                    // FAO request with the cartridge, nSubscribed and 1.
                                    SendIntradDayFAOBlockDRequestToInfoFeedServer(nCartridge, nSubscribed, 1);
                                }
                            }
                            // Ends cartridge 35 handling.
                            break;
                        //'NSEL
                        case 40:
                            // Only nSubscribed 1 with privilege (40, 1). No delay check is made.
                            if (nSubscribed == 1 &&
                                0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(40, 1))
                            {
                                if (nTimeStamp == 1)
                                {
                                    // Layout here is field 3 scrip code, 4 an integer passed to
                                    // CreateKey as nSpotInst, and 5 scrip text. No expiry or
                                    // contract-type handling is done.
                                    int nScripCode = Convert.ToInt32(arrStr[3]);
                                    int nSpotInst = Convert.ToInt32(arrStr[4]);
                                    byte[] objScrip = Encoding.ASCII.GetBytes(arrStr[5]);
                                    // Failure skips the entry with no log.
                                    if (-1 == global::TickerPlant_NSEL.CNSELSPOTTouchlineDetail.CreateKey(nCartridge, nSubscribed, nScripCode, nSpotInst, objScrip, ref strScripDetail))
                                    {
                                        //'"Unable to Create Key for Processing. 
                                        continue;
                                    }
                                    // First-wins insert, as elsewhere.
                                    if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strScripDetail))
                                        f_objOnlineBulkDeal.m_objEventBCastHash.Add(strScripDetail, temp);
                                    // Even without an expiry, this branch calls the FAO request
                                    // with the cartridge, nSubscribed and 1.
                                    SendIntradDayFAOBlockDRequestToInfoFeedServer(nCartridge, nSubscribed, 1);
                                }
                            }
                            // Ends cartridge 40 handling.
                            break;
                        //'ACE
                        case 60:
                            // Only nSubscribed 1 with privilege (60, 1). No delay check is made.
                            if (nSubscribed == 1 &&
                                0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1))
                            {
                                if (nTimeStamp == 1)
                                {
                                    // Starts at 1, so only a -1 result or an explicit 0 rejects
                                    // the entry.
                                    short pOpt = 1;
                                    int nScripCode = Convert.ToInt32(arrStr[3]);
                                    byte[] instType = Encoding.ASCII.GetBytes(arrStr[4]);
                                    // Field 5 is read twice: as a string for the lookup and as
                                    // ASCII bytes for CreateKey.
                                    string strScripName = arrStr[5];
                                    // Nothing in the entry supplies an expiry here. It stays 0
                                    // unless a contract-type prefix finds a long enough list, and
                                    // the check below runs either way.
                                    int nExpiryDate = 0;
                                    byte[] objScrip = Encoding.ASCII.GetBytes(arrStr[5]);
                                    if (contrtype > 0)
                                    {
                                        System.Collections.SortedList sListVal = new System.Collections.SortedList();
                                        // The SortedList lookup is keyed by the scrip name text.
                                        // The chosen entry replaces the expiry and, from element 0
                                        // of the stored array, the instrument type bytes.
                                        m_objfrmPortfolio_m_eventGetExpiry(nCartridge, nSubscribed, strScripName, ref sListVal);
                                        if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FIRST_MONTH))
                                        {
                                            if (sListVal.Count > 0)
                                            {
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(0));
                                                // For example, a stored array whose element 0 is the
                                                // text "X" makes instType the single ASCII byte for
                                                // 'X'.
                                                instType = Encoding.ASCII.GetBytes(Convert.ToString(((object[])sListVal[nExpiryDate])[0].ToString()));
                                            }
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.SECOND_MONTH))
                                        {
                                            if (sListVal.Count > 1)
                                            {
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(1));
                                                instType = Encoding.ASCII.GetBytes(Convert.ToString(((object[])sListVal[nExpiryDate])[0].ToString()));
                                            }
                                        }
                                        else if (contrtype == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.THIRD_MONTH))
                                        {
                                            if (sListVal.Count > 2)
                                            {
                                                nExpiryDate = Convert.ToInt32(sListVal.GetKey(2));
                                                instType = Encoding.ASCII.GetBytes(Convert.ToString(((object[])sListVal[nExpiryDate])[0].ToString()));
                                            }
                                        }
                                    }

                                    // An expiry of 0 still goes through this check, which decides
                                    // whether an entry without a prefix survives.
                                    if (-1 == global::TickerPlant_Common.CCommonFunctions.CheckForExpiry(60, m_nTimeStamp, nExpiryDate, ref pOpt) || pOpt == 0)
                                        break;
                                    //'Key Must Contain ExchangeCode,SegmentCode, ScripGroup, ScripCode, ExpiryDate
                                    if (-1 == global::TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(nCartridge, nSubscribed, nScripCode, instType, objScrip, ref strScripDetail))
                                    {
                                        //'"Unable to Create Key for Processing. 
                                        continue;
                                    }
                                    // The key has no expiry or strike. Entries sharing scrip code,
                                    // instrument type and scrip text collapse to the first one.
                                    if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strScripDetail))
                                        f_objOnlineBulkDeal.m_objEventBCastHash.Add(strScripDetail, temp);
                                    // FAO request with the cartridge, nSubscribed and 1.
                                    SendIntradDayFAOBlockDRequestToInfoFeedServer(nCartridge, nSubscribed, 1);
                                }
                            }
                            // Ends cartridge 60 handling and the switch. The loop moves on to the
                            // next entry.
                            break;
                    }
                }
            }
            // Fixed return value: callers cannot tell from it how many entries were keyed or
            // whether any were skipped.
            return 0;
        }
    }
}
