/*
 * Checks whether subscribing to every instrument listed in a market-watch profile XML node would
 * push the terminal's broadcast subscription count past m_nMaxBCastLimitFoMarketwatch.
 * CheckPortfolioIntegrity parses each DATA child into company, market and data-value codes,
 * filters entries by user privilege and contract expiry, builds the feed key with the matching
 * CreateKey, and asks GetBCastCountForKey or GetBCastCountForUniqueKey whether that key adds a
 * subscription. Entries that carry a contract-type prefix are turned into a concrete expiry
 * through GetContractIndex and the two SelectContract helpers, which query the portfolio expiry
 * event. The summed count is compared with the limit after the loop; exceeding it shows a message
 * and yields -1, as do several key-building failures.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Configuration.Install;
using System.Data;
using System.Security.Principal;
using System.Net.Mail;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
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

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 when the profile fits under the broadcast limit and -1 when the limit would be
        /// exceeded or certain key builders fail. f_objProfileNode must not be null, because
        /// HasChildNodes is read without a test; f_objMarketWatch may be null, in which case no
        /// list view is consulted and the existing-key count stays -1. No exceptions are caught
        /// here, so a DATA entry with too few '|' fields, or non-numeric text where an integer is
        /// expected, throws IndexOutOfRangeException or FormatException out to the caller. The
        /// company-66 market-1 branch can rewrite entry text inside the passed node.
        /// </summary>
        public short CheckPortfolioIntegrity(CfrmMarketWatch f_objMarketWatch, XmlNode f_objProfileNode)
        {
            // One key buffer serves every entry and is handed by ref to whichever CreateKey runs;
            // some branches clear it first, others rely on CreateKey to overwrite it. Every branch
            // breaks or returns when CreateKey reports -1, before strKey is read, so a value left
            // over from an earlier entry is never counted.
            string strKey = "";
            // Null when no market watch is given. Both counting helpers test for null before
            // touching Items, so their last-instance rule simply never matches in that case and
            // only keys not yet under fixed broadcast are counted.
            CListViewControl l_objListView = (f_objMarketWatch != null) ? f_objMarketWatch.MarketWatchListView : null;
            // Keys already counted by GetBCastCountForUniqueKey during this call. The set is
            // shared by every branch that uses the unique counter, including spread-symbol legs,
            // so the same key reached from two DATA entries, or from an entry and a spread leg,
            // adds one subscription instead of two.
            Hashtable objMarketWatchKeys = new Hashtable();
            // Separate dedupe set used only by the custom-index branch, so constituents of
            // different custom indices are counted once among themselves but are never matched
            // against the keys collected in objMarketWatchKeys.
            Hashtable objMarketWatchKeysForSpreadIndex = new Hashtable();
            int intNoOfValidKeys = 0;
            // Stays -1 when f_objMarketWatch is null. The final test subtracts it, so the current
            // total is then raised by one: with 480 broadcasts already sent and 45 new ones
            // needed, 480 - (-1) + 45 = 526 is compared with the limit.
            int noOfKeysExistingInMarketWatch = -1;
            // Sum of the 0 or 1 results returned by the two counting helpers, that is, how many
            // new subscriptions the profile would need on top of what is already running.
            int intBCastToBeSent = 0;

            if ((f_objMarketWatch != null))
            {
                // The result of GetEndScripCount is subtracted from m_nBCastSentForMarketWatch in
                // the final test, so broadcasts already held by this market watch are taken out of
                // the current total before the profile's needs are added back.
                noOfKeysExistingInMarketWatch = GetEndScripCount(f_objMarketWatch);
            }

            int intDataValue;
            int intCompanyCode;
            int intMarketCode;
            // Ref output of CCommonFunctions.CheckForExpiry, where 0 marks a contract that failed
            // the expiry test. The variable lives across loop iterations, so many expiry-checking
            // branches set it to 1 before the check; the branches that do not reset it read it
            // only after CheckForExpiry has run for the current entry.
            short shValidExpiry = 0;
            // Same node object as the parameter, so any change made through objNode below lands in
            // the caller's XML document rather than in a copy.
            XmlNode objProfileNode = f_objProfileNode;
            // With no child nodes both the loop and the limit test are skipped and 0 is returned,
            // so a profile without children always passes. A profile whose children are all
            // non-DATA still reaches the limit test with nothing added.
            if (objProfileNode.HasChildNodes)
            {
                // Children are visited in document order. Nodes of any other name, including
                // comments and whitespace nodes, fall through without being parsed or counted.
                foreach (XmlNode objNode in objProfileNode)
                {
                    if ((objNode.Name == "DATA"))
                    {
                        int contractType = 0;
                        // InnerText holds the whole entry as one '|' separated string, optionally
                        // preceded by a contract-type number and '@@'. Example:
                        // '3@@2|1|1|5|7|450|3|XY' gives contractType 3 and fields company 2,
                        // market 1, data value 1, followed by branch-specific fields from index 3
                        // onward.
                        string measureNodeDetails = objNode.InnerText;
                        // Entries whose text starts with 'Blank' are skipped before any parsing,
                        // so they never reach Convert.ToInt32 and add nothing to the count.
                        if (!measureNodeDetails.StartsWith("Blank"))
                        {
                            // The number before '@@' is later mapped by GetContractIndex to a
                            // near, next or far list position. Without the prefix contractType
                            // stays 0, and the branches that resolve contracts only act when it is
                            // greater than 0, so the stored fields are used as they are.
                            if (objNode.InnerText.Contains("@@"))
                            {
                                // The text before the first '@@' must be an integer or
                                // Convert.ToInt32 throws FormatException. A negative value behaves
                                // like 0, because branches test contractType > 0.
                                contractType = System.Convert.ToInt32(measureNodeDetails.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                // Only the segment after the first '@@' is kept; if a second '@@'
                                // appeared, anything after it would be dropped from the fields.
                                measureNodeDetails = measureNodeDetails.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }
                            // Split keeps empty segments, so '||' yields an empty field, and
                            // Convert.ToInt32 on an empty string throws FormatException when a
                            // branch reads it as a number.
                            string[] arrNodeDetails = measureNodeDetails.Split('|');
                            // Fields 0 to 2 are parsed for every entry before the company switch,
                            // so even entries for unhandled company codes must hold at least three
                            // numeric fields.
                            intCompanyCode = System.Convert.ToInt32(arrNodeDetails[0]);
                            intMarketCode = System.Convert.ToInt32(arrNodeDetails[1]);
                            intDataValue = System.Convert.ToInt32(arrNodeDetails[2]);
                            // Each case checks the market code, data value and a user privilege
                            // pair, builds the key with that feed's CreateKey, and adds the
                            // helper's 0 or 1 to intBCastToBeSent. Breaking out of a case skips
                            // just this entry; returning -1 ends the whole check.
                            switch (intCompanyCode)
                            {
                                case 3: // BSE
                                    {
                                        if (intMarketCode != 1)
                                        {
                                            break;
                                        }
                                        // Company 3 reaches here only for market 1. Data value 1
                                        // builds a market-picture key and 3 an index key; any
                                        // other data value adds nothing.
                                        switch (intDataValue)
                                        {
                                            case 1:
                                                {
                                                    // IsUserPrivilegesAllowed returning 0 means the user
                                                    // lacks that company/market right, so the scrip is
                                                    // not counted even though it is listed in the
                                                    // profile.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1))
                                                    {
                                                        break;
                                                    }
                                                    // Field 3 is the scrip code; four fields are enough
                                                    // for this path.
                                                    int intScripCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    // A CreateKey result of -1 drops just this entry,
                                                    // and the loop continues with the next DATA node.
                                                    if (-1 == CBSEEQMarketPictureInfo.CreateKey(intCompanyCode, intMarketCode, intScripCode, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    // GetBCastCountForKey does not record the key, so
                                                    // the same scrip listed twice in the profile is
                                                    // counted twice; the unique variant is the one that
                                                    // dedupes.
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    // Either privilege (3,1) or (3,5) suffices: the
                                                    // entry is skipped only when both calls return 0.
                                                    if ((0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1)) && (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 5)))
                                                    {
                                                        break;
                                                    }
                                                    int intScripCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    // Same field 3 as the scrip path, but passed to the
                                                    // index key builder, so a scrip and an index with
                                                    // the same code give different keys only as far as
                                                    // the two builders differ.
                                                    if (-1 == CBSEEQIndicesInfo.CreateKey(intCompanyCode, intMarketCode, intScripCode, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 2: // MCX
                                    {
                                        // Company 2 splits by market: market 1 carries FAO entries
                                        // (data value 1) and indices (2), market 2 carries spot
                                        // entries (1) and indices (2). All four paths count
                                        // through GetBCastCountForUniqueKey and the shared set.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    // Privilege (2,1) gates both market-1 data values at
                                                    // once, before the data value is examined.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1))
                                                    {
                                                        break;
                                                    }
                                                    switch (intDataValue)
                                                    {
                                                        case 1:
                                                            {
                                                                // Starts at 1 for this entry; CheckForExpiry below
                                                                // may lower it to 0 for an expired contract.
                                                                shValidExpiry = 1;

                                                                // Fields 3 to 7 are instrument type, exchange code,
                                                                // expiry, instrument type code and FO code, so a
                                                                // market-1 FAO entry needs at least eight fields.
                                                                int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                                int intExchangeCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                                                int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[5]);

                                                                // For a contract-type entry,
                                                                // SelectContractByExchangeCode may replace both the
                                                                // exchange code and the expiry with those of the
                                                                // contract at the requested list position. With an
                                                                // unknown position or a list that is too short, both
                                                                // keep their stored values.
                                                                if (contractType > 0)
                                                                {
                                                                    SelectContractByExchangeCode(intCompanyCode, intMarketCode, contractType, ref intExchangeCode, ref intExpiryDate);
                                                                }

                                                                // Here a zero expiry is passed straight to
                                                                // CheckForExpiry, unlike the branches that test
                                                                // intExpiryDate != 0 first. Either a -1 result or
                                                                // shValidExpiry of 0 drops the entry.
                                                                if (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry)
                                                                {
                                                                    break;
                                                                }

                                                                // Fields 6 and 7 are read only after the expiry
                                                                // test, so an expired entry with too few fields is
                                                                // skipped rather than throwing.
                                                                int intInstrumnetTypeCode = System.Convert.ToInt32(arrNodeDetails[6]);
                                                                // Encoding.ASCII turns any non-ASCII character into
                                                                // '?', so a code containing such characters is keyed
                                                                // with '?' in its place.
                                                                byte[] objFOCode = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);

                                                                if (-1 == CMCXFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intExchangeCode, intExpiryDate, intInstrumnetTypeCode, objFOCode, ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                // Unique counting: if an earlier entry or a spread
                                                                // leg already produced this key, it adds 0.
                                                                intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                        case 2:
                                                            {
                                                                // Index entries need only field 3, the instrument
                                                                // type, and have no expiry.
                                                                int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);

                                                                if (-1 == CMCXIndexInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                    }
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // Both spot and index entries of market 2 require
                                                    // privilege (2,2), checked once before the data
                                                    // value switch.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2))
                                                    {
                                                        break;
                                                    }
                                                    switch (intDataValue)
                                                    {
                                                        case 1:
                                                            {
                                                                // Field 3 is the security code and field 4 the
                                                                // series id; no expiry is involved.
                                                                int intSecurityCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                                int intSeriesId = System.Convert.ToInt32(arrNodeDetails[4]);

                                                                if (-1 == CMCXSpotTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intSecurityCode, intSeriesId, ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                        case 2:
                                                            {
                                                                int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);

                                                                // Same index builder as the market-1 index path,
                                                                // called with this entry's market code of 2.
                                                                if (-1 == CMCXIndexInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                    }
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 66: // ICEX
                                    {
                                        // Company 66 has an FAO path on market 1, with contract
                                        // resolution and instrument-name rewriting, and a spot
                                        // path on market 2 with no expiry test. Neither checks the
                                        // data value.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 1))
                                                    {
                                                        break;
                                                    }
                                                    // Starts at 1 for this entry; the expiry test
                                                    // further down may set it to 0.
                                                    shValidExpiry = 1;

                                                    // Field layout: 3 instrument type, 4 instrument
                                                    // name, 5 instrument type text, 6 expiry, 7
                                                    // instrument type code, 8 expiry type, so nine
                                                    // fields are read by the end of this path.
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    byte[] objInstrumentType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                                    byte[] objExpType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[8]);

                                                    // Contract-type entries are resolved from the expiry
                                                    // list that the portfolio event returns for this
                                                    // expiry type and instrument type text.
                                                    if (contractType > 0)
                                                    {
                                                        SortedList clsItemlist = new SortedList();
                                                        ArrayList str = new ArrayList();
                                                        string strExpiryType = CCommonFunctions.RemoveTrailingNullChar(objExpType);
                                                        string strInstrumentType = CCommonFunctions.RemoveTrailingNullChar(objInstrumentType);

                                                        // The event fills a plain ArrayList, in whatever
                                                        // order it produces, which is reordered below.
                                                        m_objfrmPortfolio_m_eventGetExpiry(strExpiryType, strInstrumentType, true, ref str);
                                                        // Copying into a SortedList orders the expiries by
                                                        // their key comparer. SortedList.Add throws
                                                        // ArgumentException on a repeated key, so the event
                                                        // must not return the same expiry twice.
                                                        for (int i = 0; i < str.Count; i++)
                                                        {
                                                            clsItemlist.Add(str[i], str[i]);
                                                        }

                                                        // Position 0, 1 or 2 in the sorted list picks the
                                                        // contract. An unknown contractType gives -1 and a
                                                        // list shorter than the position leaves the stored
                                                        // expiry. Example: sorted keys 210, 240, 270 with
                                                        // position 1 pick 240.
                                                        int intContractIndex = GetContractIndex(contractType);
                                                        if (intContractIndex >= 0 && clsItemlist.Count > intContractIndex)
                                                        {
                                                            intExpiryDate = System.Convert.ToInt32(clsItemlist.GetKey(intContractIndex));
                                                        }
                                                    }

                                                    string strInstName = arrNodeDetails[4];
                                                    // The name lookup runs only when contract resolution
                                                    // actually moved the expiry away from the value
                                                    // stored in field 6.
                                                    if (intExpiryDate != System.Convert.ToInt32(arrNodeDetails[6]))
                                                    {
                                                        // GetICEXFAOGetUniqueIdentifierDataInfo supplies the
                                                        // instrument name that belongs to the new expiry. If
                                                        // it fails the entry is dropped and the node keeps
                                                        // its old text.
                                                        if (-1 == m_objICEXDataInfo.GetICEXFAOGetUniqueIdentifierDataInfo(intInstType, 1, intExpiryDate, arrNodeDetails[5], ref strInstName))
                                                        {
                                                            break;
                                                        }

                                                        // The node is rewritten so the profile now names the
                                                        // resolved instrument. string.Replace swaps every
                                                        // occurrence of the old name text anywhere in the
                                                        // node, not only field 4, and the InnerXml
                                                        // assignment, made last, decides the node's final
                                                        // content.
                                                        string strOldInnerXml = objNode.InnerXml;
                                                        objNode.InnerText = objNode.InnerText.Replace(arrNodeDetails[4], strInstName);
                                                        objNode.InnerXml = strOldInnerXml.Replace(arrNodeDetails[4], strInstName);
                                                        // The local field array is updated as well, because
                                                        // the key below is built from arrNodeDetails[4] and
                                                        // not from the node.
                                                        arrNodeDetails[4] = strInstName;
                                                    }

                                                    // The expiry tested is the resolved one when a
                                                    // contract was selected, otherwise field 6; a zero
                                                    // expiry is not guarded here and goes to
                                                    // CheckForExpiry as well.
                                                    if (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry)
                                                    {
                                                        break;
                                                    }

                                                    // Field 7 is read only after the expiry test passes,
                                                    // so expired entries never parse it.
                                                    int intInstrumnetTypeCode = System.Convert.ToInt32(arrNodeDetails[7]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (-1 == CICEXFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, objInstrumentType, intExpiryDate, intInstrumnetTypeCode, objExpType, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // Market 2 needs privilege (66,2) and performs no
                                                    // contract or expiry handling; any data value is
                                                    // accepted.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 2))
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    // Same layout as market 1: 3 instrument type, 4
                                                    // name, 5 instrument type text, 6 expiry, 7 type
                                                    // code, 8 expiry type. Every field is parsed before
                                                    // the key is built, so nine fields are required.
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    byte[] objInstrType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                                    byte[] objExpType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[8]);
                                                    int intInstrumnetTypeCode = System.Convert.ToInt32(arrNodeDetails[7]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    // A failed key drops the entry; a successful one is
                                                    // counted through the shared unique set.
                                                    if (-1 == CICEXSpotTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, objInstrType, intExpiryDate, intInstrumnetTypeCode, objExpType, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 9: // NCDEX
                                    {
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    // Company 9 market 1: privilege (9,1) gates FAO
                                                    // entries (data value 1) and index entries (2)
                                                    // together.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1))
                                                    {
                                                        break;
                                                    }
                                                    switch (intDataValue)
                                                    {
                                                        case 1:
                                                            {
                                                                shValidExpiry = 1;
                                                                strKey = "";

                                                                // Layout: 3 instrument type, 4 instrument name, 5
                                                                // expiry, 6 instrument type code, 7 FO code, 9
                                                                // expiry type. Field 8 is never read on this path,
                                                                // but it must exist because field 9 is.
                                                                int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                                byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                                byte[] objExpiryType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[9]);
                                                                int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[5]);

                                                                // For a contract-type entry the portfolio event
                                                                // fills a SortedList keyed by expiry for this expiry
                                                                // type. The chosen entry's value is an object array
                                                                // whose element 0 becomes the new expiry type bytes.
                                                                if (contractType > 0)
                                                                {
                                                                    string strExpiryType = CCommonFunctions.RemoveTrailingNullChar(objExpiryType);
                                                                    SortedList clsItemlist = new SortedList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(intCompanyCode, intMarketCode, strExpiryType, ref clsItemlist);

                                                                    int intContractIndex = GetContractIndex(contractType);
                                                                    if (intContractIndex >= 0 && clsItemlist.Count > intContractIndex)
                                                                    {
                                                                        intExpiryDate = System.Convert.ToInt32(clsItemlist.GetKey(intContractIndex));
                                                                        // Looking the value up with the boxed int expiry
                                                                        // finds an entry only when the list keys are Int32
                                                                        // values, since SortedList's default comparer cannot
                                                                        // compare an int with a key of another type.
                                                                        objExpiryType = System.Text.Encoding.ASCII.GetBytes(((object[])(clsItemlist[intExpiryDate]))[0].ToString());
                                                                    }
                                                                }

                                                                // The resolved or stored expiry is tested with no
                                                                // zero guard; -1 from the call or an expired result
                                                                // drops the entry.
                                                                if (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry)
                                                                {
                                                                    break;
                                                                }

                                                                // Fields 6 and 7 are read only after the expiry
                                                                // test, so they are not parsed for expired entries.
                                                                int intInstrumentTypeCode = System.Convert.ToInt32(arrNodeDetails[6]);
                                                                byte[] objFOCode = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);

                                                                // The literal (byte)'N' goes into the key alongside
                                                                // the entry's fields; nothing in the profile can
                                                                // change it.
                                                                if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, intExpiryDate, intInstrumentTypeCode, objFOCode, (byte)'N', objExpiryType, ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                        case 2:
                                                            {
                                                                // Index entry: only field 3 is read and no expiry
                                                                // applies.
                                                                int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);

                                                                if (-1 == CNCDEXIndexInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                    }
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // Market 2 needs privilege (9,2); data value 1 is a
                                                    // spot key and 2 an index key.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 2))
                                                    {
                                                        break;
                                                    }
                                                    switch (intDataValue)
                                                    {
                                                        case 1:
                                                            {
                                                                strKey = "";
                                                                // Spot entries need fields 3 and 4 only; no expiry
                                                                // is involved.
                                                                int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                                byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                                if (-1 == CNCDEXSpotTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                        case 2:
                                                            {
                                                                int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);

                                                                if (-1 == CNCDEXIndexInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                    }
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 5: // COMEX
                                    {
                                        // Company 5 requires market 1, privilege (5,1) and data
                                        // value 1 all at once; any other combination drops the
                                        // entry.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1) || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        shValidExpiry = 1;

                                        // The expiry starts at 0 and is never read from the
                                        // entry's fields; it can only come from contract selection
                                        // and the data-info lookup below.
                                        int intExpiryDate = 0;
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                        if (contractType > 0)
                                        {
                                            // SelectContractByInstrumentName may swap the
                                            // instrument name bytes for the chosen contract's name
                                            // as well as set the expiry.
                                            SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                        }

                                        // Three steps short-circuit in order. GetExpiryDate
                                        // receives intExpiryDate by ref, so the value tested is
                                        // whatever that lookup leaves; the expiry test runs only
                                        // for a non-zero expiry; the key is built last. A -1 from
                                        // any step, or an expired contract, drops the entry.
                                        if (-1 == m_objCOMEXDataInfo.GetExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                            || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                            || -1 == CCOMEXFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                        {
                                            break;
                                        }
                                        // Counted through the shared unique set, so repeats across
                                        // entries add 0.
                                        intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 8: // NYMEX
                                    {
                                        // Same gating and field use as company 5, but with
                                        // privilege (8,1), the m_objNYMEXDataInfo expiry lookup
                                        // and the CNYMEXFAOTouchlineDetail key builder.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1) || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        shValidExpiry = 1;

                                        int intExpiryDate = 0;
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                        if (contractType > 0)
                                        {
                                            SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                        }

                                        // The data-info lookup has the last say over the expiry
                                        // before the test; a zero expiry skips the test and goes
                                        // straight to CreateKey.
                                        if (-1 == m_objNYMEXDataInfo.GetExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                            || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                            || -1 == CNYMEXFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                        {
                                            break;
                                        }
                                        intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 4: // NSE
                                    {
                                        // Company 4 spans six market codes: 1 with scrip and index
                                        // data values, 2 FAO, 8 two-leg spreads, and 4, 5 and 6,
                                        // which need data value 1. Every path here counts with
                                        // GetBCastCountForKey, so repeated keys are not
                                        // deduplicated.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    switch (intDataValue)
                                                    {
                                                        case 1:
                                                            {
                                                                // Privilege is checked inside each data value here,
                                                                // unlike companies that gate a whole market before
                                                                // looking at the data value.
                                                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1))
                                                                {
                                                                    break;
                                                                }
                                                                int intScripCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                                byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                                // Field 3 scrip code and field 4 symbol feed the
                                                                // key; System.Convert.ToByte('N') passes 78, the
                                                                // character code of N.
                                                                if (-1 == CNSEEQTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intScripCode, objSymbol, System.Convert.ToByte('N'), ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                        case 2:
                                                            {
                                                                // Index entries pass with either privilege (4,1) or
                                                                // (4,7); only when both return 0 is the entry
                                                                // skipped.
                                                                if ((0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1)) && (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7)))
                                                                {
                                                                    break;
                                                                }
                                                                // Field 3 is read as the index code; no symbol is
                                                                // needed for index keys.
                                                                int intIndexCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                                if (-1 == CNSEEQIndexInfo.CreateKey(intCompanyCode, intMarketCode, intIndexCode, ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                    }
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // Any data value is accepted on market 2; only
                                                    // privilege (4,2) is checked.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2))
                                                    {
                                                        break;
                                                    }
                                                    // Layout: 3 instrument type, 4 symbol, 5 expiry, 6
                                                    // strike price, 7 option type. All are parsed before
                                                    // contract resolution, so eight fields are needed
                                                    // even for a contract-type entry.
                                                    byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    byte[] objOptionType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intStrikePrice = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[5]);
                                                    string strSymbol = arrNodeDetails[4];

                                                    // Contract-type entries use the expiry list for this
                                                    // symbol and instrument type in the order the event
                                                    // returns it; no sorting happens here, so position 0
                                                    // is whatever comes first.
                                                    if (contractType > 0)
                                                    {
                                                        ArrayList arrExpiryDates = new ArrayList();
                                                        m_objfrmPortfolio_m_eventGetExpiry(intCompanyCode, intMarketCode, strSymbol, intInstType, ref arrExpiryDates);

                                                        int intContractIndex = GetContractIndex(contractType);
                                                        if (intContractIndex >= 0 && arrExpiryDates.Count > intContractIndex)
                                                        {
                                                            // Each list element goes through Convert.ToInt32, so
                                                            // it must be a number or numeric text.
                                                            intExpiryDate = System.Convert.ToInt32(arrExpiryDates[intContractIndex]);
                                                        }
                                                    }

                                                    // A zero expiry skips the expiry test and goes on to
                                                    // key building.
                                                    if (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                    {
                                                        break;
                                                    }

                                                    // Unlike the skip-on-failure branches, a failed key
                                                    // here logs and ends the whole check with -1 before
                                                    // the limit test, so the caller sees the same return
                                                    // value as for an exceeded limit but without the
                                                    // message box.
                                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objSymbol, intExpiryDate, intStrikePrice, objOptionType, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 8:
                                                {
                                                    // Spread entries reuse privilege (4,2); any data
                                                    // value is accepted.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2))
                                                    {
                                                        break;
                                                    }
                                                    // Leg one occupies fields 3 to 7 and leg two fields
                                                    // 8 to 12, each as instrument type, symbol, expiry,
                                                    // strike and option type, so thirteen fields are
                                                    // required.
                                                    byte[] objSymbol1 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    byte[] objOptionType1 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);
                                                    int intInstType1 = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intStrikePrice1 = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    int intExpiryDate1 = System.Convert.ToInt32(arrNodeDetails[5]);
                                                    string strSymbol1 = arrNodeDetails[4];

                                                    byte[] objSymbol2 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[9]);
                                                    byte[] objOptionType2 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[12]);
                                                    int intInstType2 = System.Convert.ToInt32(arrNodeDetails[8]);
                                                    int intStrikePrice2 = System.Convert.ToInt32(arrNodeDetails[11]);
                                                    int intExpiryDate2 = System.Convert.ToInt32(arrNodeDetails[10]);
                                                    string strSymbol2 = arrNodeDetails[9];

                                                    // Contract-type entries use the combined expiry list
                                                    // for both legs; each element is text whose part
                                                    // before the first '|' is an expiry number.
                                                    if (contractType > 0)
                                                    {
                                                        ArrayList arrExpiryDates = new ArrayList();
                                                        m_objNSEDataInfo.GetExpiryDates(intInstType1, strSymbol1, intInstType2, strSymbol2, ref arrExpiryDates);

                                                        // Expired entries are collected first and removed
                                                        // after the loop, since removing from an ArrayList
                                                        // while a foreach walks it throws
                                                        // InvalidOperationException.
                                                        ArrayList arrExpiredDates = new ArrayList();
                                                        foreach (string strExpiry in arrExpiryDates)
                                                        {
                                                            // Each candidate starts as valid. When
                                                            // CheckForExpiry returns -1 the failure is logged,
                                                            // and the entry is still kept unless the flag came
                                                            // back other than 1.
                                                            short shIsValidExpiry = 1;
                                                            int intExpiry = System.Convert.ToInt32(strExpiry.Split('|')[0]);
                                                            if (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiry, ref shIsValidExpiry))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                                            }
                                                            if (shIsValidExpiry != 1)
                                                            {
                                                                arrExpiredDates.Add(strExpiry);
                                                            }
                                                        }
                                                        foreach (string strExpired in arrExpiredDates)
                                                        {
                                                            arrExpiryDates.Remove(strExpired);
                                                        }
                                                        // ArrayList.Sort compares the strings, not their
                                                        // numbers: with '99|a' and '101|a', '101|a' sorts
                                                        // first. The order follows the expiry only when the
                                                        // leading numbers have the same digit count.
                                                        arrExpiryDates.Sort();

                                                        int intContractIndex = GetContractIndex(contractType);
                                                        if (intContractIndex >= 0 && arrExpiryDates.Count > intContractIndex)
                                                        {
                                                            // Only leg one's expiry is replaced; leg two keeps
                                                            // intExpiryDate2 from field 10.
                                                            intExpiryDate1 = System.Convert.ToInt32(arrExpiryDates[intContractIndex].ToString().Split('|')[0]);
                                                        }
                                                    }

                                                    // The expiry test covers leg one only, and a zero
                                                    // expiry skips it.
                                                    if (intExpiryDate1 != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate1, ref shValidExpiry) || 0 == shValidExpiry))
                                                    {
                                                        break;
                                                    }

                                                    // Both legs go into one key, so the spread is
                                                    // counted as a single 0 or 1, and a key failure ends
                                                    // the whole check with -1.
                                                    if (-1 == CNSEFAOSpreadTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType1, objSymbol1, intExpiryDate1, intStrikePrice1, objOptionType1, intInstType2, objSymbol2, intExpiryDate2, intStrikePrice2, objOptionType2, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    // Market 4 needs privilege (4,4) and data value 1;
                                                    // fields 3 and 4 give scrip code and symbol.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 4) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    int intScripCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CNSEWDMScripInfo.CreateKey(intCompanyCode, intMarketCode, intScripCode, objSymbol, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 5:
                                                {
                                                    // Market 5 follows the same pattern with privilege
                                                    // (4,5) and its own key builder; a failed key only
                                                    // drops the entry.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 5) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    int intScripCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CNSECORPBONDBCASTScripInfo.CreateKey(intCompanyCode, intMarketCode, intScripCode, objSymbol, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 6:
                                                {
                                                    // Market 6 needs privilege (4,6) and data value 1.
                                                    // Fields 5 and 6 add series and maturity date, and
                                                    // the maturity date is not expiry-tested.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 6) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    int intScripCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    byte[] objSeries = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                                    int intMaturityDate = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    if (-1 == CNSEDEBTScripInfo.CreateKey(intCompanyCode, intMarketCode, intScripCode, objSymbol, objSeries, intMaturityDate, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 35: // NCX
                                    {
                                        // Company 35 has two markets with the same layout: 3
                                        // instrument type, 4 symbol, 5 expiry, 6 strike, 7 option
                                        // type. Neither checks the data value or resolves contract
                                        // types, and a failed key ends the whole check with -1.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1))
                                                    {
                                                        break;
                                                    }
                                                    byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    byte[] objOptionType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intStrikePrice = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[5]);

                                                    // A zero expiry skips the test; otherwise a -1
                                                    // result or an expired contract drops the entry.
                                                    if (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                    {
                                                        break;
                                                    }
                                                    if (-1 == CNCXFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objSymbol, intExpiryDate, intStrikePrice, objOptionType, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // Market 2 repeats the market-1 handling with
                                                    // privilege (35,2) and the IRD key builder.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 2))
                                                    {
                                                        break;
                                                    }
                                                    byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    byte[] objOptionType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intStrikePrice = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[5]);

                                                    if (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                    {
                                                        break;
                                                    }
                                                    if (-1 == CNCXIRDTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objSymbol, intExpiryDate, intStrikePrice, objOptionType, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNCXIRDTouchlineDetail.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 68: // NSE commodities
                                    {
                                        // Company 68 accepts market 1 with privilege (68,1) and
                                        // any data value. Layout: 3 instrument type, 4 symbol, 5
                                        // instrument name, 6 expiry, 7 strike, 8 option type;
                                        // there is no contract-type resolution.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(68, 1))
                                        {
                                            break;
                                        }
                                        byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                        byte[] objOptionType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[8]);
                                        byte[] objInstrumentName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        int intStrikePrice = System.Convert.ToInt32(arrNodeDetails[7]);
                                        int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[6]);

                                        if (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                        {
                                            break;
                                        }
                                        // A key failure logs and ends the whole check with -1
                                        // instead of skipping the entry.
                                        if (-1 == CNSECOMFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objSymbol, objInstrumentName, intExpiryDate, intStrikePrice, objOptionType, ref strKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSECOMFAOTouchlineDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 69: // BSE commodities
                                    {
                                        // Company 69 needs market 1 and privilege (69,1); any data
                                        // value passes. Layout: 3 instrument type, 4 scrip code, 5
                                        // symbol, 6 instrument name, 7 expiry, 8 strike, 9 option
                                        // type.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(69, 1))
                                        {
                                            break;
                                        }
                                        byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                        byte[] objOptionType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[9]);
                                        byte[] objInstrumentName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[6]);
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        int intStrikePrice = System.Convert.ToInt32(arrNodeDetails[8]);
                                        int intScripCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                        int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[7]);

                                        // A contract-type entry is looked up by symbol, instrument
                                        // type, scrip code and instrument name; the chosen list
                                        // entry supplies both the expiry (its key) and the scrip
                                        // code (its value's text).
                                        if (contractType > 0)
                                        {
                                            SortedList clsItemlist = new SortedList();
                                            m_objfrmPortfolio_m_eventGetExpiry(intCompanyCode, intMarketCode, CCommonFunctions.RemoveTrailingNullChar(objSymbol), intInstType, intScripCode, objInstrumentName, ref clsItemlist);

                                            int intContractIndex = GetContractIndex(contractType);
                                            if (intContractIndex >= 0 && clsItemlist.Count > intContractIndex)
                                            {
                                                intExpiryDate = System.Convert.ToInt32(clsItemlist.GetKey(intContractIndex));
                                                // The value is converted through ToString, so it
                                                // must read as an integer, and the boxed-int lookup
                                                // requires Int32 keys in the list.
                                                intScripCode = System.Convert.ToInt32(clsItemlist[intExpiryDate].ToString());
                                            }
                                        }

                                        // No zero guard here: the stored or resolved expiry always
                                        // goes through CheckForExpiry before the key is built.
                                        if (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry)
                                        {
                                            break;
                                        }
                                        // Both the scrip code and the expiry may have come from
                                        // contract resolution rather than the profile fields.
                                        if (-1 == CBSECOMMarketPictureDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intScripCode, objSymbol, objInstrumentName, intExpiryDate, intStrikePrice, objOptionType, ref strKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CBSECOMMarketPictureDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 13: // precious metal
                                    {
                                        // Company 13 needs market 1, privilege (13,1) and data
                                        // value 1; fields 3 and 4 give instrument type and name,
                                        // and there is no expiry handling.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(13, 1) || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        strKey = "";

                                        int intInstrumentType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objInstrumentName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                        if (-1 == CTickerPlantPreciousMetalDetail.CreateKey(intCompanyCode, intMarketCode, intInstrumentType, objInstrumentName, ref strKey))
                                        {
                                            break;
                                        }
                                        // Counted through the shared unique set, so the same
                                        // instrument listed twice adds one subscription.
                                        intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 12: // international forex
                                    {
                                        // Company 12: market 1 builds a forward key and market 2 a
                                        // spot key. Each needs its own privilege and data value 1,
                                        // reads fields 3 and 4, and dedupes through the shared
                                        // set.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 1) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (-1 == CINTL_FOREXFwdTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 2) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    strKey = "";

                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (-1 == CINTL_FOREXSpotTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 7: // LME
                                    {
                                        // Company 7 has three markets with identical handling,
                                        // differing only in privilege (7,1), (7,2) or (7,3) and
                                        // the key builder. Fields 3 and 4 give instrument type and
                                        // scrip code, and counts are not deduplicated.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 1) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    strKey = "";

                                                    int intInstrumentType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] obeScripCode = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (-1 == CLMEMetalTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstrumentType, obeScripCode, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 2) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    strKey = "";

                                                    int intInstrumentType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] obeScripCode = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (-1 == CLMEPlasticTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstrumentType, obeScripCode, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 3) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    strKey = "";

                                                    int intInstrumentType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] obeScripCode = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (-1 == CLMESteelTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstrumentType, obeScripCode, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 17: // contributors
                                    {
                                        // Company 17 handles markets 2, 1 and 6, each with its own
                                        // privilege and data value 1. Fields 3 and 4 feed the key,
                                        // and counting uses the shared unique set.
                                        switch (intMarketCode)
                                        {
                                            case 2:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 2) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (-1 == CTPContributorFWDTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 1) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 6:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 6) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (-1 == CTPContributorFOREXTDRTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 34: // MCX-SX
                                    {
                                        // Company 34 has five markets. Markets 1, 2 and 4 share a
                                        // layout (3 instrument type, 4 scrip code, 5 symbol name,
                                        // 6 expiry, 7 contract date), skip the expiry test for
                                        // zero and end the whole check with -1 on a key failure.
                                        // Market 3 splits by data value; market 5 needs data value
                                        // 1.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intScripCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                                    int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    int intContractDate = System.Convert.ToInt32(arrNodeDetails[7]);
                                                    byte[] objSymbolName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);

                                                    // A zero expiry skips the test; a -1 result or
                                                    // expired contract drops the entry.
                                                    if (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                    {
                                                        break;
                                                    }
                                                    if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intScripCode, objSymbolName, intExpiryDate, intContractDate, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXFAOScripDetail.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 2))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intScripCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                                    int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    int intContractDate = System.Convert.ToInt32(arrNodeDetails[7]);
                                                    byte[] objSymbolName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);

                                                    if (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                    {
                                                        break;
                                                    }
                                                    if (-1 == CMCXSEIRDTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intScripCode, objSymbolName, intExpiryDate, intContractDate, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXSEIRDTouchlineDetail.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3))
                                                    {
                                                        break;
                                                    }
                                                    // Market 3: data value 1 builds a scrip key from
                                                    // fields 3 and 5 with the literal 2, and data value
                                                    // 2 an index key from field 3; any other data value
                                                    // adds nothing.
                                                    switch (intDataValue)
                                                    {
                                                        case 1:
                                                            {
                                                                int intScripCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                                byte[] objSymbolName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                                                if (-1 == CMCXSEEQTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intScripCode, objSymbolName, 2, ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                        case 2:
                                                            {
                                                                int intScripCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                                if (-1 == CMCXSE_EQIndexMasterInfo.CreateKey(intCompanyCode, intMarketCode, intScripCode, ref strKey))
                                                                {
                                                                    break;
                                                                }
                                                                intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                                intNoOfValidKeys++;
                                                                break;
                                                            }
                                                    }
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 4))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intScripCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                                    int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    int intContractDate = System.Convert.ToInt32(arrNodeDetails[7]);
                                                    byte[] objSymbolName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);

                                                    if (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                    {
                                                        break;
                                                    }
                                                    if (-1 == CMCXSEDERVTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intScripCode, objSymbolName, intExpiryDate, intContractDate, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXSEDERVTouchlineDetail.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 5:
                                                {
                                                    // Market 5 needs privilege (34,5) and data value 1
                                                    // and, unlike markets 1, 2 and 4, drops the entry on
                                                    // a key failure instead of ending the check.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 5) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intScripCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    if (-1 == CMCXSEDEBTTouchlineInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, intScripCode, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 30: // money market
                                    {
                                        // Company 30 needs market 1 and privilege (30,1); any data
                                        // value passes. A key failure returns -1 at once without a
                                        // log entry, ending the whole check.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(30, 1))
                                        {
                                            break;
                                        }
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                        if (-1 == CMoneyMarketScripInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                        {
                                            return -1;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 24: // CCIL
                                    {
                                        // Company 24 has seven markets, each gated by its own
                                        // privilege and accepting any data value. Every key
                                        // failure is logged to the broadcast log and ends the
                                        // whole check with -1.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1))
                                                    {
                                                        break;
                                                    }
                                                    // Layout: field 3 instrument type, fields 4 to 9
                                                    // passed as raw bytes, field 10 a one-character
                                                    // flag, so eleven fields are needed.
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objDetail4 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    byte[] objDetail5 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                                    byte[] objDetail6 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[6]);
                                                    byte[] objDetail7 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);
                                                    byte[] objDetail8 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[8]);
                                                    byte[] objDetail9 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[9]);
                                                    // Convert.ToChar throws FormatException unless field
                                                    // 10 is exactly one character; the flag becomes that
                                                    // character's code, so 'Y' gives 89.
                                                    byte bytFlag = System.Convert.ToByte(System.Convert.ToChar(arrNodeDetails[10]));
                                                    if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, objDetail4, objDetail5, objDetail6, objDetail7, objDetail8, objDetail9, bytFlag, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILRBINDSOMTouchlineInfo.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    // Market 2 drops entries with more than seven fields
                                                    // and reads fields 3 to 6, so a usable entry has
                                                    // exactly seven fields; fewer than seven throws
                                                    // IndexOutOfRangeException when field 6 is read.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 2) || arrNodeDetails.Length > 7)
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objDetail6 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[6]);
                                                    byte[] objDetail4 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    byte[] objDetail5 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                                    if (-1 == CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, objDetail4, objDetail5, objDetail6, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILRBINDSOMTouchlineInfo.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 3))
                                                    {
                                                        break;
                                                    }
                                                    // Market 3 reads fields 3 to 5; markets 4, 7 and 5
                                                    // below read only fields 3 and 4.
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objDetail4 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    byte[] objDetail5 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                                    if (-1 == CCILCBLOTouchlineInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, objDetail4, objDetail5, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILREPOTouchlineInfo.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 4))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objDetail4 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CCCILREPOTouchlineInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, objDetail4, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILREPOTouchlineInfo.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 7:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 7))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objDetail4 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CCCILFOREXSpotTouchlineInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, objDetail4, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILFOREXSpotTouchlineInfo.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 5:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 5))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objDetail4 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CCCILCALLTouchlineInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, objDetail4, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILCALLTouchlineInfo.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 8:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 8))
                                                    {
                                                        break;
                                                    }
                                                    // Market 8 reads fields 3 to 7, so it needs at least
                                                    // eight fields.
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objDetail4 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    byte[] objDetail7 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);
                                                    byte[] objDetail6 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[6]);
                                                    byte[] objDetail5 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                                    if (-1 == CCCILCROMSTouchlineInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, objDetail4, objDetail5, objDetail6, objDetail7, ref strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILCROMSTouchlineInfo.CreateKey() Failed.", 1);
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 41: // Tullett
                                    {
                                        // Company 41 has five markets of the same shape: a
                                        // privilege per market, fields 3 and 4 into the key, any
                                        // data value accepted, and a key failure returning -1 at
                                        // once without a log entry.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 1))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CTulletFOREXFwdTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 2))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CTulletFOREXSpotTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 4))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CTulletBondTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 3))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CTullettMMTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 5:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 5))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CTullettFXOptionTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 26: // FIMMDA
                                    {
                                        // Company 26 accepts market 2 only, with privilege (26,2)
                                        // and any data value; a key failure ends the whole check
                                        // with -1.
                                        if (intMarketCode != 2 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(26, 2))
                                        {
                                            break;
                                        }
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                        if (-1 == CFIMMDABenchmarkIndexTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                        {
                                            return -1;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 42: // global indices
                                    {
                                        // The privilege is looked up with the entry's own market
                                        // code, so any market for which the user holds the right
                                        // passes; there is no market switch here.
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(42, intMarketCode))
                                        {
                                            break;
                                        }
                                        int intIndexCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                        // Convert.ToInt16 throws OverflowException for a field 4
                                        // value outside -32768 to 32767.
                                        short shIndexType = System.Convert.ToInt16(arrNodeDetails[4]);
                                        if (-1 == CGlobalIndicesTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intIndexCode, shIndexType, ref strKey))
                                        {
                                            return -1;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 47: // general feed
                                    {
                                        // Company 47 shares one path for markets 4, 5 and 8; other
                                        // markets add nothing. The privilege check uses the
                                        // entry's market code and a key failure ends the whole
                                        // check.
                                        switch (intMarketCode)
                                        {
                                            case 4:
                                            case 5:
                                            case 8:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, intMarketCode))
                                                    {
                                                        break;
                                                    }
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CGeneralFeedTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        return -1;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 45: // SGX
                                    {
                                        // Company 45 follows the contract-selection and data-info
                                        // expiry pattern with privilege (45,1), but counts through
                                        // GetBCastCountForKey, so repeats are not deduplicated.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(45, 1) || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        shValidExpiry = 1;

                                        int intExpiryDate = 0;
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                        if (contractType > 0)
                                        {
                                            SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                        }

                                        if (-1 == m_objSGXDataInfo.GetExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                            || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                            || -1 == CSGXFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                        {
                                            break;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 46: // ICE
                                    {
                                        // Company 46 market 1 uses GetExpiryDate and the FAO key;
                                        // markets 2 and 4 share the commodity path below.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 1) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intExpiryDate = 0;
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                                    }

                                                    if (-1 == m_objICEDataInfo.GetExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                                        || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CICEFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                            case 4:
                                                {
                                                    // Markets 2 and 4 both check privilege (46,2), so
                                                    // market-4 entries depend on the market-2 right; the
                                                    // entry's own market code still goes into
                                                    // SelectContractByInstrumentName and CreateKey.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 2) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intExpiryDate = 0;
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                                    }

                                                    // GetExpiryDateForCommodity takes the place of
                                                    // GetExpiryDate; the rest of the short-circuit chain
                                                    // matches market 1.
                                                    if (-1 == m_objICEDataInfo.GetExpiryDateForCommodity(intInstType, objInstName, ref intExpiryDate)
                                                        || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CICECommodityTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 15: // NMCE
                                    {
                                        // Company 15: market 1 expects data value 1 and market 2
                                        // data value 2. Both can resolve contract types and both
                                        // test the expiry without a zero guard.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(15, 1) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    // Layout: 3 instrument type, 4 symbol code, 5 series
                                                    // code, 6 expiry type, 7 expiry, 8 strike, 9 option
                                                    // type, 10 one-character flag; eleven fields in
                                                    // total.
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intSymbolCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                                    int intSeriesCode = System.Convert.ToInt32(arrNodeDetails[5]);
                                                    byte[] objExpiryType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[6]);
                                                    int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[7]);
                                                    int intStrikePrice = System.Convert.ToInt32(arrNodeDetails[8]);
                                                    byte[] objOptionType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[9]);
                                                    byte bytFlag = System.Convert.ToByte(System.Convert.ToChar(arrNodeDetails[10]));

                                                    if (contractType > 0)
                                                    {
                                                        string strExpiryType = CCommonFunctions.RemoveTrailingNullChar(objExpiryType);
                                                        SortedList clsItemlist = new SortedList();
                                                        // For a contract-type entry the list is keyed by
                                                        // expiry for this expiry type and instrument type;
                                                        // the chosen value is an object array whose elements
                                                        // 0 and 1 replace the symbol code and series code.
                                                        m_objfrmPortfolio_m_eventGetExpiry(intCompanyCode, intMarketCode, strExpiryType, intInstType, ref clsItemlist);

                                                        int intContractIndex = GetContractIndex(contractType);
                                                        if (intContractIndex >= 0 && clsItemlist.Count > intContractIndex)
                                                        {
                                                            intExpiryDate = System.Convert.ToInt32(clsItemlist.GetKey(intContractIndex));
                                                            intSymbolCode = System.Convert.ToInt32(((object[])(clsItemlist[intExpiryDate]))[0].ToString());
                                                            intSeriesCode = System.Convert.ToInt32(((object[])(clsItemlist[intExpiryDate]))[1].ToString());
                                                        }
                                                    }

                                                    // A -1 or expired result, or a failed key, drops the
                                                    // entry; the key then carries the possibly replaced
                                                    // expiry, symbol and series codes.
                                                    if (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry
                                                        || -1 == CNMCEFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intSymbolCode, intSeriesCode, objExpiryType, intExpiryDate, intStrikePrice, objOptionType, bytFlag, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(15, 2) || intDataValue != 2)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    // The expiry starts at 0 and is set only by contract
                                                    // selection, so an entry without the '@@' prefix
                                                    // sends 0 to CheckForExpiry.
                                                    int intExpiryDate = 0;
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intSymbolCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                                    int intSeriesCode = System.Convert.ToInt32(arrNodeDetails[5]);
                                                    byte[] objExpiryType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[6]);
                                                    int intDetail7 = System.Convert.ToInt32(arrNodeDetails[7]);
                                                    int intDetail8 = System.Convert.ToInt32(arrNodeDetails[8]);
                                                    byte[] objDetail9 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[9]);
                                                    // Unlike market 1, Convert.ToByte parses field 10 as
                                                    // a number: '1' gives 1 here, whereas Convert.ToChar
                                                    // as used in market 1 would give 49. Values above
                                                    // 255 throw OverflowException.
                                                    byte bytFlag = System.Convert.ToByte(arrNodeDetails[10]);

                                                    if (contractType > 0)
                                                    {
                                                        // The expiry type bytes are passed in the
                                                        // instrument-name slot, so contract selection
                                                        // searches by expiry type and may replace it with
                                                        // the chosen contract's element 0.
                                                        SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objExpiryType, ref intExpiryDate);
                                                    }

                                                    if (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry
                                                        || -1 == CNMCESpotTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intSymbolCode, intSeriesCode, objExpiryType, intDetail7, intDetail8, objDetail9, bytFlag, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 48: // CBOT
                                    {
                                        // Company 48: market 1 takes its expiry from GetExpiryDate
                                        // and market 2 from GetCommodityExpiryDate; both need data
                                        // value 1 and their own privilege, and neither dedupes
                                        // repeats.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 1) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intExpiryDate = 0;
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                                    }

                                                    if (-1 == m_objCBOTDataInfo.GetExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                                        || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CCBOTFXIDXTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 2) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intExpiryDate = 0;
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                                    }

                                                    if (-1 == m_objCBOTDataInfo.GetCommodityExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                                        || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CCBOTCommodityTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 49: // CME
                                    {
                                        // Company 49: both markets take the expiry from
                                        // GetCMECURFAOExpiryDate and differ in privilege and key
                                        // builder.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, 1) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intExpiryDate = 0;
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                                    }

                                                    if (-1 == m_objCMEDataInfo.GetCMECURFAOExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                                        || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CCMECURFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, 2) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intExpiryDate = 0;
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                                    }

                                                    if (-1 == m_objCMEDataInfo.GetCMECURFAOExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                                        || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CCMECURIRDTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 50: // Bursa Malaysia
                                    {
                                        // Company 50 has four markets, each with its own data-info
                                        // expiry lookup and key builder; all need data value 1 and
                                        // count without deduplication.
                                        switch (intMarketCode)
                                        {
                                            case 1:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 1) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intExpiryDate = 0;
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                                    }

                                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                                        || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 2) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intExpiryDate = 0;
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                                    }

                                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                                        || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 3) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intExpiryDate = 0;
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                                    }

                                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                                        || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 4) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    shValidExpiry = 1;

                                                    int intExpiryDate = 0;
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                                    }

                                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                                        || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 52: // SMX
                                    {
                                        // Company 52 needs market 1, privilege (52,1) and data
                                        // value 1. Layout: 3 instrument type, 4 exchange code, 5
                                        // expiry, 6 instrument type code, 7 FO code; every field
                                        // is read before the expiry test.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(52, 1) || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        shValidExpiry = 1;

                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        int intExchangeCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                        int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[5]);
                                        int intInstrumnetTypeCode = System.Convert.ToInt32(arrNodeDetails[6]);
                                        byte[] objFOCode = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);

                                        if (contractType > 0)
                                        {
                                            // Contract selection may replace the exchange code and
                                            // expiry together, keeping them consistent for the
                                            // key.
                                            SelectContractByExchangeCode(intCompanyCode, intMarketCode, contractType, ref intExchangeCode, ref intExpiryDate);
                                        }

                                        // A zero expiry skips the test; otherwise -1 or an expired
                                        // contract drops the entry, as does a key failure.
                                        if ((intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                            || -1 == CSMXFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intExchangeCode, intExpiryDate, intInstrumnetTypeCode, objFOCode, ref strKey))
                                        {
                                            break;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 10: // DGCX
                                    {
                                        // Company 10 mirrors the company-52 layout and contract
                                        // handling with privilege (10,1).
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 1) || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        shValidExpiry = 1;

                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        int intExchangeCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                        int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[5]);
                                        int intInstrumnetTypeCode = System.Convert.ToInt32(arrNodeDetails[6]);
                                        byte[] objFOCode = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);

                                        if (contractType > 0)
                                        {
                                            SelectContractByExchangeCode(intCompanyCode, intMarketCode, contractType, ref intExchangeCode, ref intExpiryDate);
                                        }

                                        // The zero guard wraps only the CheckForExpiry call and 0
                                        // == shValidExpiry is tested separately; since the flag
                                        // was set to 1 above, a zero expiry still reaches
                                        // CreateKey.
                                        if ((intExpiryDate != 0 && -1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry))
                                            || 0 == shValidExpiry
                                            || -1 == CDGCXFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intExchangeCode, intExpiryDate, intInstrumnetTypeCode, objFOCode, ref strKey))
                                        {
                                            break;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 43: // insurance
                                    {
                                        // Company 43 needs market 1, privilege (43,1) and data
                                        // value 1; fields 3 and 4 feed the key and there is no
                                        // expiry.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(43, 1) || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        strKey = "";
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                        if (-1 == CInsuranceTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                        {
                                            break;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 54: // LIFFE
                                    {
                                        // Company 54 checks market 1 and data value 1 but queries
                                        // no user privilege before building the key.
                                        if (intMarketCode != 1 || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        shValidExpiry = 1;

                                        int intExpiryDate = 0;
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                        if (contractType > 0)
                                        {
                                            SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                        }

                                        if (-1 == m_objLIFFEDataInfo.GetExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                            || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                            || -1 == CLIFFEFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                        {
                                            break;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 28: // mutual fund
                                    {
                                        // Company 28 needs market 1, privilege (28,1) and data
                                        // value 1; field 3 is the scheme code and field 4 the
                                        // scheme name.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(28, 1) || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        strKey = "";
                                        int intSchemeCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objSchemeName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                        if (-1 == CMFTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intSchemeCode, objSchemeName, ref strKey))
                                        {
                                            break;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 55: // GBOT
                                    {
                                        // Company 55 gates market 1 and privilege (55,1) once for
                                        // both data values: 1 builds an FAO key with exchange-code
                                        // contract selection, 3 an index key from field 3.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(55, 1))
                                        {
                                            break;
                                        }
                                        switch (intDataValue)
                                        {
                                            case 1:
                                                {
                                                    shValidExpiry = 1;

                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intExchangeCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                                    int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[5]);
                                                    int intInstrumnetTypeCode = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    byte[] objFOCode = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByExchangeCode(intCompanyCode, intMarketCode, contractType, ref intExchangeCode, ref intExpiryDate);
                                                    }

                                                    if ((intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CGBOTFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intExchangeCode, intExpiryDate, intInstrumnetTypeCode, objFOCode, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    if (-1 == CGBOTIndexInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 56: // BFX
                                    {
                                        // Company 56 follows the same two-data-value layout as
                                        // company 55, with privilege (56,1).
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(56, 1))
                                        {
                                            break;
                                        }
                                        switch (intDataValue)
                                        {
                                            case 1:
                                                {
                                                    shValidExpiry = 1;

                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intExchangeCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                                    int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[5]);
                                                    int intInstrumnetTypeCode = System.Convert.ToInt32(arrNodeDetails[6]);
                                                    byte[] objFOCode = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);

                                                    if (contractType > 0)
                                                    {
                                                        SelectContractByExchangeCode(intCompanyCode, intMarketCode, contractType, ref intExchangeCode, ref intExpiryDate);
                                                    }

                                                    if ((intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                                        || -1 == CBFXFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intExchangeCode, intExpiryDate, intInstrumnetTypeCode, objFOCode, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    if (-1 == CBFXIndexInfo.CreateKey(intCompanyCode, intMarketCode, intInstType, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 36: // USE
                                    {
                                        // Company 36 needs market 1 and privilege (36,1), any data
                                        // value. Layout: 3 instrument type, 4 scrip code, 5
                                        // symbol, 6 instrument name, 7 expiry, 8 strike, 9 option
                                        // type.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(36, 1))
                                        {
                                            break;
                                        }
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        int intScripCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                        int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[7]);
                                        int intStrikePrice = System.Convert.ToInt32(arrNodeDetails[8]);
                                        byte[] objOptionType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[9]);
                                        byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                        byte[] objInstrumentName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[6]);

                                        if (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                        {
                                            break;
                                        }
                                        // A key failure logs and ends the whole check with -1.
                                        if (-1 == CBCXFAOMarketPictureDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intScripCode, objOptionType, objSymbol, objInstrumentName, intExpiryDate, intStrikePrice, ref strKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CBCXFAOMarketPictureDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 64: // BSE INX
                                    {
                                        // Company 64 needs market 1 and privilege (64,1), any data
                                        // value. Layout: 3 instrument type, 4 scrip code, 5
                                        // contract code, 6 symbol name, 7 instrument name, 8
                                        // expiry, 9 strike, 10 option type.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(64, 1))
                                        {
                                            break;
                                        }
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        int intContractCode = System.Convert.ToInt32(arrNodeDetails[5]);
                                        int intScripCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                        int intExpiryDate = System.Convert.ToInt32(arrNodeDetails[8]);
                                        int intStrikePrice = System.Convert.ToInt32(arrNodeDetails[9]);
                                        byte[] objOptionType = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[10]);
                                        byte[] objInstrumentName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[7]);
                                        byte[] objSymbolName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[6]);

                                        if (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                        {
                                            break;
                                        }
                                        if (-1 == CBSEINXMarketPictureDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intScripCode, objSymbolName, intContractCode, objInstrumentName, intExpiryDate, intStrikePrice, objOptionType, ref strKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CBSEINXMarketPictureDetail.CreateKey() Failed.", 1);
                                            return -1;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 38: // economic indicators
                                    {
                                        // Company 38: market 2 builds a world key from instrument
                                        // type, country code and fields 5 and 6; markets 1 and 3
                                        // share the CECOINDIndianTouchlineDetail path. Both need
                                        // data value 1.
                                        switch (intMarketCode)
                                        {
                                            case 2:
                                                {
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(38, 2) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    strKey = "";
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    int intCountryCode = System.Convert.ToInt32(arrNodeDetails[4]);
                                                    byte[] objDetail5 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                                    byte[] objDetail6 = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[6]);
                                                    if (-1 == CECOINDWorldTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intCountryCode, objDetail5, objDetail6, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 1:
                                            case 3:
                                                {
                                                    // Market 3 is folded into 1 here, so a market-3
                                                    // entry is checked against privilege (38,1) and
                                                    // keyed as market 1; the next entry parses its own
                                                    // market code again, so the change does not carry
                                                    // over.
                                                    intMarketCode = 1;
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(38, 1) || intDataValue != 1)
                                                    {
                                                        break;
                                                    }
                                                    strKey = "";
                                                    int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CECOINDIndianTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 57: // DCE
                                    {
                                        // Company 57 uses the data-info expiry pattern with
                                        // privilege (57,1) and data value 1.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(57, 1) || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        shValidExpiry = 1;

                                        int intExpiryDate = 0;
                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                        if (contractType > 0)
                                        {
                                            SelectContractByInstrumentName(intCompanyCode, intMarketCode, contractType, intInstType, ref objInstName, ref intExpiryDate);
                                        }

                                        if (-1 == m_objDCEDataInfo.GetExpiryDate(intInstType, objInstName, ref intExpiryDate)
                                            || (intExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry))
                                            || -1 == CDCEFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, ref strKey))
                                        {
                                            break;
                                        }
                                        intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 10000: // spread symbols
                                    {
                                        // Code 10000 needs market 1 but no user privilege; field 4
                                        // names the spread symbol, whose legs are expanded into
                                        // keys.
                                        if (intMarketCode != 1)
                                        {
                                            break;
                                        }
                                        string strSymbol = arrNodeDetails[4];

                                        ArrayList arLstSymbol = new ArrayList();

                                        // If the key collection cannot be built the entry adds
                                        // nothing and the loop moves on.
                                        if (-1 == GetSpreadSymbolKeycollectionForIntegrity(strSymbol, ref arLstSymbol))
                                        {
                                            break;
                                        }
                                        for (int i = 0; i < arLstSymbol.Count; i++)
                                        {
                                            // Each collected key carries a message type;
                                            // GetKeyFromKeyWithMsgType yields the form that is
                                            // counted, and the shared unique set merges legs that
                                            // repeat keys already counted by other entries.
                                            strKey = arLstSymbol[i].ToString();

                                            string strKeyWithoutMsgType = GetKeyFromKeyWithMsgType(strKey);

                                            intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKeyWithoutMsgType);
                                            intNoOfValidKeys++;
                                        }
                                        break;
                                    }
                                case 10001: // custom indices
                                    {
                                        // Code 10001 needs market 1 and no privilege; field 4
                                        // names the custom index.
                                        if (intMarketCode != 1)
                                        {
                                            break;
                                        }
                                        string strCustIndex = arrNodeDetails[4];

                                        ArrayList arLstCustIndex = new ArrayList();

                                        if (-1 == GetCustomIndexKeycollectionForIntegrity(strCustIndex, ref arLstCustIndex))
                                        {
                                            break;
                                        }
                                        for (int i = 0; i < arLstCustIndex.Count; i++)
                                        {
                                            strKey = arLstCustIndex[i].ToString();

                                            string strKeyWithoutMsgType = GetKeyFromKeyWithMsgType(strKey);

                                            // Constituents are deduplicated in
                                            // objMarketWatchKeysForSpreadIndex, separate from the
                                            // shared set, so a constituent also listed directly
                                            // can be counted twice.
                                            intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeysForSpreadIndex, strKeyWithoutMsgType);
                                            intNoOfValidKeys++;
                                        }
                                        break;
                                    }
                                case 59: // CSE
                                    {
                                        // Company 59 needs market 1 and privilege (59,1): data
                                        // value 1 builds a scrip key from fields 3 and 4, data
                                        // value 2 an index key from field 3.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(59, 1))
                                        {
                                            break;
                                        }
                                        switch (intDataValue)
                                        {
                                            case 1:
                                                {
                                                    int intScripCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);
                                                    if (-1 == CCSEEQTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intScripCode, objSymbol, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    int intScripCode = System.Convert.ToInt32(arrNodeDetails[3]);
                                                    if (-1 == CCSEEQIndexInfo.CreateKey(intCompanyCode, intMarketCode, intScripCode, ref strKey))
                                                    {
                                                        break;
                                                    }
                                                    intBCastToBeSent += GetBCastCountForKey(l_objListView, strKey);
                                                    intNoOfValidKeys++;
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                                case 60: // ACE
                                    {
                                        // Company 60 needs market 1, privilege (60,1) and data
                                        // value 1. Field 4 is the instrument name and field 5 the
                                        // symbol; the expiry starts at 0.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1) || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        shValidExpiry = 1;

                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objSymbol = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                        string strSymbol = arrNodeDetails[5];
                                        int intExpiryDate = 0;
                                        byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[4]);

                                        if (contractType > 0)
                                        {
                                            SortedList clsItemlist = new SortedList();

                                            // Contract-type entries are looked up by symbol; the
                                            // chosen key is the expiry and element 0 of its value
                                            // the instrument name.
                                            m_objfrmPortfolio_m_eventGetExpiry(intCompanyCode, intMarketCode, strSymbol, ref clsItemlist);

                                            int intContractIndex = GetContractIndex(contractType);
                                            if (intContractIndex >= 0 && clsItemlist.Count > intContractIndex)
                                            {
                                                intExpiryDate = System.Convert.ToInt32(clsItemlist.GetKey(intContractIndex));
                                                objInstName = System.Text.Encoding.ASCII.GetBytes(((object[])(clsItemlist[intExpiryDate]))[0].ToString());
                                            }
                                        }

                                        // Without a contract type intExpiryDate is still 0 when
                                        // CheckForExpiry runs, so its outcome for 0 decides
                                        // whether such an entry counts.
                                        if (-1 == CCommonFunctions.CheckForExpiry(intCompanyCode, m_nTimeStamp, intExpiryDate, ref shValidExpiry) || 0 == shValidExpiry
                                            || -1 == CACEFAOTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, objInstName, objSymbol, ref strKey))
                                        {
                                            break;
                                        }
                                        // Counted through the shared unique set.
                                        intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                case 40: // NSEL
                                    {
                                        // Company 40 needs market 1, privilege (40,1) and data
                                        // value 1; fields 3, 4 and 5 give instrument type, scrip
                                        // code and instrument name, and there is no expiry test.
                                        if (intMarketCode != 1 || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(40, 1) || intDataValue != 1)
                                        {
                                            break;
                                        }
                                        shValidExpiry = 1;

                                        int intInstType = System.Convert.ToInt32(arrNodeDetails[3]);
                                        byte[] objInstName = System.Text.Encoding.ASCII.GetBytes(arrNodeDetails[5]);
                                        int intScripCode = System.Convert.ToInt32(arrNodeDetails[4]);

                                        if (-1 == CNSELSPOTTouchlineDetail.CreateKey(intCompanyCode, intMarketCode, intInstType, intScripCode, objInstName, ref strKey))
                                        {
                                            break;
                                        }
                                        intBCastToBeSent += GetBCastCountForUniqueKey(l_objListView, objMarketWatchKeys, strKey);
                                        intNoOfValidKeys++;
                                        break;
                                    }
                                // Unlisted company codes add nothing, though fields 0 to 2 were
                                // already parsed and must be numeric.
                                default:
                                    {
                                        break;
                                    }
                            }
                        }
                    }
                }

                // Limit test: current total minus what this market watch already holds, plus what
                // the profile needs. Example: 480 sent, 20 held here and 45 needed give 505, which
                // exceeds a limit of 500; with 35 needed the total is 495 and the profile passes.
                if (((m_nBCastSentForMarketWatch - noOfKeysExistingInMarketWatch) + intBCastToBeSent) > m_nMaxBCastLimitFoMarketwatch)
                {
                    // The message appears only for an exceeded limit; the abort paths inside the
                    // loop return -1 without it.
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return -1;
                }
            }

            // Reached when the node has no children or the computed total stays within the limit.
            return 0;
        }

        /// <summary>
        /// Maps the ContractType values NearContract, NextContract and FarContract to list
        /// positions 0, 1 and 2. Any other value gives -1, which every caller treats as keeping the
        /// stored expiry, since each call site requires a position of at least 0.
        /// </summary>
        private static int GetContractIndex(int f_intContractType)
        {
            if (f_intContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NearContract))
            {
                return 0;
            }
            if (f_intContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NextContract))
            {
                return 1;
            }
            if (f_intContractType == System.Convert.ToInt32(CCommonConstants.ContractType.FarContract))
            {
                return 2;
            }
            return -1;
        }

        /// <summary>
        /// Resolves a contract type for feeds keyed by instrument name. The name bytes, as text,
        /// and the instrument type go to the portfolio expiry event, which fills a SortedList keyed
        /// by expiry; the entry at the requested position supplies the new expiry and, from element
        /// 0 of its object-array value, the new name. With an unknown position or too short a list
        /// both ref arguments are left unchanged.
        /// </summary>
        private void SelectContractByInstrumentName(int f_intCompanyCode, int f_intMarketCode, int f_intContractType, int f_intInstType, ref byte[] f_objInstName, ref int f_intExpiryDate)
        {
            // strExpiryType holds the text of whatever bytes arrived in f_objInstName; the
            // company-15 market-2 branch passes expiry type bytes there.
            string strExpiryType = CCommonFunctions.RemoveTrailingNullChar(f_objInstName);
            SortedList clsItemlist = new SortedList();
            m_objfrmPortfolio_m_eventGetExpiry(f_intCompanyCode, f_intMarketCode, strExpiryType, f_intInstType, ref clsItemlist);

            // Example: sorted keys 210, 240, 270 and NextContract give position 1, so expiry 240
            // and that entry's element 0 become the outputs.
            int intContractIndex = GetContractIndex(f_intContractType);
            if (intContractIndex >= 0 && clsItemlist.Count > intContractIndex)
            {
                f_intExpiryDate = System.Convert.ToInt32(clsItemlist.GetKey(intContractIndex));
                // The boxed-int lookup needs Int32 keys in the list; element 0 is turned into
                // ASCII bytes for the caller's key.
                f_objInstName = System.Text.Encoding.ASCII.GetBytes(((object[])(clsItemlist[f_intExpiryDate]))[0].ToString());
            }
        }

        /// <summary>
        /// Resolves a contract type for feeds keyed by exchange code. The current exchange code, as
        /// text, is the lookup string for the portfolio expiry event; the chosen entry gives the
        /// new expiry (its key) and the new exchange code (element 0 of its value). Both ref
        /// arguments stay unchanged when the position is unknown or the list is too short.
        /// </summary>
        private void SelectContractByExchangeCode(int f_intCompanyCode, int f_intMarketCode, int f_intContractType, ref int f_intExchangeCode, ref int f_intExpiryDate)
        {
            SortedList clsItemlist = new SortedList();
            m_objfrmPortfolio_m_eventGetExpiry(f_intCompanyCode, f_intMarketCode, f_intExchangeCode.ToString(), ref clsItemlist);

            int intContractIndex = GetContractIndex(f_intContractType);
            if (intContractIndex >= 0 && clsItemlist.Count > intContractIndex)
            {
                f_intExpiryDate = System.Convert.ToInt32(clsItemlist.GetKey(intContractIndex));
                // Element 0 must read as an integer; the lookup by boxed int needs Int32 keys.
                f_intExchangeCode = System.Convert.ToInt32(((object[])(clsItemlist[f_intExpiryDate]))[0].ToString());
            }
        }

        /// <summary>
        /// Returns 1 when a key would add a subscription, without remembering it, so a key seen
        /// twice counts twice. A key not yet under fixed broadcast counts 1; one already under
        /// fixed broadcast counts 1 only when the monitor reports it as a last instance and it is
        /// an item of this market watch's list view; otherwise 0.
        /// </summary>
        private int GetBCastCountForKey(CListViewControl f_objListView, string f_strKey)
        {
            // Trimmed once so the monitor and the list view are both queried with the same text.
            string strTrimmedKey = f_strKey.Trim();
            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strTrimmedKey) == 0)
            {
                return 1;
            }
            // The cast reaches ListView.Items, whose ContainsKey matches item Name values; with a
            // null list view this rule cannot apply.
            if (1 == m_objControlBCastMonitor.IsLastInstances(strTrimmedKey) && f_objListView != null && ((ListView)f_objListView).Items.ContainsKey(strTrimmedKey))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Same rules as GetBCastCountForKey, but a key returns 1 only the first time during a
        /// call: counted keys are added to f_objKeys, which the caller shares across entries.
        /// Example: keys A, A, B with none under fixed broadcast give 1, 0, 1.
        /// </summary>
        private int GetBCastCountForUniqueKey(CListViewControl f_objListView, Hashtable f_objKeys, string f_strKey)
        {
            string strTrimmedKey = f_strKey.Trim();
            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strTrimmedKey) == 0)
            {
                // A key already in f_objKeys returns 0 at once, without trying the last-instance
                // rule.
                if (!f_objKeys.ContainsKey(strTrimmedKey))
                {
                    f_objKeys.Add(strTrimmedKey, strTrimmedKey);
                    return 1;
                }
            }
            else if (1 == m_objControlBCastMonitor.IsLastInstances(strTrimmedKey) && f_objListView != null && ((ListView)f_objListView).Items.ContainsKey(strTrimmedKey) && !f_objKeys.ContainsKey(strTrimmedKey))
            {
                // A key already under fixed broadcast is added to the set only when it counts, so
                // a later repeat of it returns 0.
                f_objKeys.Add(strTrimmedKey, strTrimmedKey);
                return 1;
            }
            // Every other case, including a repeat, counts 0.
            return 0;
        }
    }
}
