/*
 * Loads a named portfolio saved as XML and turns each of its DATA rows into a broadcast key on the
 * online bulk deal form, then asks the info feed server for intraday block data for that row's
 * segment. ProcessBulkDealPortfolioInfo builds the file path from m_strPortFolioFilePath and finds
 * the element named after the portfolio. Before reading any row it calls DeInitializeBulkDeal on
 * the form and zeroes the shared m_nBCast counters. Each row is split into segment, exchange and
 * market type, then filtered by user privilege, delay and expiry checks. The matching
 * TouchlineDetail or MarketPictureInfo CreateKey then builds its key, and a row that fails any
 * step is skipped.
 */
using System;
using System.IO;
using System.Xml;
using System.Timers;
using System.Text;
using System.Collections;
using System.Linq.Expressions;
using TickerPlant_UI;
using System.Configuration;
using TickerPlant_Common;
using System.Configuration.Install;
using System.Drawing.Drawing2D;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using System.Windows.Forms;
using TickerPlant_ICEX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BSEINX;
using TickerPlant_CCIL;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_Global;
using TickerPlant_Tullett;
using TickerPlant_LME;
using TickerPlant_DowJonesNews;
using TickerPlant_Insurance;
using TickerPlant_MoneyMarket;
using TickerPlant_CMOTSNews;
using TordaVia;
using TickerPlant_DGCX;
using TickerPlant_SGX;
using System.Collections.Generic;
using TickerPlant_NMCE;
using TickerPlant_ICE;
using SelveLor;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_TPContentsNews;
using TickerPlant_ECOIND;
using TickerPlant_CSE;
using TorveZo;
using NorviNor;
using DalvaRix;
using System.Linq;
using TickerPlant_SMX;
using TickerPlant_LIFFE;
using TickerPlant_GBOT;
using TickerPlant_DCE;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ACE;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {

        /// <summary>
        /// Source name this method passes as the first argument to CErrorLog.WriteLog when neither
        /// portfolio file can be found.
        /// </summary>
        public const string TERMINAL_FILE_NAME_BROADCAST_APP = "BroadCastApp.cs";



        /// <summary>
        /// Root folder for saved portfolios. It is joined directly with a hard-coded backslash,
        /// then Portfolio, then Bulk Deal or Market Watch, then the portfolio name plus .pf.
        /// </summary>
        private string m_strPortFolioFilePath;

        /// <summary>
        /// Reads the portfolio file named f_strPortfolioName and fills
        /// f_objOnlineBulkDeal.m_objEventBCastHash with one entry per accepted DATA row. Each entry
        /// is keyed by the exchange-specific key and holds the row text as stored, including any @@
        /// prefix. Every normal exit returns 0: a missing file, an empty document, no matching
        /// element and a full load all look the same to the caller. Malformed XML or non-numeric
        /// fields make LoadXml or Convert throw, and any entries already added stay in the hash.
        /// </summary>
        public short ProcessBulkDealPortfolioInfo(CFrmOnlineBulkDeal f_objOnlineBulkDeal, string f_strPortfolioName)
        {
            // These three are parsed from the first three '|' fields of each row and overwritten
            // row by row. They live outside the loop only so that every branch can read them.
            int nExchCode = 0;
            int nSegmentCode = 0;
            int nMarketType = 0;
            // Holds the candidate file path. It first points into the Bulk Deal folder and may be
            // replaced with the Market Watch path below.
            string Id = "";
            // A new document is created on each call, so nothing from an earlier load carries over
            // in the XML itself.
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode xmlNode;
            XmlNodeList xmlNodeList;
            // Example: with root R and name P1 this builds R\Portfolio\Bulk Deal\P1.pf.
            Id = m_strPortFolioFilePath + "\\" + "Portfolio" + "\\" + "Bulk Deal" + "\\" + f_strPortfolioName + ".pf";

            // The fallback is tried only for a non-empty name. An empty name skips both existence
            // checks, so the Bulk Deal path ending in \.pf goes straight to File.ReadAllText,
            // which throws FileNotFoundException if that file is absent. When a Bulk Deal file
            // exists, it wins over a Market Watch file of the same name.
            if (f_strPortfolioName != "" && false == File.Exists(Id))
            {
                if (false == File.Exists(Id))
                {
                    // Second location: the same name under the Market Watch folder. This lets a
                    // portfolio stored there be loaded through this method too.
                    Id = m_strPortFolioFilePath + "\\" + "Portfolio" + "\\" + "Market Watch" + "\\" + f_strPortfolioName + ".pf";
                    if (false == File.Exists(Id))
                    {
                        // When neither file exists the method returns before the form is
                        // de-initialized and before the counters are reset. The previous
                        // portfolio's state is therefore left exactly as it was.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()",
                                            "Profile XML Not Exist .", 1);
                        return 0;
                    }
                }
            }
            // The whole file is read as text and parsed in one go. LoadXml throws XmlException on
            // malformed content, and that exception reaches the caller before the form is touched.
            xmlDoc.LoadXml(File.ReadAllText(Id));
            // A document with no nodes leaves the form and counters untouched and falls through to
            // return 0.
            if (xmlDoc.HasChildNodes)
            {
                // Setting EXCHANGE, SEGMENT, SCRIPCODES
                xmlNodeList = xmlDoc.GetElementsByTagName(f_strPortfolioName);
                // GetElementsByTagName searches the whole document, so the portfolio element need
                // not be the root. Only the first element with that exact, case-sensitive name is
                // used; later elements with the same name are ignored.
                if (xmlNodeList.Count > 0)
                {
                    xmlNode = xmlNodeList.Item(0);
                    // A null form means the file is still read and parsed, but nothing is reset or
                    // registered.
                    if (f_strPortfolioName == xmlNode.Name && null != f_objOnlineBulkDeal)
                    {
                        // Runs ahead of the counter reset and the row loop, so the teardown cannot
                        // remove entries this call adds. It runs even when the element turns out
                        // to have no child rows.
                        f_objOnlineBulkDeal.DeInitializeBulkDeal();
                        // These three broadcast counters are fields shared with the rest of the
                        // partial class. They are zeroed here, and nothing in this method
                        // increments them afterwards.
                        m_nBCastTotalItemsToBeProcess = 0;
                        m_nBCastProcessedItems = 0;
                        m_nBCastSentItems = 0;
                        // An element with no children ends processing here, with the form
                        // de-initialized and nothing registered.
                        if (xmlNode.HasChildNodes)
                        {
                            // Key and nContractType are declared once outside the loop, but both
                            // are reset at the top of each DATA row.
                            int nBlankLineCount = 0;
                            string Key = "";
                            int nContractType = 0;
                            // Only direct children of the portfolio element are walked. A child is
                            // processed only when its name is exactly DATA; every other child node
                            // is ignored.
                            foreach (XmlNode Node in xmlNode)
                            {
                                if ("DATA" == Node.Name)
                                {
                                    // Key is reset because CreateKey receives it by ref, so each
                                    // row starts from empty rather than from the previous row's
                                    // key. nContractType is reset so that a row without an @@
                                    // prefix counts as contract type 0, which disables the expiry
                                    // roll.
                                    Key = "";
                                    nContractType = 0;
                                    // InnerText joins all text beneath the node, so the row is the
                                    // DATA element's full text content.
                                    string strInfo = Node.InnerText;

                                    // Placeholder rows are recognised by their prefix alone. Any
                                    // text beginning with Blank is counted and skipped, never
                                    // parsed.
                                    if (strInfo.StartsWith("Blank"))
                                    {
                                        nBlankLineCount++;
                                        continue;
                                    }
                                    // The untouched row, including any @@ prefix, is what gets
                                    // stored in the hash. Consumers of the hash therefore see the
                                    // row as saved, not the stripped or rolled fields.
                                    string strOriginalInfo = strInfo;

                                    // A row may carry a contract-type prefix separated by @@.
                                    // Example: 7@@4|1|1|1234|AB gives nContractType 7 and strInfo
                                    // 4|1|1|1234|AB, while strOriginalInfo keeps the whole text.
                                    // Only part [1] of the split is kept, so any text after a
                                    // second @@ is dropped.
                                    if (Node.InnerText.Contains("@@"))
                                    {
                                        // A non-numeric prefix makes Convert.ToInt32 throw
                                        // FormatException, which ends the whole load rather than
                                        // just this row.
                                        nContractType = Convert.ToInt32(strInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                        strInfo = strInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                    }
                                    // Fields are positional, and their layout after index 2
                                    // differs per branch. A row with too few fields throws
                                    // IndexOutOfRangeException as soon as its branch reads past
                                    // the end.
                                    string[] strArr = strInfo.Split('|');

                                    // The first three fields pick the branch: segment code,
                                    // exchange code and market type. In the example above these
                                    // are 4, 1 and 1.
                                    nSegmentCode = Convert.ToInt32(strArr[0]);
                                    nExchCode = Convert.ToInt32(strArr[1]);
                                    nMarketType = Convert.ToInt32(strArr[2]);

                                    // Most branches run the same steps: privilege and delay gate,
                                    // field parsing, an optional expiry roll by contract type, an
                                    // expiry validity check, CreateKey, add-if-absent, then a feed
                                    // request. Branches 4/1, 3/1, 34/3 and segment 40 have no
                                    // expiry steps. Unlisted codes fall through the breaks with
                                    // nothing added. Inside these switches continue applies to the
                                    // foreach, so it abandons the row; break only leaves the
                                    // switch.
                                    switch (nSegmentCode)
                                    {
                                        case 4://NSE
                                            switch (nExchCode)
                                            {
                                                case 1://NSE-EQ
                                                    // The row is dropped when IsUserPrivilegesAllowed
                                                    // returns 0 or IsDelayExists returns 1. Both are
                                                    // called with fixed codes that equal the parsed
                                                    // values in this branch.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1)
                                                        || 1 == CCommonFunctions.IsDelayExists(4, 1))
                                                    {
                                                        continue;
                                                    }

                                                    // Only market type 1 is handled; any other market
                                                    // type adds nothing and sends no request.
                                                    switch (nMarketType)
                                                    {
                                                        case 1://Normal REGULAR
                                                            {
                                                                // Layout here is
                                                                // segment|exchange|market|token|series, so the
                                                                // example row gives token 1234 and the ASCII bytes
                                                                // of AB as the series.
                                                                int nToken = Convert.ToInt32(strArr[3]);
                                                                byte[] bySeries = Encoding.ASCII.GetBytes(strArr[4]);

                                                                // The series bytes and a fixed 'N' byte go into the
                                                                // key alongside the codes and token. A -1 result
                                                                // drops the row without logging anything.
                                                                if (TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey
                                                                    (nSegmentCode, nExchCode, nToken
                                                                    , bySeries, Convert.ToByte('N'), ref Key) == -1)
                                                                {
                                                                    continue;
                                                                }

                                                                // Add-if-absent: the first row that produces a key
                                                                // keeps its text, and a later duplicate row leaves
                                                                // the stored text unchanged. The Contains test also
                                                                // ensures Add is never called with a key already
                                                                // present.
                                                                if (false == f_objOnlineBulkDeal.m_objEventBCastHash.Contains(Key))
                                                                {
                                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(Key, strOriginalInfo);
                                                                }

                                                                // The request is sent for every accepted row,
                                                                // including rows whose key was already in the hash.
                                                                // A portfolio with several rows in this segment
                                                                // therefore sends one request per row.
                                                                SendIntradDayBlockDRequestToInfoFeedServer(nSegmentCode);
                                                            }
                                                            break;
                                                    }
                                                    break;

                                                case 2://NSE-F&O
                                                    // This exchange is gated by privilege alone; no
                                                    // delay check is made for it.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2))
                                                    {
                                                        continue;
                                                    }
                                                    switch (nMarketType)
                                                    {
                                                        case 1://FUTIDX  REGULAR MARKET  
                                                            {
                                                                // Layout: segment|exchange|market|instrument
                                                                // type|symbol|expiry|strike|option type. Expiry and
                                                                // strike must parse as integers; strSymbol is the
                                                                // same symbol field as text and feeds the expiry
                                                                // lookup.
                                                                int nInstType = Convert.ToInt32(strArr[3]);
                                                                byte[] bySymbol = Encoding.ASCII.GetBytes(strArr[4]);
                                                                int nExpairy = Convert.ToInt32(strArr[5]);
                                                                int nStrikePrice = Convert.ToInt32(strArr[6]);
                                                                byte[] byOptionType = Encoding.ASCII.GetBytes(strArr[7]);
                                                                string strSymbol = strArr[4].ToString();

                                                                // A positive contract type replaces the saved expiry
                                                                // with a live one. The expiry list for this symbol
                                                                // and instrument type is fetched, and the entry at
                                                                // position 0, 1 or 2 is taken for FIRST, SECOND or
                                                                // THIRD. Example: for a list holding 100 and 200,
                                                                // SECOND picks 200, while THIRD finds the list too
                                                                // short and keeps the saved expiry.
                                                                if (nContractType > 0)
                                                                {
                                                                    ArrayList listOfExpiryDate = new ArrayList();
                                                                    // The list is filled through the ref parameter. This
                                                                    // overload takes the symbol text and instrument type
                                                                    // and yields an ArrayList read by position.
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentCode, nExchCode, strSymbol, nInstType, ref listOfExpiryDate);

                                                                    // A contract type that matches none of the three
                                                                    // constants leaves the saved expiry in place without
                                                                    // any error.
                                                                    if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FIRST))
                                                                    {
                                                                        if (listOfExpiryDate.Count > 0)
                                                                        {
                                                                            nExpairy = Convert.ToInt32(listOfExpiryDate[0]);
                                                                        }
                                                                    }
                                                                    else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.SECOND))
                                                                    {
                                                                        if (listOfExpiryDate.Count > 1)
                                                                        {
                                                                            nExpairy = Convert.ToInt32(listOfExpiryDate[1]);
                                                                        }
                                                                    }
                                                                    else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.THIRD))
                                                                    {
                                                                        if (listOfExpiryDate.Count > 2)
                                                                        {
                                                                            nExpairy = Convert.ToInt32(listOfExpiryDate[2]);
                                                                        }
                                                                    }
                                                                }

                                                                // Starts at 1, so the row is rejected only when
                                                                // CheckForExpiry returns -1 or writes 0 into this
                                                                // value. Per the inline notes, the first argument is
                                                                // the service number and m_nTimeStamp is the current
                                                                // server time.
                                                                short nExpiryRetValue = 1;
                                                                if ((-1 == CCommonFunctions.CheckForExpiry(4,  /* Service Number */
                                                                                                           m_nTimeStamp,           /* Current Server time */
                                                                                                           nExpairy,           /* Maturity Month */
                                                                                                           ref nExpiryRetValue))
                                                                    || (0 == nExpiryRetValue))
                                                                {
                                                                    continue;
                                                                }

                                                                // The key combines instrument type, symbol bytes,
                                                                // expiry, strike and option type. A rolled expiry
                                                                // therefore changes the key, while the hash value
                                                                // still holds the saved row text.
                                                                if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(nSegmentCode, nExchCode
                                                                      , nInstType
                                                                      , bySymbol
                                                                      , nExpairy
                                                                      , nStrikePrice
                                                                      , byOptionType
                                                                      , ref Key))
                                                                {
                                                                    continue;
                                                                }

                                                                if (false == f_objOnlineBulkDeal.m_objEventBCastHash.Contains(Key))
                                                                {
                                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(Key, strOriginalInfo);
                                                                }

                                                                // The exchange code is passed here unlike in the
                                                                // equity request, and the third argument is a fixed
                                                                // 1 in every such call in this method.
                                                                SendIntradDayFAOBlockDRequestToInfoFeedServer(nSegmentCode, nExchCode, 1);
                                                            }
                                                            break;
                                                    }
                                                    break;
                                            }
                                            break;

                                        case 3://BSE-EQ
                                            // Only exchange 1 is handled for segment 3; other
                                            // exchange codes fall through to break.
                                            if (nExchCode == 1)
                                            {
                                                // Privilege and delay are tested in two separate ifs
                                                // here. The effect is the same as the combined
                                                // condition used in other branches.
                                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1))
                                                {
                                                    continue;
                                                }
                                                if (1 == CCommonFunctions.IsDelayExists(3, 1))
                                                {
                                                    continue;
                                                }

                                                switch (nMarketType)
                                                {
                                                    case 1://BSEEQ REGULAR MARKET  SETTLEMENT
                                                        {
                                                            // Layout: segment|exchange|market|scrip code. The
                                                            // key needs only the codes and the scrip code, so
                                                            // any further fields are never read.
                                                            int nScripCode = Convert.ToInt32(strArr[3]);

                                                            // This branch uses the MarketPictureInfo key builder
                                                            // rather than a Touchline one; a -1 result drops the
                                                            // row.
                                                            if (TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey
                                                                (nSegmentCode,
                                                                nExchCode,
                                                                nScripCode,
                                                                ref Key) == -1)
                                                            {
                                                                continue;
                                                            }

                                                            if (false == f_objOnlineBulkDeal.m_objEventBCastHash.Contains(Key))
                                                            {
                                                                f_objOnlineBulkDeal.m_objEventBCastHash.Add(Key, strOriginalInfo);
                                                            }

                                                            // This is the same per-segment request as the first
                                                            // equity branch and takes only the segment code.
                                                            SendIntradDayBlockDRequestToInfoFeedServer(nSegmentCode);
                                                        }
                                                        break;
                                                }
                                            }

                                            break;

                                        case 2: //MCX-FO
                                            if (nExchCode == 1)
                                            {
                                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1)
                                                    || 1 == CCommonFunctions.IsDelayExists(2, 1))
                                                {
                                                    continue;
                                                }
                                                // Layout: segment|exchange|market|instrument
                                                // type|token|expiry|strike|option type. Unlike the
                                                // symbol-based branches, the contract is identified
                                                // by a numeric token.
                                                switch (nMarketType)
                                                {
                                                    case 1://FUTIDX  REGULAR MARKET  
                                                        {
                                                            short nExpiryRetValue = 1;

                                                            int nInstType = Convert.ToInt32(strArr[3]);
                                                            int nToken = Convert.ToInt32(strArr[4]);
                                                            int nExpairy = Convert.ToInt32(strArr[5]);
                                                            int nStrikePrice = Convert.ToInt32(strArr[6]);
                                                            byte[] byOptionType = Encoding.ASCII.GetBytes(strArr[7]);

                                                            // A roll here swaps the token as well as the expiry.
                                                            // The SortedList fetched by token text is keyed by
                                                            // expiry, and each value is an object[] whose
                                                            // element 0 is the replacement token. SortedList
                                                            // keeps keys ordered, so GetKey(0) is the smallest.
                                                            // Example: with keys 100 and 200, SECOND sets the
                                                            // expiry to 200 and the token to element 0 of the
                                                            // array stored under 200.
                                                            if (nContractType > 0)
                                                            {
                                                                SortedList listOfExpiryDate = new SortedList();
                                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentCode, nExchCode, nToken.ToString(), ref listOfExpiryDate);

                                                                if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FIRST))
                                                                {
                                                                    if (listOfExpiryDate.Count > 0)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(0));
                                                                        // The value is looked up again by the converted
                                                                        // expiry, so this step expects the keys to be stored
                                                                        // as int. Element 0 is converted to a token through
                                                                        // its string form.
                                                                        nToken = Convert.ToInt32(((object[])listOfExpiryDate[nExpairy])[0].ToString());
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.SECOND))
                                                                {
                                                                    if (listOfExpiryDate.Count > 1)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(1));
                                                                        nToken = Convert.ToInt32(((object[])listOfExpiryDate[nExpairy])[0].ToString());
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.THIRD))
                                                                {
                                                                    if (listOfExpiryDate.Count > 2)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(2));
                                                                        nToken = Convert.ToInt32(((object[])listOfExpiryDate[nExpairy])[0].ToString());
                                                                    }
                                                                }
                                                            }

                                                            // The check uses the possibly rolled expiry, and a
                                                            // rejected expiry drops the row before any key is
                                                            // built.
                                                            if ((-1 == CCommonFunctions.CheckForExpiry(2,  /* Service Number */
                                                                                                       m_nTimeStamp,           /* Current Server time */
                                                                                                       nExpairy,           /* Maturity Month */
                                                                                                       ref nExpiryRetValue))
                                                               || (0 == nExpiryRetValue))
                                                            {
                                                                continue;
                                                            }

                                                            // The key takes the token in place of a symbol, so a
                                                            // rolled row is keyed on the replacement token.
                                                            if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nSegmentCode, nExchCode
                                                                  , nInstType
                                                                  , nToken
                                                                  , nExpairy
                                                                  , nStrikePrice
                                                                  , byOptionType
                                                                  , ref Key))
                                                            {
                                                                continue;
                                                            }

                                                            if (false == f_objOnlineBulkDeal.m_objEventBCastHash.Contains(Key))
                                                            {
                                                                f_objOnlineBulkDeal.m_objEventBCastHash.Add(Key, strOriginalInfo);
                                                            }

                                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nSegmentCode, nExchCode, 1);
                                                        }
                                                        break;
                                                }
                                            }
                                            break;

                                        case 34: //MCX-SX
                                            switch (nExchCode)
                                            {
                                                case 1:   //MCX-SX FAO
                                                    // Exchange 1 of segment 34 is gated by privilege
                                                    // only.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1))
                                                    {
                                                        continue;
                                                    }
                                                    switch (nMarketType)
                                                    {
                                                        case 1://FUTIDX  REGULAR MARKET  
                                                            {
                                                                // Starts at 0, unlike the other branches. If
                                                                // CheckForExpiry returns without setting this value,
                                                                // the row is rejected.
                                                                short nExpiryRetValue = 0;

                                                                // Field order differs from segment 2: the token is
                                                                // at index 4, option type at 5, expiry at 6 and
                                                                // strike at 7.
                                                                int nInstType = Convert.ToInt32(strArr[3]);
                                                                int nToken = Convert.ToInt32(strArr[4]);
                                                                int nExpairy = Convert.ToInt32(strArr[6]);
                                                                int nStrikePrice = Convert.ToInt32(strArr[7]);
                                                                byte[] byOptionType = Encoding.ASCII.GetBytes(strArr[5]);

                                                                if (nContractType > 0)
                                                                {
                                                                    SortedList listOfExpiryDate = new SortedList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentCode, nExchCode, nToken.ToString(), ref listOfExpiryDate);

                                                                    if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FIRST))
                                                                    {
                                                                        if (listOfExpiryDate.Count > 0)
                                                                        {
                                                                            nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(0));
                                                                            nToken = Convert.ToInt32(((object[])listOfExpiryDate[nExpairy])[0].ToString());
                                                                        }
                                                                    }
                                                                    else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.SECOND))
                                                                    {
                                                                        if (listOfExpiryDate.Count > 1)
                                                                        {
                                                                            nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(1));
                                                                            nToken = Convert.ToInt32(((object[])listOfExpiryDate[nExpairy])[0].ToString());
                                                                        }
                                                                    }
                                                                    else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.THIRD))
                                                                    {
                                                                        if (listOfExpiryDate.Count > 2)
                                                                        {
                                                                            nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(2));
                                                                            nToken = Convert.ToInt32(((object[])listOfExpiryDate[nExpairy])[0].ToString());
                                                                        }
                                                                    }
                                                                }

                                                                // An expiry of 0 skips the check entirely, so a row
                                                                // saved with expiry 0 and not rolled is accepted.
                                                                // Any other expiry meets the usual -1 or zero-result
                                                                // rejection.
                                                                if ((0 != nExpairy) && ((-1 == CCommonFunctions.CheckForExpiry(34,  /* Service Number */
                                                                                                           m_nTimeStamp,           /* Current Server time */
                                                                                                           nExpairy,           /* Maturity Month */
                                                                                                           ref nExpiryRetValue))
                                                                    || (0 == nExpiryRetValue)))
                                                                {
                                                                    continue;
                                                                }

                                                                // This builder takes the option type before expiry
                                                                // and strike. Its failure is the only CreateKey
                                                                // failure this method logs, using
                                                                // TERMINAL_ALERT_APP_FILENAME and the labels shown,
                                                                // before skipping the row.
                                                                if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(nSegmentCode, nExchCode
                                                                      , nInstType
                                                                      , nToken
                                                                      , byOptionType
                                                                      , nExpairy
                                                                      , nStrikePrice
                                                                      , ref Key))
                                                                {
                                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()"
                                                                                                          , "CMCXFAOScripDetail.CreateKey() Failed.",
                                                                                                          1);
                                                                    continue;
                                                                }

                                                                if (false == f_objOnlineBulkDeal.m_objEventBCastHash.Contains(Key))
                                                                {
                                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(Key, strOriginalInfo);
                                                                }

                                                                SendIntradDayFAOBlockDRequestToInfoFeedServer(nSegmentCode, nExchCode, 1);
                                                            }
                                                            break;
                                                    }

                                                    break;

                                                case 3:   //MCX-SX EQ
                                                    // Privilege and delay for exchange 3 of segment 34
                                                    // are checked together, and either failing drops the
                                                    // row.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3)
                                                        || 1 == CCommonFunctions.IsDelayExists(34, 3))
                                                    {
                                                        continue;
                                                    }
                                                    switch (nMarketType)
                                                    {
                                                        case 1:
                                                            {
                                                                // Layout: segment|exchange|market|token|equity
                                                                // market type|series. The equity market type is
                                                                // parsed as a short and becomes part of the key, so
                                                                // a value outside short's range throws
                                                                // OverflowException.
                                                                int nToken = Convert.ToInt32(strArr[3]);
                                                                byte[] bySeries = Encoding.ASCII.GetBytes(strArr[5]);
                                                                short nEQMarketType = Convert.ToInt16(strArr[4]);

                                                                if (-1 == TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(nSegmentCode, nExchCode
                                                                      , nToken
                                                                      , bySeries
                                                                      , nEQMarketType
                                                                      , ref Key))
                                                                {
                                                                    continue;
                                                                }

                                                                if (false == f_objOnlineBulkDeal.m_objEventBCastHash.Contains(Key))
                                                                {
                                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(Key, strOriginalInfo);
                                                                }

                                                                SendIntradDayBlockDRequestToInfoFeedServer(nSegmentCode);
                                                            }
                                                            break;
                                                    }

                                                    break;

                                                case 4:   //MCX-SX derivatives
                                                    // Exchange 4 of segment 34 gets both the privilege
                                                    // and the delay check.
                                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 4)
                                                        || 1 == CCommonFunctions.IsDelayExists(34, 4))
                                                    {
                                                        continue;
                                                    }
                                                    switch (nMarketType)
                                                    {
                                                        case 1:
                                                            {
                                                                // Same field positions as exchange 1 of this
                                                                // segment: token at 4, option type at 5, expiry at 6
                                                                // and strike at 7.
                                                                int nInstType = Convert.ToInt32(strArr[3]);
                                                                int nToken = Convert.ToInt32(strArr[4]);
                                                                byte[] byOptionType = Encoding.ASCII.GetBytes(strArr[5]);
                                                                int nStrikePrice = Convert.ToInt32(strArr[7]);
                                                                int nExpairy = Convert.ToInt32(strArr[6]);
                                                                // The list is created before the contract-type test
                                                                // but is filled only when a contract type is
                                                                // present.
                                                                SortedList listOfExpiryDate = new SortedList();

                                                                // Only the expiry is rolled here. The token from the
                                                                // row is kept even when a later expiry is chosen,
                                                                // whereas the exchange 1 branch also swaps the
                                                                // token.
                                                                if (nContractType > 0)
                                                                {
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentCode, nExchCode, nToken.ToString(), ref listOfExpiryDate);

                                                                    if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FIRST))
                                                                    {
                                                                        if (listOfExpiryDate.Count > 0)
                                                                        {
                                                                            nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(0));
                                                                        }
                                                                    }
                                                                    else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.SECOND))
                                                                    {
                                                                        if (listOfExpiryDate.Count > 1)
                                                                        {
                                                                            nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(1));
                                                                        }
                                                                    }
                                                                    else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.THIRD))
                                                                    {
                                                                        if (listOfExpiryDate.Count > 2)
                                                                        {
                                                                            nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(2));
                                                                        }
                                                                    }
                                                                }

                                                                // Starts at 1, and with no zero-expiry exemption
                                                                // every row in this branch goes through
                                                                // CheckForExpiry.
                                                                short nExpiryRetValue = 1;
                                                                if ((-1 == CCommonFunctions.CheckForExpiry(34,  /* Service Number */
                                                                                                           m_nTimeStamp,           /* Current Server time */
                                                                                                           nExpairy,           /* Maturity Month */
                                                                                                           ref nExpiryRetValue))
                                                                    || (0 == nExpiryRetValue))
                                                                {
                                                                    continue;
                                                                }

                                                                // Key parts are passed in the order instrument type,
                                                                // token, option type, expiry, strike.
                                                                if (-1 == TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(nSegmentCode, nExchCode
                                                                      , nInstType
                                                                      , nToken
                                                                      , byOptionType
                                                                      , nExpairy
                                                                      , nStrikePrice
                                                                      , ref Key))
                                                                {
                                                                    continue;
                                                                }

                                                                if (false == f_objOnlineBulkDeal.m_objEventBCastHash.Contains(Key))
                                                                {
                                                                    f_objOnlineBulkDeal.m_objEventBCastHash.Add(Key, strOriginalInfo);
                                                                }

                                                                SendIntradDayFAOBlockDRequestToInfoFeedServer(nSegmentCode, nExchCode, 1);
                                                            }
                                                            break;
                                                    }

                                                    break;
                                            }
                                            break;

                                        case 35: //NCX-FO
                                            if (nExchCode == 1)
                                            {
                                                // Exchange 1 of segment 35 is gated by privilege
                                                // only.
                                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1))
                                                {
                                                    continue;
                                                }
                                                switch (nMarketType)
                                                {
                                                    case 1:
                                                        {
                                                            // Same layout as the symbol-based branch of segment
                                                            // 4: instrument type, symbol, expiry, strike and
                                                            // option type at indexes 3 to 7.
                                                            int nInstType = Convert.ToInt32(strArr[3]);
                                                            byte[] bySymbol = Encoding.ASCII.GetBytes(strArr[4]);
                                                            int nExpairy = Convert.ToInt32(strArr[5]);
                                                            int nStrikePrice = Convert.ToInt32(strArr[6]);
                                                            byte[] byOptionType = Encoding.ASCII.GetBytes(strArr[7]);
                                                            short nExpiryRetValue = 1;

                                                            if (nContractType > 0)
                                                            {
                                                                ArrayList listOfExpiryDate = new ArrayList();
                                                                // The symbol text for the lookup comes from
                                                                // RemoveTrailingNullChar on the symbol bytes. As in
                                                                // segment 4, the ArrayList result is read by
                                                                // position.
                                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentCode, nExchCode, CCommonFunctions.RemoveTrailingNullChar(bySymbol), nInstType, ref listOfExpiryDate);

                                                                if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FIRST))
                                                                {
                                                                    if (listOfExpiryDate.Count > 0)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate[0]);
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.SECOND))
                                                                {
                                                                    if (listOfExpiryDate.Count > 1)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate[1]);
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.THIRD))
                                                                {
                                                                    if (listOfExpiryDate.Count > 2)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate[2]);
                                                                    }
                                                                }
                                                            }

                                                            // Validity is checked against service number 35 with
                                                            // either the rolled or the saved expiry.
                                                            if ((-1 == CCommonFunctions.CheckForExpiry(35,  /* Service Number */
                                                                                                       m_nTimeStamp,           /* Current Server time */
                                                                                                       nExpairy,           /* Maturity Month */
                                                                                                       ref nExpiryRetValue))
                                                                || (0 == nExpiryRetValue))
                                                            {
                                                                continue;
                                                            }

                                                            // The key is built from the symbol bytes as in
                                                            // segment 4, so a roll changes only the expiry part
                                                            // of the key.
                                                            if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(nSegmentCode, nExchCode
                                                                  , nInstType
                                                                  , bySymbol
                                                                  , nExpairy
                                                                  , nStrikePrice
                                                                  , byOptionType
                                                                  , ref Key))
                                                            {
                                                                continue;
                                                            }

                                                            if (false == f_objOnlineBulkDeal.m_objEventBCastHash.Contains(Key))
                                                            {
                                                                f_objOnlineBulkDeal.m_objEventBCastHash.Add(Key, strOriginalInfo);
                                                            }

                                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nSegmentCode, nExchCode, 1);
                                                        }
                                                        break;
                                                }
                                            }
                                            break;

                                        case 9: //NCDEX-FO

                                            if (nExchCode == 1)
                                            {
                                                // Privilege and then delay are checked separately,
                                                // and either one drops the row.
                                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1))
                                                {
                                                    continue;
                                                }

                                                if (1 == CCommonFunctions.IsDelayExists(9, 1))
                                                {
                                                    continue;
                                                }
                                                switch (nMarketType)
                                                {
                                                    case 1://BFO
                                                        {

                                                            short nExpiryRetValue = 1;

                                                            // Indexes 3 to 7 are read as instrument type,
                                                            // symbol, expiry, strike and option type, and index
                                                            // 9 as the series. Index 8 is not read, but a row
                                                            // still needs at least ten fields or reading index 9
                                                            // throws.
                                                            int nInstType = Convert.ToInt32(strArr[3]);
                                                            byte[] bySymbol = Encoding.ASCII.GetBytes(strArr[4]);
                                                            int nExpairy = Convert.ToInt32(strArr[5]);
                                                            int nStrikePrice = Convert.ToInt32(strArr[6]);
                                                            byte[] byOptionType = Encoding.ASCII.GetBytes(strArr[7]);
                                                            byte[] bSeries = Encoding.ASCII.GetBytes(strArr[9]);
                                                            string strSymbol = "";


                                                            // The expiry lookup uses the series text from index
                                                            // 9, with trailing null characters removed, instead
                                                            // of the symbol. Element 0 of the chosen SortedList
                                                            // value then replaces the series, while the symbol
                                                            // stays as saved.
                                                            if (nContractType > 0)
                                                            {
                                                                strSymbol = CCommonFunctions.RemoveTrailingNullChar(bSeries);
                                                                SortedList listOfExpiryDate = new SortedList();

                                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentCode, nExchCode, strSymbol, ref listOfExpiryDate);


                                                                if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FIRST))
                                                                {
                                                                    if (listOfExpiryDate.Count > 0)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(0));
                                                                        // The replacement series arrives as an object, is
                                                                        // turned into text and is re-encoded as ASCII bytes
                                                                        // for the key.
                                                                        bSeries = Encoding.ASCII.GetBytes(((object[])listOfExpiryDate[nExpairy])[0].ToString());
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.SECOND))
                                                                {
                                                                    if (listOfExpiryDate.Count > 1)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(1));
                                                                        bSeries = Encoding.ASCII.GetBytes(((object[])listOfExpiryDate[nExpairy])[0].ToString());
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.THIRD))
                                                                {
                                                                    if (listOfExpiryDate.Count > 2)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(2));
                                                                        bSeries = Encoding.ASCII.GetBytes(((object[])listOfExpiryDate[nExpairy])[0].ToString());
                                                                    }
                                                                }
                                                            }
                                                            if ((-1 == CCommonFunctions.CheckForExpiry(9,   /* Service Number */
                                                                                                       m_nTimeStamp,           /* Current Server time */
                                                                                                       nExpairy,           /* Maturity Month */
                                                                                                       ref nExpiryRetValue))
                                                                || (0 == nExpiryRetValue))
                                                            {
                                                                continue;
                                                            }
                                                            // This key includes both symbol and series plus a
                                                            // fixed 'N' byte, so a roll changes both the expiry
                                                            // and the series parts of the key.
                                                            if ((-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(nSegmentCode, nExchCode
                                                                                                        , nInstType
                                                                                                        , bySymbol
                                                                                                        , nExpairy
                                                                                                        , nStrikePrice
                                                                                                        , byOptionType
                                                                                                        , Convert.ToByte('N')
                                                                                                        , bSeries
                                                                                                        , ref Key)))
                                                            {
                                                                continue;
                                                            }

                                                            if (false == f_objOnlineBulkDeal.m_objEventBCastHash.Contains(Key))
                                                            {
                                                                f_objOnlineBulkDeal.m_objEventBCastHash.Add(Key, strOriginalInfo);
                                                            }

                                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nSegmentCode, nExchCode, 1);
                                                        }
                                                        break;
                                                }
                                            }
                                            break;

                                        case 40: //NSEL-SPOT
                                            if (nExchCode == 1)
                                            {
                                                // Privilege and then delay are checked separately,
                                                // and either one drops the row.
                                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(40, 1))
                                                {
                                                    continue;
                                                }
                                                if (1 == CCommonFunctions.IsDelayExists(40, 1))
                                                {
                                                    continue;
                                                }
                                                switch (nMarketType)
                                                {
                                                    case 1:
                                                        {
                                                            // Layout: instrument type, token and series at
                                                            // indexes 3 to 5. This segment has no expiry field,
                                                            // no roll and no expiry check.
                                                            int nInstType = Convert.ToInt32(strArr[3]);
                                                            int nToken = Convert.ToInt32(strArr[4]);
                                                            byte[] bSeries = Encoding.ASCII.GetBytes(strArr[5]);

                                                            // The builder is referenced by its full namespace
                                                            // because TickerPlant_NSEL is not among the using
                                                            // directives.
                                                            if ((-1 == TickerPlant_NSEL.CNSELSPOTTouchlineDetail.CreateKey(nSegmentCode, nExchCode
                                                                                             , nInstType
                                                                                             , nToken
                                                                                             , bSeries
                                                                                             , ref Key)))
                                                            {
                                                                continue;
                                                            }

                                                            if (false == f_objOnlineBulkDeal.m_objEventBCastHash.Contains(Key))
                                                            {
                                                                f_objOnlineBulkDeal.m_objEventBCastHash.Add(Key, strOriginalInfo);
                                                            }

                                                            // The request goes through the same call with
                                                            // exchange code and 1 as the derivative branches,
                                                            // not the segment-only equity request.
                                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nSegmentCode, nExchCode, 1);
                                                        }
                                                        break;
                                                }
                                            }
                                            break;

                                        case 60://ACE-FO

                                            if (nExchCode == 1)
                                            {
                                                // Privilege and then delay are checked separately,
                                                // and either one drops the row.
                                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1))
                                                {
                                                    continue;
                                                }

                                                if (1 == CCommonFunctions.IsDelayExists(60, 1))
                                                {
                                                    continue;
                                                }
                                                switch (nMarketType)
                                                {
                                                    case 1://ACEX-FO
                                                        {

                                                            short nExpiryRetValue = 1;

                                                            // Layout: instrument type at 3, contract at 4 and
                                                            // symbol at 5. The expiry starts at 0 because none
                                                            // is read from the row; only a contract-type roll
                                                            // changes it.
                                                            int nInstType = Convert.ToInt32(strArr[3]);
                                                            byte[] byContract = Encoding.ASCII.GetBytes(strArr[4]);
                                                            string strSymbol = strArr[5];
                                                            int nExpairy = 0;
                                                            byte[] bySymbol = Encoding.ASCII.GetBytes(strArr[5]);

                                                            // The roll looks up by symbol and, besides the
                                                            // expiry, swaps the contract bytes for element 0 of
                                                            // the chosen entry's object[].
                                                            if (nContractType > 0)
                                                            {
                                                                SortedList listOfExpiryDate = new SortedList();
                                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentCode, nExchCode, strSymbol, ref listOfExpiryDate);

                                                                if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.FIRST))
                                                                {
                                                                    if (listOfExpiryDate.Count > 0)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(0));
                                                                        byContract = Encoding.ASCII.GetBytes(Convert.ToString(((object[])listOfExpiryDate[nExpairy])[0].ToString()));
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.SECOND))
                                                                {
                                                                    if (listOfExpiryDate.Count > 1)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(1));
                                                                        byContract = Encoding.ASCII.GetBytes(Convert.ToString(((object[])listOfExpiryDate[nExpairy])[0].ToString()));
                                                                    }
                                                                }
                                                                else if (nContractType == Convert.ToInt32(CCommonConstants.ContractType.THIRD))
                                                                {
                                                                    if (listOfExpiryDate.Count > 2)
                                                                    {
                                                                        nExpairy = Convert.ToInt32(listOfExpiryDate.GetKey(2));
                                                                        byContract = Encoding.ASCII.GetBytes(Convert.ToString(((object[])listOfExpiryDate[nExpairy])[0].ToString()));
                                                                    }
                                                                }
                                                            }

                                                            // With no contract type, or a list too short for the
                                                            // one requested, CheckForExpiry receives 0 as the
                                                            // expiry. The row then survives only if that call
                                                            // accepts it.
                                                            if ((-1 == CCommonFunctions.CheckForExpiry(60,   /* Service Number */
                                                                                                       m_nTimeStamp,           /* Current Server time */
                                                                                                       nExpairy,           /* Maturity Month */
                                                                                                       ref nExpiryRetValue))
                                                                || (0 == nExpiryRetValue))
                                                            {
                                                                continue;
                                                            }

                                                            // The key is built from instrument type, contract
                                                            // and symbol only. The expiry drives the validity
                                                            // check but is not in the key, so a roll reaches the
                                                            // key only through the replaced contract.
                                                            if ((-1 == TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(nSegmentCode, nExchCode
                                                                                                        , nInstType
                                                                                                        , byContract
                                                                                                        , bySymbol
                                                                                                        , ref Key)))
                                                            {
                                                                continue;
                                                            }

                                                            if (false == f_objOnlineBulkDeal.m_objEventBCastHash.Contains(Key))
                                                            {
                                                                f_objOnlineBulkDeal.m_objEventBCastHash.Add(Key, strOriginalInfo);
                                                            }

                                                            SendIntradDayFAOBlockDRequestToInfoFeedServer(nSegmentCode, nExchCode, 1);
                                                        }
                                                        break;
                                                }
                                            }
                                            break;

                                        // Segments not listed above are split and parsed but
                                        // produce no key and no request.
                                        default:
                                            break;
                                    }
                                }
                            }


                        }
                    }
                }
            }
            // This return is reached after a full load and also whenever the document, element or
            // form check failed, so a result of 0 does not signal success.
            return 0;
        }

    }
}
