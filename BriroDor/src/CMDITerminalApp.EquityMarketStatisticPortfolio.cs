/*
 * Reads a saved portfolio file for the equity market statistic form and turns each of its DATA
 * entries into a scrip key for live lookups. The single method finds the .pf file and parses it as
 * XML. It walks the DATA children of the element named after the portfolio, splits each entry's
 * text on '|' and branches on the exchange segment and scrip type held in the first two fields.
 * Each branch checks user privilege and record count, may move the expiry to the current, next or
 * serial contract, tests the expiry against m_nTimeStamp and asks that segment's class to build a
 * key. Accepted keys go into the form's m_objProfileKeyCollection with the saved entry text, and
 * each distinct "segment|scriptype" pair is appended to the caller's list.
 */
using System;
using System.IO;
using System.Configuration.Install;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_TPContributors;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;

namespace BriroDor
{
  public partial class CMDITerminalApp : Form 
  {
    #region Multicast File API
    /// <summary>
    /// Every return in this method yields 0, including when no file is found, so callers learn the
    /// outcome only from what was added to m_objProfileKeyCollection and f_objKeyArrayList. Both
    /// collections are only appended to and never cleared here. A second call with the same
    /// portfolio therefore adds nothing new, while a different portfolio adds to what is already
    /// there. Malformed XML or non-numeric fields raise exceptions that are not caught in this
    /// method.
    /// </summary>
    public short ProcessEquityMarketStatisticPortfolioInfo(CFrmEQMarketStatistic f_objFrmMarketStatisticReport,
                                                                         string f_strPortfolioName,
                                                                         ref ArrayList f_objKeyArrayList)
    {
        // Segment, scrip type and record count are declared once for the whole method and
        // overwritten by every DATA entry from fields 0, 1 and 2.
        int v_nExchngSegment = 0, v_nScripType = 0, v_nRecordCount = 0;
        string v_strPFPath = "";
        System.Xml.XmlDocument v_objXMLDoc;
        v_objXMLDoc = new System.Xml.XmlDocument();
        System.Xml.XmlNodeList v_objXMLNodeList;
        System.Xml.XmlNode v_objNode;
        string v_strKey;
        int v_nDashboardPeriod;
        string innerText, v_strDashboardArr;
        string[] strDetails;
        string strDashboardParam;
        short v_nIsValid;
        int v_nScripCode, v_nExpiryDate, v_nStrikePrice;
        byte[] v_arrStrikePriceString, v_arrScripName;
        SortedList v_objExpirySortedList;
        int v_nInstrumentType;
        string v_strOptType, v_strScripName;
        ArrayList objFMCGCalendarSortedList;
        byte[] v_arrSymbol;
        int v_nInstType;

        // The Bulk Deal folder is tried first; for a portfolio named X the path is the startup
        // path, then the user id, then Portfolio\Bulk Deal\X.pf.
        v_strPFPath = (CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\" + @"Portfolio\Bulk Deal\" + f_strPortfolioName + ".pf").ToString();
        // The Market Watch folder is tried only when a name was given and no Bulk Deal file
        // exists, so a Bulk Deal file wins when both folders hold one.
        if (f_strPortfolioName != "" && !System.IO.File.Exists(v_strPFPath))
        {
            v_strPFPath = (CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\" + @"Portfolio\Market Watch\" + f_strPortfolioName + ".pf").ToString();
            if (!System.IO.File.Exists(v_strPFPath))
            {
                // A file missing from both folders is logged at level 3 and ends the method with
                // the same 0 as success, leaving both collections untouched.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEquityMarketStatisticPortfolioInfo()",
                                    "Profile XML Not Exist .", 3);
                return 0;
            }
        }
        // The whole file is read into memory and parsed in one step; text that is not well-formed
        // XML makes LoadXml throw, and the exception leaves this method.
        v_objXMLDoc.LoadXml(File.ReadAllText(v_strPFPath));
        if (v_objXMLDoc.HasChildNodes)
        {
            // The element carrying the portfolio's own name is searched for anywhere in the
            // document, not only at the root; if several exist, only the first in document order
            // is used.
            v_objXMLNodeList = v_objXMLDoc.GetElementsByTagName(f_strPortfolioName);
            if (v_objXMLNodeList.Count > 0)
            {
                v_objNode = v_objXMLNodeList.Item(0);
                // A matching element with no children yields nothing, and control falls through to
                // the final return of 0.
                if (f_strPortfolioName == v_objNode.Name && v_objNode.HasChildNodes == true)
                {
                    // Only direct children are visited, and any child not named DATA is passed
                    // over, so other child elements can sit beside the entries without producing
                    // keys.
                    foreach (System.Xml.XmlNode v_objChildNode in v_objNode)
                    {
                        if (v_objChildNode.Name == "DATA")
                        {
                            // Both are reset for every entry. CreateKey fills the key by
                            // reference, and without the period reset a period read from one entry
                            // would carry into a later entry that has no @@ prefix and wrongly
                            // move its expiry.
                            v_strKey = "";
                            v_nDashboardPeriod = 0;
                            // An entry's text has the form
                            // [period@@]segment|scripType|recordCount|fields..., where the
                            // optional prefix asks for the expiry to be replaced by a contract
                            // chosen by position.
                            innerText = v_objChildNode.InnerText;

                            // Entries whose text begins with "Blank" produce no key and no list
                            // item.
                            if (!innerText.StartsWith("Blank"))
                            {
                                // The text is kept whole, period prefix included, and stored as
                                // the value beside the key so the form receives the exact saved
                                // entry.
                                v_strDashboardArr = innerText;
                                if (v_objChildNode.InnerText.Contains("@@".ToString()))
                                {
                                    // For "1@@4|2|1|..." the period becomes 1 and innerText
                                    // becomes "4|2|1|...". Only the text between the first and
                                    // second @@ is kept, and a non-numeric prefix throws
                                    // FormatException.
                                    v_nDashboardPeriod = System.Convert.ToInt32(innerText.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                    innerText = innerText.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                }
                                // Positions after index 2 differ by segment, so each branch reads
                                // its own layout. An entry with fewer fields than its branch reads
                                // throws IndexOutOfRangeException, which is not caught.
                                strDetails = innerText.Split('|');

                                v_nExchngSegment = System.Convert.ToInt32(strDetails[0]);
                                v_nScripType = System.Convert.ToInt32(strDetails[1]);
                                v_nRecordCount = System.Convert.ToInt32(strDetails[2]);
                                // The list item holds only the segment and scrip type, so fields
                                // "4" and "2" give "4|2". Many scrips of the same kind therefore
                                // share one list item.
                                strDashboardParam = strDetails[0].ToString() + System.Convert.ToString('|') + strDetails[1].ToString();
                                // A segment with no case, or a scrip type with no case in a nested
                                // switch, leaves the switch without adding anything. Inside this
                                // switch, continue jumps to the next DATA node of the foreach,
                                // while break only leaves the switch and reaches the end of the
                                // loop body.
                                switch (v_nExchngSegment)
                                {
                                    case 3:
                                        // Equities
                                        if (v_nScripType != 1 ||
                                            m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) == 0)
                                        {
                                            // Segment 3 accepts only scrip type 1, and only when
                                            // privilege (3, 1) is granted.
                                            continue;
                                        }
                                        // Only single-record entries are handled; any other count
                                        // in field 2 drops the entry, and every branch repeats
                                        // this test.
                                        if (v_nRecordCount != 1)
                                        {
                                            continue;
                                        }
                                        // Field 3 is the only value this branch reads past the
                                        // header, so the key depends on segment, scrip type and
                                        // this code alone.
                                        v_nScripCode = System.Convert.ToInt32(strDetails[3]);
                                        // Create Key
                                        if (CBSEEQMarketPictureInfo.CreateKey(v_nExchngSegment,
                                                                              v_nScripType,
                                                                              v_nScripCode,
                                                                              ref v_strKey) == -1)
                                        {
                                            // A -1 from CreateKey drops the entry without logging
                                            // anything.
                                            continue;
                                        }
                                        // Checking before adding keeps the first entry's saved
                                        // text when two entries build the same key, rather than
                                        // adding a second copy.
                                        if (!(f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(v_strKey)))
                                        {
                                            f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(v_strKey, v_strDashboardArr);
                                        }
                                        // ArrayList.Contains compares strings by value, so each
                                        // segment|type pair appears in the caller's list at most
                                        // once.
                                        if (!(f_objKeyArrayList.Contains(strDashboardParam)))
                                        {
                                            f_objKeyArrayList.Add(strDashboardParam);
                                        }
                                        break;
                                    // Unlike segments 3 and 35, this branch tests only scrip type
                                    // and record count before reading its fields.
                                    case 9:
                                        // FAO Market Watch
                                        if (v_nScripType != 1)
                                        {
                                            continue;
                                        }
                                        if (v_nRecordCount != 1)
                                        {
                                            continue;
                                        }
                                        // Layout here: 3 instrument type, 4 symbol, 5 expiry, 6
                                        // strike price, 7 strike price text, 9 scrip name; field 8
                                        // is not read, but an entry still needs ten fields.
                                        v_nInstrumentType = System.Convert.ToInt32(strDetails[3]);
                                        v_arrSymbol = System.Text.Encoding.ASCII.GetBytes(strDetails[4]);
                                        v_nExpiryDate = System.Convert.ToInt32(strDetails[5]);
                                        v_nStrikePrice = System.Convert.ToInt32(strDetails[6]);
                                        v_arrStrikePriceString = System.Text.Encoding.ASCII.GetBytes(strDetails[7]);
                                        v_arrScripName = System.Text.Encoding.ASCII.GetBytes(strDetails[9]);
                                        // Preset to 1, so the entry counts as valid unless
                                        // CheckForExpiry clears the flag.
                                        v_nIsValid = 1;

                                        // With a period prefix the saved expiry is replaced by one
                                        // drawn from the expiry list; with no prefix, field 5 is
                                        // used as saved.
                                        if (v_nDashboardPeriod > 0)
                                        {
                                            // The scrip name bytes from field 9 are turned back
                                            // into a string by RemoveTrailingNullChar for the
                                            // expiry lookup.
                                            v_strScripName = CCommonFunctions.RemoveTrailingNullChar(v_arrScripName);
                                            v_objExpirySortedList = new SortedList();
                                            // This overload fills a SortedList whose values are
                                            // read below as object arrays, with element 0 taken as
                                            // a scrip name.
                                            m_objfrmPortfolio_m_eventGetExpiry(v_nExchngSegment,
                                                                            v_nScripType,
                                                                            v_strScripName,
                                                                            ref v_objExpirySortedList);
                                            // SortedList keeps its keys in ascending order, so
                                            // CONTRACT_CURRENT takes the key at index 0,
                                            // CONTRACT_NEXT index 1 and CONTRACT_SERIAL index 2.
                                            // When the list is shorter than needed, the expiry and
                                            // scrip name from the file are kept.
                                            if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_CURRENT))
                                            {
                                                if (v_objExpirySortedList.Count > 0)
                                                {
                                                    // The key at that index is converted to int and then
                                                    // used to look up its own entry; element 0 of that
                                                    // entry replaces the scrip name that goes into the
                                                    // key.
                                                    v_nExpiryDate = System.Convert.ToInt32(v_objExpirySortedList.GetKey(0));
                                                    v_arrScripName = System.Text.Encoding.ASCII.GetBytes(((object[])v_objExpirySortedList[v_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEXT))
                                            {
                                                // With three expiries in the list, CONTRACT_NEXT
                                                // takes the second smallest. With only one, the
                                                // values from the file stay.
                                                if (v_objExpirySortedList.Count > 1)
                                                {
                                                    v_nExpiryDate = System.Convert.ToInt32(v_objExpirySortedList.GetKey(1));
                                                    v_arrScripName = System.Text.Encoding.ASCII.GetBytes(((object[])v_objExpirySortedList[v_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_SERIAL) &&
                                                     v_objExpirySortedList.Count > 2)
                                            {
                                                // The serial pick needs at least three expiries. Its
                                                // count test sits inside the else-if itself, so a
                                                // shorter list leaves the saved values in place.
                                                v_nExpiryDate = System.Convert.ToInt32(v_objExpirySortedList.GetKey(2));
                                                v_arrScripName = System.Text.Encoding.ASCII.GetBytes(((object[])v_objExpirySortedList[v_nExpiryDate])[0].ToString());
                                            }
                                        }

                                        // The entry is dropped when the check returns -1 or clears
                                        // v_nIsValid. The check uses segment code 9 and the
                                        // method's shared m_nTimeStamp.
                                        if ((CCommonFunctions.CheckForExpiry(9,
                                                                             m_nTimeStamp,
                                                                             v_nExpiryDate,
                                                                             ref v_nIsValid) == -1) ||
                                            v_nIsValid == 0)
                                        {
                                            continue;
                                        }

                                        // The key combines the expiry and scrip name, possibly
                                        // replaced above, with the saved instrument type, symbol
                                        // and strike fields and a fixed 'N' byte.
                                        if (CNCDEXFAOTouchlineDetail.CreateKey(v_nExchngSegment,
                                                                            v_nScripType,
                                                                            v_nInstrumentType,
                                                                            v_arrSymbol,
                                                                            v_nExpiryDate,
                                                                            v_nStrikePrice,
                                                                            v_arrStrikePriceString,
                                                                            (byte)'N',
                                                                            v_arrScripName,
                                                                            ref v_strKey) == -1)
                                        {
                                            continue;
                                        }
                                        // As in segment 3, the first saved text wins when an entry
                                        // builds a key already present.
                                        if (!(f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(v_strKey)))
                                        {
                                            f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(v_strKey, v_strDashboardArr);
                                        }
                                        if (!(f_objKeyArrayList.Contains(strDashboardParam)))
                                        {
                                            f_objKeyArrayList.Add(strDashboardParam);
                                        }
                                        break;
                                    // Segment 35 needs scrip type 1 and privilege (35, 1) before
                                    // any field is read.
                                    case 35:
                                        // FAO
                                        if (v_nScripType != 1 ||
                                            m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1) == 0)
                                        {
                                            continue;
                                        }
                                        if (v_nRecordCount != 1)
                                        {
                                            continue;
                                        }
                                        // Preset to 1 so that only a -1 result or a cleared flag
                                        // from CheckForExpiry rejects the entry.
                                        v_nIsValid = 1;

                                        // Fields 3 to 7 use the same layout as segment 9, but no
                                        // scrip name is read, so five fields past the header
                                        // suffice.
                                        v_nInstrumentType = System.Convert.ToInt32(strDetails[3]);
                                        v_arrSymbol = System.Text.Encoding.ASCII.GetBytes(strDetails[4]);
                                        v_nExpiryDate = System.Convert.ToInt32(strDetails[5]);
                                        v_nStrikePrice = System.Convert.ToInt32(strDetails[6]);
                                        v_arrStrikePriceString = System.Text.Encoding.ASCII.GetBytes(strDetails[7]);
                                        if (v_nDashboardPeriod > 0)
                                        {
                                            // This overload takes the symbol as text plus the
                                            // instrument type and fills an ArrayList. Entries are
                                            // picked by position 0, 1 or 2 in the order the list
                                            // holds them; no sorting happens here.
                                            objFMCGCalendarSortedList = new ArrayList();
                                            m_objfrmPortfolio_m_eventGetExpiry(v_nExchngSegment, v_nScripType, CCommonFunctions.RemoveTrailingNullChar(v_arrSymbol), v_nInstrumentType, ref objFMCGCalendarSortedList);
                                            // Each position is used only when the list is long
                                            // enough, otherwise field 5's expiry stands. Only the
                                            // expiry changes; the symbol and strike stay as saved.
                                            if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_CURRENT))
                                            {
                                                if (objFMCGCalendarSortedList.Count > 0)
                                                {
                                                    v_nExpiryDate = System.Convert.ToInt32(objFMCGCalendarSortedList[0]);
                                                }
                                            }
                                            else if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEXT))
                                            {
                                                if (objFMCGCalendarSortedList.Count > 1)
                                                {
                                                    v_nExpiryDate = System.Convert.ToInt32(objFMCGCalendarSortedList[1]);
                                                }
                                            }
                                            else if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_SERIAL) &&
                                                     objFMCGCalendarSortedList.Count > 2)
                                            {
                                                v_nExpiryDate = System.Convert.ToInt32(objFMCGCalendarSortedList[2]);
                                            }
                                        }
                                        // Expiry validity is judged with segment code 35; a -1
                                        // result or a cleared flag drops the entry.
                                        if ((CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, v_nExpiryDate, ref v_nIsValid) == -1) || v_nIsValid == 0)
                                        {
                                            continue;
                                        }
                                        // This CreateKey takes no scrip name, so the key rests on
                                        // symbol, instrument type, expiry and strike.
                                        if (CNCXFAOTouchlineDetail.CreateKey(v_nExchngSegment,
                                                                            v_nScripType,
                                                                            v_nInstrumentType,
                                                                            v_arrSymbol,
                                                                            v_nExpiryDate,
                                                                            v_nStrikePrice,
                                                                            v_arrStrikePriceString,
                                                                            ref v_strKey) == -1)
                                        {
                                            continue;
                                        }
                                        // A key repeated by a later entry keeps the text of the
                                        // first.
                                        if (!(f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(v_strKey)))
                                        {
                                            f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(v_strKey, v_strDashboardArr);
                                        }
                                        if (!(f_objKeyArrayList.Contains(strDashboardParam)))
                                        {
                                            f_objKeyArrayList.Add(strDashboardParam);
                                        }
                                        break;
                                    // Segment 4 is split further by scrip type. Only 1 and 2 are
                                    // handled; any other type reaches the outer break with nothing
                                    // added.
                                    case 4:
                                        switch (v_nScripType)
                                        {
                                            //Equity
                                            case 1:
                                                // Scrip type 1 in segment 4 needs privilege (4, 1).
                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 0)
                                                {
                                                    continue;
                                                }
                                                if (v_nRecordCount != 1)
                                                {
                                                    continue;
                                                }
                                                // Layout: 3 scrip code, 4 symbol; the key is built
                                                // with a fixed 'N' byte.
                                                v_nScripCode = System.Convert.ToInt32(strDetails[3]);
                                                v_arrSymbol = System.Text.Encoding.ASCII.GetBytes(strDetails[4]);
                                                // Create Key
                                                if (CNSEEQTouchlineDetail.CreateKey(v_nExchngSegment,
                                                                                    v_nScripType,
                                                                                    v_nScripCode,
                                                                                    v_arrSymbol,
                                                                                    System.Convert.ToByte('N'),
                                                                                    ref v_strKey) == -1)
                                                {
                                                    continue;
                                                }
                                                // The first entry to produce a given key supplies
                                                // its stored text.
                                                if (!(f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(v_strKey)))
                                                {
                                                    f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(v_strKey, v_strDashboardArr);
                                                }
                                                if (!(f_objKeyArrayList.Contains(strDashboardParam)))
                                                {
                                                    f_objKeyArrayList.Add(strDashboardParam);
                                                }
                                                break;
                                            // FAO Market Watch
                                            case 2:
                                                // Scrip type 2 checks its own privilege (4, 2),
                                                // separate from type 1, so a user may receive one
                                                // kind without the other.
                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) == 0)
                                                {
                                                    continue;
                                                }
                                                if (v_nRecordCount != 1)
                                                {
                                                    continue;
                                                }
                                                v_nIsValid = 1;
                                                // Same field layout as segment 35: instrument type,
                                                // symbol, expiry, strike and strike text in fields 3
                                                // to 7.
                                                v_nInstrumentType = System.Convert.ToInt32(strDetails[3]);
                                                v_arrSymbol = System.Text.Encoding.ASCII.GetBytes(strDetails[4]);
                                                v_nExpiryDate = System.Convert.ToInt32(strDetails[5]);
                                                v_nStrikePrice = System.Convert.ToInt32(strDetails[6]);
                                                v_arrStrikePriceString = System.Text.Encoding.ASCII.GetBytes(strDetails[7]);
                                                // Field 4, the symbol text, is what the expiry
                                                // lookup below receives.
                                                v_strOptType = strDetails[4].ToString();
                                                if (v_nDashboardPeriod > 0)
                                                {
                                                    objFMCGCalendarSortedList = new ArrayList();
                                                    // Same ArrayList overload and position rule as
                                                    // segment 35: index 0, 1 or 2 replaces the expiry
                                                    // only when present.
                                                    m_objfrmPortfolio_m_eventGetExpiry(v_nExchngSegment, v_nScripType, v_strOptType, v_nInstrumentType, ref objFMCGCalendarSortedList);
                                                    if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_CURRENT))
                                                    {
                                                        if (objFMCGCalendarSortedList.Count > 0)
                                                        {
                                                            v_nExpiryDate = System.Convert.ToInt32(objFMCGCalendarSortedList[0]);
                                                        }
                                                    }
                                                    else if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEXT))
                                                    {
                                                        if (objFMCGCalendarSortedList.Count > 1)
                                                        {
                                                            v_nExpiryDate = System.Convert.ToInt32(objFMCGCalendarSortedList[1]);
                                                        }
                                                    }
                                                    else if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_SERIAL) &&
                                                             objFMCGCalendarSortedList.Count > 2)
                                                    {
                                                        v_nExpiryDate = System.Convert.ToInt32(objFMCGCalendarSortedList[2]);
                                                    }
                                                }
                                                // Expiry validity uses segment code 4 here.
                                                if ((CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, v_nExpiryDate, ref v_nIsValid) == -1) || v_nIsValid == 0)
                                                {
                                                    continue;
                                                }
                                                // The key is built from the possibly replaced expiry
                                                // with the saved instrument type, symbol and strike
                                                // fields.
                                                if (CNSEFAOTouchlineDetail.CreateKey(v_nExchngSegment,
                                                                                    v_nScripType,
                                                                                    v_nInstrumentType,
                                                                                    v_arrSymbol,
                                                                                    v_nExpiryDate,
                                                                                    v_nStrikePrice,
                                                                                    v_arrStrikePriceString,
                                                                                    ref v_strKey) == -1)
                                                {
                                                    continue;
                                                }
                                                // A repeated key keeps the saved text of its first
                                                // entry.
                                                if (!(f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(v_strKey)))
                                                {
                                                    f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(v_strKey, v_strDashboardArr);
                                                }
                                                if (!(f_objKeyArrayList.Contains(strDashboardParam)))
                                                {
                                                    f_objKeyArrayList.Add(strDashboardParam);
                                                }
                                                break;
                                        }
                                        // Leaves the outer switch after the nested one, whether or
                                        // not a scrip type matched.
                                        break;
                                    // Segment 2 needs scrip type 1 and privilege (2, 1).
                                    case 2:

                                        // FAO Market Watch
                                        if (v_nScripType != 1 ||
                                            m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) == 0)
                                        {
                                            continue;
                                        }
                                        if (v_nRecordCount != 1)
                                        {
                                            continue;
                                        }
                                        v_nIsValid = 1;

                                        // Layout: 3 instrument type, 4 scrip code, 5 expiry, 6
                                        // strike, 7 strike text. Field 4 here is a numeric code,
                                        // not a symbol, and Convert.ToInt32 throws if it is not a
                                        // number.
                                        v_nInstType = System.Convert.ToInt32(strDetails[3]);
                                        v_nScripCode = System.Convert.ToInt32(strDetails[4]);
                                        v_nExpiryDate = System.Convert.ToInt32(strDetails[5]);
                                        v_nStrikePrice = System.Convert.ToInt32(strDetails[6]);
                                        v_arrStrikePriceString = System.Text.Encoding.ASCII.GetBytes(strDetails[7]);

                                        // The scrip code is passed as text to the SortedList
                                        // overload.
                                        if (v_nDashboardPeriod > 0)
                                        {
                                            v_objExpirySortedList = new SortedList();
                                            m_objfrmPortfolio_m_eventGetExpiry(v_nExchngSegment,
                                                                            v_nScripType,
                                                                            v_nScripCode.ToString(),
                                                                            ref v_objExpirySortedList);
                                            // Moving the contract here replaces both the expiry
                                            // and the scrip code, with element 0 of the chosen
                                            // entry parsed as an int. With expiries a < b in the
                                            // list, CONTRACT_NEXT takes b and the code stored with
                                            // b.
                                            if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_CURRENT))
                                            {
                                                if (v_objExpirySortedList.Count > 0)
                                                {
                                                    v_nExpiryDate = System.Convert.ToInt32(v_objExpirySortedList.GetKey(0));
                                                    v_nScripCode = System.Convert.ToInt32(((object[])v_objExpirySortedList[v_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEXT))
                                            {
                                                if (v_objExpirySortedList.Count > 1)
                                                {
                                                    v_nExpiryDate = System.Convert.ToInt32(v_objExpirySortedList.GetKey(1));
                                                    v_nScripCode = System.Convert.ToInt32(((object[])v_objExpirySortedList[v_nExpiryDate])[0].ToString());
                                                }
                                            }
                                            else if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_SERIAL) &&
                                                     v_objExpirySortedList.Count > 2)
                                            {
                                                v_nExpiryDate = System.Convert.ToInt32(v_objExpirySortedList.GetKey(2));
                                                v_nScripCode = System.Convert.ToInt32(((object[])v_objExpirySortedList[v_nExpiryDate])[0].ToString());
                                            }
                                        }

                                        // Expiry validity uses segment code 2; -1 or a cleared
                                        // flag drops the entry.
                                        if ((CCommonFunctions.CheckForExpiry(2,
                                                                             m_nTimeStamp,
                                                                             v_nExpiryDate,
                                                                             ref v_nIsValid) == -1) ||
                                             v_nIsValid == 0)
                                        {
                                            continue;
                                        }
                                        // The key uses instrument type and the possibly replaced
                                        // scrip code, with no symbol.
                                        if (CMCXFAOTouchlineDetail.CreateKey(v_nExchngSegment,
                                                                            v_nScripType,
                                                                            v_nInstType,
                                                                            v_nScripCode,
                                                                            v_nExpiryDate,
                                                                            v_nStrikePrice,
                                                                            v_arrStrikePriceString,
                                                                            ref v_strKey) == -1)
                                        {
                                            continue;
                                        }
                                        // The first entry producing this key supplies the stored
                                        // text.
                                        if (!(f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(v_strKey)))
                                        {
                                            f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(v_strKey, v_strDashboardArr);
                                        }
                                        if (!(f_objKeyArrayList.Contains(strDashboardParam)))
                                        {
                                            f_objKeyArrayList.Add(strDashboardParam);
                                        }
                                        break;
                                    case 34:
                                        // Segment 34 handles scrip types 1 and 3, each with its
                                        // own privilege check and field layout.
                                        switch (v_nScripType)
                                        {
                                            // FAO Market Watch
                                            case 1:
                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1) == 0)
                                                {
                                                    continue;
                                                }
                                                if (v_nRecordCount != 1)
                                                {
                                                    continue;
                                                }
                                                // The flag starts at 0 here, so when the expiry
                                                // check runs the entry passes only if CheckForExpiry
                                                // sets the flag to a nonzero value.
                                                v_nIsValid = 0;

                                                // Layout differs from segment 2: 3 instrument type,
                                                // 4 scrip code, 5 symbol, 6 expiry, 7 strike; no
                                                // strike text is read.
                                                v_nInstrumentType = System.Convert.ToInt32(strDetails[3]);
                                                v_nScripCode = System.Convert.ToInt32(strDetails[4]);
                                                v_nExpiryDate = System.Convert.ToInt32(strDetails[6]);
                                                v_nStrikePrice = System.Convert.ToInt32(strDetails[7]);
                                                v_arrSymbol = System.Text.Encoding.ASCII.GetBytes(strDetails[5]);

                                                if (v_nDashboardPeriod > 0)
                                                {
                                                    v_objExpirySortedList = new SortedList();
                                                    // Same SortedList lookup as segment 2, so a chosen
                                                    // position replaces both expiry and scrip code.
                                                    m_objfrmPortfolio_m_eventGetExpiry(v_nExchngSegment,
                                                                                    v_nScripType,
                                                                                    v_nScripCode.ToString(),
                                                                                    ref v_objExpirySortedList);
                                                    if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_CURRENT))
                                                    {
                                                        if (v_objExpirySortedList.Count > 0)
                                                        {
                                                            v_nExpiryDate = System.Convert.ToInt32(v_objExpirySortedList.GetKey(0));
                                                            v_nScripCode = System.Convert.ToInt32(((object[])v_objExpirySortedList[v_nExpiryDate])[0].ToString());
                                                        }
                                                    }
                                                    else if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEXT))
                                                    {
                                                        if (v_objExpirySortedList.Count > 1)
                                                        {
                                                            v_nExpiryDate = System.Convert.ToInt32(v_objExpirySortedList.GetKey(1));
                                                            v_nScripCode = System.Convert.ToInt32(((object[])v_objExpirySortedList[v_nExpiryDate])[0].ToString());
                                                        }
                                                    }
                                                    else if (v_nDashboardPeriod == Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_SERIAL) &&
                                                             v_objExpirySortedList.Count > 2)
                                                    {
                                                        v_nExpiryDate = System.Convert.ToInt32(v_objExpirySortedList.GetKey(2));
                                                        v_nScripCode = System.Convert.ToInt32(((object[])v_objExpirySortedList[v_nExpiryDate])[0].ToString());
                                                    }
                                                }
                                                // An expiry of 0, whether saved or left after the
                                                // lookup, skips the check, and the entry goes
                                                // straight to key building.
                                                if (v_nExpiryDate != 0)
                                                {
                                                    if ((CCommonFunctions.CheckForExpiry(34,
                                                                                m_nTimeStamp,
                                                                                v_nExpiryDate,
                                                                                ref v_nIsValid) == -1) ||
                                                    v_nIsValid == 0)
                                                    {
                                                        continue;
                                                    }
                                                }

                                                // The key uses scrip code and symbol together. The
                                                // symbol is never replaced, even when the scrip code
                                                // was.
                                                if (CMCXSEFAOTouchlineDetail.CreateKey(v_nExchngSegment,
                                                                            v_nScripType,
                                                                            v_nInstrumentType,
                                                                            v_nScripCode,
                                                                            v_arrSymbol,
                                                                            v_nExpiryDate,
                                                                            v_nStrikePrice,
                                                                            ref v_strKey) == -1)
                                                {
                                                    // This is the only branch that logs a CreateKey
                                                    // failure, writing a fixed message to the alert log
                                                    // file at level 1 before dropping the entry.
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME,
                                                                        "CheckPortfolioIntegrity()",
                                                                        "CMCXFAOScripDetail.CreateKey() Failed.",
                                                                        1);
                                                    continue;
                                                }
                                                // A duplicate key keeps the first entry's stored
                                                // text.
                                                if (!(f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(v_strKey)))
                                                {
                                                    f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(v_strKey, v_strDashboardArr);
                                                }
                                                
                                                if (!(f_objKeyArrayList.Contains(strDashboardParam)))
                                                {
                                                    f_objKeyArrayList.Add(strDashboardParam);
                                                }
                                                break;
                                            // OT
                                            case 3:
                                                // Entries are skipped when the user lacks the
                                                // privilege for this segment and scrip type.
                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3) == 0)
                                                {
                                                    continue;
                                                }
                                                // Record count must be 1 here too.
                                                if (v_nRecordCount != 1)
                                                {
                                                    continue;
                                                }
                                                // Layout: 3 scrip code, 5 symbol; field 4 is not
                                                // read, and the constant 2 is passed as the fifth
                                                // CreateKey argument, where the segment 4 equity
                                                // branch passes 'N'.
                                                v_nScripCode = System.Convert.ToInt32(strDetails[3]);
                                                v_arrSymbol = System.Text.Encoding.ASCII.GetBytes(strDetails[5]);
                                                if (CMCXSEEQTouchlineInfo.CreateKey(v_nExchngSegment,
                                                                                    v_nScripType,
                                                                                    v_nScripCode,
                                                                                    v_arrSymbol,
                                                                                    (short)Convert.ToByte(2),
                                                                                    ref v_strKey) == -1)
                                                {
                                                    continue;
                                                }

                                                // The first entry to build this key keeps its saved
                                                // text.
                                                if (!(f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(v_strKey)))
                                                {
                                                    f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(v_strKey, v_strDashboardArr);
                                                }
                                                if (!(f_objKeyArrayList.Contains(strDashboardParam)))
                                                {
                                                    f_objKeyArrayList.Add(strDashboardParam);
                                                }
                                                break;
                                        }
                                        // Leaves the outer switch after the nested one for any
                                        // scrip type.
                                        break;
                                    // Segment 17 folds the scrip type, privilege (17, 1) and
                                    // record-count tests into one positive condition. Failing any
                                    // of them reaches the break below with no key, the same effect
                                    // as the continue used elsewhere.
                                    case 17:
                                        // TPContributorsSpot
                                        if (v_nScripType == 1 &&
                                            m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 1) != 0 &&
                                            v_nRecordCount == 1)
                                        {
                                            // Layout: 3 scrip code, 4 symbol; this segment has no
                                            // expiry handling.
                                            v_nScripCode = System.Convert.ToInt32(strDetails[3]);
                                            v_arrSymbol = System.Text.Encoding.ASCII.GetBytes(strDetails[4]);
                                            if (CTPContributorsSpotScripDetail.CreateKey(v_nExchngSegment,
                                                                                         v_nScripType,
                                                                                         v_nScripCode,
                                                                                         v_arrSymbol,
                                                                                         ref v_strKey) == -1)
                                            {
                                                // A -1 from CreateKey moves on to the next DATA
                                                // node.
                                                continue;
                                            }
                                            if (!(f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(v_strKey)))
                                            {
                                                f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(v_strKey, v_strDashboardArr);
                                            }
                                            // The pair "17|1" enters the caller's list at most
                                            // once.
                                            if (!(f_objKeyArrayList.Contains(strDashboardParam)))
                                            {
                                                f_objKeyArrayList.Add(strDashboardParam);
                                            }
                                        }
                                        // Also reached when the combined condition fails, adding
                                        // nothing.
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Reached after every DATA node, or when the document, the element or its children are
        // missing; the value is 0 like every other return.
        return 0;
    }
    #endregion

  }
}
