/*
 * Rebuilds saved option-calculator profile entries and adds futures-style rows to a market-watch
 * form, subscribing each one to live data. ProcessOptionCalcKeys walks the DATA children of a
 * profile XML node and splits each '~'-separated entry. It reparses the '|'-separated keys in
 * fields 1 and 2 and registers each scrip with the calculator through the per-exchange
 * Process*Scrip helpers. It then rebuilds the keys with the matching CreateKey and appends the
 * rejoined entry to the caller's list. f_objfrmMarketWatch_m_eventAddFAOScrip turns a short '|'
 * key and a near, middle or far choice into a full key, checks for duplicates and the 600-row and
 * subscription limits, and then registers the scrip and sends its broadcast request. Both methods
 * drop contracts whose expiry is not open at the form's m_nTimeStamp, and each ends in a catch
 * that logs the exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_MCX_SE;
using TickerPlant_Global;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends one rebuilt string per DATA child to f_ArrayListKeys, in node order, and ignores
        /// child nodes with any other name. The try wraps the whole walk, so an exception from one
        /// entry is logged and ends the walk. Such exceptions include a non-numeric token, fewer
        /// than three fields, or a key with too few tokens. Entries already appended stay in the
        /// list, and entries after the failing one are not processed.
        /// </summary>
        private void ProcessOptionCalcKeys(CFrmOptionCalculator f_objOptionCalc, XmlNode f_objProfileNode, ref ArrayList f_ArrayListKeys)
        {
            try
            {

                // Reassigned from the tokens of each key before any read, so no value carries over
                // from one key or entry to the next.
                int nSymbolCode = 0;
                int nSeriesCode = 0;
                int nProductCode = 0;
                // strKey and strKey2nd stand for fields 1 and 2 of the entry being processed. Any
                // branch that sets one to "" makes the rebuild below write a single space in that
                // field.
                string strKey = "";
                string strKey2nd = "";

                // A profile node with no children leaves f_ArrayListKeys as the caller passed it.
                if (f_objProfileNode.HasChildNodes)
                {

                    // Each child is one saved row; only children named DATA produce an output
                    // string.
                    foreach (XmlNode tempNode in f_objProfileNode)
                    {

                        if (tempNode.Name == "DATA")
                        {
                            // Built field by field after all keys are processed, and appended as
                            // this entry's result.
                            string strInnerText = "";

                            string strDATA = tempNode.InnerText;
                            // Fields are split on '~'. Fields 1 and 2 hold the two '|' keys. The
                            // MCX and NCDEX branches read field 4 up to its first space. Field 5,
                            // when present, starts with the intraday flag. Any entry with fewer
                            // than three fields throws when field 2 is read.
                            string[] subDATA = strDATA.Split('~');

                            // Stays 0 for the whole method: nothing raises it, and the NCDEX
                            // branch sets it to 0 again. The MCX options path and the NCDEX branch
                            // test it against 0, which makes them pick the earliest open expiry.
                            int nContractType = 0;

                            // A value of 1 means only field 2 is reparsed. A value of 0, or a
                            // missing field 5, means both keys are reparsed.
                            int nIsIntraDayOption = 0;

                            // Field 5 is optional; an entry with five or fewer fields counts as
                            // not intraday.
                            if (subDATA.Length > 5)
                            {
                                // The flag may be saved as a boolean word or as a digit. For
                                // example "True|7" becomes "1|7", and the text before the first
                                // '|' then parses to 1. Text that is neither a number nor one of
                                // the two words makes Convert.ToInt32 throw, which ends the walk.
                                if (subDATA[5].Contains("True"))
                                {
                                    subDATA[5] = subDATA[5].Replace("True", "1");
                                }
                                if (subDATA[5].Contains("False"))
                                {
                                    subDATA[5] = subDATA[5].Replace("False", "0");
                                }
                                nIsIntraDayOption = Convert.ToInt32(subDATA[5].Split('|')[0]);
                            }

                            string[] strKeyList;

                            // For an intraday entry field 1 is not reparsed. Branches that blank
                            // strKey can still blank field 1 while handling field 2, because
                            // strKey is written whichever key is in hand.
                            if (nIsIntraDayOption == 1)
                            {
                                strKeyList = new string[1];
                                strKeyList[0] = subDATA[2];
                            }
                            else
                            {
                                strKeyList = new string[2];
                                strKeyList[0] = subDATA[1];
                                strKeyList[1] = subDATA[2];
                            }

                            // Seeded from the raw fields so the rebuild keeps them unless a branch
                            // blanks them. For non-blank fields the rebuild writes subDATA rather
                            // than these strings, and only the MCX and NCDEX branches copy the
                            // rebuilt keys back into subDATA.
                            strKey = subDATA[1];
                            strKey2nd = subDATA[2];

                            // Each key runs through the same dispatch on its own symbol and series
                            // codes, so fields 1 and 2 may land in different exchange branches.
                            foreach (string strTempKey in strKeyList)
                            {
                                // Token 0 is the symbol code and token 1 is the series code. What
                                // the later tokens mean depends on the branch below, and each
                                // branch indexes them directly.
                                string[] strKeyTokens = strTempKey.Split('|');

                                nSymbolCode = Convert.ToInt32(strKeyTokens[0]);
                                nSeriesCode = Convert.ToInt32(strKeyTokens[1]);

                                // Four or more tokens give product code 1, and three or fewer give
                                // 2. For example "4|1|22|ABC" has four tokens and gives 1, while
                                // "4|1|22" gives 2 and takes the index path of the equity series.
                                if (strKeyTokens.Length > 3)
                                    nProductCode = 1;
                                else
                                    nProductCode = 2;

                                // A symbol code with no case here, or a series code its case does
                                // not list, leaves both keys as they were, and the entry is
                                // rebuilt from its original fields.
                                switch (nSymbolCode)
                                {
                                    #region NSE
                                    // NSE region, symbol code 4, split by series code 1 for the
                                    // equity and index path and series code 2 for the derivative
                                    // path.
                                    case 4:
                                        switch (nSeriesCode)
                                        {
                                            #region NSE EQ / IDX
                                            case 1:
                                                switch (nProductCode)
                                                {
                                                    // Product code 1: token 2 is the instrument type and
                                                    // token 3 the symbol text. The gates below only
                                                    // blank strKey; the scrip is still registered with
                                                    // the calculator even after an earlier gate has
                                                    // blanked the key.
                                                    case 1:
                                                        {
                                                            // A return of 0 from the privilege check for this
                                                            // symbol and series pair blanks field 1; any other
                                                            // value leaves it.
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 0)
                                                            {
                                                                strKey = "";
                                                            }

                                                            // Only a return of exactly 1 counts as a delay, and
                                                            // it blanks field 1 whatever the privilege check
                                                            // returned.
                                                            if (1 == CCommonFunctions.IsDelayExists(4, 1))
                                                            {
                                                                strKey = "";
                                                            }

                                                            int nInstrumtype = Convert.ToInt32(strKeyTokens[2]);
                                                            // The symbol goes as raw ASCII bytes and 'N' as a
                                                            // byte, in the same form both to registration and to
                                                            // CreateKey, so both calls describe the same scrip.
                                                            byte[] pSymbol = Encoding.ASCII.GetBytes(strKeyTokens[3]);

                                                            // Registration returns -1 on failure. That blanks
                                                            // field 1 but lets processing continue with the next
                                                            // key.
                                                            if (-1 == ProcessNSEEQTouchlineScrip(f_objOptionCalc,
                                                                                                nInstrumtype,
                                                                                                pSymbol,
                                                                                                Convert.ToByte('N')))
                                                            {
                                                                strKey = "";
                                                            }

                                                            // While field 1 is still set, CreateKey writes into
                                                            // strKey through ref, so on success field 1 takes the
                                                            // freshly built key text.
                                                            if ("" != strKey && -1 == CNSEEQTouchlineDetail.CreateKey(nSymbolCode,
                                                                                                 nSeriesCode,
                                                                                                 nInstrumtype,
                                                                                                 pSymbol,
                                                                                                 Convert.ToByte('N'),
                                                                                                 ref strKey))
                                                            {
                                                                // A failed build blanks field 1 and overrides
                                                                // whatever CreateKey left in strKey.
                                                                strKey = "";
                                                            }

                                                            break;
                                                        }

                                                    // Product code 2: token 2 is an index token. If the
                                                    // first privilege pair is allowed, only a delay on
                                                    // that pair blanks field 1. Otherwise the second
                                                    // pair is checked, and field 1 is blanked only if
                                                    // that pair is allowed and delayed. If neither pair
                                                    // is allowed, the key is left alone.
                                                    case 2:
                                                        {
                                                            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1))
                                                            {
                                                                if (1 == CCommonFunctions.IsDelayExists(4, 1))
                                                                {
                                                                    strKey = "";
                                                                }
                                                            }
                                                            else if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7) && 1 == CCommonFunctions.IsDelayExists(4, 7))
                                                            {
                                                                strKey = "";
                                                            }

                                                            int nToken = Convert.ToInt32(strKeyTokens[2]);

                                                            // Registers the index with the calculator; a -1
                                                            // return blanks field 1.
                                                            if (-1 == ProcessNSEEQIndexRecord(f_objOptionCalc, nToken))
                                                            {
                                                                strKey = "";
                                                            }

                                                            // The index key is built into this local only, so a
                                                            // successful build leaves the output unchanged. Only
                                                            // a failure reaches the rebuilt entry, by blanking
                                                            // field 1.
                                                            string strIndexKey = "";
                                                            if (-1 == CNSEEQIndexInfo.CreateKey(nSymbolCode,
                                                                                                    nSeriesCode,
                                                                                                    nToken,
                                                                                                    ref strIndexKey))
                                                            {
                                                                strKey = "";
                                                            }

                                                            break;
                                                        }

                                                    default:
                                                        break;
                                                }
                                                break;
                                            #endregion

                                            #region NSE FO
                                            // Derivative series: every change in this case lands
                                            // on strKey2nd, field 2, whichever field this key came
                                            // from.
                                            case 2:
                                                {
                                                    // A disallowed privilege blanks field 2, but unlike
                                                    // a delay it still lets the registration below go
                                                    // ahead.
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) == 0)
                                                    {
                                                        strKey2nd = "";
                                                    }
                                                    // A delayed derivative feed blanks the second key and
                                                    // skips the rest of this key's rebuild. The entry is
                                                    // still appended to f_ArrayListKeys.
                                                    if (1 == CCommonFunctions.IsDelayExists(4, 2))
                                                    {
                                                        strKey2nd = "";
                                                        break;
                                                    }

                                                    // Only keys with four or more tokens are processed
                                                    // here; a shorter derivative key leaves field 2
                                                    // unchanged.
                                                    if (nProductCode == 1)
                                                    {
                                                        // Tokens 2 to 6 are read as the FT code, instrument,
                                                        // expiry, strike and option type, so this path needs
                                                        // at least seven tokens. A key with four to six
                                                        // tokens throws on a missing index and ends the
                                                        // walk.
                                                        int nFTCode = Convert.ToInt32(strKeyTokens[2]);
                                                        byte[] pInstrument = Encoding.ASCII.GetBytes(strKeyTokens[3]);
                                                        int nExpiryDate = Convert.ToInt32(strKeyTokens[4]);
                                                        int nStrikePrice = Convert.ToInt32(strKeyTokens[5]);
                                                        byte[] pOptionType = Encoding.ASCII.GetBytes(strKeyTokens[6]);
                                                        string strInstrumentName = strKeyTokens[3].ToString();

                                                        #region if (nContractType > 0) - Get Near/Middle/Far expiry.
                                                        if (nContractType > 0)
                                                        {
                                                            ArrayList ArrListExpiryDates = new ArrayList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nSymbolCode, nSeriesCode, strInstrumentName, nFTCode, ref ArrListExpiryDates);

                                                            if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                                            {
                                                                if (ArrListExpiryDates.Count > 0)
                                                                {
                                                                    nExpiryDate = Convert.ToInt32(ArrListExpiryDates[0]);
                                                                }
                                                            }
                                                            else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.MIDDLE))
                                                            {
                                                                if (ArrListExpiryDates.Count > 1)
                                                                {
                                                                    nExpiryDate = Convert.ToInt32(ArrListExpiryDates[1]);
                                                                }
                                                            }
                                                            else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                            {
                                                                if (ArrListExpiryDates.Count > 2)
                                                                {
                                                                    nExpiryDate = Convert.ToInt32(ArrListExpiryDates[2]);
                                                                }
                                                            }
                                                        }
                                                        #endregion

                                                        // Preset to 1. A 0 after CheckForExpiry blanks field
                                                        // 2, and so does a -1 return from the check itself.
                                                        short objIsConAvail = 1;
                                                        string strDERKey = "";
                                                        if (-1 == CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, nExpiryDate, ref objIsConAvail))
                                                        {
                                                            strKey2nd = "";
                                                        }

                                                        if (objIsConAvail == 0)
                                                        {
                                                            strKey2nd = "";
                                                        }

                                                        // Registration runs even when the checks above have
                                                        // blanked field 2, and a -1 return here blanks it as
                                                        // well.
                                                        if (-1 == ProcessNSEFAOTouchlineScrip(f_objOptionCalc,
                                                                                        nFTCode,
                                                                                        pInstrument,
                                                                                        nExpiryDate,
                                                                                        nStrikePrice,
                                                                                        pOptionType,
                                                                                        nContractType))
                                                        {
                                                            strKey2nd = "";
                                                        }

                                                        // strDERKey is local and never copied, so a
                                                        // successful build leaves the output unchanged; only
                                                        // a failure affects it, by blanking field 2.
                                                        if (-1 == CNSEFAOTouchlineDetail.CreateKey(nSymbolCode,
                                                                                         nSeriesCode,
                                                                                         nFTCode,
                                                                                         pInstrument,
                                                                                         nExpiryDate,
                                                                                         nStrikePrice,
                                                                                         pOptionType,
                                                                                         ref strDERKey))
                                                        {
                                                            strKey2nd = "";
                                                        }
                                                    }

                                                    break;
                                                }
                                            #endregion

                                            default:
                                                break;
                                        }

                                        break;
                                    #endregion

                                    #region MCX
                                    // MCX region, series 1 only. A privilege check that returns 0
                                    // blanks field 1, and registration and the key build still run
                                    // after it.
                                    case 2:
                                        switch (nSeriesCode)
                                        {
                                            case 1:
                                                {
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) == 0)
                                                    {
                                                        strKey = "";
                                                    }

                                                    CCommonFunctions.IsDelayExists(2, 1);

                                                    // The trade symbol is read again from this entry's
                                                    // text. Field 4 must contain a space,
                                                    // or Remove throws and the catch ends processing of
                                                    // all remaining entries.
                                                    string[] strProfileData = tempNode.InnerText.Split('~');
                                                    string strInstrumentName = strProfileData[4];
                                                    // Keeps the text before the first space; for example
                                                    // "ABC X1" gives "ABC", which is used to look up
                                                    // records and is passed to registration.
                                                    strInstrumentName = strInstrumentName.Remove(strInstrumentName.IndexOf(" "));

                                                    int nExpiryDate = 0;
                                                    bool bWithAllContractType = true;

                                                    CLINKLIST objMCXDataList = new CLINKLIST();
                                                    // Fills a linked list whose nodes are sorted lists
                                                    // of contract records for this symbol. The flag
                                                    // bWithAllContractType is passed as true and the
                                                    // third argument as "".
                                                    m_objMCXDataInfo.GetContractTypeRecordsWithSymbol(strInstrumentName, bWithAllContractType, "", ref objMCXDataList);

                                                    // Token 2 is read as the product type and token 3 as
                                                    // the instrument type; both go into registration and
                                                    // the MCX key unchanged.
                                                    int nPrdType = Convert.ToInt32(strKeyTokens[2]);
                                                    int nInsType = Convert.ToInt32(strKeyTokens[3]);
                                                    ArrayList AlExpDates = new ArrayList();
                                                    // The node count is read once. The loop then walks
                                                    // the list through its cursor, so GetFirstNode has
                                                    // to come before any GetNextNode.
                                                    int nNoOfNodes = objMCXDataList.GetNoOfNodes();

                                                    // Finds the earliest open expiry across all nodes.
                                                    // nExpiryDate stays 0 when no node has an open
                                                    // record.
                                                    for (int nIndexNodes = 0; nIndexNodes < nNoOfNodes; nIndexNodes++)
                                                    {

                                                        // This new list is replaced at once by the node
                                                        // fetched below. The cast expects every node to hold
                                                        // a SortedList<int, CTickerPlantMCXScripInfo> and
                                                        // throws otherwise.
                                                        SortedList<int, CTickerPlantMCXScripInfo> objMCXDataSortedList = new SortedList<int, CTickerPlantMCXScripInfo>();

                                                        if (nIndexNodes == 0)
                                                        //If It is first node.
                                                        {
                                                            objMCXDataSortedList = (SortedList<int, CTickerPlantMCXScripInfo>)objMCXDataList.GetFirstNode();
                                                        }

                                                        else
                                                        //Get next node.
                                                        {
                                                            objMCXDataSortedList = (SortedList<int, CTickerPlantMCXScripInfo>)objMCXDataList.GetNextNode();
                                                        }

                                                        // Closed keys are gathered first and removed after
                                                        // the scan. Removing them inside the index loop
                                                        // would shift later entries down and skip some of
                                                        // them.
                                                        ArrayList AlRemove = new ArrayList();
                                                        for (int i = 0; i < objMCXDataSortedList.Count; i++)
                                                        {
                                                            short nIsConAvail = 1;
                                                            // This overload also takes the record's delivery
                                                            // start date. A -1 return is only logged, and the
                                                            // record is dropped whenever nIsConAvail is not 1
                                                            // after the call.
                                                            if (-1 == CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, objMCXDataSortedList.Keys[i], objMCXDataSortedList.Values[i].m_objScripDetail.m_nDeliveryStartDate, ref nIsConAvail))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "CCommonFunctions.CheckForExpiry()", "ProcessOptionCalcKeys() for MCX Failed.", 1);

                                                            }
                                                            if (nIsConAvail != 1)
                                                            {
                                                                AlRemove.Add(objMCXDataSortedList.Keys[i]);
                                                            }
                                                        }
                                                        foreach (int nKey in AlRemove)
                                                        {
                                                            objMCXDataSortedList.Remove(nKey);
                                                        }
                                                        // The sorted list is keyed by expiry, so Keys[0] is
                                                        // the earliest open one. A later node replaces the
                                                        // expiry only when its earliest open one is sooner.
                                                        // For example, nodes {20240125, 20240226} then
                                                        // {20240328} give 20240125.
                                                        if (objMCXDataSortedList.Count > 0 && (nExpiryDate == 0 || objMCXDataSortedList.Keys[0] < nExpiryDate))
                                                        {
                                                            nExpiryDate = objMCXDataSortedList.Keys[0];

                                                        }
                                                    }

                                                    // Token 5 is the strike price used by both paths
                                                    // below.
                                                    int nStrkPrice = Convert.ToInt32(strKeyTokens[5]);

                                                    // A key ending in "XX" uses the earliest expiry
                                                    // found above and rebuilds field 1. Any other key
                                                    // looks up its own expiry list and rebuilds field 2.
                                                    if (strTempKey.EndsWith("XX"))
                                                    {
                                                        // The return value of registration is not tested
                                                        // here, so field 1 is rebuilt even if registration
                                                        // fails. Token 6 supplies the option type bytes.
                                                        ProcessMCXFAOTouchlineScrip(f_objOptionCalc, nPrdType, nInsType, nExpiryDate, nStrkPrice, Encoding.ASCII.GetBytes(strKeyTokens[6]), nContractType, strInstrumentName);

                                                        // Passes literal 2 and 1, which equal this branch's
                                                        // case labels, so the key matches the parsed codes.
                                                        // Whatever strKey holds afterwards is copied into
                                                        // subDATA[1] below.
                                                        if (-1 == CMCXFAOTouchlineDetail.CreateKey(
                                                                                            2,
                                                                                            1,
                                                                                            nPrdType,
                                                                                            nInsType,
                                                                                            nExpiryDate,
                                                                                            nStrkPrice,
                                                                                            Encoding.ASCII.GetBytes(strKeyTokens[6]),
                                                                                            ref strKey))
                                                        {
                                                            strKey = "";
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // Gathers the expiries for this option type and
                                                        // symbol. Closed dates are filtered out next, and
                                                        // the remaining dates are then sorted.
                                                        m_objMCXDataInfo.GetExpiryDates("OPTFUT", strKeyTokens[6].ToString(), strInstrumentName, true, ref AlExpDates);

                                                        ArrayList arrListTemp = new ArrayList();
                                                        // Closed dates are collected here and removed after
                                                        // the loop, because changing AlExpDates while
                                                        // foreach walks it would throw.
                                                        foreach (int nExpDate in AlExpDates)
                                                        {

                                                            short nIsConAvail = 1;

                                                            if (-1 == CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, nExpDate, ref nIsConAvail))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);

                                                            }
                                                            if (nIsConAvail != 1)
                                                            {
                                                                arrListTemp.Add(nExpDate);
                                                            }

                                                        }
                                                        foreach (int nExpDate in arrListTemp)
                                                        {
                                                            // ArrayList.Remove deletes the first equal boxed
                                                            // value. A date listed twice is also added twice
                                                            // above, so both copies are removed.
                                                            AlExpDates.Remove(nExpDate);
                                                        }
                                                        // Sorted ascending so that index 0 is the earliest
                                                        // open expiry; for example {300, 100, 200} becomes
                                                        // {100, 200, 300}.
                                                        AlExpDates.Sort();

                                                        // Token 4 is the saved expiry. Because nContractType
                                                        // is 0 here, the earliest open expiry replaces it
                                                        // whenever one exists. For example, saved 100 with
                                                        // open {150, 200} gives 150, and the saved value is
                                                        // kept only when no open date remains.
                                                        nExpiryDate = Convert.ToInt32(strKeyTokens[4]);
                                                        if (nContractType == 0)
                                                        {
                                                            if (AlExpDates.Count > 0)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(AlExpDates[0]);
                                                            }
                                                        }
                                                        // Registered with the chosen expiry before the key
                                                        // is built; the return value is not tested.
                                                        ProcessMCXFAOTouchlineScrip(f_objOptionCalc, nPrdType, nInsType, nExpiryDate, nStrkPrice, Encoding.ASCII.GetBytes(strKeyTokens[6]), nContractType, strInstrumentName);

                                                        // Builds straight into strKey2nd and ignores the
                                                        // return value, so only the expiry check below can
                                                        // blank field 2.
                                                        CMCXFAOTouchlineDetail.CreateKey(
                                                                                    2,
                                                                                    1,
                                                                                    nPrdType,
                                                                                    nInsType,
                                                                                    nExpiryDate,
                                                                                    nStrkPrice,
                                                                                    Encoding.ASCII.GetBytes(strKeyTokens[6]),
                                                                                    ref strKey2nd);

                                                        // A closed expiry, or a failed check, blanks field 2
                                                        // after the key was built, so the new key is not
                                                        // kept.
                                                        short objIsConAvail = 1;
                                                        if (-1 == CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, nExpiryDate, ref objIsConAvail))
                                                        {
                                                            strKey2nd = "";
                                                        }

                                                        if (objIsConAvail == 0)
                                                        {
                                                            strKey2nd = "";
                                                        }

                                                    }

                                                    // Field 1 is copied back even when blank. Field 2 is
                                                    // copied back only when it is not empty, and a blank
                                                    // field 2 is still printed as a space by the
                                                    // rebuild.
                                                    if (subDATA[1] != strKey)
                                                    {
                                                        subDATA[1] = strKey;

                                                    }
                                                    if (subDATA[2] != strKey2nd && "" != strKey2nd)
                                                    {
                                                        subDATA[2] = strKey2nd;
                                                    }

                                                    break;
                                                }
                                            default:
                                                break;
                                        }

                                        break;
                                    #endregion

                                    #region NCDEX
                                    // NCDEX region, series 1. The key tokens read are 2 (product
                                    // type), 3 (instrument), 4 (expiry), 5 (strike), 6 (option
                                    // type) and 8, which is passed to the expiry lookup, so the
                                    // key needs at least nine tokens.
                                    case 9:
                                        switch (nSeriesCode)
                                        {
                                            case 1:
                                                {
                                                    // A privilege check that returns 0 or a delay blanks
                                                    // field 1, but the lookup, registration and key
                                                    // build below still run.
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) == 0)
                                                    {
                                                        strKey = "";
                                                    }

                                                    if (1 == CCommonFunctions.IsDelayExists(9, 1))
                                                    {
                                                        strKey = "";
                                                    }

                                                    int nPrdType = Convert.ToInt32(strKeyTokens[2]);

                                                    ArrayList ArrListExpiryDates = new ArrayList();
                                                    // Looks up expiries by tokens 3, 6 and 8. As in the
                                                    // MCX options path, closed dates are then removed
                                                    // and the rest are sorted ascending.
                                                    m_objNCDEXDataInfo.GetExpiryDates(strKeyTokens[3], strKeyTokens[6], strKeyTokens[8], true, ref ArrListExpiryDates);

                                                    ArrayList arrListTemp = new ArrayList();
                                                    foreach (int nExpDate in ArrListExpiryDates)
                                                    {
                                                        short nIsConAvail = 1;
                                                        if (-1 == CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, nExpDate, ref nIsConAvail))
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCDEX Failed.", 1);
                                                        }
                                                        if (nIsConAvail != 1)
                                                        {
                                                            arrListTemp.Add(nExpDate);
                                                        }

                                                    }
                                                    foreach (int nExpDate in arrListTemp)
                                                    {
                                                        ArrListExpiryDates.Remove(nExpDate);
                                                    }
                                                    ArrListExpiryDates.Sort();

                                                    // The saved expiry from token 4 is replaced by the
                                                    // earliest open one whenever any remain, since
                                                    // nContractType is still 0 at this point.
                                                    int nExpiryDate = Convert.ToInt32(strKeyTokens[4]);
                                                    if (nContractType == 0)
                                                    {
                                                        if (ArrListExpiryDates.Count > 0)
                                                        {
                                                            nExpiryDate = Convert.ToInt32(ArrListExpiryDates[0]);
                                                        }
                                                    }
                                                    int nStrikePrice = Convert.ToInt32(strKeyTokens[5]);
                                                    // Set to 0 before it is passed to registration.
                                                    nContractType = 0;

                                                    // 'N' is passed as a fixed byte to registration and
                                                    // to both CreateKey calls.
                                                    byte byOptType = Convert.ToByte('N');
                                                    byte[] arrInstrumetName = Encoding.ASCII.GetBytes(strKeyTokens[3]);
                                                    byte[] arrOptionType = Encoding.ASCII.GetBytes(strKeyTokens[6]);
                                                    // Same field 4 handling as the MCX branch: the text
                                                    // before the first space. A field with no space
                                                    // makes Remove throw and ends the walk.
                                                    string[] strProfileData = tempNode.InnerText.Split('~');
                                                    string lstrTradeSymbol = strProfileData[4];
                                                    lstrTradeSymbol = lstrTradeSymbol.Remove(lstrTradeSymbol.IndexOf(" "));
                                                    byte[] arrTradeSymbol = Encoding.ASCII.GetBytes(lstrTradeSymbol);

                                                    short nResult = 1;

                                                    // A failed or closed expiry check blanks field 2. On
                                                    // the non-"XX" path CreateKey below writes into the
                                                    // same string, so the key it builds can replace this
                                                    // blank.
                                                    if (-1 == CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, nExpiryDate, ref nResult))
                                                    {
                                                        strKey2nd = "";
                                                    }
                                                    if (nResult == 0)
                                                    {
                                                        strKey2nd = "";
                                                    }

                                                    // A registration failure here blanks field 1, not
                                                    // field 2.
                                                    if (-1 == ProcessNCDEXFAOTouchlineScrip(f_objOptionCalc, nPrdType, arrInstrumetName, nExpiryDate, nStrikePrice, arrOptionType, byOptType, arrTradeSymbol, nContractType))
                                                    {
                                                        strKey = "";
                                                    }

                                                    // An option type containing "XX" rebuilds field 1,
                                                    // and any other option type rebuilds field 2. The
                                                    // MCX branch tests EndsWith on the whole key, but
                                                    // this branch tests Contains on token 6.
                                                    if (strKeyTokens[6].Contains("XX"))
                                                    {
                                                        if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(
                                                                                            9,
                                                                                            1,
                                                                                            nPrdType,
                                                                                            arrInstrumetName,
                                                                                            nExpiryDate,
                                                                                            nStrikePrice,
                                                                                            arrOptionType,
                                                                                            byOptType,
                                                                                            arrTradeSymbol,
                                                                                            ref strKey))
                                                        {
                                                            strKey = "";
                                                        }
                                                    }
                                                    else if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(
                                                                                            9,
                                                                                            1,
                                                                                            nPrdType,
                                                                                            arrInstrumetName,
                                                                                            nExpiryDate,
                                                                                            nStrikePrice,
                                                                                            arrOptionType,
                                                                                            byOptType,
                                                                                            arrTradeSymbol,
                                                                                            ref strKey2nd))
                                                    {
                                                        strKey2nd = "";
                                                    }

                                                    // Same write-back rule as in the MCX branch: field 1
                                                    // is copied back even when blank, and field 2 only
                                                    // when it is not empty.
                                                    if (subDATA[1] != strKey)
                                                    {
                                                        subDATA[1] = strKey;

                                                    }
                                                    if (subDATA[2] != strKey2nd && "" != strKey2nd)
                                                    {
                                                        subDATA[2] = strKey2nd;
                                                    }
                                                    break;
                                                }

                                            default:
                                                break;
                                        }

                                        break;
                                    #endregion

                                    default:
                                        break;
                                }

                            }

                            // Rejoins the fields with '~'. A blanked field 1 or 2 becomes a single
                            // space, and the last field gets no trailing '~'. For example {A, B,
                            // C, D} with strKey blank gives "A~ ~C~D". A blank field that is also
                            // the last field keeps its '~', so {A, B, C} with strKey2nd blank
                            // gives "A~B~ ~".
                            for (int nIndex = 0; nIndex < subDATA.Length; nIndex++)
                            {
                                // The blank tests come before the last-field test, so a blanked
                                // final field 1 or 2 is written as " ~".
                                if (nIndex == 1 && strKey == "")
                                {
                                    strInnerText += " " + "~";
                                    continue;
                                }
                                else if (nIndex == 2 && strKey2nd == "")
                                {
                                    strInnerText += " " + "~";
                                    continue;
                                }
                                if (nIndex == subDATA.Length - 1)
                                {
                                    strInnerText += subDATA[nIndex];
                                    continue;

                                }
                                strInnerText += subDATA[nIndex] + '~';

                            }
                            // Added even when both keys are blank, so the list gets one string for
                            // each DATA node processed before any failure.
                            f_ArrayListKeys.Add(strInnerText);
                        }
                    }
                }
            }
            catch (System.Exception err)
            {
                // Logs only the exception message; the strings appended before the failure stay in
                // the caller's list.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "ProcessOptionCalcKeys()", err.Message.ToString(), 1);
            }

        }

        /// <summary>
        /// Process MarketWatch FAO Keys in Order to Add Scrips in MarketWatch.
        /// </summary>
        public short f_objfrmMarketWatch_m_eventAddFAOScrip(
            CfrmMarketWatch f_objMarketWatch,
            string f_strKey,
            int f_nMsgType,
            int f_nContractType
            )
        {
            // Returns 0 both when a row is added and when nothing is done, for example for unknown
            // codes, too few expiries, a duplicate key or a full watch. Returns -1 when a key
            // build, registration or broadcast step fails, when the subscription limit is hit, or
            // when an exception is caught.
            try
            {
                // f_strKey needs at least three '|' tokens: symbol code, series code and FT code.
                // Fewer tokens, or a non-numeric one, throw and lead to -1 through the catch.
                string[] strTempKeys = f_strKey.Split('|');

                int nSymbolCode = Convert.ToInt32(strTempKeys[0]);
                int nSeriesCode = Convert.ToInt32(strTempKeys[1]);

                int nFTCode = Convert.ToInt32(strTempKeys[2]);
                // Stays 0 in both branches, so every row built here uses strike 0 together with
                // option type "XX".
                int nStrikePrice = 0;
                int nExpiryDate = 0;

                string strInstrument = "";
                // These preset sizes are replaced by GetBytes below; the request structs get their
                // own fixed-size buffers.
                byte[] arrInstrumetName = new byte[7];
                byte[] arrOptionType = new byte[3];

                // Holds closed expiries for removal after the scan. Only one branch runs per call,
                // so this list is never shared between branches.
                ArrayList ctLists = new ArrayList();

                string strTempKey = "";

                // NEAR, MIDDLE or FAR picks index 0, 1 or 2 of the sorted open expiries. How
                // another value is handled differs between the two branches.
                int nContractType = f_nContractType;
                int nUnderlyingUniqueIdentifier = 0;
                string strOptionType = "";

                switch (nSymbolCode)
                {
                    //NSE
                    case 4:

                        // Only series 1 is handled here, and the key built for it uses series 2.
                        switch (nSeriesCode)
                        {
                            case 1:
                                {
                                    #region ////////////////////////////////////////NSEFAO///////////////////////////////////

                                    //Calculate Key in order to check whether key exists.
                                    if (1 == f_nMsgType)
                                    {
                                        strInstrument = "FUTSTK";
                                    }
                                    else if (2 == f_nMsgType)
                                    {
                                        strInstrument = "FUTIDX";
                                    }

                                    // For a message type other than 1 or 2 the instrument stays
                                    // empty, GetBytes gives a zero-length array, and the lookups
                                    // run with empty text.
                                    arrInstrumetName = Encoding.ASCII.GetBytes(strInstrument);
                                    arrOptionType = Encoding.ASCII.GetBytes("XX");

                                    #region ArrListExpiryDates
                                    ArrayList ArrListExpiryDates = new ArrayList();

                                    // A -1 return is only logged. The list may then be empty, and
                                    // the contract-type choice below returns 0.
                                    if (-1 == m_objNSEDataInfo.GetExpiryDates(nFTCode, strInstrument, ref ArrListExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "EventApp()", "NSE DERIVATIVE GetExpiryDates() Failed .", 1);
                                    }

                                    // Expiries not open at m_nTimeStamp are removed after this
                                    // scan and the rest are sorted. For example open dates {300,
                                    // 100, 200} sort to {100, 200, 300}, and a MIDDLE choice takes
                                    // 200.
                                    foreach (int nExpDate in ArrListExpiryDates)
                                    {
                                        short nIsConAvail = 1;
                                        if (-1 == CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, nExpDate, ref nIsConAvail))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);

                                        }
                                        if (nIsConAvail != 1)
                                        {
                                            ctLists.Add(nExpDate);
                                        }

                                    }
                                    foreach (int nExpDate in ctLists)
                                    {
                                        ArrListExpiryDates.Remove(nExpDate);
                                    }

                                    ArrListExpiryDates.Sort();
                                    #endregion
                                    // Too few open expiries for the requested position return 0
                                    // without adding anything; for example FAR with only two open
                                    // expiries.
                                    if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                    {
                                        if (ArrListExpiryDates.Count > 0)
                                        {
                                            nExpiryDate = Convert.ToInt32(ArrListExpiryDates[0]);

                                            // Passes series 2 instead of the incoming series code,
                                            // with strike 0 and option type "XX".
                                            if (-1 == CNSEFAOTouchlineDetail.CreateKey(nSymbolCode,
                                                                                        2,
                                                                                        nFTCode,
                                                                                        arrInstrumetName,
                                                                                        nExpiryDate,
                                                                                        nStrikePrice,
                                                                                        arrOptionType,
                                                                                        ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }

                                        }
                                        else
                                        {
                                            return 0;
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.MIDDLE))
                                    {
                                        if (ArrListExpiryDates.Count > 1)
                                        {
                                            nExpiryDate = Convert.ToInt32(ArrListExpiryDates[1]);
                                            if (-1 == CNSEFAOTouchlineDetail.CreateKey(nSymbolCode,
                                                                                        2,
                                                                                        nFTCode,
                                                                                        arrInstrumetName,
                                                                                        nExpiryDate,
                                                                                        nStrikePrice,
                                                                                        arrOptionType,
                                                                                        ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }

                                        }
                                        else
                                        {
                                            return 0;
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                    {
                                        if (ArrListExpiryDates.Count > 2)
                                        {
                                            nExpiryDate = Convert.ToInt32(ArrListExpiryDates[2]);
                                            if (-1 == CNSEFAOTouchlineDetail.CreateKey(nSymbolCode,
                                                                                        2,
                                                                                        nFTCode,
                                                                                        arrInstrumetName,
                                                                                        nExpiryDate,
                                                                                        nStrikePrice,
                                                                                        arrOptionType,
                                                                                        ref strTempKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                                return -1;
                                            }

                                        }
                                        else
                                        {
                                            return 0;
                                        }
                                    }
                                    //Calculate Key completes.

                                    if (strTempKey == "")
                                    {
                                        // Reached when the contract type is none of NEAR, MIDDLE
                                        // or FAR, since no key was then built.
                                        return 0;
                                    }

                                    //Check for whether the key exists in marketwatch.
                                    if (1 == f_objMarketWatch.IsKeyExistsInMarketWatch(strTempKey, nContractType))
                                    {
                                        // A key that is already in the watch for this contract
                                        // type is skipped, and 0 is returned.
                                        return 0;
                                    }

                                    // 600 is the row cap. At 600 or more rows the user is warned
                                    // and 0 is returned, the same value as a successful add.
                                    if (f_objMarketWatch.GetNoOfItemsInMarketWatch() >= 600)
                                    {
                                        CTopMostMessageBox.Show("Maximum Limit Exceeded", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return 0;
                                    }

                                    // Builds the subscription request with a 7-byte instrument
                                    // buffer and a 3-byte option-type buffer; the copies below
                                    // leave any unused bytes zero. "FUTSTK" and "FUTIDX" take six
                                    // bytes, and a longer name would make BlockCopy throw and the
                                    // call return -1.
                                    tagInfoFeedNSEFAOProfileReq f_tagInfoFeedNSEFAOProfileReq = new tagInfoFeedNSEFAOProfileReq();
                                    f_tagInfoFeedNSEFAOProfileReq.Instrument = new byte[7];
                                    f_tagInfoFeedNSEFAOProfileReq.MarketType = Convert.ToByte('N');
                                    f_tagInfoFeedNSEFAOProfileReq.OptionType = new byte[3];
                                    f_tagInfoFeedNSEFAOProfileReq.FTCode = nFTCode;
                                    f_tagInfoFeedNSEFAOProfileReq.ExpiryDate = nExpiryDate;
                                    f_tagInfoFeedNSEFAOProfileReq.StrikePrice = nStrikePrice;
                                    Buffer.BlockCopy(arrInstrumetName, 0, f_tagInfoFeedNSEFAOProfileReq.Instrument, 0, arrInstrumetName.Length);
                                    Buffer.BlockCopy(arrOptionType, 0, f_tagInfoFeedNSEFAOProfileReq.OptionType, 0, arrOptionType.Length);

                                    #region ////////////ENABLE BCAST////////////

                                    // The limit is checked only for keys not already subscribed.
                                    // For example, with 50 sent and a maximum of 50, a new key
                                    // gives 51 > 50 and is refused with -1, while a key that is
                                    // already subscribed passes.
                                    if (0 == m_objControlBCastMonitor.IsBCastKeyExist(strTempKey))
                                    {

                                        if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                        {
                                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return -1;
                                        }
                                    }
                                    // The single request goes into a list because
                                    // ProcessNSEFAOCntrlBCast takes one; the argument 1 is passed
                                    // as given.
                                    ArrayList m_alTemp = new ArrayList();
                                    m_alTemp.Add(f_tagInfoFeedNSEFAOProfileReq);
                                    // Registration with the market watch comes before the
                                    // broadcast request, so a failure here returns -1 before any
                                    // subscription is sent.
                                    if (-1 == ProcessNSEFAOTouchlineScrip(f_objMarketWatch, nFTCode, arrInstrumetName, nExpiryDate, nStrikePrice, arrOptionType, nContractType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEFAOTouchlineScrip() Failed", 1);
                                        return -1;
                                    }
                                    if (m_alTemp.Count > 0)
                                    {
                                        if (-1 == ProcessNSEFAOCntrlBCast(m_alTemp, 1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddFAOScrip()", "ProcessNSEFAOCntrlBCast() Failed", 1);
                                            return -1;
                                        }
                                        m_alTemp.Clear();
                                    }
                                    #endregion

                                    // The portfolio is marked as changed only after registration
                                    // and the broadcast request have both succeeded.
                                    f_objMarketWatch.m_bPortfolioChanged = true;

                                    break;

                                    #endregion NSEFAO
                                }

                            default:
                                break;
                        }

                        break;

                    //MCXSE
                    case 34:
                        {
                            #region ////////////////////////////////////////MCXSE DERIVATIVE///////////////////////////////////

                            // Only series 3 is handled. The key it builds uses series 4, while
                            // registration receives the incoming series code.
                            switch (nSeriesCode)
                            {
                                case 3:
                                    {
                                        //Calculate Key in order to check whether key exists.
                                        if (1 == f_nMsgType)
                                        {
                                            strInstrument = "FUTSTK";
                                        }
                                        else if (2 == f_nMsgType)
                                        {
                                            strInstrument = "FUTIDX";
                                        }

                                        arrInstrumetName = Encoding.ASCII.GetBytes(strInstrument);
                                        // Same instrument choice as the NSE branch; "XX" is also
                                        // passed to the expiry and identifier lookups.
                                        strOptionType = "XX";
                                        arrOptionType = Encoding.ASCII.GetBytes(strOptionType);

                                        ArrayList ArrListExpiryDates = new ArrayList();
                                        // A failed expiry lookup is only logged and processing
                                        // continues; an empty list then makes the contract-type
                                        // choice below return 0.
                                        if (-1 == m_objMCXSEDataInfo.GetMCXSEDERExpiryDates(nFTCode, strInstrument, strOptionType, ref ArrListExpiryDates))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "EventApp()", "NSE DERIVATIVE GetExpiryDates() Failed .", 1);
                                        }

                                        foreach (int nExpDate in ArrListExpiryDates)
                                        {
                                            short nIsConAvail = 1;
                                            if (-1 == CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, nExpDate, ref nIsConAvail))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);

                                            }
                                            if (nIsConAvail != 1)
                                            {
                                                ctLists.Add(nExpDate);
                                            }
                                        }
                                        foreach (int nExpDate in ctLists)
                                        {
                                            ArrListExpiryDates.Remove(nExpDate);
                                        }
                                        ArrListExpiryDates.Sort();

                                        // Unlike the NSE branch, a contract type that is none of
                                        // NEAR, MIDDLE or FAR does not return here: nExpiryDate
                                        // stays 0 and the key is built with it.
                                        if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                        {
                                            if (ArrListExpiryDates.Count > 0)
                                            {
                                                nExpiryDate = Convert.ToInt32(ArrListExpiryDates[0]);
                                            }
                                            else
                                            {
                                                return 0;
                                            }
                                        }
                                        else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.MIDDLE))
                                        {
                                            if (ArrListExpiryDates.Count > 1)
                                            {
                                                nExpiryDate = Convert.ToInt32(ArrListExpiryDates[1]);
                                            }
                                            else
                                            {
                                                return 0;
                                            }
                                        }
                                        else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                        {
                                            if (ArrListExpiryDates.Count > 2)
                                            {
                                                nExpiryDate = Convert.ToInt32(ArrListExpiryDates[2]);
                                            }
                                            else
                                            {
                                                return 0;
                                            }
                                        }

                                        // Fetches the underlying identifier for the chosen expiry.
                                        // A failure is only logged, and
                                        // nUnderlyingUniqueIdentifier then stays 0 for both the
                                        // key and the request.
                                        if (-1 == m_objMCXSEDataInfo.GetMCXSEDERUnderlyingUniqueIdentifier(nFTCode, strInstrument, strOptionType, nExpiryDate, ref nUnderlyingUniqueIdentifier))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "EventApp()", "MCXSE DERIVATIVE GetMCXSEDERUnderlyingUniqueIdentifier() Failed .", 1);
                                        }

                                        // The underlying identifier takes the place of an
                                        // instrument name in this key, with strike 0 and option
                                        // type "XX".
                                        if (-1 == CMCXSEDERVTouchlineDetail.CreateKey(nSymbolCode,
                                                                                    4,
                                                                                    nFTCode,
                                                                                    nUnderlyingUniqueIdentifier,
                                                                                    arrOptionType,
                                                                                    nExpiryDate,
                                                                                    nStrikePrice,
                                                                                    ref strTempKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        //Calculate Key completes.

                                        if (strTempKey == "")
                                        {
                                            // Returns 0 if CreateKey left the key empty, without
                                            // adding a row.
                                            return 0;
                                        }

                                        //Check for whether the key exists in marketwatch.
                                        if (1 == f_objMarketWatch.IsKeyExistsInMarketWatch(strTempKey, nContractType))
                                        {
                                            // A key that is already in the watch for this contract
                                            // type is skipped, and 0 is returned.
                                            return 0;
                                        }

                                        // Same 600-row cap as the NSE branch, also reported as 0.
                                        if (f_objMarketWatch.GetNoOfItemsInMarketWatch() >= 600)
                                        {
                                            CTopMostMessageBox.Show("Maximum Limit Exceeded", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return 0;
                                        }

                                        // This request has no instrument or market-type field.
                                        // Only the option-type buffer has a fixed size, 3 bytes,
                                        // and the copy below fills it.
                                        tagInfoFeedMCXSEDERVProfileReq f_tagInfoFeedMCXSEDERVProfileReq = new tagInfoFeedMCXSEDERVProfileReq();
                                        f_tagInfoFeedMCXSEDERVProfileReq.UnderlyingUniqueIdentifier = nUnderlyingUniqueIdentifier;
                                        f_tagInfoFeedMCXSEDERVProfileReq.OptionType = new byte[3];
                                        f_tagInfoFeedMCXSEDERVProfileReq.FTCode = nFTCode;
                                        f_tagInfoFeedMCXSEDERVProfileReq.ExpiryDate = nExpiryDate;
                                        f_tagInfoFeedMCXSEDERVProfileReq.StrikePrice = nStrikePrice;
                                        Buffer.BlockCopy(arrOptionType, 0, f_tagInfoFeedMCXSEDERVProfileReq.OptionType, 0, arrOptionType.Length);

                                        #region ////////////ENABLE BCAST////////////

                                        // Same rule as the NSE branch: only a key that is not yet
                                        // subscribed can be refused for the limit, with -1.
                                        if (0 == m_objControlBCastMonitor.IsBCastKeyExist(strTempKey))
                                        {
                                            if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                            {
                                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                return -1;
                                            }
                                        }
                                        ArrayList m_alTemp = new ArrayList();
                                        m_alTemp.Add(f_tagInfoFeedMCXSEDERVProfileReq);
                                        // Registration receives the incoming series code, 3, while
                                        // the key used series 4. A failure returns -1 before the
                                        // broadcast request is sent.
                                        if (-1 == ProcessMCXSEDERTouchlineScrip(f_objMarketWatch, nFTCode, nUnderlyingUniqueIdentifier, nExpiryDate, nStrikePrice, arrOptionType, nContractType, nSeriesCode))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessMCXSEDERTouchlineScrip() Failed", 1);
                                            return -1;
                                        }
                                        if (m_alTemp.Count > 0)
                                        {
                                            if (-1 == ProcessMCXSEDERCntrlBCast(m_alTemp, 1))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddFAOScrip()", "ProcessMCXSEDERCntrlBCast() Failed", 1);
                                                return -1;
                                            }
                                            m_alTemp.Clear();
                                        }
                                        #endregion

                                        // The portfolio is marked as changed only after
                                        // registration and the broadcast request have both
                                        // succeeded.
                                        f_objMarketWatch.m_bPortfolioChanged = true;
                                        break;
                                    }

                                default:
                                    break;
                            }

                            #endregion MCXSE DERIVATIVE

                        }
                        break;

                    // Other symbol codes add nothing and fall through to return 0.
                    default:
                        break;
                }

                return 0;
            }
            catch (Exception)
            {
                // Any exception is logged with a fixed message rather than its own text, and
                // reported to the caller as -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddFAOScrip()", "f_objfrmMarketWatch_m_eventAddFAOScrip() Failed", 1);
                return -1;
            }

        }
    }
}
