/*
 * Both methods turn a user's saved portfolio file into touchline keys for a report form. Each
 * looks for "<name>.pf" under the user's Portfolio\Bulk Deal folder, then under Portfolio\Market
 * Watch, parses it as XML and walks the DATA children of the first element named after the
 * portfolio. Each DATA row is a pipe-separated record, optionally prefixed by "flag@@"; a positive
 * flag swaps the stored expiry, and for some exchanges the token or display name, for an entry
 * returned by m_objfrmPortfolio_m_eventGetExpiry. Rows are then gated by market, instrument type,
 * in most branches m_objUserPrivilegesInfo, and for dated contracts
 * CCommonFunctions.CheckForExpiry against m_nTimeStamp. An exchange-specific CreateKey then builds
 * the key, which goes into the form's m_objProfileKeyCollection, and each distinct
 * "exchange|market" pair goes into the caller's list.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using NorviNor;
using VelviNor;

using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using TickerPlant_COMEX;
using TickerPlant_NMCE;
using TickerPlant_ICEX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_CBOT;
using TickerPlant_CME;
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
using TickerPlant_QueryModule;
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
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills f_objFrmStrategyReport.m_objProfileKeyCollection with key-to-row entries and
        /// f_objKeyArrayList with "exchange|market" filter strings for rows from MCX, MCX_SX, NCX,
        /// BSE, NSE, NCDEX and the NSE spot exchange. Entries already in either collection are kept
        /// and duplicates are skipped, so calls for several portfolios accumulate into the same
        /// collections. Every return statement returns 0, including when no file is found. Parse
        /// and conversion exceptions are not caught here and reach the caller.
        /// </summary>
        public short ProcessStrategyReportPortfolioInfo(CFrmStrategyReport f_objFrmStrategyReport, string f_strPortfolioName, ref ArrayList f_objKeyArrayList)
        {
            int nExchangeType, nMarketType, nInstType;
            string strDdeNewsTickerInfo;
            string strPortfolioFilePath;
            nExchangeType = nMarketType = nInstType = 0;
            strPortfolioFilePath = "";

            // A new XmlDocument is made on each call and nothing is cached, so every call reads
            // the file from disk again and sees its current contents.
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, the parser does not fetch external entities or DTDs that the file
            // refers to, so the load depends only on the file's own text.
            xmlDoc.XmlResolver = null;
            XmlNodeList objProfileNodeList;
            XmlNode objProfileNameNode;
            String strKey;
            int nContractTypeFlag;
            string[] strProfileDetails;
            string strFilterValues;
            strPortfolioFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + "Portfolio" + "\\" + "Bulk Deal" + "\\" + f_strPortfolioName + ".pf";

            // The fallback runs only for a non-empty name. With an empty name, the Bulk Deal path
            // ending in "\.pf" is read with no existence check, and if that file is missing
            // File.ReadAllText throws.
            if (f_strPortfolioName != "" && File.Exists(strPortfolioFilePath) == false)
            {
                strPortfolioFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + "Portfolio" + "\\" + "Market Watch" + "\\" + f_strPortfolioName + ".pf";

                if (File.Exists(strPortfolioFilePath) == false)
                {
                    // Logs a warning and returns before either collection is touched, so the
                    // caller's collections hold only what they held before the call.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessStrategyReportPortfolioInfo()", "Profile XML Not Exist .", (short)CErrorLog.enmErrorType.Warning);
                    return 0;
                }
            }

            // Reads the whole file as text and parses it in one step. Malformed XML raises an
            // XmlException here, and this method does not catch it.
            xmlDoc.LoadXml(File.ReadAllText(strPortfolioFilePath));

            if (xmlDoc.HasChildNodes == true)
            {
                // The portfolio name is used as an element tag and searched for anywhere in the
                // document. A name that matches no element gives an empty list, and the method
                // then returns 0 with nothing added.
                objProfileNodeList = xmlDoc.GetElementsByTagName(f_strPortfolioName);

                if (objProfileNodeList.Count > 0)
                {
                    // Only the first match in document order is processed, so a second element
                    // with the same name is ignored.
                    objProfileNameNode = objProfileNodeList.Item(0);

                    // Besides matching the name, the element must have children. An empty
                    // portfolio element adds nothing.
                    if ((f_strPortfolioName == objProfileNameNode.Name) && (objProfileNameNode.HasChildNodes == true))
                    {
                        // Only direct children of the portfolio element are visited. Any child
                        // with a name other than DATA is skipped.
                        foreach (XmlNode objScripNode in objProfileNameNode)
                        {
                            if (objScripNode.Name == "DATA")
                            {
                                // The key and flag are reset for every row, so a previous row's
                                // key or roll flag never carries into this one. CreateKey fills
                                // strKey by ref.
                                strKey = "";
                                nContractTypeFlag = 0;
                                strDdeNewsTickerInfo = objScripNode.InnerText;

                                // Rows whose text starts with "Blank" produce nothing. The
                                // comparison is case-sensitive, so "blank" is parsed as a record.
                                if (strDdeNewsTickerInfo.StartsWith("Blank") == false)
                                {
                                    // This copy keeps the untouched row text, including any
                                    // "flag@@" prefix, because it is the value stored with the
                                    // key. The fields parsed below come from the record after the
                                    // prefix.
                                    string strTempDdeNewsTickerInfo = strDdeNewsTickerInfo;
                                    // A row such as "2@@<record>" sets nContractTypeFlag to 2 and
                                    // leaves "<record>" for parsing. A non-numeric prefix throws
                                    // FormatException, and anything after a second "@@" is
                                    // discarded because only part [1] is kept. Without "@@" the
                                    // flag stays 0, and the expiry written in the record is used
                                    // as it stands.
                                    if (objScripNode.InnerText.Contains("@@".ToString()) == true)
                                    {
                                        nContractTypeFlag = Convert.ToInt32(strDdeNewsTickerInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                        strDdeNewsTickerInfo = strDdeNewsTickerInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                    }

                                    // Fields [0], [1] and [2] give the exchange, market and
                                    // instrument type for every exchange; the later fields are
                                    // laid out differently in each branch. A record with fewer
                                    // fields than its branch reads throws
                                    // IndexOutOfRangeException.
                                    strProfileDetails = strDdeNewsTickerInfo.Split(('|'));

                                    nExchangeType = Convert.ToInt32(strProfileDetails[0]);
                                    nMarketType = Convert.ToInt32(strProfileDetails[1]);
                                    nInstType = Convert.ToInt32(strProfileDetails[2]);

                                    // Built from the raw text of the first two fields, not from
                                    // the parsed numbers, so "05|1" and "5|1" are distinct filter
                                    // strings. For example, fields "7" and "1" give "7|1".
                                    strFilterValues = strProfileDetails[0] + Convert.ToString('|') + strProfileDetails[1];

                                    // An exchange value with no case here, or a case whose
                                    // conditions fail, adds nothing for the row and raises no
                                    // error.
                                    switch (nExchangeType)
                                    {
                                        case CCommonConstants.MCX:
                                            {
                                                // Only commodity futures are taken from this
                                                // exchange. Because && short-circuits, the privilege
                                                // call runs only after both type comparisons pass.
                                                if ((nMarketType == CCommonConstants.MCX_MARKET_COM) && (nInstType == CCommonConstants.MCX_CONTRACT_TYPE_FUT) &&
                                                    (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.enmExchangeList.MCX, (int)CCommonConstants.MCX_MARKET_COM)))
                                                {
                                                    int nScripCode;
                                                    int nTokenNo;
                                                    int nExpiryDate;
                                                    int nStrikePrice;

                                                    // Starts at 1, so the row counts as not expired
                                                    // unless CheckForExpiry writes 0 into it.
                                                    short shContractExpiryFlag;
                                                    shContractExpiryFlag = 1;

                                                    // MCX layout: [3] scrip code, [4] numeric token, [5]
                                                    // expiry, [6] strike price and [7] option type,
                                                    // which is passed to CreateKey as ASCII bytes.
                                                    nScripCode = Convert.ToInt32(strProfileDetails[3]);
                                                    nTokenNo = Convert.ToInt32(strProfileDetails[4]);
                                                    nExpiryDate = Convert.ToInt32(strProfileDetails[5]);
                                                    nStrikePrice = Convert.ToInt32(strProfileDetails[6]);
                                                    byte[] bytOptType = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[7]);

                                                    // A positive flag replaces the expiry and token from
                                                    // the file with the contract at position 0, 1 or 2
                                                    // of the list returned for this token, matching
                                                    // ContractType.nCurrent, nNext and nFar. Any other
                                                    // flag value, or a list too short for the position,
                                                    // leaves the stored expiry and token unchanged.
                                                    if (nContractTypeFlag > 0)
                                                    {
                                                        // SortedList keeps its keys in ascending order. With
                                                        // expiry keys 100, 200 and 300, current picks 100,
                                                        // next picks 200 and far picks 300; with only one
                                                        // key, next and far leave the stored values in
                                                        // place.
                                                        SortedList objExpiryList = new SortedList();

                                                        m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, nTokenNo.ToString(), ref objExpiryList);

                                                        if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nCurrent))
                                                        {
                                                            if (objExpiryList.Count > 0)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(0));
                                                                // The value under the chosen expiry is cast to
                                                                // object[], and the text of its first element is
                                                                // parsed as the rolled contract's token. The key
                                                                // built below therefore names the rolled contract,
                                                                // not the one saved in the file.
                                                                nTokenNo = Convert.ToInt32(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nNext))
                                                        {
                                                            if (objExpiryList.Count > 1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(1));
                                                                nTokenNo = Convert.ToInt32(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nFar))
                                                        {
                                                            if (objExpiryList.Count > 2)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(2));
                                                                nTokenNo = Convert.ToInt32(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                    }

                                                    // A -1 from CheckForExpiry or a zero flag drops the
                                                    // row. CreateKey is called only after both checks
                                                    // pass, and a -1 from it also drops the row without
                                                    // logging.
                                                    if ((-1 != CCommonFunctions.CheckForExpiry((int)CCommonConstants.enmExchangeList.MCX, m_nTimeStamp, nExpiryDate, ref shContractExpiryFlag)) &&
                                                        (0 != shContractExpiryFlag) && (-1 != CMCXFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nScripCode, nTokenNo, nExpiryDate, nStrikePrice, bytOptType, ref strKey)))
                                                    {
                                                        // The Contains check keeps the first value stored
                                                        // for a key. Two rows that resolve to the same
                                                        // contract, such as one fixed row and one rolled
                                                        // row, leave a single entry holding the earlier
                                                        // row's text.
                                                        if (!f_objFrmStrategyReport.m_objProfileKeyCollection.Contains(strKey))
                                                        {
                                                            f_objFrmStrategyReport.m_objProfileKeyCollection.Add(strKey, strTempDdeNewsTickerInfo);
                                                        }

                                                        // The filter list holds each exchange-market pair
                                                        // once, however many rows of that pair pass.
                                                        if (!f_objKeyArrayList.Contains(strFilterValues))
                                                        {
                                                            f_objKeyArrayList.Add(strFilterValues);
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        case CCommonConstants.MCX_SX:
                                            {
                                                // Three markets are handled. Any other market type
                                                // falls out of this inner switch with nothing added.
                                                switch (nMarketType)
                                                {
                                                    case CCommonConstants.MCX_SX_MARKET_COM:
                                                        {
                                                            if ((0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.enmExchangeList.MCX_SX, (int)CCommonConstants.MCX_SX_MARKET_COM)) &&
                                                                (nInstType == CCommonConstants.MCX_SX_CONTRACT_TYPE_FUT))
                                                            {
                                                                int nScripCode;
                                                                int nTokenNo;
                                                                int nExpiryDate;
                                                                int nStrikePrice;

                                                                // The MCX_SX layout differs from MCX: [5] is the
                                                                // symbol, [6] the expiry and [7] the strike price,
                                                                // and no option type is read.
                                                                nScripCode = Convert.ToInt32(strProfileDetails[3]);
                                                                nTokenNo = Convert.ToInt32(strProfileDetails[4]);
                                                                nExpiryDate = Convert.ToInt32(strProfileDetails[6]);
                                                                nStrikePrice = Convert.ToInt32(strProfileDetails[7]);
                                                                byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[5]);

                                                                short shContractExpiryFlag;
                                                                // Unlike the other branches, this flag starts at 0.
                                                                // A row with a nonzero expiry passes only if
                                                                // CheckForExpiry writes a nonzero value into it.
                                                                shContractExpiryFlag = 0;

                                                                // Same SortedList roll as the MCX branch: the
                                                                // position picks the expiry, and the first element
                                                                // of the stored object[] becomes the token.
                                                                if (nContractTypeFlag > 0)
                                                                {
                                                                    SortedList objExpiryList = new SortedList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, nTokenNo.ToString(), ref objExpiryList);

                                                                    if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nCurrent))
                                                                    {
                                                                        if (objExpiryList.Count > 0)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(0));
                                                                            nTokenNo = Convert.ToInt32(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                                        }
                                                                    }
                                                                    else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nNext))
                                                                    {
                                                                        if (objExpiryList.Count > 1)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(1));
                                                                            nTokenNo = Convert.ToInt32(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                                        }
                                                                    }
                                                                    else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nFar))
                                                                    {
                                                                        if (objExpiryList.Count > 2)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(2));
                                                                            nTokenNo = Convert.ToInt32(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                                        }
                                                                    }
                                                                }

                                                                // An expiry of 0, whether written in the file or
                                                                // kept because the list was too short, skips
                                                                // CheckForExpiry entirely through the short-circuit
                                                                // ||, so undated rows are accepted in this market.
                                                                if ((nExpiryDate == 0) ||
                                                                    ((-1 != CCommonFunctions.CheckForExpiry((int)CCommonConstants.enmExchangeList.MCX_SX, m_nTimeStamp, nExpiryDate, ref shContractExpiryFlag)) && (0 != shContractExpiryFlag)))
                                                                {
                                                                    // A failed CreateKey is logged as an error and the
                                                                    // row is skipped. On success, the key is stored with
                                                                    // the original row text, as in the other branches.
                                                                    if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nScripCode, nTokenNo, bytSymbol, nExpiryDate, nStrikePrice, ref strKey))
                                                                    {
                                                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXFAOScripDetail.CreateKey() Failed.", (short)CErrorLog.enmErrorType.Error);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (!f_objFrmStrategyReport.m_objProfileKeyCollection.Contains(strKey))
                                                                        {
                                                                            f_objFrmStrategyReport.m_objProfileKeyCollection.Add(strKey, strTempDdeNewsTickerInfo);
                                                                        }

                                                                        if (!f_objKeyArrayList.Contains(strFilterValues))
                                                                        {
                                                                            f_objKeyArrayList.Add(strFilterValues);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;

                                                    case CCommonConstants.MCX_SX_MARKET_CAPITAL:
                                                        {
                                                            // Equity in this market has no expiry or roll step,
                                                            // so a "flag@@" prefix has no effect. Only the scrip
                                                            // code [3] and the symbol [5] are read, and the key
                                                            // is built with a fixed byte argument of 2.
                                                            if ((0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.enmExchangeList.MCX_SX, (int)CCommonConstants.MCX_SX_MARKET_CAPITAL)) &&
                                                                (nInstType == CCommonConstants.MCX_SX_CONTRACT_TYPE_EQ))
                                                            {
                                                                int nScripCode;
                                                                nScripCode = Convert.ToInt32(strProfileDetails[3]);
                                                                byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[5]);

                                                                if (-1 != CMCXSEEQTouchlineInfo.CreateKey(nExchangeType, nMarketType, nScripCode, bytSymbol, Convert.ToByte(2), ref strKey))
                                                                {
                                                                    if (!f_objFrmStrategyReport.m_objProfileKeyCollection.Contains(strKey))
                                                                    {
                                                                        f_objFrmStrategyReport.m_objProfileKeyCollection.Add(strKey, strTempDdeNewsTickerInfo);
                                                                    }

                                                                    if (!f_objKeyArrayList.Contains(strFilterValues))
                                                                    {
                                                                        f_objKeyArrayList.Add(strFilterValues);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;

                                                    case CCommonConstants.MCX_SX_MARKET_FAO:
                                                        {
                                                            // FAO futures here read the same field layout as the
                                                            // COM branch above but roll through an ArrayList
                                                            // overload of the expiry lookup.
                                                            if ((0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.enmExchangeList.MCX_SX, (int)CCommonConstants.MCX_SX_MARKET_FAO)) &&
                                                                (nInstType == CCommonConstants.MCX_SX_CONTRACT_TYPE_FUT))
                                                            {
                                                                int nScripCode;
                                                                int nTokenNo;
                                                                int nExpiryDate;
                                                                int nStrikePrice;

                                                                nScripCode = Convert.ToInt32(strProfileDetails[3]);
                                                                nTokenNo = Convert.ToInt32(strProfileDetails[4]);
                                                                nExpiryDate = Convert.ToInt32(strProfileDetails[6]);
                                                                nStrikePrice = Convert.ToInt32(strProfileDetails[7]);
                                                                byte[] bytSymbol = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[5]);

                                                                // The chosen list entry is taken as the expiry
                                                                // itself, and the token from the file is never
                                                                // replaced, unlike the COM branch. Positions 0, 1
                                                                // and 2 follow whatever order the lookup filled the
                                                                // list in.
                                                                if (nContractTypeFlag > 0)
                                                                {
                                                                    ArrayList m_cArrayList = new ArrayList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, nTokenNo.ToString(), ref m_cArrayList);

                                                                    if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nCurrent))
                                                                    {
                                                                        if (m_cArrayList.Count > 0)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(m_cArrayList[0]);
                                                                        }
                                                                    }
                                                                    else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nNext))
                                                                    {
                                                                        if (m_cArrayList.Count > 1)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(m_cArrayList[1]);
                                                                        }
                                                                    }
                                                                    else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nFar))
                                                                    {
                                                                        if (m_cArrayList.Count > 2)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(m_cArrayList[2]);
                                                                        }
                                                                    }
                                                                }

                                                                short shContractExpiryFlag;
                                                                // Starts at 1, so only an explicit 0 from
                                                                // CheckForExpiry marks the contract expired.
                                                                shContractExpiryFlag = 1;

                                                                // Both a -1 result and a zero flag drop the row.
                                                                if ((-1 != CCommonFunctions.CheckForExpiry((int)CCommonConstants.enmExchangeList.MCX_SX, m_nTimeStamp, nExpiryDate, ref shContractExpiryFlag)) &&
                                                                    (0 != shContractExpiryFlag) &&
                                                                    (-1 != CMCXSEFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nScripCode, nTokenNo, bytSymbol, nExpiryDate, nStrikePrice, ref strKey)))
                                                                {
                                                                    // This branch stores the key itself as the value
                                                                    // instead of the row text, so its entries differ in
                                                                    // form from those added by the other branches of
                                                                    // this method.
                                                                    if (!f_objFrmStrategyReport.m_objProfileKeyCollection.Contains(strKey))
                                                                    {
                                                                        f_objFrmStrategyReport.m_objProfileKeyCollection.Add(strKey, strKey);
                                                                    }

                                                                    if (!f_objKeyArrayList.Contains(strFilterValues))
                                                                    {
                                                                        f_objKeyArrayList.Add(strFilterValues);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                            break;

                                        case CCommonConstants.NCX:
                                            {
                                                // NCX commodity futures: the token [4] is kept as
                                                // text bytes, not parsed, with [5] the expiry, [6]
                                                // the strike and [7] the option type.
                                                if ((nMarketType == CCommonConstants.NCX_MARKET_COM) && (nInstType == CCommonConstants.NCX_CONTRACT_TYPE_FUT) &&
                                                    (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.enmExchangeList.NCX, (int)CCommonConstants.NCX_MARKET_COM)))
                                                {
                                                    int nScripCode, nExpiryDate;
                                                    int nStrikePrice;
                                                    nScripCode = Convert.ToInt32(strProfileDetails[3]);
                                                    byte[] bytTokenNo = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[4]);
                                                    nExpiryDate = Convert.ToInt32(strProfileDetails[5]);
                                                    nStrikePrice = Convert.ToInt32(strProfileDetails[6]);
                                                    byte[] bytOptType = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[7]);

                                                    short shContractExpiryFlag;
                                                    shContractExpiryFlag = 1;

                                                    if (nContractTypeFlag > 0)
                                                    {
                                                        ArrayList objArrayList = new ArrayList();
                                                        // The expiry lookup here uses the token text made
                                                        // from its bytes by RemoveTrailingNullChar, together
                                                        // with the scrip code, and returns bare expiry
                                                        // values. Only nExpiryDate changes; the token stays
                                                        // as saved.
                                                        m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, CCommonFunctions.RemoveTrailingNullChar(bytTokenNo), nScripCode, ref objArrayList);

                                                        if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nCurrent))
                                                        {
                                                            if (objArrayList.Count > 0)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(objArrayList[0]);
                                                            }
                                                        }
                                                        else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nNext))
                                                        {
                                                            if (objArrayList.Count > 1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(objArrayList[1]);
                                                            }
                                                        }
                                                        else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nFar))
                                                        {
                                                            if (objArrayList.Count > 2)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(objArrayList[2]);
                                                            }
                                                        }
                                                    }

                                                    // Same gate as MCX: an expiry check result of -1, a
                                                    // zero flag or a failed CreateKey drops the row
                                                    // without logging.
                                                    if ((-1 != CCommonFunctions.CheckForExpiry((int)CCommonConstants.enmExchangeList.NCX, m_nTimeStamp, nExpiryDate, ref shContractExpiryFlag)) &&
                                                        (0 != shContractExpiryFlag) && (-1 != CNCXFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nScripCode, bytTokenNo, nExpiryDate, nStrikePrice, bytOptType, ref strKey)))
                                                    {
                                                        if (!f_objFrmStrategyReport.m_objProfileKeyCollection.Contains(strKey))
                                                        {
                                                            f_objFrmStrategyReport.m_objProfileKeyCollection.Add(strKey, strTempDdeNewsTickerInfo);
                                                        }

                                                        if (!f_objKeyArrayList.Contains(strFilterValues))
                                                        {
                                                            f_objKeyArrayList.Add(strFilterValues);
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        case CCommonConstants.BSE:
                                            {
                                                // BSE accepts only capital-market equity, keyed by
                                                // exchange, market and scrip code [3] alone. No
                                                // expiry or roll step applies, so a "flag@@" prefix
                                                // has no effect here.
                                                if ((nMarketType == CCommonConstants.BSE_MARKET_CAPITAL) && (nInstType == CCommonConstants.BSE_CONTRACT_TYPE_EQ) &&
                                                    (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.enmExchangeList.BSE, (short)CCommonConstants.BSE_MARKET_CAPITAL)))
                                                {
                                                    int nScripCode;
                                                    nScripCode = Convert.ToInt32(strProfileDetails[3]);

                                                    if (-1 != CBSEEQMarketPictureInfo.CreateKey(nExchangeType, nMarketType, nScripCode, ref strKey))
                                                    {
                                                        if (!f_objFrmStrategyReport.m_objProfileKeyCollection.Contains(strKey))
                                                        {
                                                            f_objFrmStrategyReport.m_objProfileKeyCollection.Add(strKey, strTempDdeNewsTickerInfo);
                                                        }

                                                        if (!f_objKeyArrayList.Contains(strFilterValues))
                                                        {
                                                            f_objKeyArrayList.Add(strFilterValues);
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        case CCommonConstants.NSE:
                                            {
                                                // NSE handles two markets. Rows for any other NSE
                                                // market type are dropped.
                                                switch (nMarketType)
                                                {
                                                    case CCommonConstants.NSE_CAPITAL:
                                                        {
                                                            // Capital-market equity: the key comes from the
                                                            // scrip code [3], the token text [4] as bytes and
                                                            // enmCalledBy.Normal, with no expiry check or roll.
                                                            if ((0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.enmExchangeList.NSE, (short)CCommonConstants.NSE_CAPITAL)) &&
                                                                (nInstType == CCommonConstants.NSE_CONTRACT_TYPE_EQ))
                                                            {
                                                                int nScripCode;

                                                                nScripCode = Convert.ToInt32(strProfileDetails[3]);
                                                                byte[] lpszTokenNo = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[4]);

                                                                if (-1 != CNSEEQTouchlineDetail.CreateKey(nExchangeType, nMarketType, nScripCode, lpszTokenNo, ((byte)CCommonConstants.enmCalledBy.Normal), ref strKey))
                                                                {
                                                                    if (!f_objFrmStrategyReport.m_objProfileKeyCollection.Contains(strKey))
                                                                    {
                                                                        f_objFrmStrategyReport.m_objProfileKeyCollection.Add(strKey, strTempDdeNewsTickerInfo);
                                                                    }

                                                                    if (!f_objKeyArrayList.Contains(strFilterValues))
                                                                    {
                                                                        f_objKeyArrayList.Add(strFilterValues);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;

                                                    case CCommonConstants.NSE_FAO:
                                                        {
                                                            // FAO futures use the same field layout as NCX: [3]
                                                            // scrip, [4] token text, [5] expiry, [6] strike and
                                                            // [7] option type.
                                                            if ((0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.enmExchangeList.NSE, (int)CCommonConstants.NSE_FAO)) &&
                                                                (nInstType == CCommonConstants.NSE_CONTRACT_TYPE_FUT))
                                                            {
                                                                int nScripCode;
                                                                int nExpiryDate;
                                                                int nStrikePrice;
                                                                nScripCode = Convert.ToInt32(strProfileDetails[3]);
                                                                byte[] bytTokenNo = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[4]);
                                                                nExpiryDate = Convert.ToInt32(strProfileDetails[5]);
                                                                nStrikePrice = Convert.ToInt32(strProfileDetails[6]);
                                                                byte[] bytOptType = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[7]);

                                                                short shContractExpiryFlag;
                                                                shContractExpiryFlag = 1;

                                                                // The raw field text, not the byte array, is passed
                                                                // to the expiry lookup together with the scrip code.
                                                                string pszTempTokenNo = strProfileDetails[4].ToString();
                                                                // Rolling picks an expiry value by position from the
                                                                // ArrayList. The token is never changed, so the key
                                                                // keeps the saved token with the rolled expiry.
                                                                if (nContractTypeFlag > 0)
                                                                {
                                                                    ArrayList m_cArrayList = new ArrayList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, pszTempTokenNo, nScripCode, ref m_cArrayList);

                                                                    if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nCurrent))
                                                                    {
                                                                        if (m_cArrayList.Count > 0)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(m_cArrayList[0]);
                                                                        }
                                                                    }
                                                                    else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nNext))
                                                                    {
                                                                        if (m_cArrayList.Count > 1)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(m_cArrayList[1]);
                                                                        }
                                                                    }
                                                                    else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nFar))
                                                                    {
                                                                        if (m_cArrayList.Count > 2)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(m_cArrayList[2]);
                                                                        }
                                                                    }
                                                                }

                                                                // A -1 from CheckForExpiry, a zero flag or a -1 from
                                                                // CreateKey drops the row.
                                                                if ((-1 != CCommonFunctions.CheckForExpiry((short)CCommonConstants.enmExchangeList.NSE, m_nTimeStamp, nExpiryDate, ref shContractExpiryFlag)) &&
                                                                    (shContractExpiryFlag != 0) && (-1 != CNSEFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nScripCode, bytTokenNo, nExpiryDate, nStrikePrice, bytOptType, ref strKey)))
                                                                {
                                                                    if (!f_objFrmStrategyReport.m_objProfileKeyCollection.Contains(strKey))
                                                                    {
                                                                        f_objFrmStrategyReport.m_objProfileKeyCollection.Add(strKey, strTempDdeNewsTickerInfo);
                                                                    }

                                                                    if (!f_objKeyArrayList.Contains(strFilterValues))
                                                                    {
                                                                        f_objKeyArrayList.Add(strFilterValues);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                            break;

                                        case CCommonConstants.NCDEX:
                                            {
                                                // Entry here depends only on the market and
                                                // instrument type; this branch makes no privilege
                                                // call.
                                                if ((nMarketType == CCommonConstants.NCDEX_MARKET_COM) && (nInstType == CCommonConstants.NCDEX_CONTRACT_TYPE_FUT))
                                                {
                                                    int nScripCode;
                                                    int nExpiryDate;
                                                    int nStrikePrice;

                                                    nScripCode = Convert.ToInt32(strProfileDetails[3]);
                                                    byte[] bytTokenNo = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[4]);
                                                    nExpiryDate = Convert.ToInt32(strProfileDetails[5]);
                                                    nStrikePrice = Convert.ToInt32(strProfileDetails[6]);
                                                    byte[] lpszOptType = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[7]);
                                                    // Field [9] is read as the display name, so records
                                                    // here need at least ten fields; field [8] is never
                                                    // read.
                                                    byte[] lpszDisplayName = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[9]);

                                                    short shContractExpiryFlag;
                                                    shContractExpiryFlag = 1;

                                                    if (nContractTypeFlag > 0)
                                                    {
                                                        // The expiry lookup is keyed by the display name
                                                        // rather than the token, using the text
                                                        // RemoveTrailingNullChar returns for its bytes.
                                                        string pszExpiryProductName = CCommonFunctions.RemoveTrailingNullChar(lpszDisplayName);
                                                        SortedList objExpiryList = new SortedList();
                                                        m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, pszExpiryProductName, ref objExpiryList);

                                                        if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nCurrent))
                                                        {
                                                            if (objExpiryList.Count > 0)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(0));
                                                                // The chosen SortedList entry supplies both the new
                                                                // expiry (its key) and a new display name (the first
                                                                // element of its object[] value). The token stays as
                                                                // saved.
                                                                lpszDisplayName = ASCIIEncoding.ASCII.GetBytes(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nNext))
                                                        {
                                                            if (objExpiryList.Count > 1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(1));
                                                                lpszDisplayName = ASCIIEncoding.ASCII.GetBytes(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                        else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nFar))
                                                        {
                                                            if (objExpiryList.Count > 2)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(2));
                                                                lpszDisplayName = ASCIIEncoding.ASCII.GetBytes(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                            }
                                                        }
                                                    }

                                                    // CreateKey here also takes the option type,
                                                    // enmCalledBy.Normal and the display name, so a
                                                    // rolled row's key reflects the display name taken
                                                    // from the expiry list.
                                                    if ((-1 != CCommonFunctions.CheckForExpiry((int)CCommonConstants.enmExchangeList.NCDEX, m_nTimeStamp, nExpiryDate, ref shContractExpiryFlag)) &&
                                                        (0 != shContractExpiryFlag) && (-1 != CNCDEXFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nScripCode, bytTokenNo, nExpiryDate, nStrikePrice, lpszOptType, ((byte)CCommonConstants.enmCalledBy.Normal), lpszDisplayName, ref strKey)))
                                                    {
                                                        if (!f_objFrmStrategyReport.m_objProfileKeyCollection.Contains(strKey))
                                                        {
                                                            f_objFrmStrategyReport.m_objProfileKeyCollection.Add(strKey, strTempDdeNewsTickerInfo);
                                                        }

                                                        if (!f_objKeyArrayList.Contains(strFilterValues))
                                                        {
                                                            f_objKeyArrayList.Add(strFilterValues);
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        case CCommonConstants.NSE_SPOT_EXCHANGE:
                                            {
                                                // For the spot exchange, only the capital market
                                                // with the capital contract type is accepted, and
                                                // the privilege is checked under
                                                // enmExchangeList.NSESX rather than NSE.
                                                if ((nMarketType == CCommonConstants.NSEIX_CAPITAL_MARKET) && (nInstType == CCommonConstants.CAPITAL_MARKET_CONTRACT_TYPE_CAPITAL) &&
                                                    (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.enmExchangeList.NSESX, (int)CCommonConstants.NSEIX_CAPITAL_MARKET)))
                                                {
                                                    int nScripCode;
                                                    nScripCode = Convert.ToInt32(strProfileDetails[3]);

                                                    byte[] lpszTokenNo = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[4]);

                                                    // The key is built from the scrip code [3] and the
                                                    // token text [4] with no expiry step, so a roll flag
                                                    // on such a row is ignored.
                                                    if (-1 != CTPContributorsSpotScripDetail.CreateKey(nExchangeType, nMarketType, nScripCode, lpszTokenNo, ref strKey))
                                                    {
                                                        if (!f_objFrmStrategyReport.m_objProfileKeyCollection.Contains(strKey))
                                                        {
                                                            f_objFrmStrategyReport.m_objProfileKeyCollection.Add(strKey, strTempDdeNewsTickerInfo);
                                                        }

                                                        if (!f_objKeyArrayList.Contains(strFilterValues))
                                                        {
                                                            f_objKeyArrayList.Add(strFilterValues);
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                    }//switch
                                }//if
                            }//if
                        }
                    }//if
                }
            }

            // Also reached when the document, the named element or its children are missing. The
            // return value is 0 in every case, so callers must inspect the collections to see what
            // was found.
            return 0;
        }

        /// <summary>
        /// Resolves the portfolio file and walks its rows exactly as
        /// ProcessStrategyReportPortfolioInfo does, but fills
        /// f_objFrmDervBarReversal.m_objProfileKeyCollection. It accepts only NSE FAO futures and
        /// MCX_SX FAO futures, with the same roll, expiry and privilege gates as those branches
        /// there. Each key is stored as its own value. Every return statement returns 0, and parse
        /// or conversion exceptions reach the caller.
        /// </summary>
        public short ProcessDervTrendBarRevUserDefinedPortFolio(CFrmDerivativeBarReversal f_objFrmDervBarReversal, string f_strPortfolioName, ref ArrayList f_objKeyArrayList)
        {
            int nExchangeType, nMarketType, nInstType;
            string strDdeNewsTickerInfo;
            string strPortfolioFilePath;
            nExchangeType = nMarketType = nInstType = 0;
            strPortfolioFilePath = "";

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            XmlNodeList objProfileNodeList;
            XmlNode objProfileNameNode;
            String strKey;
            int nContractTypeFlag;
            string[] strProfileDetails;
            string[] strTempProfileDetails;
            string strFilterValues;

            // The same precedence applies as in the method above: the Bulk Deal folder first, then
            // Market Watch only for a non-empty name.
            strPortfolioFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + "Portfolio" + "\\" + "Bulk Deal" + "\\" + f_strPortfolioName + ".pf";

            if (f_strPortfolioName != "" && File.Exists(strPortfolioFilePath) == false)
            {
                strPortfolioFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + "Portfolio" + "\\" + "Market Watch" + "\\" + f_strPortfolioName + ".pf";

                if (File.Exists(strPortfolioFilePath) == false)
                {
                    // Logs a warning and returns 0 with both collections unchanged.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointReportPortfolioInfo()", "Profile XML Not Exist .", (short)CErrorLog.enmErrorType.Warning);
                    return 0;
                }
            }

            // Malformed XML throws here, and a valid file with no matching element simply yields
            // no keys.
            xmlDoc.LoadXml(File.ReadAllText(strPortfolioFilePath));

            if (xmlDoc.HasChildNodes == true)
            {
                objProfileNodeList = xmlDoc.GetElementsByTagName(f_strPortfolioName);

                if (objProfileNodeList.Count > 0)
                {
                    objProfileNameNode = objProfileNodeList.Item(0);

                    if ((f_strPortfolioName == objProfileNameNode.Name) && (objProfileNameNode.HasChildNodes == true))
                    {
                        foreach (XmlNode objScripNode in objProfileNameNode)
                        {
                            if (objScripNode.Name == "DATA")
                            {
                                strKey = "";
                                nContractTypeFlag = 0;
                                // No copy of the original text is kept in this method, because the
                                // stored value is the key itself.
                                strDdeNewsTickerInfo = objScripNode.InnerText;

                                if (strDdeNewsTickerInfo.StartsWith("Blank") == false)
                                {
                                    if (objScripNode.InnerText.Contains("@@".ToString()) == true)
                                    {
                                        // As above, the prefix before "@@" becomes the roll flag
                                        // and part [1] becomes the record. A non-numeric prefix
                                        // throws FormatException.
                                        nContractTypeFlag = Convert.ToInt32(strDdeNewsTickerInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                        strDdeNewsTickerInfo = strDdeNewsTickerInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                    }

                                    // Records that are empty or equal to "~" after the prefix is
                                    // removed are skipped. For example, "2@@" and "2@@~" yield
                                    // nothing, while the method above has no such check.
                                    if ((strDdeNewsTickerInfo != "") && (strDdeNewsTickerInfo != "~"))
                                    {
                                        // The record is split twice into identical arrays. The
                                        // first supplies only field [2], used as nInstType; the
                                        // second supplies every other field.
                                        strTempProfileDetails = strDdeNewsTickerInfo.Split(('|'));
                                        int nCallTypeFlg;
                                        nCallTypeFlg = Convert.ToInt32(strTempProfileDetails[2]);

                                        strProfileDetails = strDdeNewsTickerInfo.Split(('|'));

                                        nExchangeType = Convert.ToInt32(strProfileDetails[0]);
                                        nMarketType = Convert.ToInt32(strProfileDetails[1]);
                                        nInstType = nCallTypeFlg;
                                        // Filter string from the raw text of fields [0] and [1];
                                        // for example, "7" and "1" give "7|1".
                                        strFilterValues = strProfileDetails[0] + Convert.ToString('|') + strProfileDetails[1];

                                        switch (nExchangeType)
                                        {
                                            case CCommonConstants.NSE:
                                                {
                                                    // NSE rows are accepted only for FAO futures the
                                                    // user is allowed; capital-market rows are dropped
                                                    // in this method.
                                                    if ((nMarketType == CCommonConstants.NSE_FAO) && (nInstType == CCommonConstants.NSE_CONTRACT_TYPE_FUT) &&
                                                        (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.enmExchangeList.NSE, (int)CCommonConstants.NSE_FAO)))
                                                    {
                                                        int nScripCode;
                                                        int nExpiryDate;
                                                        int nStrikePrice;
                                                        nScripCode = Convert.ToInt32(strProfileDetails[3]);
                                                        byte[] bytTokenNo = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[4]);
                                                        nExpiryDate = Convert.ToInt32(strProfileDetails[5]);
                                                        nStrikePrice = Convert.ToInt32(strProfileDetails[6]);
                                                        byte[] bytOptType = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[7]);

                                                        short shContractExpiryFlag;
                                                        shContractExpiryFlag = 1;
                                                        // pszInstType holds the raw text of field [4], the
                                                        // same text bytTokenNo was built from. It is passed
                                                        // with the scrip code to the expiry lookup.
                                                        string pszInstType = strProfileDetails[4].ToString();
                                                        // A positive flag picks position 0, 1 or 2 of the
                                                        // returned list as the expiry, for current, next or
                                                        // far. A list too short for the position keeps the
                                                        // saved expiry, and the token is never changed.
                                                        if (nContractTypeFlag > 0)
                                                        {
                                                            ArrayList m_cArrayList = new ArrayList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, pszInstType, nScripCode, ref m_cArrayList);

                                                            if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nCurrent))
                                                            {
                                                                if (m_cArrayList.Count > 0)
                                                                {
                                                                    nExpiryDate = Convert.ToInt32(m_cArrayList[0]);
                                                                }
                                                            }
                                                            else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nNext))
                                                            {
                                                                if (m_cArrayList.Count > 1)
                                                                {
                                                                    nExpiryDate = Convert.ToInt32(m_cArrayList[1]);
                                                                }
                                                            }
                                                            else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nFar))
                                                            {
                                                                if (m_cArrayList.Count > 2)
                                                                {
                                                                    nExpiryDate = Convert.ToInt32(m_cArrayList[2]);
                                                                }
                                                            }
                                                        }

                                                        // A -1 from CheckForExpiry, a zero flag or a -1 from
                                                        // CreateKey drops the row without logging.
                                                        if ((-1 != CCommonFunctions.CheckForExpiry((short)CCommonConstants.enmExchangeList.NSE, m_nTimeStamp, nExpiryDate, ref shContractExpiryFlag)) &&
                                                            (0 != shContractExpiryFlag) && (-1 != CNSEFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, nScripCode, bytTokenNo, nExpiryDate, nStrikePrice, bytOptType, ref strKey)))
                                                        {
                                                            if (!f_objFrmDervBarReversal.m_objProfileKeyCollection.Contains(strKey))
                                                            {
                                                                // The key is stored as its own value. The Contains
                                                                // check keeps one entry when several rows resolve to
                                                                // the same contract.
                                                                f_objFrmDervBarReversal.m_objProfileKeyCollection.Add(strKey, strKey);
                                                            }

                                                            if (!f_objKeyArrayList.Contains(strFilterValues))
                                                            {
                                                                f_objKeyArrayList.Add(strFilterValues);
                                                            }
                                                        }
                                                    }
                                                }
                                                break;

                                            case CCommonConstants.MCX_SX:
                                                {
                                                    // MCX_SX rows are accepted only for FAO-market
                                                    // futures the user is allowed. The layout is [3]
                                                    // scrip, [4] numeric token, [5] symbol, [6] expiry
                                                    // and [7] strike.
                                                    if ((nMarketType == CCommonConstants.MCX_SX_MARKET_FAO) &&
                                                        (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.enmExchangeList.MCX_SX, (int)CCommonConstants.MCX_SX_MARKET_FAO)) &&
                                                        (nInstType == CCommonConstants.MCX_SX_CONTRACT_TYPE_FUT))
                                                    {
                                                        int lScripCode;
                                                        int lTokenNo;
                                                        int lExpiryDate;
                                                        int lStrikePrice;

                                                        lScripCode = Convert.ToInt32(strProfileDetails[3]);
                                                        lTokenNo = Convert.ToInt32(strProfileDetails[4]);
                                                        lExpiryDate = Convert.ToInt32(strProfileDetails[6]);
                                                        lStrikePrice = Convert.ToInt32(strProfileDetails[7]);
                                                        byte[] lpszSymbol = System.Text.Encoding.ASCII.GetBytes(strProfileDetails[5]);

                                                        // The roll looks up expiries by the token's text and
                                                        // takes the entry at position 0, 1 or 2 as the
                                                        // expiry. The numeric token is kept.
                                                        if (nContractTypeFlag > 0)
                                                        {
                                                            ArrayList m_cArrayList = new ArrayList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nExchangeType, nMarketType, lTokenNo.ToString(), ref m_cArrayList);

                                                            if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nCurrent))
                                                            {
                                                                if (m_cArrayList.Count > 0)
                                                                {
                                                                    lExpiryDate = Convert.ToInt32(m_cArrayList[0]);
                                                                }
                                                            }
                                                            else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nNext))
                                                            {
                                                                if (m_cArrayList.Count > 1)
                                                                {
                                                                    lExpiryDate = Convert.ToInt32(m_cArrayList[1]);
                                                                }
                                                            }
                                                            else if (nContractTypeFlag == Convert.ToInt32(CCommonConstants.ContractType.nFar))
                                                            {
                                                                if (m_cArrayList.Count > 2)
                                                                {
                                                                    lExpiryDate = Convert.ToInt32(m_cArrayList[2]);
                                                                }
                                                            }
                                                        }

                                                        short shContractExpiryFlag;
                                                        // Starts at 1, so the row is dropped only if
                                                        // CheckForExpiry returns -1 or writes 0 into this
                                                        // flag.
                                                        shContractExpiryFlag = 1;

                                                        // Both a -1 result and a zero flag drop the row.
                                                        if ((-1 != CCommonFunctions.CheckForExpiry((int)CCommonConstants.enmExchangeList.MCX_SX, m_nTimeStamp, lExpiryDate, ref shContractExpiryFlag)) &&
                                                            (0 != shContractExpiryFlag) &&
                                                            (-1 != CMCXSEFAOTouchlineDetail.CreateKey(nExchangeType, nMarketType, lScripCode, lTokenNo, lpszSymbol, lExpiryDate, lStrikePrice, ref strKey)))
                                                        {
                                                            // Same dedup as the NSE branch: one entry per key,
                                                            // with the key as its value.
                                                            if (!f_objFrmDervBarReversal.m_objProfileKeyCollection.Contains(strKey))
                                                            {
                                                                f_objFrmDervBarReversal.m_objProfileKeyCollection.Add(strKey, strKey);
                                                            }

                                                            // The filter list gains the "exchange|market" pair
                                                            // only once across all rows and across earlier calls
                                                            // that shared this list.
                                                            if (!f_objKeyArrayList.Contains(strFilterValues))
                                                            {
                                                                f_objKeyArrayList.Add(strFilterValues);
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                        }//switch
                                    }
                                }//if
                            }//if
                        }
                    }//if
                }
            }

            // Also reached when nothing matched. The return value carries no count, so results are
            // known only from the collections.
            return 0;
        }
    }
}
