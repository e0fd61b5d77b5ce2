/*
 * Reads a user's saved portfolio file and turns each of its DATA rows into lookup keys for the
 * query-module output form. The file is looked for first in the user's Bulk Deal portfolio folder,
 * then in Market Watch, and is parsed as XML. Each row is split on '|' into exchange, segment,
 * market type and exchange-specific fields. A switch on the exchange code checks the user's
 * privilege, can swap the stored expiry for the current, next or far one, drops expired contracts
 * and builds a key. Each accepted key is added, without duplicates, to the form's collection and
 * to a short-key list.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_QueryModule;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_TPContributors;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Fills two outputs from one portfolio file. The form's m_objProfileKeyCollection maps
        /// each full instrument key to the row's original text. f_objKeyArrayList gets
        /// exchange|segment|contract-type strings. Both are only added to and never cleared, so
        /// calling this for several portfolios merges their keys and skips those already present.
        /// Both return paths yield 0, including the one for a missing file, so success shows only
        /// in the two outputs. Nothing here catches exceptions: an unreadable file, malformed XML,
        /// a non-numeric field or a row with too few '|' fields throws out to the caller.
        /// </summary>
        public short ProcessQueryModulePortfolioInfo(
            CFrmQueryModuleOutput f_objFrmQueryModuleOutput,
            string f_strPortfolioName,
            ref ArrayList f_objKeyArrayList)
        {
            // Exchange code, segment and market type are overwritten from fields 0, 1 and 2 of
            // every non-blank DATA row before the switch reads them, so no value carries over from
            // one row to the next.
            int l_nExchangeCode = 0;
            int l_nSegment = 0;
            int l_nMarketType = 0;
            // Holds the Bulk Deal path first, and is replaced by the Market Watch path only when
            // the fallback below is taken.
            string l_strFilePath = "";
            // A fresh document is created on each call, so nothing parsed by an earlier call
            // affects this one.
            XmlDocument l_objXmlDocument = new XmlDocument();
            XmlNodeList l_objXmlNodeList = null;
            XmlNode l_objXmlNode = null;

            l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" +
                m_strUserId + "\\Portfolio\\Bulk Deal\\" + f_strPortfolioName + ".pf";

            // The code falls back to Market Watch only when the name is non-empty and the Bulk
            // Deal file is missing. With an empty name both existence checks are skipped, and the
            // code goes straight on to read the Bulk Deal path ending in "\.pf".
            if(((f_strPortfolioName != "") && (File.Exists(l_strFilePath) == false)))
            {
                // The Market Watch candidate uses the same user folder and file name, differing
                // only in the subfolder.
                l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" +
                    m_strUserId + "\\Portfolio\\Market Watch\\" + f_strPortfolioName +
                    ".pf";

                // When neither folder holds the file, the miss is logged and the method ends
                // before touching either output.
                if(File.Exists(l_strFilePath) == false)
                {
                    // The log entry uses the broadcast-app file name, the text
                    // ProcessPortfolioInfo() and level 3.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                        "ProcessPortfolioInfo()", "Profile XML Not Exist .",
                        (short)3);

                    // This is the same 0 that a fully processed file returns, so the caller cannot
                    // tell a missing portfolio from an empty one by the result.
                    return 0;
                }
            }

            // With XmlResolver set to null, the document does not resolve external DTDs or
            // entities while loading, so only the file's own text is parsed.
            l_objXmlDocument.XmlResolver = null;
            // The whole file is read into one string and parsed with LoadXml. Text that is not
            // well-formed XML raises an XmlException, which leaves this method.
            l_objXmlDocument.LoadXml(File.ReadAllText(l_strFilePath));

            // A document with no child nodes produces no keys and falls through to the final
            // return.
            if(l_objXmlDocument.HasChildNodes == true)
            {
                // Rows are expected under an element whose tag equals the portfolio name.
                // GetElementsByTagName searches the whole tree, so if several elements carry that
                // tag, only the first in document order is used.
                l_objXmlNodeList = l_objXmlDocument.GetElementsByTagName(f_strPortfolioName);

                if(l_objXmlNodeList.Count > 0)
                {
                    l_objXmlNode = l_objXmlNodeList.Item(0);

                    // The portfolio element must have children. An element with no rows
                    // contributes nothing and the method returns 0.
                    if((f_strPortfolioName == l_objXmlNode.Name) &&
                        (l_objXmlNode.HasChildNodes == true))
                    {
                        // Only direct children of the portfolio element are visited, not nested
                        // descendants, and each is handled independently. A row that is skipped
                        // with continue does not stop the remaining rows from being read.
                        foreach(XmlNode l_objRowNode in l_objXmlNode)
                        {
                            // Children with any other name, including whitespace or comment nodes,
                            // are passed over without effect.
                            if(l_objRowNode.Name == "DATA")
                            {
                                string l_strKey = "";
                                int l_nPortfolioContractType = 0;
                                string l_strOriginalData = "";
                                string l_strValue;
                                // The untouched row text is kept in l_strOriginalData because it
                                // is the value stored against the full key. l_strValue may be cut
                                // down to the part after the contract-type prefix.
                                l_strOriginalData = l_strValue = l_objRowNode.InnerText;

                                // Rows whose text begins with Blank add nothing to either output
                                // and are not parsed at all.
                                if(l_strValue.StartsWith("Blank") == false)
                                {
                                    string[] l_strDummaySplit = null;
                                    // An optional prefix N@@ carries the portfolio contract type.
                                    // For text N@@rest, N becomes l_nPortfolioContractType and
                                    // rest is parsed below. Without the prefix the type stays 0,
                                    // so every expiry lookup further down is skipped and the
                                    // expiry or maturity stored in the row is used as is.
                                    if(l_objRowNode.InnerText.Contains("@@".ToString()) == true)
                                    {
                                        l_strDummaySplit = l_strValue.Split(new string[] { "@@" }, StringSplitOptions.None);
                                        // Convert.ToInt32 throws on a non-numeric prefix. If the
                                        // text holds a second @@, only the first two pieces are
                                        // used and everything after the second @@ is dropped.
                                        l_nPortfolioContractType = Convert.ToInt32(l_strDummaySplit[0]);
                                        l_strValue = l_strDummaySplit[1];
                                    }

                                    // Fields 0 to 2 always hold the exchange code, segment and
                                    // market type. What the later indices mean depends on the
                                    // exchange and segment, as read in each case, and a row
                                    // shorter than the highest index its branch reads throws
                                    // IndexOutOfRangeException.
                                    string[] l_strSplit = l_strValue.Split('|');
                                    string l_strTemp = "";
                                    l_nExchangeCode = Convert.ToInt32(l_strSplit[0]);
                                    l_nSegment = Convert.ToInt32(l_strSplit[1]);
                                    l_nMarketType = Convert.ToInt32(l_strSplit[2]);
                                    // The short key is built from the raw field text rather than
                                    // the parsed numbers, so fields E|S|M|... give "E|S" and a
                                    // leading zero in either field is kept. A contract-type number
                                    // is appended to it later so that it matches the full key's
                                    // suffix.
                                    l_strTemp = l_strSplit[0] + Convert.ToString('|') + l_strSplit[1];

                                    // Exchange codes with no case fall out of the switch and the
                                    // row adds nothing. Inside a case, a row whose segment or
                                    // market type matches no branch, or whose user lacks the
                                    // privilege, is likewise ignored without any log entry.
                                    switch(l_nExchangeCode)
                                    {
                                        case(int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_NCX:
                                            // NCX rows are taken only for segment 1, and only when
                                            // IsUserPrivilegesAllowed returns non-zero for NCX
                                            // segment 1.
                                            if((l_nSegment == 1) &&
                                                (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_NCX, 1) != 0))
                                            {
                                                // This branch compares the market type with the
                                                // NCDEX normal-market constant.
                                                if(l_nMarketType ==
                                                    CNCDEXConstants.NCDEX_MARKET_TYPE_NORMAL)
                                                {
                                                    // Field layout here is 3 category id, 4 commodity
                                                    // code, 5 expiry, 6 maturity, 7 instrument name.
                                                    // Expiry status starts at 1 and is replaced by
                                                    // CheckForExpiry below.
                                                    int l_nCategoryId = 0;
                                                    byte[] l_arrbyCommodityCode = null;
                                                    int l_nExpiry = 0;
                                                    int l_nMaturity = 0;
                                                    byte[] l_arrbyInstrumentName = null;
                                                    short l_nExpiryStatus = 1;

                                                    l_nCategoryId = Convert.ToInt32(l_strSplit[3]);
                                                    // Encoding.ASCII turns any non-ASCII character in
                                                    // the text field into '?', so the key is built from
                                                    // that byte form rather than the original
                                                    // characters.
                                                    l_arrbyCommodityCode = System.Text.Encoding.ASCII.GetBytes(l_strSplit[4]);
                                                    l_nExpiry = Convert.ToInt32(l_strSplit[5]);
                                                    l_nMaturity = Convert.ToInt32(l_strSplit[6]);
                                                    l_arrbyInstrumentName = System.Text.Encoding.ASCII.GetBytes(l_strSplit[7]);

                                                    // Only a row with a contract-type prefix looks up
                                                    // live expiries. The commodity code bytes are turned
                                                    // back into a string, trailing nulls removed, and
                                                    // passed with the category id to the ArrayList
                                                    // overload of the expiry lookup.
                                                    if(l_nPortfolioContractType > 0)
                                                    {
                                                        ArrayList l_objNCXExpiryList = new ArrayList();
                                                        m_objfrmPortfolio_m_eventGetExpiry(l_nExchangeCode, l_nSegment, CCommonFunctions.RemoveTrailingNullChar(l_arrbyCommodityCode), l_nCategoryId, ref l_objNCXExpiryList);

                                                        // The prefix is compared here against
                                                        // CCommonConstants.ContractType, but when the suffix
                                                        // is built it is compared against
                                                        // CQueryModuleConstants.InfoFeedContractType. How a
                                                        // given prefix is handled therefore depends on the
                                                        // numeric values of both enums.
                                                        if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_CURRENT))
                                                        {
                                                            // Current takes list position 0, next takes 1 and
                                                            // far takes 2. If the list is too short, for example
                                                            // far requested with only two expiries returned,
                                                            // l_nExpiry keeps the value from field 5.
                                                            if(l_objNCXExpiryList.Count > 0)
                                                            {
                                                                l_nExpiry = Convert.ToInt32(l_objNCXExpiryList[0]);
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_NEXT))
                                                        {
                                                            if(l_objNCXExpiryList.Count > 1)
                                                            {
                                                                l_nExpiry = Convert.ToInt32(l_objNCXExpiryList[1]);
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_FAR))
                                                        {
                                                            if(l_objNCXExpiryList.Count > 2)
                                                            {
                                                                l_nExpiry = Convert.ToInt32(l_objNCXExpiryList[2]);
                                                            }
                                                        }
                                                    }
                                                    // The row is dropped when CheckForExpiry returns -1
                                                    // or reports status 0 for this expiry against
                                                    // m_nTimeStamp, or when CreateKey returns -1.
                                                    // Because || short-circuits, CreateKey runs only for
                                                    // contracts that passed the expiry check, and
                                                    // l_strKey is filled only by that call.
                                                    if(-1 ==
                                                        CCommonFunctions.CheckForExpiry(
                                                        (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_NCX,
                                                        m_nTimeStamp,
                                                        l_nExpiry,
                                                        ref l_nExpiryStatus) ||
                                                        l_nExpiryStatus == 0 ||
                                                        -1 == CNCXFAOTouchlineDetail.CreateKey(l_nExchangeCode,
                                                        l_nSegment, l_nCategoryId, l_arrbyCommodityCode,
                                                        l_nExpiry, l_nMaturity, l_arrbyInstrumentName,
                                                        ref l_strKey))
                                                    {
                                                        continue;
                                                    }

                                                    // If the contract type equals INFOFEED_CT_CURRENT,
                                                    // the current suffix is used. Otherwise a positive
                                                    // maturity (field 6) selects far and anything else
                                                    // selects next. For example, a row whose type is not
                                                    // current and whose maturity is 0 ends with the next
                                                    // suffix.
                                                    if(l_nPortfolioContractType ==
                                                        Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_CURRENT))
                                                    {
                                                        // The same number is appended to both l_strKey and
                                                        // l_strTemp, so the full key and the short key
                                                        // always carry the same contract-type suffix.
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_CURRENT);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_CURRENT);
                                                    }
                                                    else if(l_nMaturity > 0)
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_FAR);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_FAR);
                                                    }
                                                    else
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_NEXT);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_NEXT);
                                                    }

                                                    // The key is added with the row's original text only
                                                    // if it is absent. When two rows resolve to the same
                                                    // key, the first row's text is kept and later ones
                                                    // are discarded.
                                                    if(f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                        Contains(l_strKey) == false)
                                                    {
                                                        f_objFrmQueryModuleOutput.m_objProfileKeyCollection.Add(
                                                            l_strKey, l_strOriginalData);
                                                    }

                                                    // ArrayList.Contains compares strings by value, so
                                                    // many rows on one exchange and segment collapse to
                                                    // a single short entry per suffix.
                                                    if(f_objKeyArrayList.Contains(l_strTemp) == false)
                                                    {
                                                        f_objKeyArrayList.Add(l_strTemp);
                                                    }
                                                }
                                            }

                                            // An NCX row with any segment other than 1 reaches
                                            // this break without producing a key.
                                            break;

                                        case(int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_MCX_SX:
                                            // MCX-SX is handled by three separate if blocks, for
                                            // segments 1, 3 and 4. A row has only one segment, so
                                            // at most one block runs, and each block makes its own
                                            // privilege check for its segment.
                                            if((l_nSegment == 1) &&
                                                (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_MCX_SX, 1) != 0))
                                            {
                                                if(l_nMarketType ==
                                                    CMCXSXConstants.MCXSX_MARKET_TYPE_NORMAL)
                                                {

                                                    // Segment 1 layout is 3 category id, 4 commodity
                                                    // code (integer), 5 instrument name, 6 maturity, 7
                                                    // instrument type. The name comes before maturity
                                                    // here, unlike the MCX layout. Expiry status starts
                                                    // at 0 in this branch.
                                                    short l_nExpiryStatus = 0;
                                                    int l_nCategoryId = Convert.ToInt32(l_strSplit[3]);
                                                    int l_nCommodityCode = Convert.ToInt32(l_strSplit[4]);
                                                    int l_nMaturity = Convert.ToInt32(l_strSplit[6]);
                                                    int l_nInstrumentType = Convert.ToInt32(l_strSplit[7]);
                                                    byte[] l_arrbyInstrumentName = System.Text.Encoding.ASCII.GetBytes(l_strSplit[5]);

                                                    // The lookup fills a SortedList keyed by maturity.
                                                    // SortedList keeps its keys in ascending order, so
                                                    // positions 0, 1 and 2 are the three lowest
                                                    // maturities returned.
                                                    if(l_nPortfolioContractType > 0)
                                                    {
                                                        SortedList l_objFAOTypeExpiryDetail = new SortedList();
                                                        m_objfrmPortfolio_m_eventGetExpiry(l_nExchangeCode, l_nSegment, l_nCommodityCode.ToString(), ref l_objFAOTypeExpiryDetail);

                                                        if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_CURRENT))
                                                        {
                                                            if(l_objFAOTypeExpiryDetail.Count > 0)
                                                            {
                                                                // The chosen maturity is used to fetch its value,
                                                                // and element 0 of that object[] replaces the
                                                                // commodity code, so the key is built with the code
                                                                // that belongs to that maturity. A list that is too
                                                                // short leaves both fields as read from the row.
                                                                l_nMaturity = Convert.ToInt32(l_objFAOTypeExpiryDetail.GetKey(0));
                                                                l_nCommodityCode = Convert.ToInt32(((object[])l_objFAOTypeExpiryDetail[l_nMaturity])[0].ToString());
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_NEXT))
                                                        {
                                                            if(l_objFAOTypeExpiryDetail.Count > 1)
                                                            {
                                                                l_nMaturity = Convert.ToInt32(l_objFAOTypeExpiryDetail.GetKey(1));
                                                                l_nCommodityCode = Convert.ToInt32(((object[])l_objFAOTypeExpiryDetail[l_nMaturity])[0].ToString());
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_FAR))
                                                        {
                                                            if(l_objFAOTypeExpiryDetail.Count > 2)
                                                            {
                                                                l_nMaturity = Convert.ToInt32(l_objFAOTypeExpiryDetail.GetKey(2));
                                                                l_nCommodityCode = Convert.ToInt32(((object[])l_objFAOTypeExpiryDetail[l_nMaturity])[0].ToString());
                                                            }
                                                        }
                                                    }
                                                    // In this branch the expiry check runs only when
                                                    // maturity is non-zero, so a row with maturity 0
                                                    // goes straight to key creation. For other
                                                    // maturities, a -1 from CheckForExpiry or an expiry
                                                    // status of 0 drops the row.
                                                    if( l_nMaturity != 0 && (-1 ==
                                                        CCommonFunctions.CheckForExpiry(
                                                        (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_MCX_SX,
                                                        m_nTimeStamp,
                                                        l_nMaturity,
                                                        ref l_nExpiryStatus) ||
                                                        l_nExpiryStatus == 0))
                                                    {
                                                        continue;
                                                    }

                                                    // Key creation is tested on its own here, so a
                                                    // failure is written to the log before the row is
                                                    // skipped.
                                                    if(-1 == CMCXSEFAOTouchlineDetail.CreateKey(l_nExchangeCode,
                                                        l_nSegment, l_nCategoryId, l_nCommodityCode,
                                                        l_arrbyInstrumentName, l_nMaturity, l_nInstrumentType,
                                                        ref l_strKey))
                                                    {
                                                        // The entry uses the alert-app file name, the method
                                                        // and message text shown, and level 1.
                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME,
                                                            "CheckPortfolioIntegrity()", "CMCXFAOScripDetail.CreateKey() Failed.",
                                                            (short)1);
                                                        continue;
                                                    }

                                                    // For this segment, the current type gives the
                                                    // current suffix. Otherwise a positive instrument
                                                    // type (field 7) selects far and anything else
                                                    // selects next.
                                                    if(l_nPortfolioContractType ==
                                                        Convert.ToInt32(CQueryModuleConstants.
                                                        InfoFeedContractType.INFOFEED_CT_CURRENT))
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_CURRENT);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.
                                                            InfoFeedContractType.INFOFEED_CT_CURRENT);
                                                    }
                                                    else if(l_nInstrumentType > 0)
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(
                                                            CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_FAR);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(
                                                            CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_FAR);
                                                    }
                                                    else
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(
                                                            CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_NEXT);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(
                                                            CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_NEXT);
                                                    }

                                                    // As in the other branches, the first row that
                                                    // yields this key decides the stored original text.
                                                    if(f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                        Contains(l_strKey) == false)
                                                    {
                                                        f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                            Add(l_strKey, l_strOriginalData);
                                                    }

                                                    // One short entry is kept per exchange, segment and
                                                    // suffix.
                                                    if(f_objKeyArrayList.Contains(l_strTemp) == false)
                                                    {
                                                        f_objKeyArrayList.Add(l_strTemp);
                                                    }
                                                }
                                            }

                                            // Segment 3 rows have no expiry handling. Any @@
                                            // prefix is stripped from the text but does not affect
                                            // the key.
                                            if((l_nSegment == 3) &&
                                                (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_MCX_SX, 3) != 0))
                                            {
                                                if(l_nMarketType ==
                                                    CMCXSXConstants.MCXSX_MARKET_TYPE_NORMAL)
                                                {


                                                    // Layout is 3 category id, 4 instrument type, 5
                                                    // symbol name. The instrument type is parsed as a
                                                    // short, so a value outside the Int16 range throws
                                                    // OverflowException.
                                                    int l_nCategoryId = Convert.ToInt32(l_strSplit[3]);
                                                    byte[] l_arrbySymbolName = System.Text.Encoding.ASCII.GetBytes(l_strSplit[5]);
                                                    short l_nInstrumentType = Convert.ToInt16(l_strSplit[4]);

                                                    // A -1 from the key builder skips the row without a
                                                    // log entry.
                                                    if(-1 ==
                                                        CMCXSEEQTouchlineDetail.CreateKey(
                                                        l_nExchangeCode,
                                                        l_nSegment,
                                                        l_nCategoryId,
                                                        l_arrbySymbolName,
                                                        l_nInstrumentType,
                                                        ref l_strKey))
                                                    {
                                                        continue;
                                                    }

                                                    // Rows without expiry always get the
                                                    // INFOFEED_CT_NONE suffix on both keys.
                                                    l_strKey = l_strKey + Convert.ToString('|') +
                                                        Convert.ToInt32(
                                                        CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_NONE);
                                                    l_strTemp = l_strTemp + Convert.ToString('|') +
                                                        Convert.ToInt32(
                                                        CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_NONE);

                                                    // Duplicate full keys keep the first row's original
                                                    // text.
                                                    if(f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                        Contains(l_strKey) == false)
                                                    {
                                                        f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                            Add(l_strKey, l_strOriginalData);
                                                    }

                                                    // The short key for this segment is always
                                                    // exchange|3|NONE, so it is added at most once per
                                                    // call.
                                                    if(f_objKeyArrayList.Contains(l_strTemp) == false)
                                                    {
                                                        f_objKeyArrayList.Add(l_strTemp);
                                                    }
                                                }
                                            }

                                            // Segment 4 needs its own segment-4 privilege and the
                                            // MCX-SX normal market type.
                                            if((l_nSegment == 4) &&
                                                (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_MCX_SX, 4) != 0))
                                            {
                                                if(l_nMarketType ==
                                                    CMCXSXConstants.MCXSX_MARKET_TYPE_NORMAL)
                                                {

                                                    // Layout is 3 category id, 4 scrip code, 5
                                                    // instrument name, 6 maturity, 7 instrument type.
                                                    int l_nCategoryId = Convert.ToInt32(l_strSplit[3]);
                                                    int l_nMaturity = Convert.ToInt32(l_strSplit[6]);
                                                    int l_nInstrumentType = Convert.ToInt32(l_strSplit[7]);
                                                    byte[] l_arrbyInstrumentName = System.Text.Encoding.ASCII.GetBytes(l_strSplit[5]);
                                                    int l_nScripCode = Convert.ToInt32(l_strSplit[4]);

                                                    // The expiry SortedList is fetched by the scrip code
                                                    // as a string. Only the maturity is taken from the
                                                    // chosen key, and the scrip code from field 4 is
                                                    // kept.
                                                    if(l_nPortfolioContractType > 0)
                                                    {
                                                        SortedList l_objDERVExpiryDetail = new SortedList();
                                                        m_objfrmPortfolio_m_eventGetExpiry(l_nExchangeCode, l_nSegment, Convert.ToString(l_nScripCode), ref l_objDERVExpiryDetail);

                                                        if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_CURRENT))
                                                        {
                                                            if(l_objDERVExpiryDetail.Count > 0)
                                                            {
                                                                // Ascending key order makes position 0 the lowest
                                                                // maturity returned. When fewer entries exist than
                                                                // the position needs, field 6's maturity is used.
                                                                l_nMaturity = Convert.ToInt32(l_objDERVExpiryDetail.GetKey(0));
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_NEXT))
                                                        {
                                                            if(l_objDERVExpiryDetail.Count > 1)
                                                            {
                                                                l_nMaturity = Convert.ToInt32(l_objDERVExpiryDetail.GetKey(1));
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_FAR))
                                                        {
                                                            if(l_objDERVExpiryDetail.Count > 2)
                                                            {
                                                                l_nMaturity = Convert.ToInt32(l_objDERVExpiryDetail.GetKey(2));
                                                            }
                                                        }
                                                    }

                                                    // Here the expiry check always runs, even for
                                                    // maturity 0. A -1 result or an expiry status of 0
                                                    // drops the row before
                                                    // CMCXSEDERVTouchlineDetail.CreateKey is called.
                                                    short l_nExpiryStatus = 1;
                                                    if(-1 ==
                                                        CCommonFunctions.CheckForExpiry(
                                                        (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_MCX_SX,
                                                        m_nTimeStamp,
                                                        l_nMaturity,
                                                        ref l_nExpiryStatus) ||
                                                        l_nExpiryStatus == 0 ||
                                                        -1 == CMCXSEDERVTouchlineDetail.CreateKey(
                                                        l_nExchangeCode,
                                                        l_nSegment,
                                                        l_nCategoryId,
                                                        l_nScripCode,
                                                        l_arrbyInstrumentName,
                                                        l_nMaturity,
                                                        l_nInstrumentType,
                                                        ref l_strKey))
                                                    {
                                                        continue;
                                                    }

                                                    // The suffix rule matches segment 1: current if the
                                                    // type equals INFOFEED_CT_CURRENT, far for a
                                                    // positive instrument type (field 7), otherwise
                                                    // next.
                                                    if(l_nPortfolioContractType ==
                                                        Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_CURRENT))
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_CURRENT);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_CURRENT);
                                                    }
                                                    else if(l_nInstrumentType > 0)
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.
                                                            InfoFeedContractType.INFOFEED_CT_FAR);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.
                                                            InfoFeedContractType.INFOFEED_CT_FAR);
                                                    }
                                                    else
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.
                                                            InfoFeedContractType.INFOFEED_CT_NEXT);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.
                                                            InfoFeedContractType.INFOFEED_CT_NEXT);
                                                    }

                                                    // Adding only absent keys keeps the first row's
                                                    // original text for duplicates.
                                                    if(f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                        Contains(l_strKey) == false)
                                                    {
                                                        f_objFrmQueryModuleOutput.m_objProfileKeyCollection.Add(
                                                            l_strKey, l_strOriginalData);
                                                    }

                                                    // The short key carries segment 4 and the chosen
                                                    // suffix.
                                                    if(f_objKeyArrayList.Contains(l_strTemp) == false)
                                                    {
                                                        f_objKeyArrayList.Add(l_strTemp);
                                                    }
                                                }
                                            }

                                            // Every MCX-SX segment block ends here, including rows
                                            // for segments 1, 3 and 4 that were filtered out.
                                            break;

                                        case(int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_BSE:
                                            // BSE rows are taken only for segment 1 with the BSE
                                            // privilege and the normal market type.
                                            if((l_nSegment == 1) &&
                                                (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_BSE, 1) != 0))
                                            {
                                                if(l_nMarketType ==
                                                    CBSEConstants.BSE_MARKET_TYPE_NORMAL)
                                                {

                                                    // Field 3, the scrip code, is the only instrument
                                                    // field this branch reads. The key is made from
                                                    // exchange, segment and that code.
                                                    int l_nScripCode = Convert.ToInt32(l_strSplit[3]);

                                                    // A failed key build drops the row silently.
                                                    if(-1 ==
                                                        CBSEEQMarketPictureInfo.CreateKey(l_nExchangeCode,
                                                        l_nSegment, l_nScripCode, ref l_strKey))
                                                    {
                                                        continue;
                                                    }

                                                    // BSE keys always end in INFOFEED_CT_NONE, whatever
                                                    // contract-type prefix the row carried.
                                                    l_strKey = l_strKey + Convert.ToString('|') +
                                                        Convert.ToInt32(
                                                        CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_NONE);
                                                    l_strTemp = l_strTemp + Convert.ToString('|') +
                                                        Convert.ToInt32(
                                                        CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_NONE);

                                                    // The first row to produce this key supplies the
                                                    // stored original text.
                                                    if(f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                        Contains(l_strKey) == false)
                                                    {
                                                        f_objFrmQueryModuleOutput.m_objProfileKeyCollection.Add(
                                                            l_strKey, l_strOriginalData);
                                                    }

                                                    // The short key for BSE segment 1 is always the same
                                                    // string, so the list gains at most one entry from
                                                    // these rows.
                                                    if(f_objKeyArrayList.Contains(l_strTemp) == false)
                                                    {
                                                        f_objKeyArrayList.Add(l_strTemp);
                                                    }
                                                }
                                            }

                                            break;

                                        case(int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_MCX:
                                            // MCX rows are taken only for segment 1 with the MCX
                                            // privilege and the MCX normal market type.
                                            if((l_nSegment == 1) &&
                                                (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_MCX, 1) != 0))
                                            {
                                                if(l_nMarketType ==
                                                    CMCXConstants.MCX_MARKET_TYPE_NORMAL)
                                                {

                                                    // Layout is 3 category id, 4 commodity code, 5
                                                    // maturity, 6 instrument type, 7 instrument name.
                                                    short l_nExpiryStatus = 1;
                                                    int l_nCategoryId = Convert.ToInt32(l_strSplit[3]);
                                                    int l_nCommodityCode = Convert.ToInt32(l_strSplit[4]);
                                                    int l_nMaturity = Convert.ToInt32(l_strSplit[5]);
                                                    int l_nInstrumentType = Convert.ToInt32(l_strSplit[6]);
                                                    byte[] l_arrbyInstrumentName = System.Text.Encoding.ASCII.GetBytes(l_strSplit[7]);

                                                    // Expiry resolution works as in MCX-SX segment 1.
                                                    // Keys come back in ascending maturity order, the
                                                    // chosen position supplies the maturity, and element
                                                    // 0 of its value replaces the commodity code.
                                                    if(l_nPortfolioContractType > 0)
                                                    {
                                                        SortedList l_objFAOTypeExpiryDetail = new SortedList();
                                                        m_objfrmPortfolio_m_eventGetExpiry(l_nExchangeCode, l_nSegment, l_nCommodityCode.ToString(), ref l_objFAOTypeExpiryDetail);

                                                        if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_CURRENT))
                                                        {
                                                            if(l_objFAOTypeExpiryDetail.Count > 0)
                                                            {
                                                                l_nMaturity = Convert.ToInt32(l_objFAOTypeExpiryDetail.GetKey(0));
                                                                l_nCommodityCode = Convert.ToInt32(((object[])l_objFAOTypeExpiryDetail[l_nMaturity])[0].ToString());
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_NEXT))
                                                        {
                                                            if(l_objFAOTypeExpiryDetail.Count > 1)
                                                            {
                                                                l_nMaturity = Convert.ToInt32(l_objFAOTypeExpiryDetail.GetKey(1));
                                                                l_nCommodityCode = Convert.ToInt32(((object[])l_objFAOTypeExpiryDetail[l_nMaturity])[0].ToString());
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_FAR))
                                                        {
                                                            if(l_objFAOTypeExpiryDetail.Count > 2)
                                                            {
                                                                l_nMaturity = Convert.ToInt32(l_objFAOTypeExpiryDetail.GetKey(2));
                                                                l_nCommodityCode = Convert.ToInt32(((object[])l_objFAOTypeExpiryDetail[l_nMaturity])[0].ToString());
                                                            }
                                                        }
                                                    }
                                                    // A -1 or a status of 0 from CheckForExpiry drops
                                                    // the row, and CreateKey runs only for contracts
                                                    // that are not expired.
                                                    if(-1 ==
                                                        CCommonFunctions.CheckForExpiry(
                                                        (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_MCX,
                                                        m_nTimeStamp,
                                                        l_nMaturity,
                                                        ref l_nExpiryStatus) ||
                                                        l_nExpiryStatus == 0 ||
                                                        -1 == CMCXFAOTouchlineDetail.CreateKey(l_nExchangeCode,
                                                        l_nSegment, l_nCategoryId, l_nCommodityCode,
                                                        l_nMaturity, l_nInstrumentType, l_arrbyInstrumentName,
                                                        ref l_strKey))
                                                    {
                                                        continue;
                                                    }

                                                    // Unlike the NCX, NCDEX, NSE derivative and MCX-SX
                                                    // expiring branches, MCX rows always get the
                                                    // INFOFEED_CT_NONE suffix, even after a current,
                                                    // next or far expiry was resolved. Rows for
                                                    // different MCX expiries therefore share one short
                                                    // key while keeping distinct full keys.
                                                    l_strKey = l_strKey + Convert.ToString('|') +
                                                        Convert.ToInt32(
                                                        CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_NONE);
                                                    l_strTemp = l_strTemp + Convert.ToString('|') +
                                                        Convert.ToInt32(
                                                        CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_NONE);

                                                    // Distinct maturities give distinct full keys, each
                                                    // stored with its own row's text.
                                                    if(f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                        Contains(l_strKey) == false)
                                                    {
                                                        f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                            Add(l_strKey, l_strOriginalData);
                                                    }

                                                    // All MCX segment 1 rows map to the same short key,
                                                    // so it is added once.
                                                    if(f_objKeyArrayList.Contains(l_strTemp) == false)
                                                    {
                                                        f_objKeyArrayList.Add(l_strTemp);
                                                    }
                                                }
                                            }

                                            break;

                                        case(int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_NCDEX:
                                            // NCDEX is the only case with no privilege check. Any
                                            // segment 1 row with the NCDEX normal market type is
                                            // processed regardless of the user's privileges.
                                            if(l_nSegment == 1)
                                            {
                                                if(l_nMarketType ==
                                                    CNCDEXConstants.NCDEX_MARKET_TYPE_NORMAL)
                                                {

                                                    // Layout is 3 category id, 4 commodity code, 5
                                                    // expiry, 6 maturity, 7 instrument name, 9 symbol.
                                                    // Field 8 is not read but must exist because field 9
                                                    // is, so a row needs at least ten fields.
                                                    int l_nCategoryId = Convert.ToInt32(l_strSplit[3]);
                                                    byte[] l_arrbyCommodityCode = System.Text.Encoding.ASCII.GetBytes(l_strSplit[4]);
                                                    int l_nExpiry = Convert.ToInt32(l_strSplit[5]);
                                                    int l_nMaturity = Convert.ToInt32(l_strSplit[6]);
                                                    // The exchange instrument type passed to the key
                                                    // builder is always the byte value of 'N', which is
                                                    // 78.
                                                    byte l_byExchangeInstrumentType = Convert.ToByte('N');
                                                    byte[] l_arrbyInstrumentName = System.Text.Encoding.ASCII.GetBytes(l_strSplit[7]);
                                                    byte[] l_arrbySymbol = System.Text.Encoding.ASCII.GetBytes(l_strSplit[9]);
                                                    short l_nExpiryStatus = 1;

                                                    // The symbol bytes are turned back into a string,
                                                    // trailing nulls removed, to fetch this symbol's
                                                    // expiries as a SortedList keyed by expiry.
                                                    if(l_nPortfolioContractType > 0)
                                                    {
                                                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrbySymbol);
                                                        SortedList l_objNCDEXExpiryDetail = new SortedList();
                                                        m_objfrmPortfolio_m_eventGetExpiry(l_nExchangeCode, l_nSegment, l_strSymbol, ref l_objNCDEXExpiryDetail);

                                                        if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_CURRENT))
                                                        {
                                                            if(l_objNCDEXExpiryDetail.Count > 0)
                                                            {
                                                                // The chosen key becomes the expiry, and element 0
                                                                // of its value replaces the symbol bytes, so
                                                                // CreateKey receives the symbol that goes with that
                                                                // expiry. A list that is too short leaves fields 5
                                                                // and 9 in use.
                                                                l_nExpiry = Convert.ToInt32(l_objNCDEXExpiryDetail.GetKey(0));
                                                                l_arrbySymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_objNCDEXExpiryDetail[l_nExpiry])[0].ToString());
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_NEXT))
                                                        {
                                                            if(l_objNCDEXExpiryDetail.Count > 1)
                                                            {
                                                                l_nExpiry = Convert.ToInt32(l_objNCDEXExpiryDetail.GetKey(1));
                                                                l_arrbySymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_objNCDEXExpiryDetail[l_nExpiry])[0].ToString());
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_FAR))
                                                        {
                                                            if(l_objNCDEXExpiryDetail.Count > 2)
                                                            {
                                                                l_nExpiry = Convert.ToInt32(l_objNCDEXExpiryDetail.GetKey(2));
                                                                l_arrbySymbol = System.Text.Encoding.ASCII.GetBytes(((object[])l_objNCDEXExpiryDetail[l_nExpiry])[0].ToString());
                                                            }
                                                        }
                                                    }

                                                    // The check uses l_nExpiry, not maturity, so field 6
                                                    // plays no part in deciding whether the row has
                                                    // expired. A -1 result or status 0 stops the row
                                                    // before CNCDEXFAOTouchlineDetail.CreateKey is
                                                    // reached.
                                                    if(-1 ==
                                                        CCommonFunctions.CheckForExpiry(
                                                        (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_NCDEX,
                                                        m_nTimeStamp,
                                                        l_nExpiry,
                                                        ref l_nExpiryStatus) ||
                                                        l_nExpiryStatus == 0 ||
                                                        -1 ==
                                                        CNCDEXFAOTouchlineDetail.CreateKey(
                                                        l_nExchangeCode,
                                                        l_nSegment,
                                                        l_nCategoryId,
                                                        l_arrbyCommodityCode,
                                                        l_nExpiry,
                                                        l_nMaturity,
                                                        l_arrbyInstrumentName,
                                                        l_byExchangeInstrumentType,
                                                        l_arrbySymbol,
                                                        ref l_strKey))
                                                    {
                                                        continue;
                                                    }

                                                    // The suffix is chosen as in NCX: current for
                                                    // INFOFEED_CT_CURRENT, otherwise far if maturity
                                                    // (field 6) is positive, otherwise next.
                                                    if(l_nPortfolioContractType ==
                                                        Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_CURRENT))
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_CURRENT);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_CURRENT);
                                                    }
                                                    else if(l_nMaturity > 0)
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_FAR);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_FAR);
                                                    }
                                                    else
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_NEXT);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.InfoFeedContractType.
                                                            INFOFEED_CT_NEXT);
                                                    }

                                                    // A duplicate full key keeps the original text of
                                                    // the first row.
                                                    if(f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                        Contains(l_strKey) == false)
                                                    {
                                                        f_objFrmQueryModuleOutput.m_objProfileKeyCollection.Add(
                                                            l_strKey, l_strOriginalData);
                                                    }

                                                    // The short key carries the NCDEX suffix chosen
                                                    // above.
                                                    if(f_objKeyArrayList.Contains(l_strTemp) == false)
                                                    {
                                                        f_objKeyArrayList.Add(l_strTemp);
                                                    }
                                                }
                                            }

                                            break;

                                        case(int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_NSE:
                                            // NSE segment 1 needs the NSE segment 1 privilege and
                                            // the NSE normal market type.
                                            if((l_nSegment == 1) &&
                                                (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_NSE, 1) != 0))
                                            {
                                                if(l_nMarketType ==
                                                    CNSEConstants.NSE_MARKET_TYPE_NORMAL)
                                                {

                                                    // Field 3 is the token and field 4 the symbol name.
                                                    // The key builder also receives the byte of 'N', and
                                                    // there is no expiry handling here.
                                                    int l_nToken = Convert.ToInt32(l_strSplit[3]);
                                                    byte[] l_arrbySymbolName = System.Text.Encoding.ASCII.GetBytes(l_strSplit[4]);

                                                    // A -1 from the key builder skips the row.
                                                    if(-1 ==
                                                        CNSEEQTouchlineDetail.CreateKey(l_nExchangeCode,
                                                        l_nSegment,
                                                        l_nToken,
                                                        l_arrbySymbolName,
                                                        Convert.ToByte('N'),
                                                        ref l_strKey))
                                                    {
                                                        continue;
                                                    }

                                                    // These rows always get INFOFEED_CT_NONE on both
                                                    // keys.
                                                    l_strKey = l_strKey + Convert.ToString('|') +
                                                        Convert.ToInt32(
                                                        CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_NONE);
                                                    l_strTemp = l_strTemp + Convert.ToString('|') +
                                                        Convert.ToInt32(
                                                        CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_NONE);

                                                    // Only the first row that yields a given key stores
                                                    // its text.
                                                    if(f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                        Contains(l_strKey) == false)
                                                    {
                                                        f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                            Add(l_strKey, l_strOriginalData);
                                                    }

                                                    // The short key is the same for every NSE segment 1
                                                    // row.
                                                    if(f_objKeyArrayList.Contains(l_strTemp) == false)
                                                    {
                                                        f_objKeyArrayList.Add(l_strTemp);
                                                    }
                                                }
                                            }

                                            // Segment 2 is checked separately with its own
                                            // privilege, so a segment 1 row never reaches this
                                            // block.
                                            if((l_nSegment == 2) &&
                                                (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_NSE, 2) != 0))
                                            {
                                                if(l_nMarketType ==
                                                    CNSEConstants.NSE_MARKET_TYPE_NORMAL)
                                                {
                                                    // Layout is 3 category id, 4 symbol, 5 maturity, 6
                                                    // instrument type, 7 instrument name. Field 4 is
                                                    // used both as the symbol bytes and as the plain
                                                    // string for the expiry lookup.
                                                    int l_nCategoryId = Convert.ToInt32(l_strSplit[3]);
                                                    byte[] l_arrbySymbolName = System.Text.Encoding.ASCII.GetBytes(l_strSplit[4]);
                                                    int l_nMaturity = Convert.ToInt32(l_strSplit[5]);
                                                    int l_nInstrumentType = Convert.ToInt32(l_strSplit[6]);
                                                    byte[] l_arrbyInstrumentName = System.Text.Encoding.ASCII.GetBytes(l_strSplit[7]);
                                                    string l_strCommodityName = l_strSplit[4].ToString();


                                                    // With a contract type, the ArrayList overload is
                                                    // called with the symbol string and category id, and
                                                    // list position 0, 1 or 2 becomes the maturity for
                                                    // current, next or far. If the list is too short,
                                                    // field 5's maturity stays.
                                                    if(l_nPortfolioContractType > 0)
                                                    {
                                                        ArrayList l_objNSEFAOExpiryList = new ArrayList();
                                                        m_objfrmPortfolio_m_eventGetExpiry(l_nExchangeCode, l_nSegment, l_strCommodityName, l_nCategoryId, ref l_objNSEFAOExpiryList);

                                                        if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_CURRENT))
                                                        {
                                                            if(l_objNSEFAOExpiryList.Count > 0)
                                                            {
                                                                l_nMaturity = Convert.ToInt32(l_objNSEFAOExpiryList[0]);
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_NEXT))
                                                        {
                                                            if(l_objNSEFAOExpiryList.Count > 1)
                                                            {
                                                                l_nMaturity = Convert.ToInt32(l_objNSEFAOExpiryList[1]);
                                                            }
                                                        }
                                                        else if(l_nPortfolioContractType == Convert.ToInt32(CCommonConstants.ContractType.EXCHANGE_CT_FAR))
                                                        {
                                                            if(l_objNSEFAOExpiryList.Count > 2)
                                                            {
                                                                l_nMaturity = Convert.ToInt32(l_objNSEFAOExpiryList[2]);
                                                            }
                                                        }
                                                    }

                                                    // Expiry status starts at 1, and a -1 result or
                                                    // status 0 from the check drops the row before
                                                    // CNSEFAOTouchlineDetail.CreateKey runs.
                                                    short l_nExpiryStatus = 1;
                                                    if(-1 ==
                                                        CCommonFunctions.CheckForExpiry(
                                                        (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_NSE,
                                                        m_nTimeStamp,
                                                        l_nMaturity,
                                                        ref l_nExpiryStatus) ||
                                                        l_nExpiryStatus == 0 ||
                                                        -1 == CNSEFAOTouchlineDetail.CreateKey(l_nExchangeCode,
                                                        l_nSegment, l_nCategoryId, l_arrbySymbolName,
                                                        l_nMaturity, l_nInstrumentType, l_arrbyInstrumentName,
                                                        ref l_strKey))
                                                    {
                                                        continue;
                                                    }

                                                    // The suffix follows the MCX-SX rule: current for
                                                    // INFOFEED_CT_CURRENT, far for a positive instrument
                                                    // type (field 6), otherwise next.
                                                    if(l_nPortfolioContractType ==
                                                        Convert.ToInt32(CQueryModuleConstants.
                                                        InfoFeedContractType.INFOFEED_CT_CURRENT))
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.
                                                            InfoFeedContractType.INFOFEED_CT_CURRENT);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.
                                                            InfoFeedContractType.INFOFEED_CT_CURRENT);
                                                    }
                                                    else if(l_nInstrumentType > 0)
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.
                                                            InfoFeedContractType.INFOFEED_CT_FAR);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.
                                                            InfoFeedContractType.INFOFEED_CT_FAR);
                                                    }
                                                    else
                                                    {
                                                        l_strKey = l_strKey + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.
                                                            InfoFeedContractType.INFOFEED_CT_NEXT);
                                                        l_strTemp = l_strTemp + Convert.ToString('|') +
                                                            Convert.ToInt32(CQueryModuleConstants.
                                                            InfoFeedContractType.INFOFEED_CT_NEXT);
                                                    }

                                                    // A duplicate full key leaves the first stored
                                                    // original text in place.
                                                    if(f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                        Contains(l_strKey) == false)
                                                    {
                                                        f_objFrmQueryModuleOutput.m_objProfileKeyCollection.Add(
                                                            l_strKey, l_strOriginalData);
                                                    }

                                                    // One short entry is kept per NSE segment 2 suffix.
                                                    if(f_objKeyArrayList.Contains(l_strTemp) == false)
                                                    {
                                                        f_objKeyArrayList.Add(l_strTemp);
                                                    }
                                                }
                                            }

                                            // An NSE row on any segment other than 1 or 2 ends
                                            // here with no key.
                                            break;

                                        case(int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_TP_CONTRIBUTORS:
                                            // Contributor rows are taken only for segment 1 with
                                            // the matching privilege and the contributors' normal
                                            // market type.
                                            if((l_nSegment == 1) &&
                                                (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)CCommonConstants.ExchangeCodes.EXCHANGE_POS_TP_CONTRIBUTORS, 1) != 0))
                                            {
                                                if(l_nMarketType ==
                                                    CTPContributorsConstants.TP_CONTRIBUTORS_MARKET_TYPE_NORMAL)
                                                {
                                                    // Field 3 is the contributor code and field 4 the
                                                    // scrip name, and there is no expiry handling.
                                                    int l_nContributorCode = Convert.ToInt32(l_strSplit[3]);
                                                    byte[] l_arrbyScripName = System.Text.Encoding.ASCII.GetBytes(l_strSplit[4]);
                                                    // A -1 from CTPContributorsSpotScripDetail.CreateKey
                                                    // skips the row without logging.
                                                    if(-1 ==
                                                        CTPContributorsSpotScripDetail.CreateKey(l_nExchangeCode,
                                                        l_nSegment,
                                                        l_nContributorCode,
                                                        l_arrbyScripName,
                                                        ref l_strKey))
                                                    {
                                                        continue;
                                                    }

                                                    // Contributor keys always end in INFOFEED_CT_NONE.
                                                    l_strKey = l_strKey + Convert.ToString('|') +
                                                        Convert.ToInt32(
                                                        CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_NONE);
                                                    l_strTemp = l_strTemp + Convert.ToString('|') +
                                                        Convert.ToInt32(
                                                        CQueryModuleConstants.InfoFeedContractType.
                                                        INFOFEED_CT_NONE);

                                                    // The first row that yields this key supplies the
                                                    // stored original text.
                                                    if(f_objFrmQueryModuleOutput.m_objProfileKeyCollection.
                                                        Contains(l_strKey) == false)
                                                    {
                                                        f_objFrmQueryModuleOutput.m_objProfileKeyCollection.Add(
                                                            l_strKey, l_strOriginalData);
                                                    }

                                                    // All contributor segment 1 rows share one short
                                                    // key.
                                                    if(f_objKeyArrayList.Contains(l_strTemp) == false)
                                                    {
                                                        f_objKeyArrayList.Add(l_strTemp);
                                                    }
                                                }
                                            }

                                            // This is the last case, and other exchange codes have
                                            // no default branch.
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached after every row has been handled, or at once when the document or portfolio
            // element is empty. The result is always 0, so what was found is reported only through
            // the form's collection and the caller's list.
            return 0;
        }

    }
}
