/*
 * Turns a user's saved portfolio files (XML) into quote keys for two screens: a pre-market
 * statistics form and an arbitrage watch form. For the pre-market form, each DATA entry is split
 * on '|' into segment, market and instrument type. The entry is filtered by user privilege,
 * instrument type and expiry. It then becomes a touchline key in the form's
 * m_objProfileKeyCollection, and a "segment|market" pair goes into a list supplied by the caller.
 * For the arbitrage form, entries are parsed by the form's selected configuration string, filtered
 * by CheckListingOnSelectedConfiguration and de-duplicated by symbol. They are then checked by
 * CheckPortfolioIntegrity before the form's name and title are set and
 * ProcessArbitrageWatchConfiguredScrip receives the accepted entries.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_TPContributors;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        // Read the portfolio file <m_strUserId\Portfolio\Bulk Deal\*.pf>, else <m_strUserId\Portfolio\Market Watch\*.pf>
        public short ProcessEquityPreMarketStatisticPortfolioInfo(CFrmEQPreMarketStatistic f_objFrmMarketStatisticReport,
                                                                  string f_strPortfolioName, ref ArrayList f_objKeyArrayList)
        {
            // These three values are read from fields 0, 1 and 2 of every DATA entry and select
            // the branch below. They are declared outside the loop but reassigned for each entry.
            int nSegmentType = 0;
            int nInstType = 0;
            int nMarketType = 0;
            string strFileName = "";
            // A single XmlDocument holds the whole portfolio file; its root element is expected to
            // carry the portfolio's own name.
            XmlDocument xmlDocProfile = new XmlDocument();
            // With no resolver, loading the file does not fetch external resources such as a DTD
            // that the XML may reference.
            xmlDocProfile.XmlResolver = null;

            // The Bulk Deal folder is tried first. For a portfolio "Gold" the path is <startup
            // path>\<user id>\Portfolio\Bulk Deal\Gold.pf.
            strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId
                       + "\\Portfolio\\Bulk Deal\\" + f_strPortfolioName + ".pf";
            // Only a non-empty name goes through the existence checks and the Market Watch
            // fallback; an empty name goes straight to loading the Bulk Deal path.
            if (f_strPortfolioName != "")
            {
                if (!File.Exists(strFileName))
                {
                    // Fallback when the Bulk Deal file is absent: the same name under the user's
                    // Market Watch folder.
                    strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId
                    + "\\Portfolio\\Market Watch\\" + f_strPortfolioName + ".pf";

                    if (!File.Exists(strFileName))
                    {
                        // Neither file exists: the miss is logged with level 3, and the method
                        // returns 0 without touching the form or the caller's key list.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                        "ProcessEquityMarketStatisticPortfolioInfo()", "Profile XML Not Exist .", 3);
                        return 0;
                    }
                }                
            }
            // The whole file is read as text and parsed with LoadXml rather than loaded from a
            // stream.
            xmlDocProfile.LoadXml(File.ReadAllText(strFileName));
            if (xmlDocProfile.HasChildNodes)
            {
                // The element named after the portfolio is looked up anywhere in the document, and
                // only the first match is used.
                XmlNodeList nodeListProfile = xmlDocProfile.GetElementsByTagName(f_strPortfolioName);
                if (nodeListProfile.Count > 0)
                {
                    XmlNode SpecificNode = nodeListProfile.Item(0);
                    // Only children of that element are scanned, and among them only elements
                    // named DATA are parsed; every other child is ignored.
                    if (f_strPortfolioName == SpecificNode.Name && SpecificNode.HasChildNodes)
                    {
                        foreach (XmlNode node in SpecificNode)
                        {
                            if (node.Name == "DATA")
                            {
                                // strKey is filled by whichever CreateKey the segment branch
                                // calls; nContractType stays 0 unless the entry carries an "@@"
                                // prefix.
                                string strKey = "";
                                int nContractType = 0;

                                // An entry's text is either a placeholder starting with "Blank",
                                // which is skipped, or an optional "<contract type>@@" prefix
                                // followed by '|'-separated fields.
                                string strRemainingData = node.InnerText;
                                if (strRemainingData.StartsWith("Blank"))
                                    continue;

                                // The untouched text, prefix included, is kept and stored as the
                                // value for the built key. The form therefore receives the
                                // original entry, not the expiry resolved below.
                                string strActualRemaining = strRemainingData;
                                if (node.InnerText.Contains("@@".ToString()))
                                {
                                    // Example: the text "2@@f0|f1|f2|..." gives nContractType 2
                                    // and leaves "f0|f1|f2|..." to be split. Only the parts before
                                    // and after the first "@@" are used.
                                    nContractType = Convert.ToInt32(strRemainingData.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                    strRemainingData = strRemainingData.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                }
                                // Fields 0 to 2 mean segment, market and instrument type in every
                                // branch; the meaning of fields from index 3 on differs per
                                // segment, as noted in each case.
                                string[] nSplitData1 = strRemainingData.Split('|');
                                nSegmentType = Convert.ToInt32(nSplitData1[0]);
                                nMarketType = Convert.ToInt32(nSplitData1[1]);
                                nInstType = Convert.ToInt32(nSplitData1[2]);
                                // Key is the raw text of fields 0 and 1 joined by '|', for example
                                // "f0|f1". It is the per-segment-and-market entry that goes into
                                // the caller's list.
                                string Key = nSplitData1[0] + Convert.ToString('|') + nSplitData1[1];

                                // Each case follows the same steps: market and privilege check,
                                // instrument type must be 1, optional expiry resolution and check,
                                // then key creation. A break at any step drops the entry and moves
                                // on to the next DATA node. Segments not listed are ignored.
                                switch (nSegmentType)
                                {
                                    case CCommonConstants.NCX_FAO:
                                        {
                                            // NCX FAO entries are accepted only for the BOLT
                                            // market, and only when the user holds that privilege
                                            // (IsUserPrivilegesAllowed returning 0 means not
                                            // allowed).
                                            if (nMarketType != CCommonConstants.BOLT)
                                                break;
                                            else if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.NCX_FAO, CCommonConstants.BOLT) == 0)
                                                break;

                                            if (nInstType != 1)
                                                break;

                                            // NCX layout: field 3 token, 4 underlying text, 5
                                            // expiry, 6 strike, 7 option type.
                                            int nToken = Convert.ToInt32(nSplitData1[3]);
                                            byte[] byteUnderlying = System.Text.Encoding.ASCII.GetBytes(nSplitData1[4]);
                                            int nExpiry = Convert.ToInt32(nSplitData1[5]);
                                            int nStrike = Convert.ToInt32(nSplitData1[6]);
                                            byte[] byteOptionType = System.Text.Encoding.ASCII.GetBytes(nSplitData1[7]);
                                            // nIsExpired is an output of CheckForExpiry below; the
                                            // starting value of 1 is overwritten by that call.
                                            short nIsExpired = 1;

                                            //decide date for expiry
                                            if (nContractType > 0)
                                            {
                                                // With a contract-type prefix, the file's expiry is
                                                // replaced by a live one. The list of expiries for
                                                // this underlying and token is fetched, and NEAR
                                                // takes index 0, FAR index 1 and AVG index 2, each
                                                // only if the list is long enough.
                                                ArrayList arlFromArray = new ArrayList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nMarketType, CCommonFunctions.RemoveTrailingNullChar(byteUnderlying), nToken, ref arlFromArray);
                                                // Example: a fetched list [e0, e1] gives e0 for NEAR
                                                // and e1 for FAR; for AVG, or for any unknown
                                                // contract type, the expiry read from the file is
                                                // kept.
                                                if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                                {
                                                    if (arlFromArray.Count > 0)
                                                    {
                                                        nExpiry = Convert.ToInt32(arlFromArray[0]);
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                {
                                                    if (arlFromArray.Count > 1)
                                                    {
                                                        nExpiry = Convert.ToInt32(arlFromArray[1]);
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.AVG))
                                                {
                                                    if (arlFromArray.Count > 2)
                                                    {
                                                        nExpiry = Convert.ToInt32(arlFromArray[2]);
                                                    }
                                                }
                                            }
                                            // Short-circuit order matters: the expiry check runs
                                            // first, and CreateKey (which writes strKey) runs only
                                            // if the entry passes. The entry is kept only when
                                            // CheckForExpiry does not return -1 and leaves
                                            // nIsExpired different from CCommonConstants.FALSE.
                                            if (-1 == CCommonFunctions.CheckForExpiry(CCommonConstants.NCX_FAO, m_nTimeStamp, nExpiry, ref nIsExpired)
                                                || nIsExpired == CCommonConstants.FALSE
                                                || -1 == CNCXFAOTouchlineDetail.CreateKey(nSegmentType, nMarketType, nToken, byteUnderlying, nExpiry, nStrike, byteOptionType, ref strKey))
                                                break;

                                            // The form's collection holds one value per key. If
                                            // two entries build the same key, the first entry's
                                            // raw text is kept and later ones are not stored.
                                            if (!f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(strKey))
                                            {
                                                f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(strKey, strActualRemaining);
                                            }
                                            // The caller's list is only appended, never cleared
                                            // here. A segment|market pair already present, from
                                            // this call or from before it, is not added again.
                                            if (f_objKeyArrayList.Contains(Key))
                                                break;
                                            f_objKeyArrayList.Add(Key);


                                            break;
                                        }
                                    // MCXSE FAO branches on market type: BOLT builds a derivative
                                    // key with expiry, PUCCA an equity-style key. Any other market
                                    // type matches neither inner case and the entry is dropped.
                                    case CCommonConstants.MCXSE_FAO:
                                        {
                                            switch (nMarketType)
                                            {
                                                case CCommonConstants.BOLT:
                                                    {
                                                        // The privilege is checked for the MCXSE FAO segment
                                                        // with the BOLT market; a result of 0 drops the
                                                        // entry.
                                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.MCXSE_FAO, CCommonConstants.BOLT) == 0)
                                                            break;


                                                        if (nInstType != 1)
                                                            break;
                                                        // MCXSE BOLT layout differs from NCX: field 4 is a
                                                        // numeric underlying, 5 option type, 6 expiry and 7
                                                        // strike.
                                                        int nToken = Convert.ToInt32(nSplitData1[3]);
                                                        int nUnderlying = Convert.ToInt32(nSplitData1[4]);
                                                        int nExpiry = Convert.ToInt32(nSplitData1[6]);
                                                        int nStrike = Convert.ToInt32(nSplitData1[7]);
                                                        byte[] byteOptionType = System.Text.Encoding.ASCII.GetBytes(nSplitData1[5]);
                                                        //decide date for expiry
                                                        short nIsExpired = CCommonConstants.FALSE;
                                                        // nIsExpired starts as FALSE here, so if the expiry
                                                        // check below is skipped for a zero expiry, the
                                                        // variable is never consulted.
                                                        if (nContractType > 0)
                                                        {
                                                            // Here the expiry list comes back as a SortedList
                                                            // keyed by expiry, so GetKey(i) is the i-th smallest
                                                            // expiry. The value stored under that key is an
                                                            // object array whose first element replaces the
                                                            // numeric underlying.
                                                            SortedList objSortedList = new SortedList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nMarketType, nUnderlying.ToString(), ref objSortedList);
                                                            if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                                            {
                                                                if (objSortedList.Count > 0)
                                                                {
                                                                    // Example: keys {e1 < e2} with NEAR give nExpiry =
                                                                    // e1 and nUnderlying = first element of the array
                                                                    // stored under e1. The lookup uses the converted
                                                                    // expiry as the key.
                                                                    nExpiry = Convert.ToInt32(objSortedList.GetKey(0));
                                                                    nUnderlying = Convert.ToInt32(((object[])objSortedList[nExpiry])[0].ToString());
                                                                }
                                                            }
                                                            else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                            {
                                                                if (objSortedList.Count > 1)
                                                                {
                                                                    nExpiry = Convert.ToInt32(objSortedList.GetKey(1));
                                                                    nUnderlying = Convert.ToInt32(((object[])objSortedList[nExpiry])[0].ToString());
                                                                }
                                                            }
                                                            else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.AVG))
                                                            {
                                                                if (objSortedList.Count > 2)
                                                                {
                                                                    nExpiry = Convert.ToInt32(objSortedList.GetKey(2));
                                                                    nUnderlying = Convert.ToInt32(((object[])objSortedList[nExpiry])[0].ToString());
                                                                }       
                                                            }
                                                        }
                                                        // Unlike the other derivative branches, the expiry
                                                        // check is skipped when nExpiry is 0. A zero expiry
                                                        // therefore goes straight to key creation.
                                                        if (nExpiry != 0 && (-1 == CCommonFunctions.CheckForExpiry(CCommonConstants.MCXSE_FAO, m_nTimeStamp, nExpiry, ref nIsExpired)
                                                            || nIsExpired == CCommonConstants.FALSE))
                                                            break;

                                                        // A key-creation failure is logged as a fatal error
                                                        // and the entry is dropped; processing continues
                                                        // with the next entry.
                                                        if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(nSegmentType, nMarketType, nToken,
                                                                            nUnderlying, byteOptionType,
                                                                            nExpiry, nStrike, ref strKey))
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()",
                                                                "CMCXFAOScripDetail.CreateKey() Failed.", CCommonConstants.FATAL_ERROR);
                                                                break;
                                                        }
                                                        if (!f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(strKey))
                                                        {
                                                            f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(strKey, strActualRemaining);
                                                        }
                                                        if (f_objKeyArrayList.Contains(Key))
                                                            break;
                                                        f_objKeyArrayList.Add(Key);

                                                        break;
                                                    }

                                                // PUCCA entries need the MCXSE FAO segment privilege
                                                // for PUCCA. They take the token from field 3 and
                                                // the scrip name from field 5, and build the key
                                                // with a fixed byte value of 2.
                                                case CCommonConstants.PUCCA:
                                                    {
                                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.MCXSE_FAO, CCommonConstants.PUCCA) == 0)
                                                            break;

                                                        if (nInstType != 1)
                                                            break;
                                                        int nToken = Convert.ToInt32(nSplitData1[3]);
                                                        byte[] byteScrip = System.Text.Encoding.ASCII.GetBytes(nSplitData1[5]);

                                                        if (-1 == CMCXSEEQTouchlineInfo.CreateKey(nSegmentType, nMarketType, nToken, byteScrip, Convert.ToByte(2), ref strKey))
                                                            break;

                                                        if (!f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(strKey))
                                                        {
                                                            f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(strKey, strActualRemaining);
                                                        }
                                                        if (f_objKeyArrayList.Contains(Key))
                                                            break;
                                                        f_objKeyArrayList.Add(Key);
                                                        break;
                                                    }
                                            }
                                        }
                                        break;
                                    // BSE CM accepts only the BOLT market with privilege. Its key
                                    // is built from the token in field 3 alone, with no expiry
                                    // check.
                                    case CCommonConstants.BSE_CM:
                                        {
                                            if (nMarketType != CCommonConstants.BOLT)
                                                break;
                                            else if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.BSE_CM, CCommonConstants.BOLT) == 0)
                                                break;

                                            if (nInstType != 1)
                                                break;

                                            int nToken = Convert.ToInt32(nSplitData1[3]);

                                            if (-1 == CBSEEQMarketPictureInfo.CreateKey(nSegmentType, nMarketType, nToken, ref strKey))
                                                break;

                                            if (!f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(strKey))
                                            {
                                                f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(strKey, strActualRemaining);
                                            }
                                            if (f_objKeyArrayList.Contains(Key))
                                                break;
                                            f_objKeyArrayList.Add(Key);

                                            break;
                                        }
                                    // MCX FAO uses the same SortedList expiry resolution as MCXSE
                                    // BOLT, but with the NCX field order for expiry and strike (5
                                    // and 6) and option type in field 7.
                                    case CCommonConstants.MCX_FAO:
                                        {
                                            if (nMarketType != CCommonConstants.BOLT)
                                                break;
                                            else if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.MCX_FAO, CCommonConstants.BOLT) == 0)
                                                break;

                                            if (nInstType != 1)
                                                break;

                                            // As in the NCX branch, nIsExpired is overwritten by
                                            // CheckForExpiry before it is tested.
                                            short nIsExpired = 1;

                                            int nToken = Convert.ToInt32(nSplitData1[3]);
                                            // The underlying is numeric here. When a contract type
                                            // resolves an expiry, it is replaced by the first
                                            // element stored for that expiry.
                                            int nUnderlying = Convert.ToInt32(nSplitData1[4]);
                                            int nExpiry = Convert.ToInt32(nSplitData1[5]);
                                            int nStrike = Convert.ToInt32(nSplitData1[6]);
                                            byte[] byteOptionType = System.Text.Encoding.ASCII.GetBytes(nSplitData1[7]);

                                            //decide date for expiry
                                            if (nContractType > 0)
                                            {
                                                SortedList objSortedList = new SortedList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nMarketType, nUnderlying.ToString(), ref objSortedList);
                                                if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                                {
                                                    if (objSortedList.Count > 0)
                                                    {
                                                        nExpiry = Convert.ToInt32(objSortedList.GetKey(0));
                                                        nUnderlying = Convert.ToInt32(((object[])objSortedList[nExpiry])[0].ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                {
                                                    if (objSortedList.Count > 1)
                                                    {
                                                        nExpiry = Convert.ToInt32(objSortedList.GetKey(1));
                                                        nUnderlying = Convert.ToInt32(((object[])objSortedList[nExpiry])[0].ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.AVG))
                                                {
                                                    if (objSortedList.Count > 2)
                                                    {
                                                        nExpiry = Convert.ToInt32(objSortedList.GetKey(2));
                                                        nUnderlying = Convert.ToInt32(((object[])objSortedList[nExpiry])[0].ToString());
                                                    }
                                                }

                                            }

                                            // The entry is kept only if CheckForExpiry does not
                                            // return -1, nIsExpired is not FALSE, and CreateKey
                                            // succeeds, evaluated in that order.
                                            if (-1 == CCommonFunctions.CheckForExpiry(CCommonConstants.MCX_FAO, m_nTimeStamp, nExpiry, ref nIsExpired)
                                                || nIsExpired == CCommonConstants.FALSE
                                                || -1 == CMCXFAOTouchlineDetail.CreateKey(nSegmentType, nMarketType, nToken,
                                                                        nUnderlying, nExpiry,
                                                                        nStrike, byteOptionType, ref strKey))
                                                break;

                                            if (!f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(strKey))
                                            {
                                                f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(strKey, strActualRemaining);
                                            }
                                            if (f_objKeyArrayList.Contains(Key))
                                                break;
                                            f_objKeyArrayList.Add(Key);

                                            break;
                                        }
                                    // NCDEX has no privilege check, only the BOLT-market and
                                    // instrument-type filters.
                                    case CCommonConstants.NCDEX:
                                        {

                                            if (nMarketType != CCommonConstants.BOLT)
                                                break;

                                            if (nInstType != 1)
                                                break;

                                            short nIsExpired = 1;

                                            // NCDEX layout: field 3 token, 4 underlying, 5 expiry,
                                            // 6 strike, 7 option type, 9 category; field 8 is not
                                            // read.
                                            int nToken = Convert.ToInt32(nSplitData1[3]);
                                            byte[] byteUnderlying = System.Text.Encoding.ASCII.GetBytes(nSplitData1[4]);
                                            int nExpiry = Convert.ToInt32(nSplitData1[5]);
                                            int nStrike = Convert.ToInt32(nSplitData1[6]);
                                            byte[] byteOptionType = System.Text.Encoding.ASCII.GetBytes(nSplitData1[7]);
                                            byte[] byteCategory = System.Text.Encoding.ASCII.GetBytes(nSplitData1[9]);

                                            //decide date for expiry
                                            if (nContractType > 0)
                                            {
                                                // The expiry list is looked up by the category text
                                                // (trailing nulls removed), not by the underlying.
                                                // The chosen expiry's first stored element replaces
                                                // the category passed to CreateKey.
                                                string strUnderlying = CCommonFunctions.RemoveTrailingNullChar(byteCategory);
                                                SortedList objSortedList = new SortedList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nMarketType, strUnderlying, ref objSortedList);
                                                if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                                {
                                                    if (objSortedList.Count > 0)
                                                    {
                                                        // Example: keys {e1 < e2 < e3} with AVG give e3, and
                                                        // byteCategory becomes the ASCII bytes of the first
                                                        // element stored under e3.
                                                        nExpiry = Convert.ToInt32(objSortedList.GetKey(0));
                                                        byteCategory = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiry])[0].ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                {
                                                    if (objSortedList.Count > 1)
                                                    {
                                                        nExpiry = Convert.ToInt32(objSortedList.GetKey(1));
                                                        byteCategory = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiry])[0].ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.AVG))
                                                {
                                                    if (objSortedList.Count > 2)
                                                    {
                                                        nExpiry = Convert.ToInt32(objSortedList.GetKey(2));
                                                        byteCategory = System.Text.Encoding.ASCII.GetBytes(((object[])objSortedList[nExpiry])[0].ToString());
                                                    }

                                                }

                                            }
                                            // Same filter order as the other derivative branches.
                                            // The NCDEX key also takes a fixed 'N' byte and the
                                            // category, which may have been replaced above.
                                            if (-1 == CCommonFunctions.CheckForExpiry(CCommonConstants.NCDEX, m_nTimeStamp, nExpiry, ref nIsExpired) 
                                               || nIsExpired == CCommonConstants.FALSE
                                               || -1 == CNCDEXFAOTouchlineDetail.CreateKey(nSegmentType, nMarketType, nToken,
                                                                    byteUnderlying, nExpiry, nStrike,
                                                                    byteOptionType, Convert.ToByte('N'), byteCategory, ref strKey))
                                                break;

                                            if (!f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(strKey))
                                            {
                                                f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(strKey, strActualRemaining);
                                            }
                                            if (f_objKeyArrayList.Contains(Key))
                                                break;
                                            f_objKeyArrayList.Add(Key);

                                            break;
                                        }
                                    // NSE CM branches on market type: NTL builds an equity key,
                                    // CMBOLT a derivative key with expiry. Any other market type
                                    // drops the entry.
                                    case CCommonConstants.NSE_CM:
                                        {
                                            switch (nMarketType)
                                            {
                                                case CCommonConstants.NTL:
                                                    {
                                                        // NTL entries need the NSE CM privilege for NTL. The
                                                        // key is built from the token in field 3, the symbol
                                                        // in field 4 and a fixed 'N' byte, with no expiry
                                                        // check.
                                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.NSE_CM, CCommonConstants.NTL) == 0)
                                                            break;

                                                        if (nInstType != 1)
                                                            break;

                                                        int nToken = Convert.ToInt32(nSplitData1[3]);
                                                        byte[] byteSymbol = System.Text.Encoding.ASCII.GetBytes(nSplitData1[4]);

                                                        if (-1 == CNSEEQTouchlineDetail.CreateKey(nSegmentType, nMarketType, nToken, byteSymbol, Convert.ToByte('N'), ref strKey))
                                                            break;

                                                        if (!f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(strKey))
                                                        {
                                                            f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(strKey, strActualRemaining);
                                                        }
                                                        if (f_objKeyArrayList.Contains(Key))
                                                            break;
                                                        f_objKeyArrayList.Add(Key);

                                                        break;
                                                    }

                                                case CCommonConstants.CMBOLT:
                                                    {
                                                        // CMBOLT entries need the NSE CM privilege for
                                                        // CMBOLT and use the NCX field layout: token 3,
                                                        // symbol 4, expiry 5, strike 6, option type 7.
                                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.NSE_CM, CCommonConstants.CMBOLT) == 0)
                                                            break;

                                                        if (nInstType != 1)
                                                            break;

                                                        int nToken = Convert.ToInt32(nSplitData1[3]);
                                                        byte[] byteSymbol = System.Text.Encoding.ASCII.GetBytes(nSplitData1[4]);
                                                        int nExpiry = Convert.ToInt32(nSplitData1[5]);
                                                        int nStrike = Convert.ToInt32(nSplitData1[6]);
                                                        byte[] byteOptionType = System.Text.Encoding.ASCII.GetBytes(nSplitData1[7]);

                                                        //decide date for expiry
                                                        string strSymbol = nSplitData1[4].ToString();
                                                        // Expiry resolution uses the symbol text and token
                                                        // and an ArrayList, taking index 0, 1 or 2 for NEAR,
                                                        // FAR or AVG when the list is long enough.
                                                        if (nContractType > 0)
                                                        {
                                                            ArrayList arlFromArray = new ArrayList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nMarketType, strSymbol, nToken, ref arlFromArray);
                                                            if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                                            {
                                                                if (arlFromArray.Count > 0)
                                                                {
                                                                    nExpiry = Convert.ToInt32(arlFromArray[0]);
                                                                }
                                                            }
                                                            else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                            {
                                                                if (arlFromArray.Count > 1)
                                                                {
                                                                    nExpiry = Convert.ToInt32(arlFromArray[1]);
                                                                }
                                                            }
                                                            else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.AVG))
                                                            {
                                                                if (arlFromArray.Count > 2)
                                                                {
                                                                    nExpiry = Convert.ToInt32(arlFromArray[2]);
                                                                }
                                                            }
                                                        }

                                                        // nIsExpired is set by CheckForExpiry, which is
                                                        // called with the NSE_CM segment value.
                                                        short nIsExpired = 1;

                                                        if (-1 == CCommonFunctions.CheckForExpiry(CCommonConstants.NSE_CM, m_nTimeStamp, nExpiry, ref nIsExpired)
                                                            || nIsExpired == CCommonConstants.FALSE
                                                            || -1 == CNSEFAOTouchlineDetail.CreateKey(nSegmentType, nMarketType, nToken,
                                                                            byteSymbol, nExpiry, nStrike,
                                                                    byteOptionType, ref strKey))
                                                            break;

                                                        if (!f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(strKey))
                                                        {
                                                            f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(strKey, strActualRemaining);
                                                        }
                                                        if (f_objKeyArrayList.Contains(Key))
                                                            break;
                                                        f_objKeyArrayList.Add(Key);

                                                        break;
                                                    }
                                            }
                                        }
                                        break;

                                    // TPSpot accepts only the BOLT market with privilege. Its key
                                    // is built from the token (field 3) and symbol (field 4), with
                                    // no expiry check.
                                    case CCommonConstants.TPSpot:
                                        {
                                            if (nMarketType != CCommonConstants.BOLT)
                                                break;
                                            else if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.TPSpot, CCommonConstants.BOLT) == 0)
                                                break;

                                            if (nInstType != 1)
                                                break;

                                            int nToken = Convert.ToInt32(nSplitData1[3]);
                                            byte[] byteSymbol = System.Text.Encoding.ASCII.GetBytes(nSplitData1[4]);


                                            if (-1 == CTPContributorsSpotScripDetail.CreateKey(nSegmentType, nMarketType, nToken, byteSymbol, ref strKey))
                                                break;
                                            if (!f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Contains(strKey))
                                            {
                                                f_objFrmMarketStatisticReport.m_objProfileKeyCollection.Add(strKey, strActualRemaining);
                                            }
                                            if (f_objKeyArrayList.Contains(Key))
                                                break;
                                            f_objKeyArrayList.Add(Key);

                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
            }
            // The return is 0 however many entries were accepted or dropped. Results reach the
            // caller only through the form's collection and the ref list.
            return 0;
        }

        // Process Arbitrage Watch Configured Portfolio
        public short ProcessArbitrageWatchPortfolioInfo(CfrmArbitrageWatch f_objArbitrageWatch, string f_strPortfolioName)
        {
            // Collects the text of every accepted entry, in file order. This list is what
            // CheckPortfolioIntegrity validates and what ProcessArbitrageWatchConfiguredScrip
            // receives.
            ArrayList objArlRemainingData = new ArrayList();
            // Segment, market and token are declared outside the loop and are not reset per entry.
            // A branch that does not parse them passes on the values left by an earlier entry, or
            // 0.
            int nSegmentType = 0;
            int nMarketType = 0;
            int nToken = 0;
            // nSeriesType and strSymbol are reset for each entry. Parsing sets at most one of
            // them, and CheckListingOnSelectedConfiguration receives both.
            int nSeriesType = 0;
            string strSymbol = "";

            // The path is built from m_strPortFolioFilePath rather than from the startup path and
            // user id used by the pre-market method. For a portfolio "P" it ends in
            // \Portfolio\Arbitrage Watch\P.pf.
            string strFileName = m_strPortFolioFilePath + "\\Portfolio\\Arbitrage Watch\\" + f_strPortfolioName + ".pf";

            XmlDocument xmlDocProfile = new XmlDocument();
            xmlDocProfile.XmlResolver = null;
            // A missing file returns 0 and leaves the form as it was.
            if (File.Exists(strFileName))
            {
                // Once the file exists, the grid is cleared and the title emptied before parsing.
                // If no element carries the portfolio's name, the form stays empty.
                f_objArbitrageWatch.DeInitializeMarketWatch(true);
                f_objArbitrageWatch.SetMarketWatchTitle("");
                xmlDocProfile.LoadXml(File.ReadAllText(strFileName));
                if (xmlDocProfile.HasChildNodes)
                {

                    // As in the pre-market method, the first element named after the portfolio is
                    // taken as the portfolio root.
                    XmlNodeList nodeListProfile = xmlDocProfile.GetElementsByTagName(f_strPortfolioName);
                    if (nodeListProfile.Count > 0)
                    {
                        XmlNode SpecificNode = nodeListProfile.Item(0);
                        if (f_strPortfolioName == SpecificNode.Name && f_objArbitrageWatch != null)
                        {
                            //Clear the Datagrid
                            f_objArbitrageWatch.DeInitializeMarketWatch(true);

                            //Clear the Scrip Name
                            f_objArbitrageWatch.SetMarketWatchTitle("");
                            // The name stays empty until CheckPortfolioIntegrity succeeds. Any -1
                            // return below therefore leaves the form cleared and unnamed.
                            f_objArbitrageWatch.PortfolioName = "";

                            if (SpecificNode.HasChildNodes)
                            {
                                foreach (XmlNode node in SpecificNode)
                                {
                                    if (node.Name == "DATA")
                                    {
                                        // Reset here so that a symbol or series read from one
                                        // entry cannot carry over into the next.
                                        nSeriesType = 0;
                                        strSymbol = "";

                                        string strRemainingData = node.InnerText;

                                        // Entries containing '|' are parsed according to the
                                        // selected configuration. An entry without '|' is taken
                                        // whole as a token in the else branch below.
                                        string[] nSplitData = strRemainingData.Split('|');
                                        if (strRemainingData.Split('|').Length > 1)
                                        {
                                            // The configuration string decides the field layout. A
                                            // configuration not listed here parses nothing, and
                                            // the token, segment and market keep their earlier
                                            // values.
                                            if (f_objArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/MCX FAO")
                                            {
                                                // Field 2 is the token. Field 3 is either a positive
                                                // series number or a symbol: if it is not numeric,
                                                // Convert.ToInt32 throws and the text is kept as the
                                                // symbol.
                                                nToken = Convert.ToInt32(nSplitData[2]);
                                                try
                                                {
                                                    // Examples: a field 3 of "3" gives nSeriesType 3,
                                                    // "GOLD" gives strSymbol "GOLD", and "0" sets
                                                    // neither, leaving series 0 and the symbol empty.
                                                    if (Convert.ToInt32(nSplitData[3]) > 0)
                                                        nSeriesType = Convert.ToInt32(nSplitData[3]);
                                                }
                                                catch
                                                {
                                                    strSymbol = Convert.ToString(nSplitData[3]);
                                                }
                                            }
                                            else if (f_objArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
                                            {
                                                // Same token, series-or-symbol parsing as the MCX
                                                // FAO pair, applied when both legs are NCDEX FAO.
                                                nToken = Convert.ToInt32(nSplitData[2]);
                                                try
                                                {
                                                    if (Convert.ToInt32(nSplitData[3]) > 0)
                                                        nSeriesType = Convert.ToInt32(nSplitData[3]);
                                                }
                                                catch
                                                {
                                                    strSymbol = Convert.ToString(nSplitData[3]);
                                                }
                                            }
                                            else if (f_objArbitrageWatch.m_strSelectedConfiguration == "MCX FAO/NCDEX FAO" ||
                                                f_objArbitrageWatch.m_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
                                            {
                                                // Mixed configurations read segment and market from
                                                // fields 0 and 1 and parse each leg by its segment.
                                                // Segments not handled keep the earlier token.
                                                nSegmentType = Convert.ToInt32(nSplitData[0]);
                                                nMarketType = Convert.ToInt32(nSplitData[1]);

                                                switch (nSegmentType)
                                                {
                                                    case CCommonConstants.MCX_FAO:
                                                        {
                                                            nToken = Convert.ToInt32(nSplitData[2]);
                                                            try
                                                            {
                                                                if (Convert.ToInt32(nSplitData[3]) > 0)
                                                                    nSeriesType = Convert.ToInt32(nSplitData[3]);
                                                            }
                                                            catch
                                                            {
                                                                strSymbol = Convert.ToString(nSplitData[3]);
                                                            }
                                                            break;
                                                        }
                                                    case CCommonConstants.NCDEX:
                                                        {
                                                            nToken = Convert.ToInt32(nSplitData[2]);
                                                            try
                                                            {
                                                                if (Convert.ToInt32(nSplitData[3]) > 0)
                                                                    nSeriesType = Convert.ToInt32(nSplitData[3]);
                                                            }
                                                            catch
                                                            {
                                                                strSymbol = Convert.ToString(nSplitData[3]);
                                                            }
                                                            break;
                                                        }
                                                }
                                            }
                                            else if (f_objArbitrageWatch.m_strSelectedConfiguration == "FWD ME/MCX-SX" ||
                                                f_objArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/FWD ME")
                                            {
                                                nSegmentType = Convert.ToInt32(nSplitData[0]);
                                                nMarketType = Convert.ToInt32(nSplitData[1]);

                                                switch (nSegmentType)
                                                {
                                                    // Entries for FaoME always take field 3 as the
                                                    // symbol, with no series parsing.
                                                    case CCommonConstants.FaoME:
                                                        {
                                                            nToken = Convert.ToInt32(nSplitData[2]);
                                                            strSymbol = Convert.ToString(nSplitData[3]);
                                                            break;
                                                        }

                                                    // MCX-SX DVM entries use the series-or-symbol
                                                    // parsing from field 3.
                                                    case CCommonConstants.MCX_SX_DVM:
                                                        {
                                                            nToken = Convert.ToInt32(nSplitData[2]);
                                                            try
                                                            {
                                                                if (Convert.ToInt32(nSplitData[3]) > 0)
                                                                    nSeriesType = Convert.ToInt32(nSplitData[3]);
                                                            }
                                                            catch
                                                            {
                                                                strSymbol = Convert.ToString(nSplitData[3]);
                                                            }
                                                            break;
                                                        }
                                                }
                                            }
                                            else if (f_objArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/FWD ME" ||
                                                f_objArbitrageWatch.m_strSelectedConfiguration == "FWD ME/NSE-CUR")
                                            {
                                                // Same scheme for the NSE-CUR/FWD ME pair: segment
                                                // and market from fields 0 and 1, then per-segment
                                                // parsing.
                                                nSegmentType = Convert.ToInt32(nSplitData[0]);
                                                nMarketType = Convert.ToInt32(nSplitData[1]);
                                                switch (nSegmentType)
                                                {
                                                    case CCommonConstants.FaoME:
                                                        {
                                                            nToken = Convert.ToInt32(nSplitData[2]);
                                                            strSymbol = Convert.ToString(nSplitData[3]);
                                                            break;
                                                        }

                                                    case CCommonConstants.CURFUT:
                                                        {
                                                            nToken = Convert.ToInt32(nSplitData[2]);
                                                            // CURFUT entries get the fixed symbol "USDINR"
                                                            // whatever field 3 holds, so duplicates among them
                                                            // are judged by that symbol below.
                                                            strSymbol = "USDINR";
                                                            break;
                                                        }
                                                }
                                            }
                                            else if (f_objArbitrageWatch.m_strSelectedConfiguration == "MCX-SX/NSE-CUR"
                                              || f_objArbitrageWatch.m_strSelectedConfiguration == "NSE-CUR/MCX-SX")
                                            {
                                                // Same scheme for the MCX-SX/NSE-CUR pair; here
                                                // CURFUT entries also have their text rewritten into
                                                // a key.
                                                nSegmentType = Convert.ToInt32(nSplitData[0]);
                                                nMarketType = Convert.ToInt32(nSplitData[1]);
                                                switch (nSegmentType)
                                                {
                                                    case CCommonConstants.MCX_SX_DVM:
                                                        {
                                                            nToken = Convert.ToInt32(nSplitData[2]);
                                                            try
                                                            {
                                                                if (Convert.ToInt32(nSplitData[3]) > 0)
                                                                    nSeriesType = Convert.ToInt32(nSplitData[3]);
                                                            }
                                                            catch
                                                            {
                                                                strSymbol = Convert.ToString(nSplitData[3]);
                                                            }
                                                            break;
                                                        }

                                                    case CCommonConstants.CURFUT:
                                                        {
                                                            nToken = Convert.ToInt32(nSplitData[2]);
                                                            strSymbol = "USDINR";
                                                            // In this configuration only, a CURFUT entry's text
                                                            // is overwritten with a key built by the NCX FAO
                                                            // CreateKey. It uses the BOLT market, field 4 as
                                                            // expiry, strike 0 and option type "XX", and this
                                                            // key rather than the file text is what gets
                                                            // collected.
                                                            if (-1 == CNCXFAOTouchlineDetail.CreateKey(nSegmentType, CCommonConstants.BOLT,
                                                                            nToken, System.Text.Encoding.ASCII.GetBytes(strSymbol),
                                                                            Convert.ToInt32(nSplitData[4]), 0, System.Text.Encoding.ASCII.GetBytes("XX"),
                                                                            ref strRemainingData))
                                                            {
                                                                // A failed key aborts the whole load with -1, after
                                                                // the form has already been cleared.
                                                                TickerPlant_Common.CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs", " AddOrUpdateNCXFAOTouchlineDetail()", " CreateKey() Failed.", 16);
                                                                return -1;
                                                            }

                                                            break;
                                                        }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //Its a NSE-CM Equity Scrip
                                            // This is Equity Scrip for CM which do not contains | in token structure
                                            nToken = Convert.ToInt32(strRemainingData);
                                            // A bare token is treated as an NSE-CM equity scrip
                                            // with series 0. Segment and market are not parsed for
                                            // it and keep the previous entry's values.
                                            nSeriesType = 0;
                                        }

                                        // Only entries for which
                                        // CheckListingOnSelectedConfiguration returns 0 are
                                        // collected; others are silently skipped.
                                        if (CheckListingOnSelectedConfiguration(nSegmentType, nMarketType, nToken, nSeriesType, strSymbol, f_objArbitrageWatch.m_strSelectedConfiguration) == 0)
                                        {
                                            string sScript = "";
                                            bool bScripExists = false;

                                            // Entries that carry a symbol are de-duplicated: the
                                            // symbol is compared with the last '|' field of each
                                            // entry already collected. Entries without a symbol
                                            // are always added.
                                            if (strSymbol != "")
                                            {
                                                for (int nIndex = 0; nIndex < objArlRemainingData.Count; nIndex++)
                                                {
                                                    // Example: if "a|b|c|GOLD" is already collected, a
                                                    // later entry whose parsed symbol is "GOLD" is not
                                                    // added. The comparison is exact and case-sensitive.
                                                    sScript = objArlRemainingData[nIndex].ToString();
                                                    string[] nScriptData = sScript.Split('|');
                                                    sScript = nScriptData[nScriptData.Length - 1];

                                                    if (sScript.Equals(strSymbol))
                                                    {
                                                        bScripExists = true;
                                                        break;
                                                    }
                                                }
                                                if (!bScripExists)
                                                    objArlRemainingData.Add(strRemainingData);
                                            }
                                            else
                                                objArlRemainingData.Add(strRemainingData);
                                        }

                                    }

                                }
                                // The whole collected list is validated in one call against the
                                // portfolio name and configuration. On -1 a fatal error is logged
                                // and -1 returned, with the form left cleared and unnamed.
                                if (-1 == CheckPortfolioIntegrity(f_objArbitrageWatch, f_strPortfolioName, objArlRemainingData, f_objArbitrageWatch.m_strSelectedConfiguration))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", " CheckPortfolioIntegrity() Failed.", CCommonConstants.FATAL_ERROR);
                                    return -1;
                                }

                                // Reached only after validation succeeds, so the name and title
                                // are set only for a portfolio that passed the integrity check.
                                f_objArbitrageWatch.PortfolioName = f_strPortfolioName;
                                f_objArbitrageWatch.SetMarketWatchTitle(f_strPortfolioName);
                                // Scrips are pushed to the watch only when a configuration is
                                // selected and at least one entry survived. The list is then
                                // cleared.
                                if (f_objArbitrageWatch.m_strSelectedConfiguration != "")
                                {
                                    if (objArlRemainingData.Count > 0)
                                        ProcessArbitrageWatchConfiguredScrip(objArlRemainingData);
                                    objArlRemainingData.Clear();
                                }
                            }

                        }

                    }

                }
            }
            // Returns 0 for a loaded portfolio and also when the file or the named element is
            // missing; -1 is returned only from the two failure paths above.
            return 0;
        }
    }
}
