/*
 * Registers the instruments in a portfolio XML node with a market-eye form, leaving one entry per
 * accepted instrument in the form's m_objEventBCastHash, keyed by broadcast key and holding the
 * entry's code text. Each DATA child holds pipe-separated fields led by exchange, segment and
 * instrument. Nested switches pick a branch; nearly every branch checks user privileges, most also
 * IsDelayExists, then reads that branch's fields and calls the matching CreateKey helper. In
 * branches that look up expiries, an optional number before "@@" picks the first, second or third
 * expiry from m_objfrmPortfolio_m_eventGetExpiry, and CheckForExpiry must accept the final expiry.
 * The three broadcast counters are zeroed before any entry is read.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BriroDor
{
    
    public partial class CMDITerminalApp
    {

        /// <summary>
        /// Purpose             :   Process portfolio symbols to fill in the Portfolio window with data
        /// Parameter(s)        :   <I0> f_objFrmProfileBasedMarketEye   Owner form for child portfolio window.</Param>
        ///                         <I1> f_objPortfolioNode  Node that contains collection of portfolio symbols to be checked.</Param>
        /// Return Value        :   short
        /// </Summary>
        public short ProcessMarketEyePortfolioInfo(TickerPlant_UI.CFrmProfileBasedMarketEye f_objFrmProfileBasedMarketEye, System.Xml.XmlNode f_objPortfolioNode)
        {
            // Declared once outside the loop; every iteration overwrites all three before using
            // them, so no parsed value carries from one DATA node to the next.
            int nExchange = 0, nSegment = 0, nInstrument = 0;
            // Same node as the parameter; nothing reassigns it, so both names refer to the
            // portfolio node for the whole call.
            System.Xml.XmlNode objPortfolioNode = f_objPortfolioNode;

            // nContractVal holds the number before "@@" (0 when absent), strAsgnCode the
            // pipe-split fields, strUnderlying the key that CreateKey fills by ref, and strCode
            // the code text that becomes the stored hash value.
            int nContractVal = 0;
            string[] strAsgnCode;
            string strUnderlying = "";
            string strCode = "";

            // With a null form nothing is read, the counters are not reset, and the method still
            // returns 0.
            if (f_objFrmProfileBasedMarketEye != null)
            {
                {
                    // Before processing the following symbol data,
                    // initialize the Broadcast Total Items to be Processed
                    m_nBCastTotalItemsToBeProcess = 0;
                    m_nBCastProcessedItems = 0;
                    m_nBCastSentItems = 0;
                    // An empty portfolio node leaves the counters at zero and adds nothing to the
                    // form's hash.
                    if (objPortfolioNode.HasChildNodes == true)
                    {
                        // Enumerating an XmlNode visits its direct children only, so DATA elements
                        // nested deeper are never seen.
                        foreach (System.Xml.XmlNode objNode in objPortfolioNode)
                        {
                            // The name match is exact and case-sensitive; comments, whitespace
                            // nodes and elements with other names are skipped without error.
                            if (objNode.Name == "DATA")
                            {
                                // Read in the Exchange, Segment and Instrument
                                // Check Privilege of Inserted Symbol depending upon Exchange, Segment and Instrument --  Start
                                strUnderlying = "";
                                // Reset for each node so a "@@" prefix on an earlier entry cannot
                                // select a contract for this one; strUnderlying is cleared above
                                // for the same reason before CreateKey refills it.
                                nContractVal = 0;
                                // InnerText joins the text of all descendants; the whole text,
                                // prefix included, becomes strCode until the prefix is cut off
                                // below.
                                strCode = objNode.InnerText;

                                // The prefix is optional; without it nContractVal stays 0, every
                                // expiry-lookup block below is skipped, and the expiry written in
                                // the fields is used as is.
                                if (objNode.InnerText.Contains("@@".ToString()))
                                {
                                    // Text before the first "@@" must parse as an integer, or
                                    // Convert.ToInt32 throws and the exception leaves the method,
                                    // keeping entries already added. Example: "2@@4|..." gives
                                    // nContractVal 2 and strCode "4|...".
                                    nContractVal = Convert.ToInt32(strCode.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                    // Only the part between the first and second "@@" is kept; any
                                    // text after a second "@@" is dropped from strCode and from
                                    // the stored value.
                                    strCode = strCode.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                }
                                
                                // Fields [0] to [2] mean the same in every branch; later indexes
                                // differ per branch, and an entry with too few fields throws
                                // IndexOutOfRangeException once its branch reads them.
                                strAsgnCode = strCode.Split('|');
                                // Each of the first three fields must be numeric text;
                                // Convert.ToInt32 throws on anything else, which ends the whole
                                // pass.
                                nExchange = Convert.ToInt32(strAsgnCode[0]);
                                nSegment = Convert.ToInt32(strAsgnCode[1]);
                                nInstrument = Convert.ToInt32(strAsgnCode[2]);

                                // Exchange and segment are compared with the enum values cast to
                                // short; a pair with no matching case falls to a default that does
                                // nothing, so unknown entries are silently ignored.
                                switch (nExchange)
                                {
                                    case (short)TickerPlant_Common.enumExchange.BSE:
                                        // BSE Market Picture
                                        switch (nSegment)
                                        {
                                            case (short)TickerPlant_Common.enumExchSeg.BSECM:
                                                switch (nInstrument)
                                                {
                                                    // BSECM with instrument 1 reads field [3] as the
                                                    // scrip code.
                                                    case 1:
                                                        // Privilege passes here on any non-zero value, while
                                                        // the instrument 3 case below requires exactly 1;
                                                        // IsDelayExists must return anything other than 1.
                                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.BSE, (short)TickerPlant_Common.enumExchSeg.BSECM) != 0
                                                            && 1 != TickerPlant_Common.CCommonFunctions.IsDelayExists((short)TickerPlant_Common.enumExchange.BSE, (short)TickerPlant_Common.enumExchSeg.BSECM))
                                                        {
                                                            int nScripCode = Convert.ToInt32(strAsgnCode[3]);
                                                            // A CreateKey result of -1 skips the entry; because
                                                            // of the short-circuit, Contains is not called when
                                                            // no key was built.
                                                            if (-1 != TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(nExchange, nSegment, nScripCode, ref strUnderlying)
                                                                && !f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                            {
                                                                // The key maps to strCode without its "@@" prefix;
                                                                // the Contains guard keeps the first entry when two
                                                                // DATA nodes produce the same key, and every branch
                                                                // below uses the same guard.
                                                                f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                            }
                                                        }
                                                        break;
                                                    // BSECM with instrument 3 builds its key through
                                                    // CBSEEQIndexInfo instead, with field [3] as the
                                                    // index code.
                                                    case 3:
                                                        bool bGarnoTecAllowed;
                                                        // Access is granted in two ways: BSECM privilege
                                                        // equal to 1 with no BSECM delay, or, only when
                                                        // BSECM privilege is not 1, GARNOTEC privilege equal
                                                        // to 1 with no GARNOTEC delay.
                                                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.BSE, (short)TickerPlant_Common.enumExchSeg.BSECM))
                                                        {
                                                            bGarnoTecAllowed = 1 != TickerPlant_Common.CCommonFunctions.IsDelayExists((short)TickerPlant_Common.enumExchange.BSE, (short)TickerPlant_Common.enumExchSeg.BSECM);
                                                        }
                                                        else
                                                        {
                                                            // Example: BSECM privilege 1 but BSECM delayed gives
                                                            // false in the first branch and GARNOTEC is never
                                                            // consulted; BSECM privilege 0 with GARNOTEC
                                                            // privilege 1 and no GARNOTEC delay gives true.
                                                            bGarnoTecAllowed = 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.BSE, (short)TickerPlant_Common.enumExchSeg.GARNOTEC)
                                                                && 1 != TickerPlant_Common.CCommonFunctions.IsDelayExists((short)TickerPlant_Common.enumExchange.BSE, (short)TickerPlant_Common.enumExchSeg.GARNOTEC);
                                                        }
                                                        if (bGarnoTecAllowed)
                                                        {
                                                            int nIndexCode = Convert.ToInt32(strAsgnCode[3]);
                                                            // CreateKey receives the entry's own exchange and
                                                            // segment values, not the GARNOTEC segment, even
                                                            // when access came through the GARNOTEC privilege.
                                                            if (-1 != TickerPlant_BSE.CBSEEQIndexInfo.CreateKey(nExchange, nSegment, nIndexCode, ref strUnderlying)
                                                                && !f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                            {
                                                                f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    case (short)TickerPlant_Common.enumExchange.MCX:
                                        switch (nSegment)
                                        {
                                            case (short)TickerPlant_Common.enumExchSeg.MCXFO:
                                                // MCXFO needs a non-zero privilege and instrument 1;
                                                // this branch makes no IsDelayExists call.
                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.MCX, (short)TickerPlant_Common.enumExchSeg.MCXFO) != 0
                                                    && nInstrument == 1)
                                                {
                                                    // Starts at 1; CheckForExpiry sets it by ref, and
                                                    // the entry is kept only if it is non-zero
                                                    // afterwards.
                                                    short nIsValidExpiry = 1;
                                                    // MCXFO layout: [3] instrument type, [4] numeric
                                                    // symbol code, [5] expiry, [6] strike, [7] option
                                                    // type text; field [4] must be numeric here, unlike
                                                    // NSEFO and NCXFO where it is symbol text.
                                                    int nInstrumentType = Convert.ToInt32(strAsgnCode[3]);
                                                    int nSymbolCode = Convert.ToInt32(strAsgnCode[4]);
                                                    int nExpiryDate = Convert.ToInt32(strAsgnCode[5]);
                                                    int nStrikePrice = Convert.ToInt32(strAsgnCode[6]);
                                                    // Option type text is passed as ASCII bytes;
                                                    // Encoding.ASCII turns characters outside ASCII into
                                                    // '?'.
                                                    byte[] byOptionType = Encoding.ASCII.GetBytes(strAsgnCode[7]);
                                                    if (nContractVal > 0)
                                                    {
                                                        // A SortedList orders its keys ascending, so
                                                        // position 0 is the smallest expiry key returned by
                                                        // the handler, position 1 the next and position 2
                                                        // the one after.
                                                        System.Collections.SortedList slExpiry = new System.Collections.SortedList();
                                                        // The handler fills slExpiry by ref, looked up by
                                                        // the symbol code as text; each value is cast below
                                                        // to object[] and its element 0 read as a symbol
                                                        // code.
                                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nSegment, nSymbolCode.ToString(), ref slExpiry);
                                                        // Near, Next and Far pick key positions 0, 1 and 2;
                                                        // when fewer expiries exist than the position needs,
                                                        // the expiry and symbol code from the fields stay
                                                        // unchanged. Example: Far with two keys fails Count
                                                        // > 2 and keeps field [5].
                                                        if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Near))
                                                        {
                                                            if (slExpiry.Count > 0)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(slExpiry.GetKey(0));
                                                                // The symbol code is replaced together with the
                                                                // expiry, read from the value stored under the
                                                                // chosen expiry key.
                                                                nSymbolCode = Convert.ToInt32(((object[])slExpiry[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Next))
                                                        {
                                                            if (slExpiry.Count > 1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(slExpiry.GetKey(1));
                                                                nSymbolCode = Convert.ToInt32(((object[])slExpiry[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Far) && slExpiry.Count > 2)
                                                        {
                                                            // Any nContractVal above 0 that matches none of the
                                                            // three constants changes nothing, so the fields'
                                                            // own expiry and symbol are used.
                                                            nExpiryDate = Convert.ToInt32(slExpiry.GetKey(2));
                                                            nSymbolCode = Convert.ToInt32(((object[])slExpiry[nExpiryDate])[0].ToString());
                                                        }
                                                    }
                                                    // The three tests chain with &&: CheckForExpiry must
                                                    // not return -1, must leave nIsValidExpiry non-zero,
                                                    // and CreateKey must succeed; each later call runs
                                                    // only when the earlier ones pass, with m_nTimeStamp
                                                    // passed as the reference value.
                                                    if (-1 != TickerPlant_Common.CCommonFunctions.CheckForExpiry((short)TickerPlant_Common.enumExchange.MCX, m_nTimeStamp, nExpiryDate, ref nIsValidExpiry)
                                                        && nIsValidExpiry != 0
                                                        && -1 != TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nExchange, nSegment, nInstrumentType, nSymbolCode, nExpiryDate, nStrikePrice, byOptionType, ref strUnderlying)
                                                        && !f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                    {
                                                        f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                    }
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    case (short)TickerPlant_Common.enumExchange.NCDEX:
                                        switch (nSegment)
                                        {
                                            case (short)TickerPlant_Common.enumExchSeg.NCDEXFO:
                                                // NCDEXFO entries are gated only on instrument 1 and
                                                // the expiry test; no privilege or delay call is
                                                // made in this branch.
                                                if (nInstrument == 1)
                                                {
                                                    // NCDEXFO layout: [3] instrument type, [4] symbol
                                                    // text, [5] expiry, [6] strike, [7] option type, [9]
                                                    // contract code; field [8] is not read but must
                                                    // exist because [9] is.
                                                    int nInstrumentType = Convert.ToInt32(strAsgnCode[3]);
                                                    byte[] bySymbol = Encoding.ASCII.GetBytes(strAsgnCode[4]);
                                                    int nExpiryDate = Convert.ToInt32(strAsgnCode[5]);
                                                    int nStrikePrice = Convert.ToInt32(strAsgnCode[6]);
                                                    byte[] byOptionType = Encoding.ASCII.GetBytes(strAsgnCode[7]);
                                                    byte[] byContractCode = Encoding.ASCII.GetBytes(strAsgnCode[9]);
                                                    short nIsValidExpiry = 1;
                                                    if (nContractVal > 0)
                                                    {
                                                        // The contract code bytes are turned back into a
                                                        // string with trailing null characters removed, and
                                                        // that string is the lookup key for the handler.
                                                        string sContractCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(byContractCode);
                                                        System.Collections.SortedList slExpiry = new System.Collections.SortedList();
                                                        // Unlike MCXFO, the lookup is by contract code, and
                                                        // the value under the chosen expiry supplies a
                                                        // replacement contract code rather than a symbol
                                                        // code; bySymbol stays as read from the fields.
                                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nSegment, sContractCode, ref slExpiry);
                                                        if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Near))
                                                        {
                                                            if (slExpiry.Count > 0)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(slExpiry.GetKey(0));
                                                                byContractCode = Encoding.ASCII.GetBytes(((object[])slExpiry[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Next))
                                                        {
                                                            if (slExpiry.Count > 1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(slExpiry.GetKey(1));
                                                                byContractCode = Encoding.ASCII.GetBytes(((object[])slExpiry[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Far) && slExpiry.Count > 2)
                                                        {
                                                            nExpiryDate = Convert.ToInt32(slExpiry.GetKey(2));
                                                            byContractCode = Encoding.ASCII.GetBytes(((object[])slExpiry[nExpiryDate])[0].ToString());
                                                        }
                                                    }
                                                    // The key is built with a fixed 'N' byte after the
                                                    // option type, followed by the contract code, which
                                                    // may have been replaced above.
                                                    if (-1 != TickerPlant_Common.CCommonFunctions.CheckForExpiry((short)TickerPlant_Common.enumExchange.NCDEX, m_nTimeStamp, nExpiryDate, ref nIsValidExpiry)
                                                        && nIsValidExpiry != 0
                                                        && -1 != TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(nExchange, nSegment, nInstrumentType, bySymbol, nExpiryDate, nStrikePrice, byOptionType, (byte)'N', byContractCode, ref strUnderlying)
                                                        && !f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                    {
                                                        f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                    }
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    case (short)TickerPlant_Common.enumExchange.NSE:
                                        switch (nSegment)
                                        {
                                            case (short)TickerPlant_Common.enumExchSeg.NSECM:
                                                switch (nInstrument)
                                                {
                                                    case 1:
                                                        // Same rule as BSECM instrument 1: any non-zero
                                                        // NSECM privilege and no NSECM delay.
                                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.NSE, (short)TickerPlant_Common.enumExchSeg.NSECM) != 0
                                                            && 1 != TickerPlant_Common.CCommonFunctions.IsDelayExists((short)TickerPlant_Common.enumExchange.NSE, (short)TickerPlant_Common.enumExchSeg.NSECM))
                                                        {
                                                            // NSECM instrument 1 reads [3] as the token and [4]
                                                            // as the series; the series goes in as ASCII bytes
                                                            // with a fixed 'N' byte beside it.
                                                            int nToken = Convert.ToInt32(strAsgnCode[3]);
                                                            byte[] bySeries = Encoding.ASCII.GetBytes(strAsgnCode[4]);
                                                            if (-1 != TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(nExchange, nSegment, nToken, bySeries, Convert.ToByte('N'), ref strUnderlying)
                                                                && !f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                            {
                                                                f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        bool bNSEIndexAllowed;
                                                        // Mirrors BSECM instrument 3: an NSECM privilege of
                                                        // 1 is decided by the NSECM delay alone, and only
                                                        // otherwise does the NSEINDEX privilege and delay
                                                        // pair apply.
                                                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.NSE, (short)TickerPlant_Common.enumExchSeg.NSECM))
                                                        {
                                                            bNSEIndexAllowed = 1 != TickerPlant_Common.CCommonFunctions.IsDelayExists((short)TickerPlant_Common.enumExchange.NSE, (short)TickerPlant_Common.enumExchSeg.NSECM);
                                                        }
                                                        else
                                                        {
                                                            bNSEIndexAllowed = 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.NSE, (short)TickerPlant_Common.enumExchSeg.NSEINDEX)
                                                                && 1 != TickerPlant_Common.CCommonFunctions.IsDelayExists((short)TickerPlant_Common.enumExchange.NSE, (short)TickerPlant_Common.enumExchSeg.NSEINDEX);
                                                        }
                                                        if (bNSEIndexAllowed)
                                                        {
                                                            // Field [3] is the index code; the key again uses
                                                            // the entry's own segment even when access came
                                                            // through NSEINDEX.
                                                            int nIndexCode = Convert.ToInt32(strAsgnCode[3]);
                                                            if (-1 != TickerPlant_NSE.CNSEEQIndexInfo.CreateKey(nExchange, nSegment, nIndexCode, ref strUnderlying)
                                                                && !f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                            {
                                                                f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                break;
                                            case (short)TickerPlant_Common.enumExchSeg.NSEFO:
                                                // NSEFO requires a non-zero privilege, no delay and
                                                // instrument 1; instrument is tested last, so the
                                                // privilege and delay calls run for every NSEFO
                                                // entry.
                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.NSE, (short)TickerPlant_Common.enumExchSeg.NSEFO) != 0
                                                    && 1 != TickerPlant_Common.CCommonFunctions.IsDelayExists((short)TickerPlant_Common.enumExchange.NSE, (short)TickerPlant_Common.enumExchSeg.NSEFO)
                                                    && nInstrument == 1)
                                                {
                                                    // Positions match MCXFO, but field [4] is symbol
                                                    // text kept as bytes rather than a number.
                                                    int nInstrumentType = Convert.ToInt32(strAsgnCode[3]);
                                                    byte[] bySymbol = Encoding.ASCII.GetBytes(strAsgnCode[4]);
                                                    int nExpiryDate = Convert.ToInt32(strAsgnCode[5]);
                                                    int nStrikePrice = Convert.ToInt32(strAsgnCode[6]);
                                                    byte[] byOptionType = Encoding.ASCII.GetBytes(strAsgnCode[7]);
                                                    // The symbol text is also the expiry lookup key,
                                                    // passed to the handler together with the instrument
                                                    // type.
                                                    string sSymbol = strAsgnCode[4].ToString();
                                                    if (nContractVal > 0)
                                                    {
                                                        // This overload fills an ArrayList of expiry values
                                                        // in whatever order the handler produces; only the
                                                        // expiry is replaced, never the symbol.
                                                        System.Collections.ArrayList alExpiry = new System.Collections.ArrayList();
                                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nSegment, sSymbol, nInstrumentType, ref alExpiry);
                                                        // Near, Next and Far read positions 0, 1 and 2 when
                                                        // the list is long enough; otherwise field [5] stays
                                                        // in force.
                                                        if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Near))
                                                        {
                                                            if (alExpiry.Count > 0)
                                                                nExpiryDate = Convert.ToInt32(alExpiry[0]);
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Next))
                                                        {
                                                            if (alExpiry.Count > 1)
                                                                nExpiryDate = Convert.ToInt32(alExpiry[1]);
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Far) && alExpiry.Count > 2)
                                                        {
                                                            nExpiryDate = Convert.ToInt32(alExpiry[2]);
                                                        }
                                                    }
                                                    // Declared after the lookup, with the same starting
                                                    // value of 1 as the other branches that require
                                                    // CheckForExpiry.
                                                    short nIsValidExpiry = 1;
                                                    if (-1 != TickerPlant_Common.CCommonFunctions.CheckForExpiry((short)TickerPlant_Common.enumExchange.NSE, m_nTimeStamp, nExpiryDate, ref nIsValidExpiry)
                                                        && nIsValidExpiry != 0
                                                        && -1 != TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(nExchange, nSegment, nInstrumentType, bySymbol, nExpiryDate, nStrikePrice, byOptionType, ref strUnderlying)
                                                        && !f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                    {
                                                        f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                    }
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    case (short)TickerPlant_Common.enumExchange.NCX:
                                        switch (nSegment)
                                        {
                                            case (short)TickerPlant_Common.enumExchSeg.NCXFO:
                                                // NCXFO checks a non-zero privilege and instrument
                                                // 1, but makes no IsDelayExists call.
                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.NCX, (short)TickerPlant_Common.enumExchSeg.NCXFO) != 0
                                                    && nInstrument == 1)
                                                {
                                                    // Same layout as NSEFO: [3] type, [4] symbol text,
                                                    // [5] expiry, [6] strike, [7] option type.
                                                    int nInstrumentType = Convert.ToInt32(strAsgnCode[3]);
                                                    byte[] bySymbol = Encoding.ASCII.GetBytes(strAsgnCode[4]);
                                                    int nExpiryDate = Convert.ToInt32(strAsgnCode[5]);
                                                    int nStrikePrice = Convert.ToInt32(strAsgnCode[6]);
                                                    byte[] byOptionType = Encoding.ASCII.GetBytes(strAsgnCode[7]);
                                                    short nIsValidExpiry = 1;
                                                    if (nContractVal > 0)
                                                    {
                                                        System.Collections.ArrayList alExpiry = new System.Collections.ArrayList();
                                                        // The symbol bytes are turned back into a string,
                                                        // trailing nulls removed, for the lookup; only the
                                                        // expiry is replaced by the chosen list entry.
                                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nSegment, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(bySymbol), nInstrumentType, ref alExpiry);
                                                        if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Near))
                                                        {
                                                            if (alExpiry.Count > 0)
                                                                nExpiryDate = Convert.ToInt32(alExpiry[0]);
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Next))
                                                        {
                                                            if (alExpiry.Count > 1)
                                                                nExpiryDate = Convert.ToInt32(alExpiry[1]);
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Far) && alExpiry.Count > 2)
                                                        {
                                                            nExpiryDate = Convert.ToInt32(alExpiry[2]);
                                                        }
                                                    }
                                                    if (-1 != TickerPlant_Common.CCommonFunctions.CheckForExpiry((short)TickerPlant_Common.enumExchange.NCX, m_nTimeStamp, nExpiryDate, ref nIsValidExpiry)
                                                        && nIsValidExpiry != 0
                                                        && -1 != TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(nExchange, nSegment, nInstrumentType, bySymbol, nExpiryDate, nStrikePrice, byOptionType, ref strUnderlying)
                                                        && !f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                    {
                                                        f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                    }
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    case (short)TickerPlant_Common.enumExchange.MCX_SX:
                                        switch (nSegment)
                                        {
                                            case (short)TickerPlant_Common.enumExchSeg.MCX_SXCM:
                                                // Privilege and delay are checked once for the whole
                                                // MCX_SXCM segment before the instrument switch, so
                                                // entries with other instrument values still make
                                                // both calls and then fall to the default.
                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.MCX_SX, (short)TickerPlant_Common.enumExchSeg.MCX_SXCM) != 0
                                                    && 1 != TickerPlant_Common.CCommonFunctions.IsDelayExists((short)TickerPlant_Common.enumExchange.MCX_SX, (short)TickerPlant_Common.enumExchSeg.MCX_SXCM))
                                                {
                                                    switch (nInstrument)
                                                    {
                                                        case 1:
                                                            // Instrument 1 reads [3] as scrip code, [4] as
                                                            // market type and [5] as series; the market type
                                                            // must fit a short, or Convert.ToInt16 throws
                                                            // OverflowException.
                                                            int nScripCode = Convert.ToInt32(strAsgnCode[3]);
                                                            byte[] bySeries = Encoding.ASCII.GetBytes(strAsgnCode[5]);
                                                            short nMarketType = Convert.ToInt16(strAsgnCode[4]);
                                                            if (-1 != TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(nExchange, nSegment, nScripCode, bySeries, nMarketType, ref strUnderlying)
                                                                && !f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                            {
                                                                f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                            }
                                                            break;
                                                        // Instrument 2 reads field [3] as the index code and
                                                        // keys it through CMCXSXIndexInfo.
                                                        case 2:
                                                            int nIndexCode = Convert.ToInt32(strAsgnCode[3]);
                                                            if (-1 != TickerPlant_MCX_SE.CMCXSXIndexInfo.CreateKey(nExchange, nSegment, nIndexCode, ref strUnderlying)
                                                                && !f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                            {
                                                                f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                                break;
                                            case (short)TickerPlant_Common.enumExchSeg.MCX_SXEQFO:
                                                // MCX_SXEQFO needs a non-zero privilege, no delay
                                                // and instrument 1.
                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.MCX_SX, (short)TickerPlant_Common.enumExchSeg.MCX_SXEQFO) != 0
                                                    && 1 != TickerPlant_Common.CCommonFunctions.IsDelayExists((short)TickerPlant_Common.enumExchange.MCX_SX, (short)TickerPlant_Common.enumExchSeg.MCX_SXEQFO)
                                                    && nInstrument == 1)
                                                {
                                                    // This layout differs from the MCX and NSE ones: [3]
                                                    // type, [4] numeric symbol code, [5] option type,
                                                    // [6] expiry, [7] strike.
                                                    int nInstrumentType = Convert.ToInt32(strAsgnCode[3]);
                                                    int nSymbolCode = Convert.ToInt32(strAsgnCode[4]);
                                                    byte[] byOptionType = Encoding.ASCII.GetBytes(strAsgnCode[5]);
                                                    int nStrikePrice = Convert.ToInt32(strAsgnCode[7]);
                                                    int nExpiryDate = Convert.ToInt32(strAsgnCode[6]);
                                                    // Created even when no prefix is present; with
                                                    // nContractVal 0 it stays empty and unused.
                                                    System.Collections.SortedList slExpiry = new System.Collections.SortedList();
                                                    if (nContractVal > 0)
                                                    {
                                                        // Keys are read by sorted position as in MCXFO, but
                                                        // only the expiry is replaced; nSymbolCode keeps
                                                        // field [4].
                                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nSegment, nSymbolCode.ToString(), ref slExpiry);
                                                        if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Near))
                                                        {
                                                            if (slExpiry.Count > 0)
                                                                nExpiryDate = Convert.ToInt32(slExpiry.GetKey(0));
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Next))
                                                        {
                                                            if (slExpiry.Count > 1)
                                                                nExpiryDate = Convert.ToInt32(slExpiry.GetKey(1));
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Far) && slExpiry.Count > 2)
                                                        {
                                                            nExpiryDate = Convert.ToInt32(slExpiry.GetKey(2));
                                                        }
                                                    }
                                                    // Starts at 1 like the others; the key is stored
                                                    // only if CheckForExpiry succeeds and leaves it
                                                    // non-zero.
                                                    short nIsValidExpiry = 1;
                                                    if (-1 != TickerPlant_Common.CCommonFunctions.CheckForExpiry((short)TickerPlant_Common.enumExchange.MCX_SX, m_nTimeStamp, nExpiryDate, ref nIsValidExpiry)
                                                        && nIsValidExpiry != 0
                                                        && -1 != TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(nExchange, nSegment, nInstrumentType, nSymbolCode, byOptionType, nExpiryDate, nStrikePrice, ref strUnderlying)
                                                        && !f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                    {
                                                        f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                    }
                                                }
                                                break;
                                            case (short)TickerPlant_Common.enumExchSeg.MCX_SXFO:
                                                // MCX_SXFO checks a non-zero privilege and
                                                // instrument 1 without a delay call, and shares the
                                                // field layout of MCX_SXEQFO.
                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)TickerPlant_Common.enumExchange.MCX_SX, (short)TickerPlant_Common.enumExchSeg.MCX_SXFO) != 0
                                                    && nInstrument == 1)
                                                {
                                                    int nInstrumentType = Convert.ToInt32(strAsgnCode[3]);
                                                    int nSymbolCode = Convert.ToInt32(strAsgnCode[4]);
                                                    int nExpiryDate = Convert.ToInt32(strAsgnCode[6]);
                                                    int nStrikePrice = Convert.ToInt32(strAsgnCode[7]);
                                                    byte[] byOptionType = Encoding.ASCII.GetBytes(strAsgnCode[5]);
                                                    // Starts at 0 here; it only matters once
                                                    // CheckForExpiry is reached, which the condition
                                                    // below skips for an expiry of 0.
                                                    short nIsValidExpiry = 0;
                                                    if (nContractVal > 0)
                                                    {
                                                        System.Collections.SortedList slExpiry = new System.Collections.SortedList();
                                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nSegment, nSymbolCode.ToString(), ref slExpiry);
                                                        if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Near))
                                                        {
                                                            if (slExpiry.Count > 0)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(slExpiry.GetKey(0));
                                                                // As in MCXFO, the chosen sorted key replaces the
                                                                // expiry and element 0 of its object[] value
                                                                // replaces the symbol code.
                                                                nSymbolCode = Convert.ToInt32(((object[])slExpiry[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Next))
                                                        {
                                                            if (slExpiry.Count > 1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(slExpiry.GetKey(1));
                                                                nSymbolCode = Convert.ToInt32(((object[])slExpiry[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (nContractVal == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.Far) && slExpiry.Count > 2)
                                                        {
                                                            nExpiryDate = Convert.ToInt32(slExpiry.GetKey(2));
                                                            nSymbolCode = Convert.ToInt32(((object[])slExpiry[nExpiryDate])[0].ToString());
                                                        }
                                                    }
                                                    // An expiry of 0 skips CheckForExpiry and goes
                                                    // straight to CreateKey; any other expiry must pass
                                                    // the same two tests as elsewhere. Example: field
                                                    // [6] "0" with no prefix is keyed without an expiry
                                                    // check.
                                                    if (nExpiryDate == 0
                                                        || (-1 != TickerPlant_Common.CCommonFunctions.CheckForExpiry((short)TickerPlant_Common.enumExchange.MCX_SX, m_nTimeStamp, nExpiryDate, ref nIsValidExpiry) && nIsValidExpiry != 0))
                                                    {
                                                        // A CreateKey failure is split from the duplicate
                                                        // test here so it can be logged; this is the only
                                                        // branch that writes to the error log.
                                                        if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(nExchange, nSegment, nInstrumentType, nSymbolCode, byOptionType, nExpiryDate, nStrikePrice, ref strUnderlying))
                                                        {
                                                            // After logging, the entry is skipped and the loop
                                                            // moves on to the next DATA node.
                                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXFAOScripDetail.CreateKey() Failed.", (short)1);
                                                        }
                                                        else if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strUnderlying))
                                                        {
                                                            f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strUnderlying, strCode);
                                                        }
                                                    }
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                // Check Privilege of Inserted Symbol depending upon Exchange, Segment and Instrument --  End
                            }
                        }
                    }
                }
            }
            // Every path that returns gives 0; parse failures leave by exception instead, so the
            // value does not tell the caller how many entries were added.
            return (0);

        }
    }
}
