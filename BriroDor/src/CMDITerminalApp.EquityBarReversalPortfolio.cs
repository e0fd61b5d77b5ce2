/*
 * Reads a user's saved portfolio file and turns each DATA entry into an instrument key for a bar
 * reversal report form. It also builds a list of the exchange and market pairs those keys come
 * from. The method finds the file, walks the XML children of the element named after the
 * portfolio, splits each entry's pipe-delimited text, and dispatches on the exchange code using
 * the private constant class. For futures and options entries with a contract-type prefix, the
 * stored expiry is swapped for the current, next or far expiry from the portfolio expiry lookup,
 * and series that fail the expiry check are dropped. Keys come from each exchange's CreateKey
 * helper and are added once to the form's collection and to the caller's list; neither is cleared,
 * so a second call merges into what is already there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Net.Sockets;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Methods

        #region Equity Bar Reversal

        /// <summary>
        /// Numeric codes that the first three pipe-delimited fields of a DATA entry are compared
        /// against: exchange codes, market types and the token kind. The same constants are passed
        /// to the privilege and expiry helpers, so changing a value also changes what those calls
        /// receive.
        /// </summary>
        private static class BarReversalCodes
        {
            /// <summary>
            /// Exchange codes, matched against field 0 of an entry. Each of these seven codes has
            /// its own case in the switch below, and any other code falls to the default case,
            /// where its entries are ignored.
            /// </summary>
            public const int MCX = 2;
            public const int BSE = 3;
            public const int NSE = 4;
            public const int NCDEX = 9;
            public const int TP_CONTRIBUTORS = 17;
            public const int MCX_SX = 34;
            public const int NCX = 35;

            /// <summary>
            /// Market types, matched against field 1. MARKET_CM and MARKET_FUTURES share the value
            /// 1, so an entry with market type 1 is read as cash market under BSE, NSE and
            /// TP_CONTRIBUTORS but as futures under NCX, MCX_SX, MCX and NCDEX.
            /// </summary>
            public const int MARKET_CM = 1;
            public const int MARKET_FUTURES = 1;
            public const int MARKET_FAO = 2;
            public const int MARKET_EQ = 3;

            /// <summary>
            /// Token kind, matched against field 2. Every branch below needs this value, so an
            /// entry with any other number in field 2 produces no key.
            /// </summary>
            public const int TOKEN_RT = 1;
        }

        /// <summary>
        /// Returns 0 on every path, including when no file is found, so the return value doesn't
        /// show whether anything was loaded. Results reach the caller only through
        /// f_objFrmBarReversalReport.m_objProfileKeyCollection and f_objKeyArrayList, which are
        /// appended to and never cleared. File, XML and conversion exceptions are not caught here
        /// and pass to the caller.
        /// </summary>
        public short ProcessEquityBarReversalPortfolioInfo(CFrmBarReversal f_objFrmBarReversalReport, string f_strPortfolioName, ref ArrayList f_objKeyArrayList)
        {
            int nExchangeType = 0, nMarketType = 0, nToken = 0;
            string strPortfolioName = "";
            XmlDocument objXmlDoc = new XmlDocument();
            XmlNodeList objXmlNodelist;
            XmlNode objXmlNode;
            string strKey = "";
            string[] strArrData;
            string strData, strTempData;
            // Stays 0 when an entry has no "@@" prefix, which turns off the rollover blocks in
            // every branch.
            int nContractType;

            strPortfolioName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Portfolio\\Bulk Deal\\" + f_strPortfolioName + ".pf";
            // The Market Watch folder is tried only when a name was given and the Bulk Deal file
            // is missing. With an empty name, the Bulk Deal path is used as it stands.
            if(f_strPortfolioName != "" && !File.Exists(strPortfolioName))
            {
               
                    strPortfolioName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Portfolio\\Market Watch\\" + f_strPortfolioName + ".pf";
                    if (!File.Exists(strPortfolioName))
                    {
                        // When neither file exists, the miss is logged and the method returns
                        // before touching the form's collection or the caller's list.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEquityBarReversalPortfolioInfo()", "Profile XML Not Exist .", ErrorMessage.ERROR);
                        return 0;
                    }
            }
            
            // The whole file is read as text and parsed in one step. Malformed XML throws here,
            // before any entry is read.
            objXmlDoc.LoadXml(File.ReadAllText(strPortfolioName));

            if (objXmlDoc.HasChildNodes)
            {
                // The portfolio name is also used as the XML element name, so entries for "Gold"
                // must sit under a <Gold> element. Only the first such element is read, even if
                // the file holds several.
                objXmlNodelist = objXmlDoc.GetElementsByTagName(f_strPortfolioName);
                if (objXmlNodelist.Count > 0)
                {
                    objXmlNode = objXmlNodelist.Item(0);
                    // Confirms the matched element's name equals the portfolio name exactly before
                    // its children are read.
                    if (f_strPortfolioName == objXmlNode.Name)
                    {
                        if (objXmlNode.HasChildNodes)
                        {
                            foreach (XmlNode nn in objXmlNode.ChildNodes)
                            {
                                // Only children named DATA are read, and other child nodes are
                                // passed over. Each DATA node is handled on its own, so a rejected
                                // entry doesn't affect the ones after it.
                                if (nn.Name == "DATA")
                                {
                                    // Both are reset per entry so a key or contract type from the
                                    // previous entry can't carry over when this entry has no
                                    // prefix.
                                    strKey = "";
                                    nContractType = 0;
                                    strData = nn.InnerText;
                                    // Text that begins with "Blank" is skipped before any
                                    // splitting or conversion is attempted.
                                    if (!strData.StartsWith("Blank"))
                                    {
                                        // The unsplit text, prefix included, is what gets stored
                                        // against the built key. The form therefore receives each
                                        // accepted entry exactly as written in the file.
                                        strTempData = strData;
                                        // An optional "<contract type>@@" prefix asks for a
                                        // rolling contract. For "2@@4|2|1|...", the contract type
                                        // becomes 2 and "4|2|1|..." is parsed as the entry. A
                                        // prefix that isn't a number makes Convert.ToInt32 throw.
                                        if (nn.InnerText.Contains("@@".ToString()))
                                        {
                                            nContractType = Convert.ToInt32(strData.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                            strData = strData.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }
                                        // Fields 0 to 2 are exchange, market type and token kind
                                        // in every entry. What fields 3 onward hold depends on the
                                        // exchange and market, as read in each branch. An entry
                                        // shorter than the fields a branch reads throws
                                        // IndexOutOfRangeException, which isn't caught here.
                                        strArrData = strData.Split('|');
                                        nExchangeType = Convert.ToInt32(strArrData[0]);
                                        nMarketType = Convert.ToInt32(strArrData[1]);
                                        nToken = Convert.ToInt32(strArrData[2]);
                                        // The pair holds only exchange and market. For example,
                                        // "4|2" comes from an entry starting "4|2|1|...", so many
                                        // instruments from one exchange and market share one list
                                        // entry.
                                        string strExchangeMarketTokenType = strArrData[0] + Convert.ToString('|') + strArrData[1];
                                        // A continue inside this switch moves on to the next DATA
                                        // node of the foreach and drops the current entry. A break
                                        // only leaves the switch.
                                        switch (nExchangeType)
                                        {

                                            // NCX futures: fields 3 to 7 are segment, function,
                                            // expiry, session, and an expiry text kept as ASCII
                                            // bytes.
                                            case BarReversalCodes.NCX:
                                                if (nMarketType == BarReversalCodes.MARKET_FUTURES)
                                                {
                                                    // The entry is read only when the privilege helper
                                                    // returns non-zero for NCX futures. Otherwise it is
                                                    // skipped without a log entry, and the other
                                                    // branches follow the same pattern.
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(BarReversalCodes.NCX, BarReversalCodes.MARKET_FUTURES) != 0)
                                                    {
                                                        if (nToken == BarReversalCodes.TOKEN_RT)
                                                        {
                                                            // The segment feeds both the expiry lookup and the
                                                            // key, so a rolled expiry is looked up for the same
                                                            // segment the key uses.
                                                            int nSegment = Convert.ToInt32(strArrData[3]);
                                                            byte[] arrbyFunction = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
                                                            int nExpiry = Convert.ToInt32(strArrData[5]);
                                                            int nSession = Convert.ToInt32(strArrData[6]);
                                                            byte[] arrbyExpiry = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
                                                            // The flag starts at 1 and is set by CheckForExpiry.
                                                            // The entry is kept only when that call doesn't
                                                            // return -1 and leaves the flag non-zero.
                                                            short nIsExpired = 1;
                                                            // Rollover fetches the expiry list for this function
                                                            // and segment, and CURRENT, NEXT or FAR takes entry
                                                            // 0, 1 or 2. If the list is too short, or the
                                                            // contract type matches none of these, field 5 stays
                                                            // in use. For example, NEXT with two expiries uses
                                                            // the second, but with one expiry it keeps field 5.
                                                            if (nContractType > 0)
                                                            {
                                                                ArrayList objExpiry = new ArrayList();
                                                                // The function bytes are turned back into text with
                                                                // trailing NUL characters removed before being used
                                                                // as the lookup name.
                                                                m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, CCommonFunctions.RemoveTrailingNullChar(arrbyFunction), nSegment, ref objExpiry);
                                                                if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                                                {
                                                                    if (objExpiry.Count > 0)
                                                                        nExpiry = Convert.ToInt32(objExpiry[0]);
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                                                {
                                                                    if (objExpiry.Count > 1)
                                                                        nExpiry = Convert.ToInt32(objExpiry[1]);
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                                {
                                                                    if (objExpiry.Count > 2)
                                                                        nExpiry = Convert.ToInt32(objExpiry[2]);
                                                                }
                                                            }
                                                            // A rejected expiry skips the whole entry, so
                                                            // neither a key nor an exchange and market pair is
                                                            // recorded for it.
                                                            if (-1 == CCommonFunctions.CheckForExpiry(BarReversalCodes.NCX, m_nTimeStamp, nExpiry, ref nIsExpired) || nIsExpired == 0)
                                                                continue;
                                                            // A failed key build also skips the entry, and in
                                                            // this branch it is not logged.
                                                            if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nSegment, arrbyFunction, nExpiry, nSession, arrbyExpiry, ref strKey))
                                                                continue;
                                                            // The collection keeps the first text seen for a
                                                            // key. A later entry that maps to the same key, such
                                                            // as one contract reached once by a fixed expiry and
                                                            // once through a prefix, leaves the stored value
                                                            // unchanged.
                                                            if (!(f_objFrmBarReversalReport.m_objProfileKeyCollection.Contains(strKey)))
                                                                f_objFrmBarReversalReport.m_objProfileKeyCollection.Add(strKey, strTempData);
  
                                                            // The pair is added once, however many instruments
                                                            // of this exchange and market are accepted.
                                                            if (!(f_objKeyArrayList.Contains(strExchangeMarketTokenType)))
                                                                f_objKeyArrayList.Add(strExchangeMarketTokenType);
                                                          

                                                        }
                                                    }
                                                }
                                                break;

                                            // MCX_SX futures: fields 3 to 7 are instrument,
                                            // underlying, strike price as bytes, expiry and option
                                            // type. Strike and expiry appear in the opposite order
                                            // from the MCX branch.
                                            case BarReversalCodes.MCX_SX:
                                                if (nMarketType == BarReversalCodes.MARKET_FUTURES)
                                                {
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(BarReversalCodes.MCX_SX, BarReversalCodes.MARKET_FUTURES) != 0)
                                                    {
                                                        if (nToken == BarReversalCodes.TOKEN_RT)
                                                        {
                                                            int nInstrument = Convert.ToInt32(strArrData[3]);
                                                            int nUnderlying = Convert.ToInt32(strArrData[4]);
                                                            int nExpiryDate = Convert.ToInt32(strArrData[6]);
                                                            int nOptionType = Convert.ToInt32(strArrData[7]);
                                                            byte[] arrStrikePrice = System.Text.Encoding.ASCII.GetBytes(strArrData[5]);
                                                            // Unlike the NCX, NSE, MCX and NCDEX branches, this
                                                            // flag starts at 0. It is only read after
                                                            // CheckForExpiry has run.
                                                            short nBelongsToActiveSeries = 0;

                                                            // Rollover uses a SortedList keyed by expiry, so
                                                            // GetKey(0), GetKey(1) and GetKey(2) return keys in
                                                            // sorted order. For keys 300, 100 and 200, CURRENT
                                                            // picks 100, NEXT 200 and FAR 300. Element 0 of the
                                                            // chosen value's object array then replaces the
                                                            // underlying read from field 4.
                                                            if (nContractType > 0)
                                                            {
                                                                SortedList objExpiry = new SortedList();
                                                                // The underlying from field 4 is passed as text to
                                                                // select which expiry list is returned.
                                                                m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, nUnderlying.ToString(), ref objExpiry);
                                                                if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                                                {
                                                                    if (objExpiry.Count > 0)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(objExpiry.GetKey(0));
                                                                        // The value is looked up with the chosen expiry as
                                                                        // key, and its element 0 is converted to an int
                                                                        // through its string form.
                                                                        nUnderlying = Convert.ToInt32(((object[])objExpiry[nExpiryDate])[0].ToString());
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                                                {
                                                                    if (objExpiry.Count > 1)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(objExpiry.GetKey(1));
                                                                        nUnderlying = Convert.ToInt32(((object[])objExpiry[nExpiryDate])[0].ToString());
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                                {
                                                                    if (objExpiry.Count > 2)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(objExpiry.GetKey(2));
                                                                        nUnderlying = Convert.ToInt32(((object[])objExpiry[nExpiryDate])[0].ToString());
                                                                    }
                                                                }
                                                            }
                                                            // An expiry of 0 skips the active-series check, so
                                                            // such an entry goes straight to key building. Any
                                                            // other expiry must pass CheckForExpiry.
                                                            if (nExpiryDate != 0)
                                                            {
                                                                if (-1 == CCommonFunctions.CheckForExpiry(BarReversalCodes.MCX_SX, m_nTimeStamp, nExpiryDate, ref nBelongsToActiveSeries) || nBelongsToActiveSeries == 0)
                                                                    continue;
                                                            }
                                                            // Unlike the other branches, a failed key build here
                                                            // is logged at INFO level before the entry is
                                                            // skipped.
                                                            if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nInstrument, nUnderlying, arrStrikePrice, nExpiryDate, nOptionType, ref strKey))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXFAOScripDetail.CreateKey() Failed.", ErrorMessage.INFO);
                                                                continue;
                                                            }
                                                            if (!(f_objFrmBarReversalReport.m_objProfileKeyCollection.Contains(strKey)))
                                                                f_objFrmBarReversalReport.m_objProfileKeyCollection.Add(strKey, strTempData);

                                                            if (!(f_objKeyArrayList.Contains(strExchangeMarketTokenType)))
                                                                f_objKeyArrayList.Add(strExchangeMarketTokenType);
                                                        }
                                                    }
                                                }
                                                else if (nMarketType == BarReversalCodes.MARKET_EQ)
                                                {
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(BarReversalCodes.MCX_SX, BarReversalCodes.MARKET_EQ) != 0)
                                                    {
                                                        if (nToken == BarReversalCodes.TOKEN_RT)
                                                        {
                                                            int nScripToken = Convert.ToInt32(strArrData[3]);
                                                            byte[] arrSymbolName = System.Text.Encoding.ASCII.GetBytes(strArrData[5]);

                                                            // Only a successful key build adds anything to the
                                                            // collection and the list, and a failure is skipped
                                                            // silently.
                                                            if (-1 != TickerPlant_MCX_SE.CMCXSEEQTouchlineInfo.CreateKey(nExchangeType, nMarketType, nScripToken, arrSymbolName, Convert.ToByte(2), ref strKey))
                                                            {
                                                                if (!(f_objFrmBarReversalReport.m_objProfileKeyCollection.Contains(strKey)))
                                                                    f_objFrmBarReversalReport.m_objProfileKeyCollection.Add(strKey, strTempData);

                                                                if (!(f_objKeyArrayList.Contains(strExchangeMarketTokenType)))
                                                                    f_objKeyArrayList.Add(strExchangeMarketTokenType);
                                                            }
                                                        }
                                                    }
                                                }
                                                break;

                                            // TP_CONTRIBUTORS cash entries: field 3 is the scrip
                                            // token and field 4 the symbol, both passed to the
                                            // spot CreateKey. There is no expiry handling in this
                                            // branch.
                                            case BarReversalCodes.TP_CONTRIBUTORS:
                                                if (nMarketType == BarReversalCodes.MARKET_CM)
                                                {
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(BarReversalCodes.TP_CONTRIBUTORS, BarReversalCodes.MARKET_CM) != 0)
                                                    {
                                                        if (nToken == BarReversalCodes.TOKEN_RT)
                                                        {
                                                            int nScripToken = Convert.ToInt32(strArrData[3]);
                                                            byte[] arrSymbolName = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);

                                                            if (-1 != TickerPlant_TPContributors.CTPContributorsSpotScripDetail.CreateKey(nExchangeType, nMarketType, nScripToken, arrSymbolName, ref strKey))
                                                            {
                                                                if (!(f_objFrmBarReversalReport.m_objProfileKeyCollection.Contains(strKey)))
                                                                    f_objFrmBarReversalReport.m_objProfileKeyCollection.Add(strKey, strTempData);

                                                                if (!(f_objKeyArrayList.Contains(strExchangeMarketTokenType)))
                                                                    f_objKeyArrayList.Add(strExchangeMarketTokenType);
                                                            }
                                                        }
                                                    }
                                                }
                                                break;

                                            // BSE cash entries: only field 3, the instrument group
                                            // number, is passed to CreateKey along with exchange
                                            // and market. Fields after it are not read.
                                            case BarReversalCodes.BSE:
                                                if (nMarketType == BarReversalCodes.MARKET_CM)
                                                {
                                                  
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(BarReversalCodes.BSE, BarReversalCodes.MARKET_CM) != 0)
                                                    {
                                                        if (nToken == BarReversalCodes.TOKEN_RT)
                                                        {
                                                            int nInstrGroup = Convert.ToInt32(strArrData[3]);
                                                            if (-1 != TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(nExchangeType, nMarketType, nInstrGroup, ref strKey))
                                                            {

                                                                if (!(f_objFrmBarReversalReport.m_objProfileKeyCollection.Contains(strKey)))
                                                                    f_objFrmBarReversalReport.m_objProfileKeyCollection.Add(strKey, strTempData);

                                                                if (!(f_objKeyArrayList.Contains(strExchangeMarketTokenType)))
                                                                    f_objKeyArrayList.Add(strExchangeMarketTokenType);


                                                            }

                                                        }
                                                    }
                                                }
                                                break;

                                            // NSE cash entries: field 3 is the underlying token
                                            // and field 4 the name, and the byte 'N' is passed to
                                            // CreateKey with them.
                                            case BarReversalCodes.NSE:
                                                if (nMarketType == BarReversalCodes.MARKET_CM)
                                                {
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(BarReversalCodes.NSE, BarReversalCodes.MARKET_CM) != 0)
                                                    {
                                                        if (nToken == BarReversalCodes.TOKEN_RT)
                                                        {
                                                            int nUnderlyingToken = Convert.ToInt32(strArrData[3]);
                                                            byte[] arrUnderlyingName = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
                                                  
                                                            if (-1 != TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(nExchangeType, nMarketType, nUnderlyingToken, arrUnderlyingName, Convert.ToByte('N'), ref strKey))
                                                            {
                                                                if (!(f_objFrmBarReversalReport.m_objProfileKeyCollection.Contains(strKey)))
                                                                    f_objFrmBarReversalReport.m_objProfileKeyCollection.Add(strKey, strTempData);

                                                                if (!(f_objKeyArrayList.Contains(strExchangeMarketTokenType)))
                                                                    f_objKeyArrayList.Add(strExchangeMarketTokenType);


                                                            }

                                                        }


                                                    }
                                                }

                                                else if (nMarketType == BarReversalCodes.MARKET_FAO)
                                                {
                                                
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(BarReversalCodes.NSE, BarReversalCodes.MARKET_FAO) != 0)
                                                    {
                                                        if (nToken == BarReversalCodes.TOKEN_RT)
                                                        {
                                                            int nUnderlyingToken = Convert.ToInt32(strArrData[3]);
                                                            byte[] arrUnderlyingName = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
                                                            int nExpiryDate = Convert.ToInt32(strArrData[5]);
                                                            int nStrikePrice = Convert.ToInt32(strArrData[6]);
                                                            byte[] arrOptionType = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);

                                                            // The name from field 4 is kept as text because this
                                                            // branch's expiry lookup takes the symbol and the
                                                            // token.
                                                            string strSymbol; 
                                                            strSymbol= strArrData[4].ToString();
                                                        


                                                            // This is the same CURRENT, NEXT and FAR rollover as
                                                            // NCX, using an ArrayList filled for this symbol and
                                                            // token. Indexes 0 to 2 are taken in list order, so
                                                            // the pick follows the order in which the lookup
                                                            // fills the list.
                                                            if (nContractType > 0)
                                                            {
                                                                ArrayList objExpiry = new ArrayList();
                                                                m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, strSymbol, nUnderlyingToken, ref objExpiry);
                                                                if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                                                {
                                                                    if (objExpiry.Count > 0)
                                                                        nExpiryDate = Convert.ToInt32(objExpiry[0]);
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                                                {
                                                                    if (objExpiry.Count > 1)
                                                                        nExpiryDate = Convert.ToInt32(objExpiry[1]);
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                                {
                                                                    if (objExpiry.Count > 2)
                                                                        nExpiryDate = Convert.ToInt32(objExpiry[2]);
                                                                }
                                                            }
                                                            // The flag starts at 1. A -1 return or a flag of 0
                                                            // drops the entry before a key is built.
                                                            short nBelongsToActiveSeries = 1;
                                                            if (-1 == CCommonFunctions.CheckForExpiry(BarReversalCodes.NSE, m_nTimeStamp, nExpiryDate, ref nBelongsToActiveSeries) || nBelongsToActiveSeries == 0)
                                                                continue;

                                                            if (-1 != TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nUnderlyingToken, arrUnderlyingName, nExpiryDate, nStrikePrice, arrOptionType, ref strKey))
                                                            {
                                                                if (!(f_objFrmBarReversalReport.m_objProfileKeyCollection.Contains(strKey)))
                                                                    f_objFrmBarReversalReport.m_objProfileKeyCollection.Add(strKey, strTempData);

                                                                if (!(f_objKeyArrayList.Contains(strExchangeMarketTokenType)))
                                                                    f_objKeyArrayList.Add(strExchangeMarketTokenType);


                                                            }

                                                        }
                                                    }
                                                }
                                                break;

                                            // MCX futures: fields 3 to 7 are instrument,
                                            // underlying, expiry, option type and strike price
                                            // bytes.
                                            case BarReversalCodes.MCX:

                                                if (nMarketType == BarReversalCodes.MARKET_FUTURES)
                                                {
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(BarReversalCodes.MCX, BarReversalCodes.MARKET_FUTURES) != 0)
                                                    {
                                                        if (nToken == BarReversalCodes.TOKEN_RT)
                                                        {
                                                            short nBelongsToActiveSeries = 1;
                                                            int nInstrument = Convert.ToInt32(strArrData[3]);
                                                            int nUnderlying = Convert.ToInt32(strArrData[4]);
                                                            int nExpiryDate = Convert.ToInt32(strArrData[5]);
                                                            int nOptionType = Convert.ToInt32(strArrData[6]);
                                                            byte[] strStrikePrice = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);

                                                            // Rollover replaces both expiry and underlying from
                                                            // the SortedList, as in the MCX_SX branch. Unlike
                                                            // that branch, the expiry check below runs even when
                                                            // the expiry is 0.
                                                            if (nContractType > 0)
                                                            {
                                                                SortedList objExpiry = new SortedList();
                                                                m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, nUnderlying.ToString(), ref objExpiry);
                                                                if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                                                {
                                                                    if (objExpiry.Count > 0)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(objExpiry.GetKey(0));
                                                                        nUnderlying = Convert.ToInt32(((object[])objExpiry[nExpiryDate])[0].ToString());
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                                                {
                                                                    if (objExpiry.Count > 1)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(objExpiry.GetKey(1));
                                                                        nUnderlying = Convert.ToInt32(((object[])objExpiry[nExpiryDate])[0].ToString());
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                                {
                                                                    if (objExpiry.Count > 2)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(objExpiry.GetKey(2));
                                                                        nUnderlying = Convert.ToInt32(((object[])objExpiry[nExpiryDate])[0].ToString());
                                                                    }
                                                                }
                                                            }
                                                            if (-1 == CCommonFunctions.CheckForExpiry(BarReversalCodes.MCX, m_nTimeStamp, nExpiryDate, ref nBelongsToActiveSeries) || nBelongsToActiveSeries == 0)
                                                                continue;
                                                            if (-1 != TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nInstrument, nUnderlying, nExpiryDate, nOptionType, strStrikePrice, ref strKey))
                                                            {
                                                                if (!(f_objFrmBarReversalReport.m_objProfileKeyCollection.Contains(strKey)))
                                                                    f_objFrmBarReversalReport.m_objProfileKeyCollection.Add(strKey, strTempData);

                                                                if (!(f_objKeyArrayList.Contains(strExchangeMarketTokenType)))
                                                                    f_objKeyArrayList.Add(strExchangeMarketTokenType);


                                                            }


                                                        }
                                                    }
                                                }
                                                break;

                                            // NCDEX futures: fields 3 to 7 are instrument, market
                                            // segment, expiry, underlying and strike price, and
                                            // field 9 is read as the decimal locator bytes; field
                                            // 8 is not read. No privilege lookup is made here, so
                                            // every NCDEX futures entry with token kind 1 goes on
                                            // to the expiry check.
                                            case BarReversalCodes.NCDEX:
                                                if (nMarketType == BarReversalCodes.MARKET_FUTURES)
                                                {
                                                    if (nToken == BarReversalCodes.TOKEN_RT)
                                                    {
                                                        int nInstrument = Convert.ToInt32(strArrData[3]);
                                                        byte[] arMarketSegment = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
                                                        int nExpiryDate = Convert.ToInt32(strArrData[5]);
                                                        int nUnderlying = Convert.ToInt32(strArrData[6]);
                                                        byte[] arrStrikePrice = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
                                                        byte[] arStrikePriceDecimalLocator = System.Text.Encoding.ASCII.GetBytes(strArrData[9]);
                                                        short nBelongsToActiveSeries = 1;
                                                        if (nContractType > 0)
                                                        {
                                                            // The text passed to the expiry lookup comes from
                                                            // field 9 with trailing NUL characters removed, not
                                                            // from field 7.
                                                            string strStrikePrice = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(arStrikePriceDecimalLocator) ;
                                                            SortedList objExpiry = new SortedList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, strStrikePrice, ref objExpiry);
                                                            if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT))
                                                            {
                                                                if (objExpiry.Count > 0)
                                                                {
                                                                    // A chosen rollover replaces both the expiry and the
                                                                    // field 9 bytes with values taken from that expiry's
                                                                    // entry, so the key is built for the picked
                                                                    // contract.
                                                                    nExpiryDate = Convert.ToInt32(objExpiry.GetKey(0));
                                                                    arStrikePriceDecimalLocator = System.Text.Encoding.ASCII.GetBytes(((object[])objExpiry[nExpiryDate])[0].ToString());
                                                                }
                                                            }
                                                            else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                                            {
                                                                if (objExpiry.Count > 1)
                                                                {
                                                                    nExpiryDate = Convert.ToInt32(objExpiry.GetKey(1));
                                                                    arStrikePriceDecimalLocator = System.Text.Encoding.ASCII.GetBytes(((object[])objExpiry[nExpiryDate])[0].ToString());
                                                                }
                                                            }
                                                            else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                            {
                                                                if (objExpiry.Count > 2)
                                                                {
                                                                    nExpiryDate = Convert.ToInt32(objExpiry.GetKey(2));
                                                                    arStrikePriceDecimalLocator = System.Text.Encoding.ASCII.GetBytes(((object[])objExpiry[nExpiryDate])[0].ToString());
                                                                }
                                                            }
                                                        }
                                                        // The flag starts at 1, and a -1 return or a flag of
                                                        // 0 drops the entry before CreateKey is reached.
                                                        if (-1 == CCommonFunctions.CheckForExpiry(BarReversalCodes.NCDEX, m_nTimeStamp, nExpiryDate, ref nBelongsToActiveSeries) || nBelongsToActiveSeries == 0)
                                                            continue;
                                                        // The byte 'N' is passed along with the fields. A
                                                        // successful build adds the key and the pair in the
                                                        // same way as the other branches.
                                                        if (-1 != TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nInstrument, arMarketSegment, nExpiryDate, nUnderlying, arrStrikePrice, (byte)'N', arStrikePriceDecimalLocator, ref strKey))
                                                        {
                                                            if (!(f_objFrmBarReversalReport.m_objProfileKeyCollection.Contains(strKey)))
                                                                f_objFrmBarReversalReport.m_objProfileKeyCollection.Add(strKey, strTempData);

                                                            if (!(f_objKeyArrayList.Contains(strExchangeMarketTokenType)))
                                                                f_objKeyArrayList.Add(strExchangeMarketTokenType);
                                                        }
                                                    }
                                                }
                                                break;

                                            // Any other exchange code, for example an entry
                                            // starting "5|1|1", passes through without adding a
                                            // key or a pair.
                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached whether or not any entry was accepted, with the same value as the
            // missing-file path.
            return 0;
        }
               
          
        #endregion Equity Bar Reversal

#endregion
    }
}
