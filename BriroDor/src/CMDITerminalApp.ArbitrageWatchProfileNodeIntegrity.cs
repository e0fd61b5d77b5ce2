/*
 * Decides whether loading a saved arbitrage-watch profile would push market-watch broadcast
 * subscriptions past the configured limit. CheckPortfolioIntegrity walks the "DATA" children of
 * the profile node, parses each pipe-delimited record and, per market type, segment and category,
 * checks the user's privileges, optionally re-resolves a rolling expiry and builds a broadcast key
 * with that market's CreateKey. Each key is tested against the shared broadcast monitor and the
 * watch's list view, and matching records raise a running count. That count is added to the
 * form-wide sent-broadcast total less the watch's own end-scrip count, and the sum is compared
 * with the form's limit field. On overflow it shows a warning box and returns -1; otherwise it
 * returns 0, so callers branch on the returned short.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Media;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography.X509Certificates;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CMOTSNews;
using TickerPlant_INTL_FOREX;
using TickerPlant_UI;
using TickerPlant_NCDEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MCX;
using TickerPlant_ICEX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_TPContentsNews;
using TickerPlant_NorviNor;
using TickerPlant_AgriWatch;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_MoneyMarket;
using SelveLor;
using DalvaRix;
using TickerPlant_MutualFund;
using VelviNor;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using NorviNor;
using TickerPlant_Insurance;
using TickerPlant_BSEINX;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TordaVia;
using System.Resources;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using System.Drawing.Drawing2D;
using Panel = System.Windows.Forms.Panel;
using System.Linq;
using TickerPlant_DCE;
using System.Diagnostics.CodeAnalysis;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        #region TERMINAL_ALERT
        /// <summary>
        /// Returns 0 when the profile fits within the market-watch broadcast limit or has no child
        /// nodes, and -1 either after the limit warning box or when an NSE F&amp;O key cannot be
        /// built. It reads the form-level privilege object, broadcast monitor, timestamp,
        /// sent-broadcast counter and limit, and it changes none of them.
        /// </summary>
        public short CheckPortfolioIntegrity(TickerPlant_UI.CfrmArbitrageWatch f_objArbitrageWatch, XmlNode f_objProfileNode)
        {
            // Only the NSE F&O key-failure path sets this to -1 and returns it. The limit check
            // returns its -1 literal directly.
            short nRetVal = 0;
            TickerPlant_UI.CListViewControl objPortfolioLv = null;
            int nPortfolioScripsCount = 0;
            // Overwritten by GetEndScripCount for the given watch. The final check subtracts this
            // value from m_nBCastSentForMarketWatch.
            int nMarketWatchScripsCount = -1;
            // Counts records that meet one of the two monitor conditions tested after each
            // CreateKey. This value, not nPortfolioScripsCount, is what the final limit formula
            // adds.
            int nDuplicateScripsCount = 0;
            objPortfolioLv = f_objArbitrageWatch.MarketWatchListView;

            if (f_objArbitrageWatch != null)
            {
                // The end-scrip count of this watch is subtracted from the form-wide sent total
                // before the profile's counted records are added back.
                nMarketWatchScripsCount = GetEndScripCount(f_objArbitrageWatch);
            }

            int nCount = 0;
            // Expiry variables are reassigned in every branch that reads them. Their meaning
            // shifts by market: NSE F&O keys on nExpiry1, while the MCX, NCDEX and ACE branches
            // check nExpiry2.
            int nMarketType, nSegmentType, nCategory, nScripCode, nExpiry1, nExpiry2, nExpiry3;
            // Shared by every record and passed by ref to each CreateKey. Each successful call
            // overwrites it before it is trimmed and looked up, so a stale key is never tested.
            string strKey = "";

            // Declared outside the loop and filled by ref from CheckForExpiry, so its value
            // carries from one record to the next. Market types 2, 9, 60 and 40 reset it to 1
            // before use.
            short nRequiredForCheckExpiry = 0;

            XmlNode xnPfolioListNode = f_objProfileNode;
            // A profile node without children skips both the loop and the limit check, so the
            // method returns 0 with no warning.
            if (xnPfolioListNode.HasChildNodes == true)
            {

                foreach (XmlNode xnCurNode in xnPfolioListNode)
                {
                    // Only children named exactly "DATA" are examined. Comments, whitespace nodes
                    // and other element names are passed over without affecting any count.
                    if (xnCurNode.Name == "DATA")
                    {
                        // Reset per record so a contract-type prefix parsed from an earlier record
                        // cannot trigger an expiry lookup for a record that has none.
                        nCount = 0;

                        string[] arrNodesOne = null;
                        string strDelimiterOne = "";
                        string strPfolioScrip = xnCurNode.InnerText;

                        // Placeholder rows whose text begins with "Blank" are neither parsed nor
                        // counted.
                        if (strPfolioScrip.StartsWith("Blank"))
                        {
                            continue;
                        }
                        else
                        {
                            // An optional "N@@record" prefix selects a rolling expiry. For
                            // "3@@2|1|1|..." nCount becomes 3 and the record becomes "2|1|1|...".
                            // A non-numeric prefix makes Convert.ToInt32 throw, and only the text
                            // between the first and second "@@" is kept as the record.
                            if (xnCurNode.InnerText.Contains("@@"))
                            {
                                nCount = Convert.ToInt32(strPfolioScrip.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                strPfolioScrip = strPfolioScrip.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }
                        }
                        strDelimiterOne = "|";
                        // Fields 0 to 2 are always market type, segment and category. Later
                        // positions differ per market, as noted in each branch. A record with too
                        // few fields throws IndexOutOfRangeException when a missing index is read.
                        arrNodesOne = strPfolioScrip.Split(strDelimiterOne[0]);

                        nMarketType = Convert.ToInt32(arrNodesOne[0]);
                        nSegmentType = Convert.ToInt32(arrNodesOne[1]);
                        nCategory = Convert.ToInt32(arrNodesOne[2]);
                        // A continue inside this switch jumps to the next DATA node of the
                        // foreach, so a skipped record raises neither counter. Market types
                        // without a case here fall out of the switch and are ignored.
                        switch (nMarketType)
                        {
                            // Market 3 handles segment 1 only, with category 1 and category 3
                            // taking different key builders. Any other segment or category reaches
                            // the break uncounted.
                            case 3:
                                if (nSegmentType == 1)
                                {
                                    if (nCategory == 1)
                                    {
                                        // A result of 0 from IsUserPrivilegesAllowed means the
                                        // record is dropped. The record is then excluded from the
                                        // subscription count, not reported as an error.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) == 0)
                                        {
                                            continue;
                                        }
                                        // Layout for this market: field 3 is the scrip code. No
                                        // symbol or expiry is needed for the key.
                                        nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                        // A -1 from CreateKey only skips this record. Across the
                                        // whole method, only the NSE F&O branch treats key failure
                                        // as fatal.
                                        if (-1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(nMarketType, nSegmentType, nScripCode, ref strKey))
                                        {
                                            continue;
                                        }
                                        // The key is trimmed before every lookup because CreateKey
                                        // may pad it. A 0 from IsKeyExistForFixedBCast counts the
                                        // record. Otherwise it still counts when IsLastInstances
                                        // returns 1 and the watch list view already holds an item
                                        // with that key. The else-if keeps the increment to at
                                        // most one per record.
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                        {
                                            nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                        }
                                        else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                        {
                                            nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                        }
                                        // Incremented for every record that reaches this point,
                                        // whether or not it was counted above.
                                        nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                    }
                                    else if (nCategory == 3)
                                    {
                                        // The record is skipped only when both privilege pairs
                                        // (3,1) and (3,5) are refused, so either one is enough.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) == 0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 5) == 0)
                                        {
                                            continue;
                                        }
                                        nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                        // Category 3 builds its key with CBSEEQIndicesInfo from
                                        // the same three numbers used by category 1.
                                        if (-1 == TickerPlant_BSE.CBSEEQIndicesInfo.CreateKey(nMarketType, nSegmentType, nScripCode, ref strKey))
                                        {
                                            continue;
                                        }
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                        {
                                            nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                        }
                                        else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                        {
                                            nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                        }
                                        nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                    }
                                }
                                // Ends market 3. Segment 1 records with a category other than 1 or
                                // 3, and every other segment, reach here without being counted.
                                break;
                            case 4:
                                // Market 4 dispatches on segment. Segments 2, 4, 5 and 6 check
                                // privilege before category, while segment 1 checks it inside each
                                // category.
                                switch (nSegmentType)
                                {
                                    case 1:
                                        if (nCategory == 1)
                                        {
                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 0)
                                            {
                                                continue;
                                            }
                                            nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                            // Field 4 is the symbol, converted to ASCII bytes. The
                                            // key also takes the constant byte for the character
                                            // 'N'.
                                            byte[] arrSymbol = Encoding.ASCII.GetBytes(arrNodesOne[4]);

                                            if (-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(nMarketType, nSegmentType, nScripCode, arrSymbol, System.Convert.ToByte('N'), ref strKey))
                                            {
                                                continue;
                                            }
                                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                            {
                                                nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                            }
                                            else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                            {
                                                nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                            }
                                            nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                        }
                                        else if (nCategory == 2)
                                        {
                                            // As with category 3 of market 3, either privilege
                                            // (4,1) or (4,7) lets the record through.
                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7) == 0)
                                            {
                                                continue;
                                            }
                                            nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                            if (-1 == TickerPlant_NSE.CNSEEQIndexInfo.CreateKey(nMarketType, nSegmentType, nScripCode, ref strKey))
                                            {
                                                continue;
                                            }
                                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                            {
                                                nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                            }
                                            else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                            {
                                                nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                            }
                                            nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                        }
                                        break;

                                    case 2:
                                        // Every segment-2 record needs privilege (4,2). Refusal
                                        // skips it before any field beyond category is parsed.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) == 0)
                                        {
                                            continue;
                                        }
                                        // Layout: field 3 is the scrip code, 4 the symbol, 5
                                        // expiry one, 6 expiry two and 7 the instrument, read as
                                        // ASCII bytes.
                                        byte[] arrFAOSymbol = Encoding.ASCII.GetBytes(arrNodesOne[4]);
                                        byte[] arrFAOInstrument = Encoding.ASCII.GetBytes(arrNodesOne[7]);
                                        nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                        nExpiry2 = Convert.ToInt32(arrNodesOne[6]);
                                        nExpiry1 = Convert.ToInt32(arrNodesOne[5]);
                                        string expByVal = arrNodesOne[4].ToString();
                                        // With a prefix, the expiry list for this symbol is
                                        // fetched into an ArrayList, and the contract type
                                        // matching nCount picks position 0, 1 or 2. For a list [a,
                                        // b, c] and the type SINGLE_STOCK_FUTURES, nExpiry1
                                        // becomes b. A list too short for the position, or an
                                        // nCount matching none of the three types, keeps the
                                        // stored field 5.
                                        if (nCount > 0)
                                        {
                                            ArrayList arrExpiryOut = new ArrayList();
                                            m_objfrmPortfolio_m_eventGetExpiry(nMarketType, nSegmentType, expByVal, nScripCode, ref arrExpiryOut);

                                            if (nCount == Convert.ToInt32(CCommonConstants.ContractType.INDEX_FUTURES))
                                            {
                                                if (arrExpiryOut.Count > 0)
                                                {
                                                    nExpiry1 = Convert.ToInt32(arrExpiryOut[0]);
                                                }
                                            }
                                            else if (nCount == Convert.ToInt32(CCommonConstants.ContractType.SINGLE_STOCK_FUTURES))
                                            {
                                                if (arrExpiryOut.Count > 1)
                                                {
                                                    nExpiry1 = Convert.ToInt32(arrExpiryOut[1]);
                                                }
                                            }
                                            else if (nCount == Convert.ToInt32(CCommonConstants.ContractType.OPTIONS))
                                            {
                                                if (arrExpiryOut.Count > 2)
                                                {
                                                    nExpiry1 = Convert.ToInt32(arrExpiryOut[2]);
                                                }
                                            }

                                        }
                                        // A zero expiry bypasses the expiry check completely, so
                                        // such a record is always keyed and tested.
                                        if (nExpiry1 != 0)
                                        {
                                            // The record is skipped if CheckForExpiry returns -1
                                            // or sets the flag to 0. Since this branch does not
                                            // preset the flag, the value passed in is whatever an
                                            // earlier record left.
                                            if (-1 == CCommonFunctions.CheckForExpiry(nMarketType, m_nTimeStamp, nExpiry1, ref nRequiredForCheckExpiry) || nRequiredForCheckExpiry == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        // Unlike every other branch, a key failure here writes an
                                        // error log entry and returns -1 at once. The limit check
                                        // and its warning box are never reached, and later records
                                        // are not examined.
                                        if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(nMarketType, nSegmentType, nScripCode, arrFAOSymbol, nExpiry1, nExpiry2, arrFAOInstrument, ref strKey))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)1);
                                            nRetVal = -1;
                                            return nRetVal;
                                        }
                                        if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                        {
                                            nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                        }
                                        else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                        {
                                            nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                        }
                                        nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                        break;

                                    case 4:
                                        // Privilege (4,4) is checked before category, so a
                                        // permitted record with a category other than 1 falls to
                                        // the break without being counted.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 4) == 0)
                                        {
                                            continue;
                                        }
                                        if (nCategory == 1)
                                        {
                                            nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                            byte[] arrSymbol = Encoding.ASCII.GetBytes(arrNodesOne[4]);
                                            // Segment 4 builds its key with CNSEWDMScripInfo from
                                            // the scrip code in field 3 and the symbol bytes from
                                            // field 4.
                                            if (-1 == TickerPlant_NSE.CNSEWDMScripInfo.CreateKey(nMarketType, nSegmentType, nScripCode, arrSymbol, ref strKey))
                                            {
                                                continue;
                                            }
                                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                            {
                                                nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                            }
                                            else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                            {
                                                nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                            }
                                            nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                        }
                                        break;

                                    case 5:
                                        // Segment 5 mirrors segment 4 but requires privilege (4,5)
                                        // and builds its key with CNSECORPBONDBCASTScripInfo.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 5) == 0)
                                        {
                                            continue;
                                        }
                                        if (nCategory == 1)
                                        {
                                            nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                            byte[] arrSymbol = Encoding.ASCII.GetBytes(arrNodesOne[4]);
                                            if (-1 == TickerPlant_NSE.CNSECORPBONDBCASTScripInfo.CreateKey(nMarketType, nSegmentType, nScripCode, arrSymbol, ref strKey))
                                            {
                                                continue;
                                            }
                                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                            {
                                                nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                            }
                                            else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                            {
                                                nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                            }
                                            nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                        }
                                        break;

                                    case 6:
                                        // Segment 6 requires privilege (4,6) but reuses the
                                        // CNSEWDMScripInfo key builder from segment 4, with the
                                        // same field positions.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 6) == 0)
                                        {
                                            continue;
                                        }
                                        if (nCategory == 1)
                                        {
                                            nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                            byte[] arrSymbol = Encoding.ASCII.GetBytes(arrNodesOne[4]);
                                            if (-1 == TickerPlant_NSE.CNSEWDMScripInfo.CreateKey(nMarketType, nSegmentType, nScripCode, arrSymbol, ref strKey))
                                            {
                                                continue;
                                            }
                                            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                            {
                                                nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                            }
                                            else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                            {
                                                nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                            }
                                            nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                        }
                                        break;
                                }
                                // Leaves market 4. A segment not listed in the inner switch also
                                // ends up here, uncounted.
                                break;

                            case 2:
                                // Only segment 1 with privilege (2,1) proceeds. Any other segment
                                // is skipped before its category is read.
                                if (nSegmentType != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) == 0)
                                {
                                    continue;
                                }
                                if (nCategory == 1)
                                {
                                    // Preset to 1 so the expiry check below starts from a known
                                    // flag, whatever an earlier record set.
                                    nRequiredForCheckExpiry = 1;
                                    nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                    // Layout: field 3 is the scrip code, 4 expiry one, 5 expiry
                                    // two, 6 expiry three and 7 the instrument.
                                    nExpiry1 = Convert.ToInt32(arrNodesOne[4]);
                                    nExpiry2 = Convert.ToInt32(arrNodesOne[5]);
                                    if (nCount > 0)
                                    {
                                        SortedList arrGrpInfoOut = new SortedList();
                                        // For a rolling record, the SortedList overload is filled
                                        // using the text of the stored expiry one as the lookup
                                        // value. A SortedList orders entries by key, so positions
                                        // 0 to 2 are the three smallest keys.
                                        m_objfrmPortfolio_m_eventGetExpiry(nMarketType, nSegmentType, nExpiry1.ToString(), ref arrGrpInfoOut);

                                        if (nCount == Convert.ToInt32(CCommonConstants.ContractType.INDEX_FUTURES))
                                        {
                                            if (arrGrpInfoOut.Count > 0)
                                            {
                                                nExpiry2 = Convert.ToInt32(arrGrpInfoOut.GetKey(0));
                                                // The chosen key becomes nExpiry2. The value stored
                                                // under it is cast to an object array, and its first
                                                // element becomes nExpiry1. For keys [k0, k1, k2]
                                                // and the OPTIONS type, nExpiry2 is k2.
                                                nExpiry1 = Convert.ToInt32(((object[])(arrGrpInfoOut[nExpiry2]))[0].ToString());
                                            }
                                        }
                                        else if (nCount == Convert.ToInt32(CCommonConstants.ContractType.SINGLE_STOCK_FUTURES))
                                        {
                                            if (arrGrpInfoOut.Count > 1)
                                            {
                                                nExpiry2 = Convert.ToInt32(arrGrpInfoOut.GetKey(1));
                                                nExpiry1 = Convert.ToInt32(((object[])(arrGrpInfoOut[nExpiry2]))[0].ToString());
                                            }
                                        }
                                        else if (nCount == Convert.ToInt32(CCommonConstants.ContractType.OPTIONS))
                                        {
                                            if (arrGrpInfoOut.Count > 2)
                                            {
                                                nExpiry2 = Convert.ToInt32(arrGrpInfoOut.GetKey(2));
                                                nExpiry1 = Convert.ToInt32(((object[])(arrGrpInfoOut[nExpiry2]))[0].ToString());
                                            }
                                        }

                                    }
                                    // The expiry check runs on nExpiry2, not nExpiry1. A -1 return
                                    // or a 0 flag drops the record.
                                    if (-1 == CCommonFunctions.CheckForExpiry(nMarketType, m_nTimeStamp, nExpiry2, ref nRequiredForCheckExpiry) || nRequiredForCheckExpiry == 0)
                                    {
                                        continue;
                                    }
                                    nExpiry3 = Convert.ToInt32(arrNodesOne[6]);
                                    byte[] arrInstrument = Encoding.ASCII.GetBytes(arrNodesOne[7]);
                                    // The MCX key combines scrip code, all three expiries and the
                                    // instrument bytes, so a re-resolved expiry produces a
                                    // different key from the stored one.
                                    if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nMarketType, nSegmentType, nScripCode, nExpiry1, nExpiry2, nExpiry3, arrInstrument, ref strKey))
                                    {
                                        continue;
                                    }
                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                    {
                                        nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                    }
                                    else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                    {
                                        nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                    }
                                    nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                }
                                break;

                            case 9:
                                if (nSegmentType != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) == 0)
                                {
                                    continue;
                                }
                                if (nCategory == 1)
                                {
                                    // Market 9 mirrors market 2: segment 1 and privilege (9,1)
                                    // only, with the flag preset to 1.
                                    nRequiredForCheckExpiry = 1;
                                    nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                    byte[] arrSymbol = Encoding.ASCII.GetBytes(arrNodesOne[4]);
                                    // Layout: field 3 is the scrip code, 4 the symbol, 5 expiry
                                    // two, 6 expiry three, 7 the instrument and 9 a symbol flag.
                                    // Field 8 is not read.
                                    byte[] arrSymbolFlag = Encoding.ASCII.GetBytes(arrNodesOne[9]);
                                    nExpiry2 = Convert.ToInt32(arrNodesOne[5]);
                                    if (nCount > 0)
                                    {
                                        // The lookup text is the symbol flag with trailing null
                                        // characters removed, passed to the SortedList overload of
                                        // the expiry event.
                                        string str = CCommonFunctions.RemoveTrailingNullChar(arrSymbolFlag);
                                        SortedList arrDTExpiry = new SortedList();
                                        m_objfrmPortfolio_m_eventGetExpiry(nMarketType, nSegmentType, str, ref arrDTExpiry);

                                        if (nCount == Convert.ToInt32(CCommonConstants.ContractType.INDEX_FUTURES))
                                        {
                                            if (arrDTExpiry.Count > 0)
                                            {
                                                nExpiry2 = Convert.ToInt32(arrDTExpiry.GetKey(0));
                                                // Besides taking the chosen key as nExpiry2, the
                                                // first element of that entry's value array replaces
                                                // the symbol-flag bytes that go into the key.
                                                arrSymbolFlag = Encoding.ASCII.GetBytes(((object[])(arrDTExpiry[nExpiry2]))[0].ToString());
                                            }
                                        }
                                        else if (nCount == Convert.ToInt32(CCommonConstants.ContractType.SINGLE_STOCK_FUTURES))
                                        {
                                            if (arrDTExpiry.Count > 1)
                                            {
                                                nExpiry2 = Convert.ToInt32(arrDTExpiry.GetKey(1));
                                                arrSymbolFlag = Encoding.ASCII.GetBytes(((object[])(arrDTExpiry[nExpiry2]))[0].ToString());
                                            }
                                        }
                                        else if (nCount == Convert.ToInt32(CCommonConstants.ContractType.OPTIONS))
                                        {
                                            if (arrDTExpiry.Count > 2)
                                            {
                                                nExpiry2 = Convert.ToInt32(arrDTExpiry.GetKey(2));
                                                arrSymbolFlag = Encoding.ASCII.GetBytes(((object[])(arrDTExpiry[nExpiry2]))[0].ToString());
                                            }
                                        }

                                    }

                                    // As in market 2, the check runs on nExpiry2 after any roll. A
                                    // -1 return or a 0 flag skips the record.
                                    if (-1 == CCommonFunctions.CheckForExpiry(nMarketType, m_nTimeStamp, nExpiry2, ref nRequiredForCheckExpiry) || nRequiredForCheckExpiry == 0)
                                    {
                                        continue;
                                    }
                                    nExpiry3 = Convert.ToInt32(arrNodesOne[6]);
                                    byte[] arrInstrument = Encoding.ASCII.GetBytes(arrNodesOne[7]);
                                    // The NCDEX key uses the symbol, nExpiry2, nExpiry3, the
                                    // instrument, the constant 'N' byte and the possibly replaced
                                    // symbol flag.
                                    if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(nMarketType, nSegmentType, nScripCode, arrSymbol, nExpiry2, nExpiry3, arrInstrument, System.Convert.ToByte('N'), arrSymbolFlag, ref strKey))
                                    {
                                        continue;
                                    }
                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                    {
                                        nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                    }
                                    else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                    {
                                        nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                    }
                                    nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                }
                                break;

                            case 60:
                                if (nSegmentType != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1) == 0)
                                {
                                    continue;
                                }
                                if (nCategory == 1)
                                {
                                    nRequiredForCheckExpiry = 1;
                                    nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                    // Layout for market 60: field 3 is the scrip code, 4 the scrip
                                    // name and 5 the symbol. Field 5 is kept both as bytes for the
                                    // key and as text for the lookup.
                                    byte[] arrSymbol = Encoding.ASCII.GetBytes(arrNodesOne[5]);
                                    string strSymbol = arrNodesOne[5];
                                    // Starts at 0 and changes only when a rolling lookup returns
                                    // enough entries. Otherwise the expiry check below runs on 0.
                                    nExpiry2 = 0;
                                    byte[] arrScripName = Encoding.ASCII.GetBytes(arrNodesOne[4]);

                                    if (nCount > 0)
                                    {
                                        SortedList arrDTExpiry = new SortedList();
                                        // The symbol text drives the lookup. Only the chosen key
                                        // is used, and the stored values are ignored in this
                                        // branch.
                                        m_objfrmPortfolio_m_eventGetExpiry(nMarketType, nSegmentType, strSymbol, ref arrDTExpiry);

                                        if (nCount == Convert.ToInt32(CCommonConstants.ContractType.INDEX_FUTURES))
                                        {
                                            if (arrDTExpiry.Count > 0)
                                            {
                                                nExpiry2 = Convert.ToInt32(arrDTExpiry.GetKey(0));
                                            }
                                        }
                                        else if (nCount == Convert.ToInt32(CCommonConstants.ContractType.SINGLE_STOCK_FUTURES))
                                        {
                                            if (arrDTExpiry.Count > 1)
                                            {
                                                nExpiry2 = Convert.ToInt32(arrDTExpiry.GetKey(1));
                                            }
                                        }
                                        else if (nCount == Convert.ToInt32(CCommonConstants.ContractType.OPTIONS))
                                        {
                                            if (arrDTExpiry.Count > 2)
                                            {
                                                nExpiry2 = Convert.ToInt32(arrDTExpiry.GetKey(2));
                                            }
                                        }
                                    }

                                    // The expiry only decides whether the record is kept. It is
                                    // not an input to the ACE key built next.
                                    if (-1 == CCommonFunctions.CheckForExpiry(nMarketType, m_nTimeStamp, nExpiry2, ref nRequiredForCheckExpiry) || nRequiredForCheckExpiry == 0)
                                    {
                                        continue;
                                    }

                                    // The ACE key is built from the scrip code, the scrip name
                                    // bytes and the symbol bytes.
                                    if (-1 == TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(nMarketType, nSegmentType, nScripCode, arrScripName, arrSymbol, ref strKey))
                                    {
                                        continue;
                                    }
                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                    {
                                        nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                    }
                                    else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                    {
                                        nDuplicateScripsCount = nDuplicateScripsCount + 1;
                                    }
                                    nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                }
                                break;
                            case 40:
                                // Market 40 accepts only segment 1 with privilege (40,1).
                                if (nSegmentType != 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(40, 1) == 0)
                                {
                                    continue;
                                }
                                if (nCategory == 1)
                                {
                                    nRequiredForCheckExpiry = 1;
                                    nScripCode = Convert.ToInt32(arrNodesOne[3]);
                                    byte[] arrSymbol = Encoding.ASCII.GetBytes(arrNodesOne[5]);
                                    // Layout: field 3 is the scrip code, 4 a curve number and 5
                                    // the symbol. This branch has no expiry lookup or expiry
                                    // check.
                                    int nCurve = Convert.ToInt32(arrNodesOne[4]);

                                    // The NSEL spot key combines scrip code, curve and symbol
                                    // bytes. A failure skips the record, as in most other
                                    // branches.
                                    if (-1 == TickerPlant_NSEL.CNSELSPOTTouchlineDetail.CreateKey(nMarketType, nSegmentType, nScripCode, nCurve, arrSymbol, ref strKey))
                                    {
                                        continue;
                                    }
                                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                                    { nDuplicateScripsCount = nDuplicateScripsCount + 1; }
                                    else if ((1 == m_objControlBCastMonitor.IsLastInstances(strKey.Trim())) && (objPortfolioLv.Items.ContainsKey(strKey.Trim())))
                                    { nDuplicateScripsCount = nDuplicateScripsCount + 1; }
                                    nPortfolioScripsCount = nPortfolioScripsCount + 1;
                                }
                                break;
                        }

                    }
                }

                // Subtracts this watch's own end-scrip count from the form-wide sent total, adds
                // the counted records and compares the result with the limit. For example, with
                // 100 sent, 20 for this watch, 30 counted and a limit of 100, the result is 110,
                // which exceeds the limit.
                if (((m_nBCastSentForMarketWatch - nMarketWatchScripsCount) + nDuplicateScripsCount) > m_nMaxBCastLimitFoMarketwatch)
                {

                    // Modal warning shown only on overflow. The method itself changes no
                    // subscription state.
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning -1 leaves the decision to stop loading the profile to the caller.
                    return -1;
                }
            }
            // Reached when the limit holds, or when the profile node has no children at all.
            return 0;
        }
        #endregion

    }
}
