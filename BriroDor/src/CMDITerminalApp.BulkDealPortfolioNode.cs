/*
 * Reads a portfolio XML node whose DATA children each describe one instrument and registers the
 * accepted ones for broadcast on a bulk deal window. Each DATA record is a '|'-separated list,
 * optionally preceded by a number and '@@'. The exchange code in the first field picks a branch.
 * That branch checks the query and query type, usually the user's privilege and sometimes a delay
 * flag, resolves the expiry for contracts that have one, and builds a hash key with that
 * exchange's CreateKey. Each key is stored once in the window's m_objEventBCastHash with the
 * record text as its value, and an intraday request goes to the info feed server for every
 * accepted record. Records failing any check are skipped with no request, and the window is
 * deinitialized and the three broadcast counters zeroed before any record is read.
 */
using System;
using System.Collections;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_UI;
using TickerPlant_ICEX;
using TickerPlant_NMCE;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_BSEINX;
using TickerPlant_MCX_SE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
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
        /// Registers the items of the bulk deal portfolio for broadcast and requests their intraday data.
        /// </summary>
        public short ProcessBulkDealPortfolioInfo(CFrmOnlineBulkDeal f_objOnlineBulkDeal, XmlNode f_objPortfolioNode)
        {
            // These three hold fields 0, 1 and 2 of the current record (exchange code, query,
            // query type) and are reassigned for every DATA node, so each record is judged only on
            // its own fields.
            int nContractType = 0;
            int nQuery = 0;
            int nQueryType = 0;
            XmlNode objNode = f_objPortfolioNode;
            // With no bulk deal window the method does nothing and returns 0. The node is read
            // through objNode without a null check, so a null f_objPortfolioNode with a non-null
            // window throws NullReferenceException at HasChildNodes.
            if (f_objOnlineBulkDeal != null)
            {
                // The window is deinitialized and the counters are zeroed before the loop, so
                // their values start from zero for this portfolio. In this method
                // m_objEventBCastHash is only added to and never cleared.
                f_objOnlineBulkDeal.DeInitializeBulkDeal();
                m_nBCastTotalItemsToBeProcess = 0;
                m_nBCastProcessedItems = 0;
                m_nBCastSentItems = 0;
                // A portfolio node with no children leaves the window deinitialized and the
                // counters at zero, and registers nothing.
                if (objNode.HasChildNodes)
                {
                    // Children are walked in document order. Any child whose name is not exactly
                    // DATA is ignored, and the comparison is case-sensitive.
                    foreach (XmlNode CentralNode in objNode)
                    {
                        if (CentralNode.Name == "DATA")
                        {
                            // strHashKey is filled by the exchange's CreateKey through its ref
                            // parameter and is declared fresh for each record.
                            string strHashKey = "";
                            // Stays 0 when the record has no '@@' prefix, and every expiry lookup
                            // below is skipped in that case, so the expiry written in the record
                            // text is used.
                            int nContractTypeFromDB = 0;
                            string strItemInfo = CentralNode.InnerText;
                            // A record such as '7@@4|1|1|...' is split at '@@': 7 becomes
                            // nContractTypeFromDB and '4|1|1|...' becomes strItemInfo, which is
                            // the text later stored in the hash. Only the first two pieces are
                            // read, so anything after a second '@@' is dropped. A non-numeric
                            // prefix makes Convert.ToInt32 throw, and nothing in this method
                            // catches it.
                            if (CentralNode.InnerText.Contains("@@"))
                            {
                                nContractTypeFromDB = Convert.ToInt32(strItemInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]); //Added For contract type
                                strItemInfo = strItemInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }
                            // Fields 0 to 2 have the same meaning for every exchange, and later
                            // fields differ by branch. A record shorter than its branch reads
                            // throws IndexOutOfRangeException, and non-numeric text in a numeric
                            // field throws FormatException. Neither is caught, so one bad record
                            // stops the whole loop.
                            string[] strtokenItemData = (strItemInfo).Split('|');

                            nContractType = Convert.ToInt32(strtokenItemData[0]);
                            nQuery = Convert.ToInt32(strtokenItemData[1]);
                            nQueryType = Convert.ToInt32(strtokenItemData[2]);

                            // An exchange code with no case here, or a query value that a case
                            // does not test, falls through without any hash entry or request.
                            switch (nContractType)
                            {
                                case 3: // BSE
                                    {
                                        // BSE items are accepted only for query 1 and query type
                                        // 1. IsUserPrivilegesAllowed must give a non-zero result,
                                        // and IsDelayExists must not return 1. The conditions stop
                                        // at the first false one.
                                        if (nQuery == 1
                                            && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nContractType, nQuery) != 0)
                                            && (CCommonFunctions.IsDelayExists(nContractType, nQuery) != 1)
                                            && nQueryType == 1)
                                        {
                                            int nToken = Convert.ToInt32(strtokenItemData[3]);
                                            // CreateKey returning -1 means no key was built.
                                            // continue jumps to the next DATA node, so neither the
                                            // hash entry nor the request is made for this record.
                                            if (-1 == CBSEEQMarketPictureInfo.CreateKey(nContractType, nQuery, nToken, ref strHashKey))
                                            {
                                                continue;
                                            }

                                            // The Contains test means a repeated instrument keeps
                                            // the record text of its first occurrence, and Add is
                                            // never called twice with the same key.
                                            if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strHashKey))
                                            {
                                                // The value stored is strItemInfo, which is the
                                                // record without any '@@' prefix.
                                                f_objOnlineBulkDeal.m_objEventBCastHash.Add(strHashKey, strItemInfo);
                                            }
                                            // The request is sent for every accepted record,
                                            // including a repeated key, and carries only the
                                            // exchange code. Three BSE items therefore produce
                                            // three calls with the same argument.
                                            SendIntradDayBlockDRequestToInfoFeedServer(nContractType);
                                        }
                                        break;
                                    }
                                case 2: // MCX
                                    {
                                        // MCX items need query 1, query type 1 and a non-zero
                                        // privilege result. No delay check is made for this
                                        // exchange.
                                        if (nQuery == 1
                                            && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nContractType, nQuery) != 0)
                                            && nQueryType == 1)
                                        {
                                            // CheckForExpiry fills nCheckExpiryResult through ref,
                                            // and a value of 0 there rejects the item.
                                            Int16 nCheckExpiryResult = 1;
                                            // Fields 3 to 7 are the token, an instrument type
                                            // number, the expiry, the strike price and an
                                            // instrument type text. The text is passed to
                                            // CreateKey as ASCII bytes.
                                            int nToken = Convert.ToInt32(strtokenItemData[3]);
                                            int nInstType = Convert.ToInt32(strtokenItemData[4]);
                                            int nExpiry = Convert.ToInt32(strtokenItemData[5]);
                                            int nStrikeprice = Convert.ToInt32(strtokenItemData[6]);
                                            byte[] byteInstType = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[7]);
                                            // With a prefix from the database, the record's expiry
                                            // and instrument type number are replaced by those of
                                            // a contract picked from the expiry list fetched for
                                            // this instrument type number.
                                            if (nContractTypeFromDB > 0)
                                            {
                                                // A SortedList orders its entries by key, so
                                                // GetKey(0), GetKey(1) and GetKey(2) are the first,
                                                // second and third keys in that order. The picked
                                                // key becomes nExpiry, and element 0 of the object[]
                                                // stored under it becomes nInstType.
                                                SortedList ExpiryList = new SortedList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nContractType, nQuery, nInstType.ToString(), ref ExpiryList);
                                                // FUTURES takes position 0, NEARFUTURE position 1
                                                // and FARFUTURE position 2. If the list is too short
                                                // for the wanted position, for example only two
                                                // entries for FARFUTURE, the values from the record
                                                // text are kept. A prefix matching none of the three
                                                // also keeps them.
                                                if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FUTURES))
                                                {
                                                    if (ExpiryList.Count > 0)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList.GetKey(0));
                                                        nInstType = Convert.ToInt32(((object[])ExpiryList[nExpiry])[0].ToString());
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.NEARFUTURE))
                                                {
                                                    if (ExpiryList.Count > 1)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList.GetKey(1));
                                                        nInstType = Convert.ToInt32(((object[])ExpiryList[nExpiry])[0].ToString());
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FARFUTURE))
                                                {
                                                    if (ExpiryList.Count > 2)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList.GetKey(2));
                                                        nInstType = Convert.ToInt32(((object[])ExpiryList[nExpiry])[0].ToString());
                                                    }
                                                }
                                            }
                                            // The three conditions are tried left to right and the
                                            // first true one skips the record: CheckForExpiry
                                            // returning -1, reporting 0 for this expiry at
                                            // m_nTimeStamp, or CreateKey returning -1. So a key is
                                            // only built for an expiry that passed the check.
                                            if ((-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(nContractType, m_nTimeStamp, nExpiry, ref nCheckExpiryResult))
                                                || (nCheckExpiryResult == 0)
                                                || (-1 == CMCXFAOTouchlineDetail.CreateKey(nContractType, nQuery, nToken, nInstType, nExpiry
                                                , nStrikeprice, byteInstType, ref strHashKey)))
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strHashKey))
                                                {
                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(strHashKey, strItemInfo);
                                                }
                                            }
                                            // The FAO request carries exchange, query and query
                                            // type, and it is sent once per accepted record.
                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nContractType, nQuery, nQueryType);
                                        }
                                        break;
                                    }
                                case 4: // NSE
                                    {
                                        // NSE query 1 is gated the same way as BSE, including the
                                        // delay check.
                                        if (nQuery == 1
                                            && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nContractType, nQuery) != 0)
                                            && (CCommonFunctions.IsDelayExists(nContractType, nQuery) != 1)
                                            && nQueryType == 1)
                                        {
                                            int nToken = Convert.ToInt32(strtokenItemData[3]);
                                            // Field 4 is the symbol. CreateKey always gets the
                                            // fixed byte 'N' after it, whatever the record holds.
                                            byte[] byteSymbol = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[4]);
                                            if (-1 == CNSEEQTouchlineDetail.CreateKey(nContractType, nQuery, nToken, byteSymbol, Convert.ToByte('N'), ref strHashKey))
                                            {
                                                continue;
                                            }

                                            if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strHashKey))
                                            {
                                                f_objOnlineBulkDeal.m_objEventBCastHash.Add(strHashKey, strItemInfo);
                                            }
                                            SendIntradDayBlockDRequestToInfoFeedServer(nContractType);
                                        }
                                        // This test is separate from the one above, but both
                                        // compare nQuery, so at most one of them runs for a
                                        // record. Query 2 reads token, symbol, expiry, strike
                                        // price and option type from fields 3 to 7.
                                        if (nQuery == 2
                                            && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nContractType, nQuery) != 0)
                                            && (CCommonFunctions.IsDelayExists(nContractType, nQuery) != 1)
                                            && nQueryType == 1)
                                        {
                                            int nToken = Convert.ToInt32(strtokenItemData[3]);
                                            byte[] byteSymbol = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[4]);
                                            int nExpiry = Convert.ToInt32(strtokenItemData[5]);
                                            int nStrikeprice = Convert.ToInt32(strtokenItemData[6]);
                                            byte[] byteOptionType = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[7]);
                                            string szSymbol = strtokenItemData[4].ToString();
                                            // Here the expiry list is an ArrayList fetched by
                                            // symbol and token. Positions 0, 1 and 2 are taken in
                                            // the order m_objfrmPortfolio_m_eventGetExpiry fills
                                            // it, since this method does no sorting. Only the
                                            // expiry is replaced, not the symbol or option type.
                                            if (nContractTypeFromDB > 0)
                                            {
                                                ArrayList ExpiryList = new ArrayList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nContractType, nQuery, szSymbol, nToken, ref ExpiryList);
                                                if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FUTURES))
                                                {
                                                    if (ExpiryList.Count > 0)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList[0]);
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.NEARFUTURE))
                                                {
                                                    if (ExpiryList.Count > 1)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList[1]);
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FARFUTURE))
                                                {
                                                    if (ExpiryList.Count > 2)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList[2]);
                                                    }
                                                }
                                            }
                                            // Same short-circuit order as the MCX branch: a failed
                                            // expiry check or a result of 0 skips the record
                                            // before the key is built.
                                            Int16 nCheckExpiryResult = 1;
                                            if ((-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(nContractType, m_nTimeStamp, nExpiry, ref nCheckExpiryResult))
                                                || (nCheckExpiryResult == 0)
                                                || (-1 == CNSEFAOTouchlineDetail.CreateKey(nContractType, nQuery, nToken, byteSymbol, nExpiry, nStrikeprice, byteOptionType, ref strHashKey)))
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strHashKey))
                                                {
                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(strHashKey, strItemInfo);
                                                }
                                            }
                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nContractType, nQuery, nQueryType);
                                        }
                                        break;
                                    }
                                case 9: // NCDEX
                                    {
                                        // NCDEX is gated only on query 1 and query type 1. Unlike
                                        // most branches, it makes no privilege or delay test.
                                        if (nQuery == 1 && nQueryType == 1)
                                        {
                                            // Fields 3 to 7 are the token, an instrument type
                                            // text, the expiry, the strike price and the symbol.
                                            // Field 9 supplies byteUnderlyingExchId, and field 8
                                            // is not read.
                                            int nToken = Convert.ToInt32(strtokenItemData[3]);
                                            byte[] byteInstType = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[4]);
                                            int nExpiry = Convert.ToInt32(strtokenItemData[5]);
                                            int nStrikeprice = Convert.ToInt32(strtokenItemData[6]);
                                            byte[] byteSymbol = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[7]);
                                            byte[] byteUnderlyingExchId = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[9]);
                                            Int16 nCheckExpiryResult = 1;

                                            if (nContractTypeFromDB > 0)
                                            {
                                                // The expiry lookup uses byteUnderlyingExchId as a
                                                // string with trailing null characters removed. A
                                                // picked contract replaces byteUnderlyingExchId with
                                                // the ASCII bytes of element 0 stored under its
                                                // expiry.
                                                String szTokenString = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(byteUnderlyingExchId);
                                                SortedList ExpiryList = new SortedList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nContractType, nQuery, szTokenString, ref ExpiryList);
                                                if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FUTURES))
                                                {
                                                    if (ExpiryList.Count > 0)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList.GetKey(0));
                                                        byteUnderlyingExchId = System.Text.Encoding.ASCII.GetBytes(((object[])ExpiryList[nExpiry])[0].ToString());
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.NEARFUTURE))
                                                {
                                                    if (ExpiryList.Count > 1)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList.GetKey(1));
                                                        byteUnderlyingExchId = System.Text.Encoding.ASCII.GetBytes(((object[])ExpiryList[nExpiry])[0].ToString());
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FARFUTURE))
                                                {
                                                    if (ExpiryList.Count > 2)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList.GetKey(2));
                                                        byteUnderlyingExchId = System.Text.Encoding.ASCII.GetBytes(((object[])ExpiryList[nExpiry])[0].ToString());
                                                    }
                                                }
                                            }
                                            // CreateKey gets the fixed byte 'N' between the symbol
                                            // and byteUnderlyingExchId. The same left-to-right
                                            // skip rule as above applies.
                                            if ((-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(nContractType, m_nTimeStamp, nExpiry, ref nCheckExpiryResult))
                                                || (nCheckExpiryResult == 0)
                                                || (-1 == CNCDEXFAOTouchlineDetail.CreateKey(nContractType, nQuery, nToken, byteInstType
                                                , nExpiry, nStrikeprice, byteSymbol, (byte)'N', byteUnderlyingExchId, ref strHashKey)))
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strHashKey))
                                                {
                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(strHashKey, strItemInfo);
                                                }
                                            }
                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nContractType, nQuery, nQueryType);
                                        }
                                        break;
                                    }
                                case 34: // MCX SE
                                    {
                                        // MCX SE has three separate tests on nQuery (3, 4 and 1),
                                        // and at most one matches a record. Query 3 keeps the
                                        // delay check and reads the token, a short id in field 4
                                        // and a segment text in field 5.
                                        if (nQuery == 3
                                            && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nContractType, nQuery) != 0)
                                            && (CCommonFunctions.IsDelayExists(nContractType, nQuery) != 1)
                                            && nQueryType == 1)
                                        {
                                            int nToken = Convert.ToInt32(strtokenItemData[3]);
                                            byte[] byTokenSeg = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[5]);
                                            // Convert.ToInt16 throws OverflowException for values
                                            // outside -32768 to 32767, and that exception is not
                                            // caught here.
                                            Int16 shScripID = Convert.ToInt16(strtokenItemData[4]);
                                            if (-1 == CMCXSEEQTouchlineDetail.CreateKey(nContractType, nQuery, nToken, byTokenSeg, shScripID, ref strHashKey))
                                            {
                                                continue;
                                            }

                                            if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strHashKey))
                                            {
                                                f_objOnlineBulkDeal.m_objEventBCastHash.Add(strHashKey, strItemInfo);
                                            }
                                            SendIntradDayBlockDRequestToInfoFeedServer(nContractType);
                                        }
                                        // Query 4 reads the token, an instrument type number, an
                                        // instrument type text, the expiry in field 6 and the
                                        // strike price in field 7. This order of expiry and strike
                                        // differs from the MCX branch.
                                        if (nQuery == 4
                                            && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nContractType, nQuery) != 0)
                                            && (CCommonFunctions.IsDelayExists(nContractType, nQuery) != 1)
                                            && nQueryType == 1)
                                        {
                                            int nToken = Convert.ToInt32(strtokenItemData[3]);
                                            int nInstType = Convert.ToInt32(strtokenItemData[4]);
                                            byte[] byteInstType = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[5]);
                                            int nStrikeprice = Convert.ToInt32(strtokenItemData[7]);
                                            int nExpiry = Convert.ToInt32(strtokenItemData[6]);
                                            // ExpiryList1 is created even without a prefix but is
                                            // filled only inside the prefix block. This branch
                                            // takes only the expiry from the sorted list and keeps
                                            // nInstType from the record.
                                            SortedList ExpiryList1 = new SortedList();
                                            if (nContractTypeFromDB > 0)
                                            {
                                                m_objfrmPortfolio_m_eventGetExpiry(nContractType, nQuery, (nInstType.ToString()), ref ExpiryList1);
                                                if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FUTURES))
                                                {
                                                    if (ExpiryList1.Count > 0)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList1.GetKey(0));
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.NEARFUTURE))
                                                {
                                                    if (ExpiryList1.Count > 1)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList1.GetKey(1));
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FARFUTURE))
                                                {
                                                    if (ExpiryList1.Count > 2)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList1.GetKey(2));
                                                    }
                                                }
                                            }
                                            Int16 nCheckExpiry = 1;
                                            // The skip rule is the same as in the other derivative
                                            // branches: the expiry check comes first and CreateKey
                                            // runs only if it passes.
                                            if ((-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(nContractType, m_nTimeStamp, nExpiry, ref nCheckExpiry))
                                                || (nCheckExpiry == 0)
                                                || (-1 == CMCXSEDERVTouchlineDetail.CreateKey(nContractType, nQuery, nToken, nInstType, byteInstType, nExpiry, nStrikeprice, ref strHashKey)))
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strHashKey))
                                                {
                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(strHashKey, strItemInfo);
                                                }
                                            }
                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nContractType, nQuery, nQueryType);
                                        }
                                        // Query 1 reads the same field layout as query 4. It has
                                        // no delay check, and it bypasses the expiry check when
                                        // the expiry is 0.
                                        if (nQuery == 1
                                            && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nContractType, nQuery) != 0)
                                            && nQueryType == 1)
                                        {
                                            int nToken = Convert.ToInt32(strtokenItemData[3]);
                                            int nInstType = Convert.ToInt32(strtokenItemData[4]);
                                            int nExpiry = Convert.ToInt32(strtokenItemData[6]);
                                            int nStrikeprice = Convert.ToInt32(strtokenItemData[7]);
                                            byte[] byteInstType = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[5]);
                                            // nCheckExpiry starts at 0 here, but it is only read
                                            // after CheckForExpiry has been called with it. When
                                            // nExpiry is 0 the whole expiry test is bypassed.
                                            Int16 nCheckExpiry = 0;
                                            if (nContractTypeFromDB > 0)
                                            {
                                                SortedList ExpiryList1 = new SortedList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nContractType, nQuery, nInstType.ToString(), ref ExpiryList1);
                                                if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FUTURES))
                                                {
                                                    if (ExpiryList1.Count > 0)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList1.GetKey(0));
                                                        // As in the MCX branch, the picked contract replaces
                                                        // nInstType as well as the expiry.
                                                        nInstType = Convert.ToInt32(((object[])ExpiryList1[nExpiry])[0].ToString());
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.NEARFUTURE))
                                                {
                                                    if (ExpiryList1.Count > 1)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList1.GetKey(1));
                                                        nInstType = Convert.ToInt32(((object[])ExpiryList1[nExpiry])[0].ToString());
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FARFUTURE))
                                                {
                                                    if (ExpiryList1.Count > 2)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList1.GetKey(2));
                                                        nInstType = Convert.ToInt32(((object[])ExpiryList1[nExpiry])[0].ToString());
                                                    }
                                                }
                                            }
                                            // Worked cases: a record with expiry 0 and no prefix
                                            // skips CheckForExpiry and goes straight to CreateKey.
                                            // A non-zero expiry that CheckForExpiry fails or marks
                                            // 0 skips the record.
                                            if (nExpiry != 0 && ((-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(nContractType, m_nTimeStamp, nExpiry, ref nCheckExpiry))
                                                || (nCheckExpiry == 0)))
                                            {
                                                continue;
                                            }
                                            else if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(nContractType, nQuery, nToken, nInstType, byteInstType, nExpiry, nStrikeprice, ref strHashKey))
                                            {
                                                // This branch alone writes a log entry when
                                                // CreateKey fails, and the record is still skipped.
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXFAOScripDetail.CreateKey() Failed.", (short)1);
                                                continue;
                                            }
                                            else
                                            {
                                                if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strHashKey))
                                                {
                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(strHashKey, strItemInfo);
                                                }
                                            }
                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nContractType, nQuery, nQueryType);
                                        }
                                        break;
                                    }
                                case 35: // NCX
                                    {
                                        // NCX is gated by query 1, query type 1 and privilege,
                                        // with no delay check. It reads the same fields as NSE
                                        // query 2.
                                        if (nQuery == 1
                                            && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nContractType, nQuery) != 0)
                                            && nQueryType == 1)
                                        {
                                            int nToken = Convert.ToInt32(strtokenItemData[3]);
                                            byte[] byteSymbol = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[4]);
                                            int nExpiry = Convert.ToInt32(strtokenItemData[5]);
                                            int nStrikeprice = Convert.ToInt32(strtokenItemData[6]);
                                            byte[] byteOptionType = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[7]);
                                            Int16 nCheckExpiryResult = 1;
                                            if (nContractTypeFromDB > 0)
                                            {
                                                ArrayList ExpiryList = new ArrayList();
                                                // The symbol goes through RemoveTrailingNullChar
                                                // before the lookup. Only the expiry is replaced,
                                                // from positions 0, 1 or 2 of the returned
                                                // ArrayList.
                                                m_objfrmPortfolio_m_eventGetExpiry(nContractType, nQuery, CCommonFunctions.RemoveTrailingNullChar(byteSymbol), nToken, ref ExpiryList);
                                                if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FUTURES))
                                                {
                                                    if (ExpiryList.Count > 0)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList[0]);
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.NEARFUTURE))
                                                {
                                                    if (ExpiryList.Count > 1)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList[1]);
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FARFUTURE))
                                                {
                                                    if (ExpiryList.Count > 2)
                                                    {
                                                        nExpiry = Convert.ToInt32(ExpiryList[2]);
                                                    }
                                                }
                                            }
                                            if ((-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(nContractType, m_nTimeStamp, nExpiry, ref nCheckExpiryResult))
                                                || (nCheckExpiryResult == 0)
                                                || (-1 == CNCXFAOTouchlineDetail.CreateKey(nContractType, nQuery, nToken, byteSymbol, nExpiry, nStrikeprice, byteOptionType, ref strHashKey)))
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strHashKey))
                                                {
                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(strHashKey, strItemInfo);
                                                }
                                            }
                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nContractType, nQuery, nQueryType);
                                        }
                                        break;
                                    }
                                case 40: // NSEL
                                    {
                                        // NSEL has no expiry handling. Fields 3 to 5 give the
                                        // token, an instrument type number and an instrument type
                                        // text, and the item is registered only when CreateKey
                                        // does not return -1.
                                        if (nQuery == 1
                                            && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nContractType, nQuery) != 0)
                                            && nQueryType == 1)
                                        {
                                            int nToken = Convert.ToInt32(strtokenItemData[3]);
                                            byte[] byteInstType = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[5]);
                                            int nInstType = Convert.ToInt32(strtokenItemData[4]);
                                            if (-1 != CNSELSPOTTouchlineDetail.CreateKey(nContractType, nQuery, nToken, nInstType, byteInstType, ref strHashKey))
                                            {
                                                if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strHashKey))
                                                {
                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(strHashKey, strItemInfo);
                                                }
                                                // The request is sent inside the success block
                                                // rather than after a continue, with the same
                                                // result: a failed key sends nothing.
                                                SendIntradDayFAOBlockDRequestToInfoFeedServer(nContractType, nQuery, nQueryType);
                                            }
                                        }
                                        break;
                                    }
                                case 60: // ACE
                                    {
                                        // ACE is gated by query 1, query type 1 and privilege,
                                        // with no delay check.
                                        if (nQuery == 1
                                            && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nContractType, nQuery) != 0)
                                            && nQueryType == 1)
                                        {
                                            Int16 nCheckExpiryResult = 1;
                                            int nToken = Convert.ToInt32(strtokenItemData[3]);
                                            byte[] byteSymbol = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[4]);
                                            string szInstType = strtokenItemData[5];
                                            // The record has no expiry field, so nExpiry stays 0
                                            // unless a prefix picks a contract. Field 5 is used
                                            // both as the lookup text and as the instrument type
                                            // bytes for CreateKey.
                                            int nExpiry = 0;
                                            byte[] byteInstType = System.Text.Encoding.ASCII.GetBytes(strtokenItemData[5]);
                                            if (nContractTypeFromDB > 0)
                                            {
                                                SortedList Expiry = new SortedList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nContractType, nQuery, szInstType, ref Expiry);
                                                if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FUTURES))
                                                {
                                                    if (Expiry.Count > 0)
                                                    {
                                                        nExpiry = Convert.ToInt32(Expiry.GetKey(0));
                                                        // A picked contract replaces the symbol bytes with
                                                        // element 0 stored under its expiry. The expiry
                                                        // itself goes only to CheckForExpiry, not to
                                                        // CreateKey.
                                                        byteSymbol = System.Text.Encoding.ASCII.GetBytes(Convert.ToString(((object[])Expiry[nExpiry])[0].ToString()));
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.NEARFUTURE))
                                                {
                                                    if (Expiry.Count > 1)
                                                    {
                                                        nExpiry = Convert.ToInt32(Expiry.GetKey(1));
                                                        byteSymbol = System.Text.Encoding.ASCII.GetBytes(Convert.ToString(((object[])Expiry[nExpiry])[0].ToString()));
                                                    }
                                                }
                                                else if (nContractTypeFromDB == Convert.ToInt32(CCommonConstants.ContractType.FARFUTURE))
                                                {
                                                    if (Expiry.Count > 2)
                                                    {
                                                        nExpiry = Convert.ToInt32(Expiry.GetKey(2));
                                                        byteSymbol = System.Text.Encoding.ASCII.GetBytes(Convert.ToString(((object[])Expiry[nExpiry])[0].ToString()));
                                                    }
                                                }
                                            }
                                            // Without a prefix, CheckForExpiry is called with an
                                            // expiry of 0. Whether the record passes then depends
                                            // on what it reports for that value.
                                            if ((-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(nContractType, m_nTimeStamp, nExpiry, ref nCheckExpiryResult))
                                                || (nCheckExpiryResult == 0)
                                                || (-1 == CACEFAOTouchlineDetail.CreateKey(nContractType, nQuery, nToken, byteSymbol, byteInstType, ref strHashKey)))
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                if (!f_objOnlineBulkDeal.m_objEventBCastHash.Contains(strHashKey))
                                                {
                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(strHashKey, strItemInfo);
                                                }
                                            }
                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nContractType, nQuery, nQueryType);
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            // The result is 0 in every path that returns, whether or not any item was registered.
            // The return value does not report how many records were accepted.
            return 0;
        }
    }
}
