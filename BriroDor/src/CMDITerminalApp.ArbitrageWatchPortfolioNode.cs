/*
 * Loads a saved arbitrage-watch profile into a CfrmArbitrageWatch grid and subscribes its
 * contracts to the broadcast feeds. ProcessPortfolioInfo first checks the user's privileges for
 * the exchange pair named by the configuration string, then checks the profile's integrity. If
 * both pass, it resets the watch and the broadcast counters it shares with the rest of the class.
 * It then walks the profile's DATA child nodes, inserting blank rows directly and otherwise
 * parsing a pipe-separated record: it resolves a near, next or far expiry when a contract-type
 * prefix is present, adds the scrip to the watch and queues a feed request in a per-feed list.
 * After all rows are read it stores the queued count and sends each non-empty list through its
 * control-broadcast method in a fixed order, returning -1 on the first failure and 0 otherwise.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Timers;
using System.Collections;
using System.Configuration.Install;
using System.Collections.Generic;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_FBIL;
using TickerPlant_LME;
using TickerPlant_INTL_FOREX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_UI;
using TickerPlant_Insurance;
using TickerPlant_CCIL;
using TickerPlant_NCDEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_CMOTSNews;
using TickerPlant_CME;
using TickerPlant_CBOT;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_SGX;
using TickerPlant_NorviNor;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_DowJonesNews;
using TickerPlant_ICEX;
using TickerPlant_GlobalIndices;
using TickerPlant_NSEL;
using TorveZo;
using TickerPlant_AgriWatch;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TordaVia;
using SelveLor;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_Tullett;
using TickerPlant_BFX;
using TickerPlant_FIMMDA;
using TickerPlant_TPContentsNews;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using DalvaRix;
using TickerPlant_DCE;
using VelviNor;
using TickerPlant_CSE;
using TickerPlant_ACE;
using NorviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region file name
        /// <summary>
        /// Passed as the first argument of CErrorLog.WriteLog by several failure paths below, so
        /// log entries from those paths carry this tag.
        /// </summary>
        public const string TERMINAL_FILE_NAME_QUICK_WATCH = "QuickWatch.cs";
        #endregion
        #region module level variables
        #endregion
        #region Touchline For portfolio
        /// <summary>
        /// Returns 0 when the profile was loaded and every queued batch was sent. Returns -1 when a
        /// configuration privilege check or the integrity check fails, when certain key or scrip
        /// steps in the forex, NSE_CUR and MCX_SX cases fail, or when a batch send fails. If the
        /// watch is null and the integrity check passes, it returns 0 without loading anything. A
        /// row that fails its own privilege, expiry, scrip or key step is skipped without failing
        /// the method.
        /// </summary>
        public Int16 ProcessPortfolioInfo(CfrmArbitrageWatch f_objArbitrageWatch, XmlNode f_objProfileNode, string f_strArbitrageConfiguration)
        {
            #region variable declaration
            // Each feed has one list that collects the request structs built from accepted rows,
            // and each list is sent as a single batch after the loop. blNSECntrlBcastKey works
            // differently: it holds the string keys returned by CreateKey and is shared by the NSE
            // futures, MCX, NCDEX, NSE_CUR and MCX_SX cases. A contract whose key any of those
            // cases has already added is therefore not queued again.
            ArrayList blNSECntrlBcastKey = new ArrayList();
            ArrayList blBSECntrlBcastKey = new ArrayList();
            ArrayList blNSECntrlBcastKeyEQ = new ArrayList();
            ArrayList blNSECntrlBcastKeyFAO = new ArrayList();
            ArrayList blMCXCntrlBcastKey = new ArrayList();
            ArrayList blMCXSECntrlBcastKey = new ArrayList();
            ArrayList blNCDEXCntrlBcastKey = new ArrayList();
            ArrayList blNCXCntrlBcastKey = new ArrayList();
            ArrayList blTPContributorsFOREXFwdBcastKey = new ArrayList();
            ArrayList blTPContributorsFOREXSpotBcastKey = new ArrayList();
            // These are scratch request structs, created again with new for each accepted row.
            // Only the list entries they are added to outlive the iteration.
            tagInfoFeedBSEEQProfileReq m_tagInfoFeedBSEEQProfileReq;
            tagInfoFeedNSEEQProfileReq m_tagInfoFeedNSEEQProfileReq;
            tagInfoFeedNSEFAOProfileReq m_tagInfoFeedNSEFAOProfileReq;
            tagInfoFeedMCXFAOProfileReq m_tagInfoFeedMCXFAOProfileReq;
            tagInfoFeedMCXSEFAOProfileReq m_tagInfoFeedMCXSEFAOProfileReq;
            tagInfoFeedTPContributorsFOREXFwdProfileReq m_tagInfoFeedTPContributorsFOREXFwdProfileReq;
            tagInfoFeedTPContributorsFOREXSpotProfileReq m_tagInfoFeedTPContributorsFOREXSpotProfileReq;
            tagInfoFeedNCXFAOProfileReq m_tagInfoFeedNCXFAOProfileReq;
            tagInfoFeedNCDEXFAOProfileReq m_tagInfoFeedNCDEXFAOProfileReq;

            // Counts the feed requests queued so far. It also serves as the base index for blank
            // rows and becomes m_nBCastTotalItemsToBeProcess after the loop. A forex row can add
            // two to it.
            int nCount = 0;
            #endregion
            // These checks apply only to the three exchange pairs named in this and the next two
            // blocks, each accepted in either order; any other configuration string goes straight
            // to the integrity check. A zero from IsUserPrivilegesAllowed means the privilege is
            // missing. One missing privilege rejects the whole profile with -1 before the watch is
            // touched.
            if (f_strArbitrageConfiguration == "FWD ME/MCX-SX" || f_strArbitrageConfiguration == "MCX-SX/FWD ME")
            {
                if (CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.OTHER_EXCHANGES, (int)CCommonConstants.MarketType.FUTURES) == 0 ||
                    CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.OTHER_EXCHANGES, (int)CCommonConstants.MarketType.EQUITY) == 0 ||
                        CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.MCX_SX, (int)CCommonConstants.MarketType.EQUITY) == 0)                
                    return -1;                
            }
            // The FWD ME and NSE-CUR pair needs both OTHER_EXCHANGES privileges, futures and
            // equity, plus NSE_CUR equity.
            if (f_strArbitrageConfiguration == "FWD ME/NSE-CUR" || f_strArbitrageConfiguration == "NSE-CUR/FWD ME")
            {
                if (CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.OTHER_EXCHANGES, (int)CCommonConstants.MarketType.FUTURES) == 0 ||
                    CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.OTHER_EXCHANGES, (int)CCommonConstants.MarketType.EQUITY) == 0 ||
                        CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.NSE_CUR, (int)CCommonConstants.MarketType.EQUITY) == 0)
                    return -1;
            }
            // The MCX-SX and NSE-CUR pair needs only the equity privilege of each exchange; no
            // OTHER_EXCHANGES privilege is checked for it.
            if (f_strArbitrageConfiguration == "MCX-SX/NSE-CUR" || f_strArbitrageConfiguration == "NSE-CUR/MCX-SX")
            {
                if (CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.MCX_SX, (int)CCommonConstants.MarketType.EQUITY) == 0 ||
                        CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.NSE_CUR, (int)CCommonConstants.MarketType.EQUITY) == 0)
                    return -1;
            }
            // Integrity is checked before the watch is de-initialised. A rejected profile is
            // therefore logged and returns -1 without this method changing the grid.
            if (-1 == this.CheckPortfolioIntegrity(f_objArbitrageWatch, f_objProfileNode))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", " CheckPortfolioIntegrity() Failed.", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                return -1;
            }
            // When no watch form is given, everything below is passed over and the method returns
            // 0.
            if (f_objArbitrageWatch != null)
            {
                // The watch is de-initialised and the three broadcast counters are zeroed before
                // any row is inserted. These counters are class fields, so resetting them here
                // discards the figures left by an earlier load.
                f_objArbitrageWatch.DeInitializeMarketWatch(true);
                m_nBCastTotalItemsToBeProcess = 0;
                m_nBCastProcessedItems = 0;
                m_nBCastSentItems = 0;
                #region code
                int nBcastCount = 0;
                // Row fields are parsed into these locals inside the switch case that uses them.
                // They are declared once outside the loop and assigned in that case before each
                // use.
                int nNSEFAOExchRepID;
                byte[] bNSEFAOSymbol;
                int nNSEFAOExpiryDate, nNSEFAOStrikePrice;
                byte[] bNSEFAOOptionType;
                int nMCXOTPExchRepID, nMCXOTPFTCode;
                byte[] bMCXOTPOptionType;
                int nMCXOTPExpiryDate, nMCXOTPStrkPrice, nMCXSX_EQ_FO_EOFTCode, nMCXSX_EQ_FO_EOIdentifier, nMCXSX_EQ_FO_EOExpiryDate, nMCXSX_EQ_FO_EOStrikePrice;
                byte[] bMCXSX_EQ_FO_EOOptionType;
                int nNCDEXFAOExchRepID;
                byte[] bNCDEXFAOSymbol;
                int nNCDEXFAOExpiryDate, nNCDEXFAOStrikePrice;
                byte[] bNCDEXFAOOptionType;
                byte byNCDEXFAOMarketType;
                int nNCX_FAO_Symbol_ExchangeRepID, nNCX_FAO_Symbol_ExpiryDate, nNCX_FAO_Symbol_StrikePrice, nTPForexSpotExchangeRepID;
                byte[] bNCX_FAO_Symbol_Instrument, bNCX_FAO_Symbol_OptionType, bTPForexSpotSymbol;
                string strTPForexSpotSymbol, strNCX_FAO_Symbol;

                // Only direct children of the profile node are visited; nested elements below them
                // are not searched.
                XmlNode objNode = f_objProfileNode;
                if (objNode.HasChildNodes)
                {
                    // Counts the blank rows inserted so far. It is kept apart from nCount so that
                    // blank rows are not counted as feed requests.
                    int nDataRowCount = 0;
                    foreach (XmlNode node in objNode)
                    {
                        // Children are matched by exact, case-sensitive name, and any child
                        // element with another name is ignored.
                        if (node.Name == "DATA")
                        {
                            string strKey = "";
                            int nContractType = 0;
                            string strDataRow = node.InnerText;
                            // A row whose text begins with Blank becomes an empty grid row at
                            // index nCount + nDataRowCount, that is, the queued requests plus the
                            // earlier blanks. For example, after two queued contracts and one
                            // blank, the next blank goes to index 3. Rows skipped for privilege,
                            // expiry or duplicate-key reasons do not advance this index.
                            if (strDataRow.StartsWith("Blank"))
                            {
                                f_objArbitrageWatch.InsertBlankRowInMktWatch(nCount + nDataRowCount);
                                nDataRowCount = nDataRowCount + 1;
                            }
                            else
                            {
                                // An optional contract-type prefix comes before "@@". For the text
                                // "1@@a|b|c" the split gives "1" and "a|b|c", so nContractType
                                // becomes 1 and the record is "a|b|c". Only parts 0 and 1 are
                                // read, so anything after a second "@@" is dropped. Without the
                                // prefix nContractType stays 0 and no expiry lookup happens later.
                                // A non-numeric prefix makes Convert.ToInt32 throw, and nothing
                                // here catches it.
                                if (node.InnerText.Contains("@@".ToString()))
                                {
                                    nContractType = System.Convert.ToInt32(strDataRow.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                    strDataRow = (strDataRow.Split(new string[] { "@@" }, StringSplitOptions.None)[1]);
                                }
                                // Fields are positional. Field [0] is the exchange type that
                                // selects the switch case, and field [1] is the market type
                                // checked inside it; the meaning of later positions depends on the
                                // case. A record with fewer fields than its case reads throws
                                // IndexOutOfRangeException, and a non-numeric field passed to
                                // Convert.ToInt32 throws FormatException; neither is caught.
                                string[] strDataRowInfo = strDataRow.Split('|');

                                int nBroadcastKey = System.Convert.ToInt32(strDataRowInfo[0]);
                                int nBroadcastExchRepID = System.Convert.ToInt32(strDataRowInfo[1]);

                                nBcastCount = 1;

                                // An exchange type with no case passes through the switch
                                // untouched, so such a row is neither shown nor counted.
                                switch (nBroadcastKey)
                                {
                                    // BSE rows are accepted only with the equity market type and
                                    // the user's BSE equity privilege, and field [3] is the FT
                                    // code. Because || short-circuits, CreateKey runs only after
                                    // ProcessBSEEQMarketPictureScrip succeeds; a failure in either
                                    // step skips the row.
                                    case (int)CCommonConstants.ExchangeType.BSE:
                                        {
                                            if (nBroadcastExchRepID != (int)CCommonConstants.MarketType.EQUITY || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.BSE, (int)CCommonConstants.MarketType.EQUITY) == 0)
                                                break;
                                            if (nBcastCount != 1)
                                                break;
                                            int nBSEEQFTCode = System.Convert.ToInt32(strDataRowInfo[3]);
                                            if (-1 == ProcessBSEEQMarketPictureScrip(f_objArbitrageWatch, nBSEEQFTCode) || -1 == CBSEEQMarketPictureInfo.CreateKey(nBroadcastKey, nBroadcastExchRepID, nBSEEQFTCode, ref strKey))
                                                break;

                                            // The BSE request carries only the FT code and joins
                                            // the BSE batch.
                                            m_tagInfoFeedBSEEQProfileReq = new tagInfoFeedBSEEQProfileReq();
                                            m_tagInfoFeedBSEEQProfileReq.FTCode = nBSEEQFTCode;                                            
                                            blBSECntrlBcastKey.Add(m_tagInfoFeedBSEEQProfileReq);
                                            nCount = nCount + 1;
                                            break;
                                        }
                                    // NSE rows branch on market type: equity and futures are
                                    // handled, and any other market type drops through the inner
                                    // default and is ignored.
                                    case (int)CCommonConstants.ExchangeType.NSE:
                                        {
                                            switch (nBroadcastExchRepID)
                                            {
                                                case (int)CCommonConstants.MarketType.EQUITY:
                                                    {                                                        
                                                        // NSE equity rows need the NSE equity privilege;
                                                        // without it the row is skipped.
                                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.NSE, (int)CCommonConstants.MarketType.EQUITY) == 0)
                                                            break;
                                                        if (nBcastCount != 1)
                                                            break;

                                                        // Field [3] is the FT code and field [4] is the
                                                        // series text.
                                                        int nNSEEQFTCode = System.Convert.ToInt32(strDataRowInfo[3]);
                                                        string strField = strDataRowInfo[4];
                                                        // If the series text contains EQ, BE, DR or BZ
                                                        // anywhere (a field reading XEQ also matches), it is
                                                        // replaced by the series GetSeriesForFTCode returns
                                                        // for this FT code; otherwise field [4] is used as
                                                        // given. In both cases the result is encoded as
                                                        // ASCII, one byte per character.
                                                        if(strField.Contains("EQ") || strField.Contains("BE") || strField.Contains("DR") || strField.Contains("BZ"))
                                                        {
                                                            m_objNSEDataInfo.GetSeriesForFTCode(nNSEEQFTCode, ref strField);
                                                            bNSEFAOSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(strField);
                                                        }
                                                        else
                                                        bNSEFAOSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(strDataRowInfo[4]);
                                                        // The market-type byte is the character 'N'. The
                                                        // same byte goes to the scrip step, the key and the
                                                        // request, so all three describe the same contract.
                                                        byte byNSEEQMarketType = (byte)'N';
                                                        // The scrip is added to the watch first. The key is
                                                        // built only if that succeeds, and a failure in
                                                        // either step skips the row.
                                                        if (-1 == this.ProcessNSEEQTouchlineScrip(f_objArbitrageWatch, nNSEEQFTCode, bNSEFAOSymbol,byNSEEQMarketType) || -1 == CNSEEQTouchlineDetail.CreateKey(nBroadcastKey, nBroadcastExchRepID, nNSEEQFTCode, bNSEFAOSymbol,byNSEEQMarketType, ref strKey))
                                                            break;
                                                        // Series ends up pointing at the same byte array
                                                        // used for the scrip and the key, so its length is
                                                        // the length of the series text.
                                                        m_tagInfoFeedNSEEQProfileReq = new tagInfoFeedNSEEQProfileReq();
                                                        m_tagInfoFeedNSEEQProfileReq.FTCode = nNSEEQFTCode;
                                                        m_tagInfoFeedNSEEQProfileReq.Series = new byte[3];
                                                        m_tagInfoFeedNSEEQProfileReq.Series = bNSEFAOSymbol;
                                                        m_tagInfoFeedNSEEQProfileReq.MarketType = byNSEEQMarketType;
                                                        blNSECntrlBcastKeyEQ.Add(m_tagInfoFeedNSEEQProfileReq);
                                                        nCount = nCount + 1;
                                                        break;
                                                    }
                                                case (int)CCommonConstants.MarketType.FUTURES:
                                                    {                                                        
                                                        // NSE futures rows need the NSE futures privilege;
                                                        // without it the row is skipped.
                                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.NSE, (int)CCommonConstants.MarketType.FUTURES) == 0)
                                                            break;
                                                        if (nBcastCount != 1)
                                                            break;
                                                        // The futures fields are: [3] the value stored as
                                                        // FTCode, [4] the instrument text, [5] the expiry,
                                                        // [6] the strike price and [7] the option type.
                                                        nNSEFAOExchRepID = System.Convert.ToInt32(strDataRowInfo[3]);
                                                        bNSEFAOSymbol= System.Text.ASCIIEncoding.ASCII.GetBytes(strDataRowInfo[4]);
                                                        nNSEFAOExpiryDate = System.Convert.ToInt32(strDataRowInfo[5]);
                                                        nNSEFAOStrikePrice = System.Convert.ToInt32(strDataRowInfo[6]);
                                                        bNSEFAOOptionType = System.Text.ASCIIEncoding.ASCII.GetBytes(strDataRowInfo[7]);                                                        
                                                        string strTempSymbol = strDataRowInfo[4].ToString();
                                                        // With a contract-type prefix, the configured expiry
                                                        // is replaced by an entry from the list that
                                                        // m_objfrmPortfolio_m_eventGetExpiry fills for this
                                                        // symbol and field [3]. NEAR_MONTH takes position 0,
                                                        // NEXT_MONTH position 1 and FAR_MONTH position 2, in
                                                        // the order the list is returned. If the list is too
                                                        // short, for example two entries when FAR_MONTH is
                                                        // asked for, the expiry from field [5] is kept.
                                                        if (nContractType > 0)
                                                        {
                                                            ArrayList expiryRows = new ArrayList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nBroadcastKey, nBroadcastExchRepID, strTempSymbol, nNSEFAOExchRepID, ref expiryRows);
                                                            if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.NEAR_MONTH))
                                                            {
                                                                if (expiryRows.Count > 0)
                                                                    nNSEFAOExpiryDate = Convert.ToInt32(expiryRows[0]);
                                                            }
                                                            else if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.NEXT_MONTH))
                                                            {
                                                                if (expiryRows.Count > 1)
                                                                    nNSEFAOExpiryDate = Convert.ToInt32(expiryRows[1]);
                                                            }
                                                            else if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.FAR_MONTH))
                                                            {
                                                                if (expiryRows.Count > 2)
                                                                    nNSEFAOExpiryDate = Convert.ToInt32(expiryRows[2]);
                                                            }
                                               
                                                        }
                                                        // nFlag starts at 1 and is passed by ref to
                                                        // CheckForExpiry together with m_nTimeStamp.
                                                        short nFlag = 1;

                                                        // The steps run left to right and stop at the first
                                                        // failure: the expiry check, the nFlag test, adding
                                                        // the scrip to the watch, then building the key. A
                                                        // -1 from CheckForExpiry or a zero nFlag skips the
                                                        // row before anything is added to the grid. The
                                                        // contract type is also passed to the scrip step.
                                                        if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.ExchangeType.NSE, m_nTimeStamp, nNSEFAOExpiryDate, ref nFlag) || nFlag == 0 || -1 == this.ProcessNSEFAOTouchlineScrip(f_objArbitrageWatch, nNSEFAOExchRepID, bNSEFAOSymbol, nNSEFAOExpiryDate, nNSEFAOStrikePrice,bNSEFAOOptionType,nContractType) || -1 == CNSEFAOTouchlineDetail.CreateKey(nBroadcastKey, nBroadcastExchRepID, nNSEFAOExchRepID, bNSEFAOSymbol, nNSEFAOExpiryDate, nNSEFAOStrikePrice, bNSEFAOOptionType, ref strKey))
                                                            break;
                                                        // Duplicate keys stop here. Because the key list is
                                                        // shared, a contract already queued by this case or
                                                        // another is not queued twice, although its scrip
                                                        // step above has already run.
                                                        if (blNSECntrlBcastKey.Contains(strKey))
                                                            break;

                                                        blNSECntrlBcastKey.Add(strKey);

                                                        // FTCode takes field [3]. Instrument and OptionType
                                                        // are fixed buffers of 7 and 3 bytes: the encoded
                                                        // text fills the start of each and the rest stays
                                                        // zero. A source longer than its buffer makes
                                                        // Buffer.BlockCopy throw ArgumentException, which is
                                                        // not caught here, so the instrument text must fit
                                                        // in 7 characters and the option type in 3.
                                                        m_tagInfoFeedNSEFAOProfileReq = new tagInfoFeedNSEFAOProfileReq();
                                                        m_tagInfoFeedNSEFAOProfileReq.FTCode = nNSEFAOExchRepID;
                                                        m_tagInfoFeedNSEFAOProfileReq.Instrument = new byte[7];
                                                        System.Buffer.BlockCopy(bNSEFAOSymbol, 0, m_tagInfoFeedNSEFAOProfileReq.Instrument, 0, bNSEFAOSymbol.Length);
                                                        m_tagInfoFeedNSEFAOProfileReq.ExpiryDate = nNSEFAOExpiryDate;
                                                        m_tagInfoFeedNSEFAOProfileReq.StrikePrice = nNSEFAOStrikePrice;
                                                        // The futures request is marked with the same 'N'
                                                        // market-type byte used on the equity side.
                                                        m_tagInfoFeedNSEFAOProfileReq.MarketType = (byte)'N';
                                                        m_tagInfoFeedNSEFAOProfileReq.OptionType = new byte[3];
                                                        System.Buffer.BlockCopy(bNSEFAOOptionType, 0, m_tagInfoFeedNSEFAOProfileReq.OptionType, 0, bNSEFAOOptionType.Length);
                                                        blNSECntrlBcastKeyFAO.Add(m_tagInfoFeedNSEFAOProfileReq);
                                                        nCount = nCount + 1;
                                                        break;
                                                    }
                                                default:
                                                    break;
                                            }
                                            // This break ends the outer NSE case once the inner
                                            // switch on market type has finished.
                                            break;
                                        }
                                    case (int)CCommonConstants.ExchangeType.MCX:
                                        {
                                            // MCX rows pass only with market type EQUITY and the
                                            // user's MCX equity privilege.
                                            if (nBroadcastExchRepID != (int)CCommonConstants.MarketType.EQUITY || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.MCX, (int)CCommonConstants.MarketType.EQUITY) == 0)
                                                break;
                                            if (nBcastCount != 1)
                                                break;
                                            // The fields are: [3] the value stored as FTCode, [4]
                                            // the underlying identifier, [5] the expiry, [6] the
                                            // strike, [7] the option type and an optional [8]
                                            // straddle type. If a row has no field [8], the
                                            // straddle type stays empty and the row is skipped in
                                            // the chain below.
                                            short nFlag = 1;
                                            string strStraddleType = "";
                                            nMCXOTPExchRepID = System.Convert.ToInt32(strDataRowInfo[3]);
                                            nMCXOTPFTCode = System.Convert.ToInt32(strDataRowInfo[4]);
                                            nMCXOTPExpiryDate = System.Convert.ToInt32(strDataRowInfo[5]);
                                            nMCXOTPStrkPrice = System.Convert.ToInt32(strDataRowInfo[6]);
                                            bMCXOTPOptionType = System.Text.ASCIIEncoding.ASCII.GetBytes(strDataRowInfo[7]);
                                            if (strDataRowInfo.Length > 8 && Convert.ToString(strDataRowInfo[8]) != null)
                                                strStraddleType = Convert.ToString(strDataRowInfo[8]);
                                            if (nContractType > 0)
                                            {
                                                // Here the expiry source is a SortedList keyed by
                                                // expiry and looked up by the identifier text.
                                                // SortedList keeps its keys in ascending order, so
                                                // GetKey(0), GetKey(1) and GetKey(2) give the
                                                // earliest, second and third expiry. With keys 300,
                                                // 100 and 200, NEAR_MONTH picks 100 and NEXT_MONTH
                                                // picks 200. Element 0 of the object array stored
                                                // under the chosen key replaces the identifier, so
                                                // expiry and underlying change together; with too
                                                // few entries both configured values stay.
                                                SortedList expiryRows = new SortedList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nBroadcastKey, nBroadcastExchRepID, nMCXOTPFTCode.ToString(), ref expiryRows);
                                                if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.NEAR_MONTH))
                                                {
                                                    if (expiryRows.Count > 0)
                                                    {
                                                        nMCXOTPExpiryDate = Convert.ToInt32(expiryRows.GetKey(0));
                                                        nMCXOTPFTCode = Convert.ToInt32(((object[])expiryRows[nMCXOTPExpiryDate])[0].ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.NEXT_MONTH))
                                                {
                                                    if (expiryRows.Count > 1)
                                                    {
                                                        nMCXOTPExpiryDate = Convert.ToInt32(expiryRows.GetKey(1));
                                                        nMCXOTPFTCode = Convert.ToInt32(((object[])expiryRows[nMCXOTPExpiryDate])[0].ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.FAR_MONTH))
                                                {
                                                    if (expiryRows.Count > 2)
                                                    {
                                                        nMCXOTPExpiryDate = Convert.ToInt32(expiryRows.GetKey(2));
                                                        nMCXOTPFTCode = Convert.ToInt32(((object[])expiryRows[nMCXOTPExpiryDate])[0].ToString());
                                                    }
                                                }
                                            }

                                            // This is the same left-to-right chain as for NSE
                                            // futures, plus one gate: an empty straddle type skips
                                            // the row before the scrip step runs. The straddle
                                            // type and contract type are both passed to the scrip
                                            // step.
                                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.ExchangeType.MCX, m_nTimeStamp, nMCXOTPExpiryDate, ref nFlag) || nFlag == 0 || strStraddleType == "" || -1 == this.ProcessMCXFAOTouchlineScrip(f_objArbitrageWatch, nMCXOTPExchRepID, nMCXOTPFTCode, nMCXOTPExpiryDate, nMCXOTPStrkPrice, bMCXOTPOptionType, nContractType, strStraddleType) || -1 == CMCXFAOTouchlineDetail.CreateKey(nBroadcastKey, nBroadcastExchRepID, nMCXOTPExchRepID, nMCXOTPFTCode, nMCXOTPExpiryDate, nMCXOTPStrkPrice, bMCXOTPOptionType, ref strKey))
                                                break;

                                            // A key already in the shared list, whether added by
                                            // this case or another, stops the row here.
                                            if (blNSECntrlBcastKey.Contains(strKey))
                                                break;

                                            blNSECntrlBcastKey.Add(strKey);

                                            // The request pairs field [3], as FTCode, with the
                                            // identifier and expiry, either of which may have been
                                            // replaced above. MCXOptionType is a 3-byte buffer, so
                                            // a longer option type makes BlockCopy throw.
                                            m_tagInfoFeedMCXFAOProfileReq = new tagInfoFeedMCXFAOProfileReq();
                                            m_tagInfoFeedMCXFAOProfileReq.FTCode = nMCXOTPExchRepID;
                                            m_tagInfoFeedMCXFAOProfileReq.IdentifierOfTheUnderlying = nMCXOTPFTCode;
                                            m_tagInfoFeedMCXFAOProfileReq.MCXContractExpiry = nMCXOTPExpiryDate;
                                            m_tagInfoFeedMCXFAOProfileReq.MCXStrikePrice = nMCXOTPStrkPrice;
                                            m_tagInfoFeedMCXFAOProfileReq.MCXOptionType = new byte[3];
                                            System.Buffer.BlockCopy(bMCXOTPOptionType, 0, m_tagInfoFeedMCXFAOProfileReq.MCXOptionType, 0, bMCXOTPOptionType.Length);
                                            blMCXCntrlBcastKey.Add(m_tagInfoFeedMCXFAOProfileReq);
                                            nCount = nCount + 1;
                                            break;
                                        }
                                    case (int)CCommonConstants.ExchangeType.OTHER_EXCHANGES:
                                        {                                            
                                            // Rows here need market type FUTURES and the matching
                                            // OTHER_EXCHANGES privilege. Unlike most cases, a
                                            // failure while building a key or processing a scrip
                                            // returns -1 from the whole method, leaving later rows
                                            // unread and every batch unsent.
                                            if (nBroadcastExchRepID != (int)CCommonConstants.MarketType.FUTURES || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.OTHER_EXCHANGES, (int)CCommonConstants.MarketType.FUTURES) == 0)
                                                break;
                                            if (nBcastCount != 1)
                                                break;
                                            // Field [3] becomes FTCode in both the spot request
                                            // and the forward request, and field [4] is the
                                            // forward symbol.
                                            strTPForexSpotSymbol = "";
                                            nTPForexSpotExchangeRepID = System.Convert.ToInt32(strDataRowInfo[3]);
                                            strTPForexSpotSymbol = Convert.ToString(strDataRowInfo[4]);
                                            bTPForexSpotSymbol = new byte[41];
                                            bTPForexSpotSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(strTPForexSpotSymbol);
                                            // The spot side does not use the row's symbol: its
                                            // key, request and scrip are all built from the fixed
                                            // text USDINRCOMP. Every row in this case therefore
                                            // points its spot half at that same composite symbol.
                                            byte[] bTPForexSpotSymbol1 = new byte[41];
                                            bTPForexSpotSymbol1 = System.Text.ASCIIEncoding.ASCII.GetBytes("USDINRCOMP");
                                            if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(nBroadcastKey, nBroadcastExchRepID, nTPForexSpotExchangeRepID, bTPForexSpotSymbol1, ref strKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CTPContributorSpotTouchlineDetai.CreateKey() Failed", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                                                return -1;
                                            }
                                            // CompositeSymbol is a 41-byte buffer; the bytes after
                                            // the copied text stay zero.
                                            m_tagInfoFeedTPContributorsFOREXSpotProfileReq = new tagInfoFeedTPContributorsFOREXSpotProfileReq();
                                            m_tagInfoFeedTPContributorsFOREXSpotProfileReq.FTCode = nTPForexSpotExchangeRepID;
                                            m_tagInfoFeedTPContributorsFOREXSpotProfileReq.CompositeSymbol = new byte[41];
                                            Buffer.BlockCopy(bTPForexSpotSymbol1, 0, m_tagInfoFeedTPContributorsFOREXSpotProfileReq.CompositeSymbol, 0, bTPForexSpotSymbol1.Length);
                                            // The spot scrip is added after the spot key and
                                            // request are built. If adding it fails, the whole
                                            // method ends with -1.
                                            if (-1 == ProcessTPContributorFOREXSpotTouchlineScrip(f_objArbitrageWatch, nTPForexSpotExchangeRepID, bTPForexSpotSymbol1))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOTouchlineScrip() Failed", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                                                return -1;
                                            }
                                            // If the spot key is already in the shared key list,
                                            // the row stops here and neither its spot request nor
                                            // its forward half is queued.
                                            if (blNSECntrlBcastKey.Contains(strKey))
                                                break;
                                            // The spot request is queued and counted before the
                                            // forward half is tried. A forward failure returns -1
                                            // early, so this queued request is never sent.
                                            blTPContributorsFOREXSpotBcastKey.Add(m_tagInfoFeedTPContributorsFOREXSpotProfileReq);
                                            nCount = nCount + 1;
                                            
                                            // The forward half uses the row's own symbol from
                                            // field [4]: it adds the scrip first, then builds the
                                            // key.
                                            if (-1 == ProcessTPContributorFwdTouchlineScrip(f_objArbitrageWatch, nTPForexSpotExchangeRepID, bTPForexSpotSymbol))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOTouchlineScrip() Failed", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                                                return -1;
                                            }
                                            if (-1 == CTPContributorFWDTouchlineDetail.CreateKey(nBroadcastKey, nBroadcastExchRepID, nTPForexSpotExchangeRepID, bTPForexSpotSymbol, ref strKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CTPContributorFWDTouchlineDetail.CreateKey() Failed", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                                                return -1;
                                            }
                                            // The forward request copies the row symbol into a
                                            // 41-byte buffer, so a symbol longer than 41 bytes
                                            // makes BlockCopy throw.
                                            m_tagInfoFeedTPContributorsFOREXFwdProfileReq = new tagInfoFeedTPContributorsFOREXFwdProfileReq();
                                            m_tagInfoFeedTPContributorsFOREXFwdProfileReq.FTCode = nTPForexSpotExchangeRepID;
                                            m_tagInfoFeedTPContributorsFOREXFwdProfileReq.CompositeSymbol = new byte[41];
                                            Buffer.BlockCopy(bTPForexSpotSymbol, 0, m_tagInfoFeedTPContributorsFOREXFwdProfileReq.CompositeSymbol, 0, bTPForexSpotSymbol.Length);

                                            // A forward key found in the shared list stops the row
                                            // after the spot request has already been queued and
                                            // counted.
                                            if (blNSECntrlBcastKey.Contains(strKey))
                                                break;
                                            blTPContributorsFOREXFwdBcastKey.Add(m_tagInfoFeedTPContributorsFOREXFwdProfileReq);
                                            // A row that completes both halves adds two to nCount,
                                            // one for each queued request.
                                            nCount = nCount + 1;
                                            break;
                                        }
                                    case (int)CCommonConstants.ExchangeType.NCDEX:
                                        {
                                            
                                            // Only rows with the equity market type and the user's
                                            // NCDEX equity privilege enter this block; any other
                                            // row goes straight to the break at the end of the
                                            // case.
                                            if (nBroadcastExchRepID == (int)CCommonConstants.MarketType.EQUITY && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.NCDEX, (int)CCommonConstants.MarketType.EQUITY) != 0)
                                            {
                                                if (nBcastCount != 1)
                                                    break;
                                                // The fields are: [3] FTCode, [4] the instrument,
                                                // [5] the expiry, [6] the strike, [7] the option
                                                // type and [9] the symbol. Field [8] is not read,
                                                // but because [9] is read a record here needs at
                                                // least ten fields. The market-type byte is 'N'.
                                                nNCDEXFAOExchRepID = System.Convert.ToInt32(strDataRowInfo[3]);
                                                bNCDEXFAOSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(strDataRowInfo[4]);
                                                nNCDEXFAOExpiryDate = System.Convert.ToInt32(strDataRowInfo[5]);
                                                nNCDEXFAOStrikePrice = System.Convert.ToInt32(strDataRowInfo[6]);
                                                bNCDEXFAOOptionType = System.Text.ASCIIEncoding.ASCII.GetBytes(strDataRowInfo[7]);
                                                byte[] bNCDEXSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(strDataRowInfo[9]);
                                                byNCDEXFAOMarketType = (byte)'N';
                                                short nFlag = 1;
                                                if (nContractType > 0)
                                                {
                                                    // Trailing null characters are removed from the
                                                    // symbol bytes before the lookup. As in the MCX
                                                    // case, the SortedList supplies the earliest, second
                                                    // or third expiry, and element 0 of the chosen entry
                                                    // replaces the symbol bytes.
                                                    string strTempSymbol = CCommonFunctions.RemoveTrailingNullChar(bNCDEXSymbol);
                                                    SortedList expiryRows = new SortedList();
                                                    m_objfrmPortfolio_m_eventGetExpiry(nBroadcastKey, nBroadcastExchRepID, strTempSymbol, ref expiryRows);
                                                    if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.NEAR_MONTH))
                                                    {
                                                        if (expiryRows.Count > 0)
                                                        {
                                                            nNCDEXFAOExpiryDate = Convert.ToInt32(expiryRows.GetKey(0));
                                                            bNCDEXSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(((object[])expiryRows[nNCDEXFAOExpiryDate])[0].ToString());
                                                        }
                                                    }
                                                    else if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.NEXT_MONTH))
                                                    {
                                                        if (expiryRows.Count > 1)
                                                        {
                                                            nNCDEXFAOExpiryDate = Convert.ToInt32(expiryRows.GetKey(1));
                                                            bNCDEXSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(((object[])expiryRows[nNCDEXFAOExpiryDate])[0].ToString());
                                                        }
                                                    }
                                                    else if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.FAR_MONTH))
                                                    {
                                                        if (expiryRows.Count > 2)
                                                        {
                                                            nNCDEXFAOExpiryDate = Convert.ToInt32(expiryRows.GetKey(2));
                                                            bNCDEXSymbol = System.Text.ASCIIEncoding.ASCII.GetBytes(((object[])expiryRows[nNCDEXFAOExpiryDate])[0].ToString());
                                                        }
                                                    }                                                
                                                }

                                                // The chain runs in order: expiry check, nFlag test,
                                                // adding the scrip, then building the key. Both the
                                                // scrip step and CreateKey receive the market type
                                                // and the possibly replaced symbol. Any failure
                                                // skips the row without failing the method.
                                                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.ExchangeType.NCDEX, m_nTimeStamp, nNCDEXFAOExpiryDate, ref nFlag) || nFlag == 0 || -1 == this.ProcessNCDEXFAOTouchlineScrip(f_objArbitrageWatch, nNCDEXFAOExchRepID, bNCDEXFAOSymbol, nNCDEXFAOExpiryDate, nNCDEXFAOStrikePrice, bNCDEXFAOOptionType, byNCDEXFAOMarketType,bNCDEXSymbol,nContractType) || -1 == CNCDEXFAOTouchlineDetail.CreateKey(nBroadcastKey, nBroadcastExchRepID, nNCDEXFAOExchRepID, bNCDEXFAOSymbol, nNCDEXFAOExpiryDate, nNCDEXFAOStrikePrice, bNCDEXFAOOptionType, byNCDEXFAOMarketType,bNCDEXSymbol, ref strKey))
                                                    break;
                                                // A contract already present in the shared key list
                                                // is not queued again.
                                                if (blNSECntrlBcastKey.Contains(strKey))
                                                    break;
                                                blNSECntrlBcastKey.Add(strKey);
                                                // Instrument, OptionType and Symbol are buffers of
                                                // 7, 3 and 11 bytes, filled from the start and zero
                                                // beyond the copied text. A longer instrument,
                                                // option type or symbol, including a symbol
                                                // substituted from the expiry lookup, makes
                                                // BlockCopy throw.
                                                m_tagInfoFeedNCDEXFAOProfileReq = new tagInfoFeedNCDEXFAOProfileReq();
                                                m_tagInfoFeedNCDEXFAOProfileReq.FTCode = nNCDEXFAOExchRepID;
                                                m_tagInfoFeedNCDEXFAOProfileReq.Instrument = new byte[7];
                                                System.Buffer.BlockCopy(bNCDEXFAOSymbol, 0, m_tagInfoFeedNCDEXFAOProfileReq.Instrument, 0, bNCDEXFAOSymbol.Length);
                                                m_tagInfoFeedNCDEXFAOProfileReq.ExpiryDate = nNCDEXFAOExpiryDate;
                                                m_tagInfoFeedNCDEXFAOProfileReq.StrikePrice = nNCDEXFAOStrikePrice;
                                                m_tagInfoFeedNCDEXFAOProfileReq.OptionType = new byte[3];
                                                m_tagInfoFeedNCDEXFAOProfileReq.Symbol = new byte[11];
                                                System.Buffer.BlockCopy(bNCDEXFAOOptionType, 0, m_tagInfoFeedNCDEXFAOProfileReq.OptionType, 0, bNCDEXFAOOptionType.Length);
                                                System.Buffer.BlockCopy(bNCDEXSymbol, 0, m_tagInfoFeedNCDEXFAOProfileReq.Symbol, 0, bNCDEXSymbol.Length);
                                                m_tagInfoFeedNCDEXFAOProfileReq.MarketType = byNCDEXFAOMarketType;
                                                blNCDEXCntrlBcastKey.Add(m_tagInfoFeedNCDEXFAOProfileReq);
                                                nCount = nCount + 1;
                                                
                                            }

                                            break;
                                        }
                                    
                                        #region NSE_CUR
                                    case (int)CCommonConstants.ExchangeType.NSE_CUR:
                                        {
                                            // NSE_CUR rows need market type EQUITY and the user's
                                            // NSE_CUR equity privilege. Their parsed fields feed
                                            // the NCX-named scrip, key and request types.
                                            if (nBroadcastExchRepID != (int)CCommonConstants.MarketType.EQUITY || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.NSE_CUR, (int)CCommonConstants.MarketType.EQUITY) == 0)
                                                break;
                                            if (nBcastCount != 1)
                                                break;
                                            short nFlag = 1;
                                            // The fields sit in the same positions as NSE futures:
                                            // [3] FTCode, [4] the instrument text, [5] the expiry,
                                            // [6] the strike and [7] the option type.
                                            strNCX_FAO_Symbol = strDataRowInfo[4];
                                            nNCX_FAO_Symbol_ExchangeRepID = System.Convert.ToInt32(strDataRowInfo[3]);
                                            bNCX_FAO_Symbol_Instrument = System.Text.ASCIIEncoding.ASCII.GetBytes(strDataRowInfo[4]);
                                            nNCX_FAO_Symbol_ExpiryDate = System.Convert.ToInt32(strDataRowInfo[5]);
                                            nNCX_FAO_Symbol_StrikePrice = System.Convert.ToInt32(strDataRowInfo[6]);
                                            bNCX_FAO_Symbol_OptionType = System.Text.ASCIIEncoding.ASCII.GetBytes(strDataRowInfo[7]);
                                            if (nContractType > 0)
                                            {
                                                // The expiry lookup works as in the NSE futures
                                                // case: a list filled for this instrument and field
                                                // [3], with positions 0, 1 and 2 for near, next and
                                                // far, and the configured expiry kept when the list
                                                // is too short.
                                                ArrayList expiryRows = new ArrayList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nBroadcastKey, nBroadcastExchRepID, strNCX_FAO_Symbol, nNCX_FAO_Symbol_ExchangeRepID, ref expiryRows);
                                                if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.NEAR_MONTH))
                                                {
                                                    if (expiryRows.Count > 0)
                                                        nNCX_FAO_Symbol_ExpiryDate = Convert.ToInt32(expiryRows[0]);
                                                }
                                                else if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.NEXT_MONTH))
                                                {
                                                    if (expiryRows.Count > 1)
                                                        nNCX_FAO_Symbol_ExpiryDate = Convert.ToInt32(expiryRows[1]);
                                                }
                                                else if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.FAR_MONTH))
                                                {
                                                    if (expiryRows.Count > 2)
                                                        nNCX_FAO_Symbol_ExpiryDate = Convert.ToInt32(expiryRows[2]);
                                                }
                                            }
                                            // A failed expiry check, a zero nFlag or a failed
                                            // scrip step skips the row. The market type from field
                                            // [1] is passed to the scrip step along with the
                                            // contract type.
                                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.ExchangeType.NSE_CUR, m_nTimeStamp, nNCX_FAO_Symbol_ExpiryDate, ref nFlag) || nFlag == 0 || -1 == this.ProcessNCXFAOTouchlineScrip(f_objArbitrageWatch, nNCX_FAO_Symbol_ExchangeRepID, bNCX_FAO_Symbol_Instrument, nNCX_FAO_Symbol_ExpiryDate, nNCX_FAO_Symbol_StrikePrice, bNCX_FAO_Symbol_OptionType, nContractType,nBroadcastExchRepID))
                                                break;
                                            // Here the key is built only after the scrip step
                                            // succeeds, and a key failure ends the whole method
                                            // with -1 instead of skipping the row.
                                            if (-1 == CNCXFAOTouchlineDetail.CreateKey(nBroadcastKey, nBroadcastExchRepID, nNCX_FAO_Symbol_ExchangeRepID, bNCX_FAO_Symbol_Instrument, nNCX_FAO_Symbol_ExpiryDate, nNCX_FAO_Symbol_StrikePrice, bNCX_FAO_Symbol_OptionType, ref strKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                                                return -1;
                                            }                                            
                                            // A key already in the shared list stops the row
                                            // before it is counted.
                                            if (blNSECntrlBcastKey.Contains(strKey))
                                                break;
                                            blNSECntrlBcastKey.Add(strKey);
                                            // Instrument and OptionType are 7- and 3-byte buffers,
                                            // and longer text makes BlockCopy throw. Instrument is
                                            // copied after OptionType, but each copy fills only
                                            // its own buffer.
                                            m_tagInfoFeedNCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq();
                                            m_tagInfoFeedNCXFAOProfileReq.FTCode = nNCX_FAO_Symbol_ExchangeRepID;
                                            m_tagInfoFeedNCXFAOProfileReq.Instrument = new byte[7];
                                            m_tagInfoFeedNCXFAOProfileReq.ExpiryDate = nNCX_FAO_Symbol_ExpiryDate;
                                            m_tagInfoFeedNCXFAOProfileReq.StrikePrice = nNCX_FAO_Symbol_StrikePrice;
                                            m_tagInfoFeedNCXFAOProfileReq.OptionType = new byte[3];
                                            System.Buffer.BlockCopy(bNCX_FAO_Symbol_OptionType, 0, m_tagInfoFeedNCXFAOProfileReq.OptionType, 0, bNCX_FAO_Symbol_OptionType.Length);
                                            System.Buffer.BlockCopy(bNCX_FAO_Symbol_Instrument, 0, m_tagInfoFeedNCXFAOProfileReq.Instrument, 0, bNCX_FAO_Symbol_Instrument.Length);
                                            blNCXCntrlBcastKey.Add(m_tagInfoFeedNCXFAOProfileReq);
                                            nCount = nCount + 1;
                                            break;
                                        }
                                        #endregion         
                                        #region MCX_SX
                                    case (int)CCommonConstants.ExchangeType.MCX_SX:
                                        {
                                            // MCX_SX rows need market type EQUITY and the user's
                                            // MCX_SX equity privilege.
                                            if (nBroadcastExchRepID != (int)CCommonConstants.MarketType.EQUITY || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.ExchangeType.MCX_SX, (int)CCommonConstants.MarketType.EQUITY) == 0)
                                                break;
                                            if (nBcastCount != 1)
                                                break;
                                            short nFlag = 1;
                                            // The field order differs from the other cases: [3] FT
                                            // code, [4] underlying identifier, [5] option type,
                                            // [6] expiry, [7] strike. A row written in another
                                            // exchange's layout is therefore read with the wrong
                                            // fields.
                                            nMCXSX_EQ_FO_EOFTCode = System.Convert.ToInt32(strDataRowInfo[3]);
                                            nMCXSX_EQ_FO_EOIdentifier = System.Convert.ToInt32(strDataRowInfo[4]);
                                            nMCXSX_EQ_FO_EOExpiryDate = System.Convert.ToInt32(strDataRowInfo[6]);
                                            nMCXSX_EQ_FO_EOStrikePrice = System.Convert.ToInt32(strDataRowInfo[7]);
                                            bMCXSX_EQ_FO_EOOptionType = System.Text.ASCIIEncoding.ASCII.GetBytes(strDataRowInfo[5]);
                                            if (nContractType > 0)
                                            {
                                                // The SortedList is looked up by the identifier
                                                // text. As in the MCX case, the earliest, second or
                                                // third key replaces the expiry, and element 0 of
                                                // the stored array replaces the identifier.
                                                SortedList expiryRows = new SortedList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nBroadcastKey, nBroadcastExchRepID, nMCXSX_EQ_FO_EOIdentifier.ToString(), ref expiryRows);
                                                if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.NEAR_MONTH))
                                                {
                                                    if (expiryRows.Count > 0)
                                                    {
                                                        nMCXSX_EQ_FO_EOExpiryDate = Convert.ToInt32(expiryRows.GetKey(0));
                                                        nMCXSX_EQ_FO_EOIdentifier = Convert.ToInt32(((object[])expiryRows[nMCXSX_EQ_FO_EOExpiryDate])[0].ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.NEXT_MONTH))
                                                {
                                                    if (expiryRows.Count > 1)
                                                    {
                                                        nMCXSX_EQ_FO_EOExpiryDate = Convert.ToInt32(expiryRows.GetKey(1));
                                                        nMCXSX_EQ_FO_EOIdentifier = Convert.ToInt32(((object[])expiryRows[nMCXSX_EQ_FO_EOExpiryDate])[0].ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32((int)CCommonConstants.ContractType.FAR_MONTH))
                                                {
                                                    if (expiryRows.Count > 2)
                                                    {
                                                        nMCXSX_EQ_FO_EOExpiryDate = Convert.ToInt32(expiryRows.GetKey(2));
                                                        nMCXSX_EQ_FO_EOIdentifier = Convert.ToInt32(((object[])expiryRows[nMCXSX_EQ_FO_EOExpiryDate])[0].ToString());
                                                    }
                                                }
                                            }
                                            // A failed expiry check, a zero nFlag or a failed
                                            // scrip step skips the row. The market type from field
                                            // [1] and the contract type are passed to the scrip
                                            // step.
                                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.ExchangeType.MCX_SX, m_nTimeStamp, nMCXSX_EQ_FO_EOExpiryDate, ref nFlag) || nFlag == 0 || -1 == this.ProcessMCXSEFAOTouchlineScrip(f_objArbitrageWatch, nMCXSX_EQ_FO_EOFTCode, nMCXSX_EQ_FO_EOIdentifier, nMCXSX_EQ_FO_EOExpiryDate, nMCXSX_EQ_FO_EOStrikePrice, bMCXSX_EQ_FO_EOOptionType, nContractType,nBroadcastExchRepID))
                                                break;
                                            // This CreateKey takes the option type before the
                                            // expiry and strike. Its failure returns -1 from the
                                            // whole method.
                                            if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(nBroadcastKey, nBroadcastExchRepID, nMCXSX_EQ_FO_EOFTCode, nMCXSX_EQ_FO_EOIdentifier, bMCXSX_EQ_FO_EOOptionType, nMCXSX_EQ_FO_EOExpiryDate, nMCXSX_EQ_FO_EOStrikePrice, ref strKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                                                return -1;
                                            }
                                            // A contract already keyed by any case that shares the
                                            // list is not queued again.
                                            if (blNSECntrlBcastKey.Contains(strKey))
                                                break;

                                            blNSECntrlBcastKey.Add(strKey);
                                            // The request stores the FT code, the possibly
                                            // replaced identifier and expiry, and the strike.
                                            // MCXSEOptionType is a 3-byte buffer, so a longer
                                            // option type makes BlockCopy throw.
                                            m_tagInfoFeedMCXSEFAOProfileReq = new tagInfoFeedMCXSEFAOProfileReq();
                                            m_tagInfoFeedMCXSEFAOProfileReq.FTCode = nMCXSX_EQ_FO_EOFTCode;
                                            m_tagInfoFeedMCXSEFAOProfileReq.IdentifierOfTheUnderlying = nMCXSX_EQ_FO_EOIdentifier;
                                            m_tagInfoFeedMCXSEFAOProfileReq.MCXSEContractExpiry = nMCXSX_EQ_FO_EOExpiryDate;
                                            m_tagInfoFeedMCXSEFAOProfileReq.MCXSEStrikePrice = nMCXSX_EQ_FO_EOStrikePrice;
                                            m_tagInfoFeedMCXSEFAOProfileReq.MCXSEOptionType = new byte[3];
                                            System.Buffer.BlockCopy(bMCXSX_EQ_FO_EOOptionType, 0, m_tagInfoFeedMCXSEFAOProfileReq.MCXSEOptionType, 0, bMCXSX_EQ_FO_EOOptionType.Length);
                                            blMCXSECntrlBcastKey.Add(m_tagInfoFeedMCXSEFAOProfileReq);
                                            nCount = nCount + 1;
                                            break;
                                        }
                                        #endregion MCX_SX
                                } //switch (nBroadcastKey)
                            }
                        }
                    }
                    // The total is set only after every row has been read, and it counts queued
                    // requests rather than grid rows or blank rows. This method leaves
                    // m_nBCastProcessedItems and m_nBCastSentItems at the zero set before the
                    // loop.
                    m_nBCastTotalItemsToBeProcess = nCount;

                    // Batches go out in a fixed order: BSE, NSE equity, NSE futures, MCX, NCDEX,
                    // MCX_SX, NSE_CUR, forex spot and forex forward. Each batch is sent only when
                    // its list is non-empty, with 1 as the second argument, and the list is
                    // cleared after a successful send. The first failure logs an entry and returns
                    // -1, so the batches after it are not sent.
                    if (blBSECntrlBcastKey.Count > 0)
                    {
                        if (-1 == this.ProcessBSECntrlBCast(blBSECntrlBcastKey, 1))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "ProcessBSECntrlBCast Failed  .", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                            return -1;
                        }
                        blBSECntrlBcastKey.Clear();
                    }

                    // The NSE equity batch carries the FT code, series and market-type requests
                    // built in the equity branch.
                    if (blNSECntrlBcastKeyEQ.Count > 0)
                    {
                        if (-1 == this.ProcessNSEEQCntrlBCast(blNSECntrlBcastKeyEQ, 1))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "ProcessNSEEQCntrlBCast() Failed .", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                            return -1;
                        }
                        blNSECntrlBcastKeyEQ.Clear();
                    }

                    // The NSE futures batch holds only requests whose keys passed the shared
                    // duplicate check.
                    if (blNSECntrlBcastKeyFAO.Count > 0)
                    {
                        if (-1 == this.ProcessNSEFAOCntrlBCast(blNSECntrlBcastKeyFAO, 1))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "ProcessNSEFAOCntrlBCast() Failed .", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                            return -1;
                        }
                        blNSECntrlBcastKeyFAO.Clear();
                    }
                    // The MCX batch is sent after both NSE batches have been sent.
                    if (blMCXCntrlBcastKey.Count > 0)
                    {
                        if (-1 == this.ProcessMCXFAOCntrlBCast(blMCXCntrlBcastKey, 1))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "ProcessMCXFAOCntrlBCast() Failed .", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                            return -1;
                        }
                        blMCXCntrlBcastKey.Clear();
                    }
                    // The NCDEX batch is sent next, with each request's symbol buffer already
                    // filled.
                    if (blNCDEXCntrlBcastKey.Count > 0)
                    {
                        if (-1 == this.ProcessNCDEXFAOCntrlBCast(blNCDEXCntrlBcastKey, 1))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "ProcessNCDEXFAOCntrlBCast() Failed .", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                            return -1;
                        }
                        blNCDEXCntrlBcastKey.Clear();
                    }                        

                    // The MCX_SX batch is sent before the NSE_CUR batch; a failure here logs an
                    // entry and returns -1.
                    if (blMCXSECntrlBcastKey.Count > 0)
                    {
                        if (-1 == this.ProcessMCXSEFAOCntrlBCast(blMCXSECntrlBcastKey, 1))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOCntrlBCast() Failed", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                            return -1;
                        }
                        blMCXSECntrlBcastKey.Clear();
                    }
                    // The NSE_CUR batch goes through the NCX control-broadcast method.
                    if (blNCXCntrlBcastKey.Count > 0)
                    {
                        if (-1 == this.ProcessNCXFAOCntrlBCast(blNCXCntrlBcastKey, 1))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNCXFAOCntrlBCast() Failed", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                            return -1;
                        }
                        blNCXCntrlBcastKey.Clear();
                    }
                    // The spot requests all carry the USDINRCOMP composite symbol, each with the
                    // FT code from its own row.
                    if (blTPContributorsFOREXSpotBcastKey.Count > 0)
                    {
                        if (-1 == this.ProcessTPContributorFOREXSpotCntrlBCast(blTPContributorsFOREXSpotBcastKey, 1))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOCntrlBCast() Failed", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                            return -1;
                        }
                        blTPContributorsFOREXSpotBcastKey.Clear();
                    }
                    // The forward batch is sent last, so a failure in any earlier batch means it
                    // is not sent.
                    if (blTPContributorsFOREXFwdBcastKey.Count > 0)
                    {
                        if (-1 == this.ProcessTPContributorFwdCntrlBCast(blTPContributorsFOREXFwdBcastKey, 1))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOCntrlBCast() Failed", (short)CErrorLog.ERRORLOGLEVELS.ERRLEVEL_ERROR);
                            return -1;
                        }
                        blTPContributorsFOREXFwdBcastKey.Clear();
                    }
                    #endregion code
                }
                
            }
            // Reached after every non-empty batch is sent. It is also reached with nothing loaded
            // when the watch is null or the profile node has no children.
            return 0;
        }
        #endregion
    }
}
