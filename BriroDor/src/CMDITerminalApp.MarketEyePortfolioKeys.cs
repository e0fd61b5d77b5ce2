/*
 * Builds the set of live-feed subscriptions for a profile-based market-eye form from a list of
 * portfolio keys. Each key is a '|'-separated string, optionally prefixed by a contract-expiry
 * selector and "@@". The string is parsed by exchange, segment and scrip type, and passed through
 * that user's privilege, feed-delay and expiry checks. The matching exchange-specific CreateKey
 * builds a broadcast key, which is added with the original key string to the form's
 * m_objEventBCastHash. The form's hash is the state shared with callers; nothing here clears it,
 * so entries from earlier calls remain.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_UI;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed to CErrorLog.WriteLog as the source-file name when building an MCXSX futures key
        /// fails.
        /// </summary>
        public const string TERMINAL_ALERT_APP_FILENAME = "AlertApp.cs";


        /// <summary>
        /// Broadcast progress counters. Each call with a non-null form resets all three to zero
        /// before any key is handled.
        /// </summary>
        private int m_nBCastTotalItemsToBeProcess = 0;
        private int m_nBCastProcessedItems = 0;
        private int m_nBCastSentItems = 0;

        /// <summary>
        /// Returns 0 whenever it completes; a null form makes it return at once without touching
        /// the counters. A key string is added under its broadcast key only if that broadcast key
        /// is not already in the hash, so the first portfolio entry for a contract wins. Keys whose
        /// exchange, segment or scrip type match no case, or that fail a gate or CreateKey, are
        /// skipped silently. The one exception is MCXSX futures, which logs the failure.
        /// </summary>
        public short ProcessMarketEyePortfolioInfo(CFrmProfileBasedMarketEye f_objFrmProfileBasedMarketEye, ArrayList f_objKeyCollection)
        {
            // Declared outside the loop and overwritten by each key; only the current key's value
            // is ever read.
            int nExchange = 0;
            if (f_objFrmProfileBasedMarketEye != null)
            {
                // The counters are reset before the collection is walked, even if it turns out to
                // be empty.
                this.m_nBCastTotalItemsToBeProcess = 0;
                this.m_nBCastProcessedItems = 0;
                this.m_nBCastSentItems = 0;

                // An empty collection adds nothing; a null collection throws when the foreach
                // starts, since nothing guards it.
                foreach (Object objKey in f_objKeyCollection)
                {
                    string sKey = "";
                    int nContractExpType = 0;
                    string sNumKey;

                    // Convert.ToString turns a null element into an empty string, and
                    // Convert.ToInt32 on the empty first field then throws a FormatException.
                    sNumKey = Convert.ToString(objKey);

                    // For the key "2@@5|1|1|100", the expiry selector becomes 2 and parsing
                    // continues on "5|1|1|100". Without "@@" the selector stays 0, so no later
                    // branch replaces the expiry. A non-numeric prefix throws.
                    if (sNumKey.Contains("@@".ToString()) == true)
                    {
                        nContractExpType = Convert.ToInt32(sNumKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                        sNumKey = sNumKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    }

                    // Fields 0 to 2 are always exchange, segment and scrip type. The meaning and
                    // position of every later field depends on the branch below, and a key with
                    // too few fields throws IndexOutOfRangeException when that branch reads it.
                    string[] sKeyArray = sNumKey.Split('|');

                    nExchange = Convert.ToInt32(sKeyArray[0]);
                    int nExchSeg = Convert.ToInt32(sKeyArray[1]);
                    int nScripType = Convert.ToInt32(sKeyArray[2]);

                    // Each exchange case checks the segment first and then the scrip type; any
                    // other exchange value falls to the default and is ignored.
                    switch (nExchange)
                    {
                        #region BSE Porfolio Data Process

                        case (int)TickerPlant_Definitions.EXCH.Constant.EXCH_BSE:
                            // Only the BSE normal-market segment is handled; keys for other BSE
                            // segments add nothing.
                            if (nExchSeg == (int)TickerPlant_Definitions.BSEEQ.Constant.SEG_NORMAL_MKT)
                            {
                                switch (nScripType)
                                {

                                    case CCommonConstants.SCRIP_TYPE_STOCKS:
                                        // Stocks need a non-zero privilege result for this
                                        // exchange and segment, and a delay status that is not
                                        // STATUS_HIGH for it.
                                        if (0 != (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                            (int)TickerPlant_Definitions.EXCH.Constant.EXCH_BSE,
                                            (int)TickerPlant_Definitions.BSEEQ.Constant.SEG_NORMAL_MKT)) &&
                                            TickerPlant_Definitions.Common.Constants.STATUS_HIGH != CCommonFunctions.IsDelayExists(
                                                (int)TickerPlant_Definitions.EXCH.Constant.EXCH_BSE,
                                                (int)TickerPlant_Definitions.BSEEQ.Constant.SEG_NORMAL_MKT))
                                        {
                                            int nSCRIP_CD = Convert.ToInt32(sKeyArray[3]);
                                            // CreateKey returns -1 on failure; in that case sKey
                                            // is not used and the key is dropped.
                                            if (-1 != CBSEEQMarketPictureInfo.CreateKey(
                                                        nExchange,
                                                        nExchSeg,
                                                        nSCRIP_CD,
                                                        ref sKey))
                                            {
                                                // The Contains test keeps the first value stored; a
                                                // second key that maps to the same broadcast key is
                                                // ignored, not overwritten.
                                                if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                                {
                                                    f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                                }
                                            }
                                        }
                                        break;

                                    // Index scrips are allowed in two ways. If the normal-market
                                    // privilege is exactly 1, only the normal-market delay is
                                    // tested. Otherwise the REPS segment must have privilege 1 and
                                    // a delay that is not STATUS_HIGH.
                                    case 3:

                                        if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                            (int)TickerPlant_Definitions.EXCH.Constant.EXCH_BSE,
                                            (int)TickerPlant_Definitions.BSEEQ.Constant.SEG_NORMAL_MKT)
                                            ? TickerPlant_Definitions.Common.Constants.STATUS_HIGH != CCommonFunctions.IsDelayExists(
                                                    (int)TickerPlant_Definitions.EXCH.Constant.EXCH_BSE,
                                                    (int)TickerPlant_Definitions.BSEEQ.Constant.SEG_NORMAL_MKT)
                                            : (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)TickerPlant_Definitions.EXCH.Constant.EXCH_BSE,
                                                    (int)TickerPlant_Definitions.BSEEQ.Constant.SEG_REPS) &&
                                                TickerPlant_Definitions.Common.Constants.STATUS_HIGH != CCommonFunctions.IsDelayExists(
                                                    (int)TickerPlant_Definitions.EXCH.Constant.EXCH_BSE,
                                                    (int)TickerPlant_Definitions.BSEEQ.Constant.SEG_REPS)))
                                        {
                                            int nIndexCode = Convert.ToInt32(sKeyArray[3]);
                                            if (-1 != CBSEEQIndexInfo.CreateKey(
                                                         nExchange,
                                                         nExchSeg,
                                                         nIndexCode,
                                                        ref sKey))
                                            {
                                                if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                                {
                                                    f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                                }
                                            }
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                            break;
                        #endregion
                        #region MCX Portfolio Data Process

                        case (int)TickerPlant_Definitions.EXCH.Constant.EXCH_MCX:
                            // MCX futures need a non-zero privilege and scrip type 1; unlike the
                            // BSE and NSE branches, no feed-delay check is made here.
                            if ((int)TickerPlant_Definitions.MCXFAO.Constant.SEG_FUTURES == nExchSeg)
                            {
                                if (0 != (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Definitions.EXCH.Constant.EXCH_MCX, (int)TickerPlant_Definitions.MCXFAO.Constant.SEG_FUTURES))
                                    && 1 == nScripType)
                                {
                                    short nStatus = 1;
                                    // MCX layout: 3 instrument type, 4 expiry date, 5 contract
                                    // code, 6 scrip ID, 7 symbol (ASCII bytes).
                                    int nINSTRUMENT_TYPE = Convert.ToInt32(sKeyArray[3]);
                                    int nEXP_DATE = Convert.ToInt32(sKeyArray[4]);
                                    int nFAO_SCRIP_CD = Convert.ToInt32(sKeyArray[5]);
                                    int nScripID = Convert.ToInt32(sKeyArray[6]);
                                    byte[] pSYMBOL1 = Encoding.ASCII.GetBytes(sKeyArray[7]);

                                    // A positive selector replaces the stored contract with the
                                    // current, next or far contract in the list the lookup
                                    // returns. If the list is too short for the chosen slot, or
                                    // the selector matches none of the three types, the values
                                    // from the key are kept.
                                    if (nContractExpType > 0)
                                    {
                                        SortedList objSortedList = new SortedList();
                                        // The lookup for MCX is keyed by the stored expiry date as
                                        // a string. It fills a SortedList whose keys are contract
                                        // codes, kept in sorted order.
                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nExchSeg, nEXP_DATE.ToString(), ref objSortedList);

                                        // With three entries and the NEXT_MONTH selector, entry 1
                                        // is taken; with one entry, the NEXT_MONTH selector leaves
                                        // the key's own contract code and expiry unchanged.
                                        if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT_MONTH))
                                        {
                                            if (objSortedList.Count > 0)
                                            {
                                                nFAO_SCRIP_CD = Convert.ToInt32(objSortedList.GetKey(0));
                                                // The value for each contract code is an object
                                                // array; its first element is read as that
                                                // contract's expiry date.
                                                nEXP_DATE = Convert.ToInt32(((object[])objSortedList[nFAO_SCRIP_CD])[0].ToString());
                                            }
                                        }
                                        else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.NEXT_MONTH))
                                        {
                                            if (objSortedList.Count > 1)
                                            {
                                                nFAO_SCRIP_CD = Convert.ToInt32(objSortedList.GetKey(1));
                                                nEXP_DATE = Convert.ToInt32(((object[])objSortedList[nFAO_SCRIP_CD])[0].ToString());
                                            }
                                        }
                                        else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.FAR_MONTH))
                                        {
                                            if (objSortedList.Count > 2)
                                            {
                                                nFAO_SCRIP_CD = Convert.ToInt32(objSortedList.GetKey(2));
                                                nEXP_DATE = Convert.ToInt32(((object[])objSortedList[nFAO_SCRIP_CD])[0].ToString());
                                            }
                                        }

                                    }

                                    // nStatus starts at 1, and the entry is kept only if
                                    // CheckForExpiry does not return -1 and leaves nStatus
                                    // non-zero. For MCX the check is given the resolved contract
                                    // code.
                                    if (-1 != CCommonFunctions.CheckForExpiry(nExchange, m_nTimeStamp, nFAO_SCRIP_CD, ref nStatus)
                                            && 0 != nStatus)
                                    {
                                        if (-1 != CMCXFAOTouchlineDetail.CreateKey(
                                                nExchange,
                                                nExchSeg,
                                                nINSTRUMENT_TYPE,
                                                nEXP_DATE,
                                                nFAO_SCRIP_CD,
                                                nScripID,
                                                pSYMBOL1,
                                                ref sKey))
                                        {
                                            if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                            {
                                                f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region NCDEX Portfolio Data Process

                        case (int)TickerPlant_Definitions.EXCH.Constant.EXCH_NCDEX:
                            // NCDEX futures are gated only on segment and scrip type 1; there is
                            // no privilege or delay check in this branch.
                            if ((int)TickerPlant_Definitions.NCDEXFAO.Constant.SEG_FUTURES == nExchSeg)
                            {
                                if (1 == nScripType)
                                {
                                    // NCDEX layout: 3 instrument type, 4 symbol, 5 expiry date, 6
                                    // contract code, 7 option type, 9 inflation month. Field 8 is
                                    // not read.
                                    int nINSTRUMENT_TYPE = Convert.ToInt32(sKeyArray[3]);
                                    byte[] pSYMBOL1 = Encoding.ASCII.GetBytes(sKeyArray[4]);
                                    int nEXP_DATE = Convert.ToInt32(sKeyArray[5]);
                                    int nFAO_SCRIP_CD = Convert.ToInt32(sKeyArray[6]);
                                    byte[] pOPTION_TYPE = Encoding.ASCII.GetBytes(sKeyArray[7]);
                                    byte[] pINFLATIONMONTH = Encoding.ASCII.GetBytes(sKeyArray[9]);
                                    short nStatus = 1;
                                    if (nContractExpType > 0)
                                    {
                                        // The lookup key is the inflation-month text with trailing
                                        // null characters removed.
                                        string sInflationMonthKey = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(pINFLATIONMONTH);
                                        SortedList objSortedList = new SortedList();
                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nExchSeg, sInflationMonthKey, ref objSortedList);

                                        if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT_MONTH))
                                        {
                                            if (objSortedList.Count > 0)
                                            {
                                                // In the NCDEX list the sorted keys are expiry
                                                // dates, and the first element of each value is the
                                                // matching inflation month, which replaces the one
                                                // from the key.
                                                nEXP_DATE = Convert.ToInt32(objSortedList.GetKey(0));
                                                pINFLATIONMONTH = Encoding.ASCII.GetBytes(((object[])objSortedList[nEXP_DATE])[0].ToString());
                                            }
                                        }
                                        else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.NEXT_MONTH))
                                        {
                                            if (objSortedList.Count > 1)
                                            {
                                                nEXP_DATE = Convert.ToInt32(objSortedList.GetKey(1));
                                                pINFLATIONMONTH = Encoding.ASCII.GetBytes(((object[])objSortedList[nEXP_DATE])[0].ToString());
                                            }
                                        }
                                        else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.FAR_MONTH))
                                        {
                                            if (objSortedList.Count > 2)
                                            {
                                                nEXP_DATE = Convert.ToInt32(objSortedList.GetKey(2));
                                                pINFLATIONMONTH = Encoding.ASCII.GetBytes(((object[])objSortedList[nEXP_DATE])[0].ToString());
                                            }
                                        }

                                    }
                                    // Unlike MCX, the expiry check here is given the expiry date.
                                    if (-1 != CCommonFunctions.CheckForExpiry(nExchange, m_nTimeStamp, nEXP_DATE, ref nStatus)
                                                && 0 != nStatus)
                                    {
                                        if (-1 != CNCDEXFAOTouchlineDetail.CreateKey(
                                                nExchange,
                                                nExchSeg,
                                                nINSTRUMENT_TYPE,
                                                pSYMBOL1,
                                                nEXP_DATE,
                                                nFAO_SCRIP_CD,
                                                pOPTION_TYPE,
                                                (byte)'N',
                                                pINFLATIONMONTH,
                                                ref sKey))
                                        {
                                            if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                            {
                                                f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region NSE Portfolio Data Process

                        case (int)TickerPlant_Definitions.EXCH.Constant.EXCH_NSE:
                            // NSE keys are routed first by segment, which covers both the
                            // cash-market and the futures segment constants; other segments add
                            // nothing.
                            switch (nExchSeg)
                            {
                                case (int)TickerPlant_Definitions.NSEEQ.Constant.SEG_NORMAL_MKT:
                                    switch (nScripType)
                                    {

                                        case CCommonConstants.SCRIP_TYPE_STOCKS:
                                            // The same privilege and delay gate as BSE stocks,
                                            // applied to the NSE normal market.
                                            if (0 != (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)TickerPlant_Definitions.EXCH.Constant.EXCH_NSE,
                                                (int)TickerPlant_Definitions.NSEEQ.Constant.SEG_NORMAL_MKT)) &&
                                                TickerPlant_Definitions.Common.Constants.STATUS_HIGH != CCommonFunctions.IsDelayExists(
                                                    (int)TickerPlant_Definitions.EXCH.Constant.EXCH_NSE,
                                                    (int)TickerPlant_Definitions.NSEEQ.Constant.SEG_NORMAL_MKT))
                                            {
                                                int nTOKEN = Convert.ToInt32(sKeyArray[3]);
                                                // NSE stock layout: 3 token, 4 symbol; the byte 'N'
                                                // is passed to CreateKey as a fixed value.
                                                byte[] pSYMBOL = Encoding.ASCII.GetBytes(sKeyArray[4]);

                                                if (-1 != CNSEEQTouchlineDetail.CreateKey(
                                                            nExchange,
                                                            nExchSeg,
                                                            nTOKEN,
                                                            pSYMBOL,
                                                            (byte)'N',
                                                            ref sKey))
                                                {
                                                    if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                                    {
                                                        f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                                    }
                                                }
                                            }
                                            break;

                                        case 2:

                                            // Index scrips follow the same fallback as BSE:
                                            // normal-market privilege 1 with its delay checked,
                                            // otherwise REPS privilege 1 and the REPS delay
                                            // checked.
                                            if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                (int)TickerPlant_Definitions.EXCH.Constant.EXCH_NSE,
                                                (int)TickerPlant_Definitions.NSEEQ.Constant.SEG_NORMAL_MKT)
                                                ? TickerPlant_Definitions.Common.Constants.STATUS_HIGH != CCommonFunctions.IsDelayExists(
                                                    (int)TickerPlant_Definitions.EXCH.Constant.EXCH_NSE,
                                                    (int)TickerPlant_Definitions.NSEEQ.Constant.SEG_NORMAL_MKT)
                                                : (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                                    (int)TickerPlant_Definitions.EXCH.Constant.EXCH_NSE,
                                                    (int)TickerPlant_Definitions.NSEEQ.Constant.SEG_REPS) &&
                                                    TickerPlant_Definitions.Common.Constants.STATUS_HIGH != CCommonFunctions.IsDelayExists(
                                                    (int)TickerPlant_Definitions.EXCH.Constant.EXCH_NSE,
                                                    (int)TickerPlant_Definitions.NSEEQ.Constant.SEG_REPS)))
                                            {
                                                int nINDEX_ID = Convert.ToInt32(sKeyArray[3]);
                                                if (-1 != CNSEEQIndexInfo.CreateKey(
                                                            nExchange,
                                                            nExchSeg,
                                                            nINDEX_ID,
                                                            ref sKey))
                                                {
                                                    if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                                    {
                                                        f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                                    }
                                                }
                                            }
                                            break;

                                        default:
                                            break;
                                    }
                                    break;

                                #region NSEFAO Portfolio Data Process

                                case (int)TickerPlant_Definitions.NSEFAO.Constant.SEG_FUTURES:
                                    // NSE futures check both privilege and feed delay before
                                    // looking at scrip type, which must be 1.
                                    if (0 != (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Definitions.EXCH.Constant.EXCH_NSE, (int)TickerPlant_Definitions.NSEFAO.Constant.SEG_FUTURES))
                                        && TickerPlant_Definitions.Common.Constants.STATUS_HIGH != CCommonFunctions.IsDelayExists((int)TickerPlant_Definitions.EXCH.Constant.EXCH_NSE, (int)TickerPlant_Definitions.NSEFAO.Constant.SEG_FUTURES))
                                    {
                                        if (1 == nScripType)
                                        {
                                            // NSE futures layout: 3 instrument type, 4 symbol, 5
                                            // expiry date, 6 contract code, 7 option type.
                                            int nINSTRUMENT_TYPE = Convert.ToInt32(sKeyArray[3]);
                                            byte[] pSYMBOL = Encoding.ASCII.GetBytes(sKeyArray[4]);
                                            int nEXP_DATE = Convert.ToInt32(sKeyArray[5]);
                                            int nFAOScripCd = Convert.ToInt32(sKeyArray[6]);
                                            byte[] pOPTION_TYPE = Encoding.ASCII.GetBytes(sKeyArray[7]);

                                            string sSymbol = sKeyArray[4].ToString();

                                            if (nContractExpType > 0)
                                            {
                                                ArrayList objArrayList = new ArrayList();
                                                // This lookup overload takes symbol and instrument
                                                // type and fills a plain ArrayList. Each element is
                                                // used directly as an expiry date, so only the date
                                                // changes and the contract code from the key is
                                                // kept.
                                                m_objfrmPortfolio_m_eventGetExpiry(nExchange, nExchSeg, sSymbol, nINSTRUMENT_TYPE, ref objArrayList);

                                                // With a list of dates and the CURRENT_MONTH
                                                // selector, element 0 replaces the key's expiry; an
                                                // empty list leaves it unchanged.
                                                if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT_MONTH))
                                                {
                                                    if (objArrayList.Count > 0)
                                                    {
                                                        nEXP_DATE = Convert.ToInt32(objArrayList[0]);
                                                    }
                                                }
                                                else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.NEXT_MONTH))
                                                {
                                                    if (objArrayList.Count > 1)
                                                    {
                                                        nEXP_DATE = Convert.ToInt32(objArrayList[1]);
                                                    }
                                                }
                                                else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.FAR_MONTH))
                                                {
                                                    if (objArrayList.Count > 2)
                                                    {
                                                        nEXP_DATE = Convert.ToInt32(objArrayList[2]);
                                                    }
                                                }

                                            }

                                            // nStatus starts at 1 and must stay non-zero after
                                            // CheckForExpiry for the key to be built.
                                            short nStatus = 1;
                                            if (-1 != CCommonFunctions.CheckForExpiry(nExchange, m_nTimeStamp, nEXP_DATE, ref nStatus)
                                                    && 0 != nStatus)
                                            {
                                                if (-1 != CNSEFAOTouchlineDetail.CreateKey(
                                                        nExchange,
                                                        nExchSeg,
                                                        nINSTRUMENT_TYPE,
                                                        pSYMBOL,
                                                        nEXP_DATE,
                                                        nFAOScripCd,
                                                        pOPTION_TYPE,
                                                        ref sKey))
                                                {
                                                    if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                                    {
                                                        f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                                #endregion
                            }
                            break;
                        #endregion
                        #region NCX Portfolio Data Process

                        case (int)TickerPlant_Definitions.EXCH.Constant.EXCH_NCX:
                            if ((int)TickerPlant_Definitions.NCXFAO.Constant.SEG_FUTURES == nExchSeg)
                            {
                                // NCX futures check privilege and scrip type 1 but not feed delay.
                                if (0 != (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Definitions.EXCH.Constant.EXCH_NCX, (int)TickerPlant_Definitions.NCXFAO.Constant.SEG_FUTURES))
                                    && 1 == nScripType)
                                {
                                    // NCX uses the same field layout as NSE futures: 3 instrument
                                    // type, 4 symbol, 5 expiry date, 6 contract code, 7 option
                                    // type.
                                    int nINSTRUMENT_TYPE = Convert.ToInt32(sKeyArray[3]);
                                    byte[] pSYMBOL = Encoding.ASCII.GetBytes(sKeyArray[4]);
                                    int nEXP_DATE = Convert.ToInt32(sKeyArray[5]);
                                    int nFAOScripCd = Convert.ToInt32(sKeyArray[6]);
                                    byte[] pOPTION_TYPE = Encoding.ASCII.GetBytes(sKeyArray[7]);
                                    short nStatus = 1;

                                    if (nContractExpType > 0)
                                    {
                                        ArrayList objArrayList = new ArrayList();
                                        // The symbol bytes are turned back into text with trailing
                                        // null characters removed before being used as the lookup
                                        // key.
                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nExchSeg, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(pSYMBOL), nINSTRUMENT_TYPE, ref objArrayList);

                                        if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT_MONTH))
                                        {
                                            if (objArrayList.Count > 0)
                                            {
                                                nEXP_DATE = Convert.ToInt32(objArrayList[0]);
                                            }
                                        }
                                        else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.NEXT_MONTH))
                                        {
                                            if (objArrayList.Count > 1)
                                            {
                                                nEXP_DATE = Convert.ToInt32(objArrayList[1]);
                                            }
                                        }
                                        else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.FAR_MONTH))
                                        {
                                            if (objArrayList.Count > 2)
                                            {
                                                nEXP_DATE = Convert.ToInt32(objArrayList[2]);
                                            }
                                        }

                                    }

                                    if (-1 != CCommonFunctions.CheckForExpiry(nExchange, m_nTimeStamp, nEXP_DATE, ref nStatus)
                                            && 0 != nStatus)
                                    {
                                        if (-1 != CNCXFAOTouchlineDetail.CreateKey(
                                                nExchange,
                                                nExchSeg,
                                                nINSTRUMENT_TYPE,
                                                pSYMBOL,
                                                nEXP_DATE,
                                                nFAOScripCd,
                                                pOPTION_TYPE,
                                                ref sKey))
                                        {
                                            if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                            {
                                                f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region MCXSX Portfolio Data Process

                        case (int)TickerPlant_Definitions.EXCH.Constant.EXCH_MCXSX:

                            switch (nExchSeg)
                            {

                                case (int)TickerPlant_Definitions.MCXSXEQ.Constant.SEG_NORMAL_MKT:

                                    // For the MCXSX normal market, privilege and delay are checked
                                    // once for every scrip type; a failure there skips stocks and
                                    // indices alike.
                                    if (0 != (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                                        (int)TickerPlant_Definitions.EXCH.Constant.EXCH_MCXSX,
                                        (int)TickerPlant_Definitions.MCXSXEQ.Constant.SEG_NORMAL_MKT)) &&
                                        TickerPlant_Definitions.Common.Constants.STATUS_HIGH != CCommonFunctions.IsDelayExists(
                                            (int)TickerPlant_Definitions.EXCH.Constant.EXCH_MCXSX,
                                            (int)TickerPlant_Definitions.MCXSXEQ.Constant.SEG_NORMAL_MKT))
                                    {
                                        switch (nScripType)
                                        {
                                            case CCommonConstants.SCRIP_TYPE_STOCKS:
                                                // MCXSX stock layout differs from NSE: 3 token, 4
                                                // option type read as Int16, 5 symbol.
                                                int nTOKEN = Convert.ToInt32(sKeyArray[3]);
                                                byte[] pSYMBOL = Encoding.ASCII.GetBytes(sKeyArray[5]);
                                                Int16 nOPTION_TYPE = Convert.ToInt16(sKeyArray[4]);

                                                if (-1 != CMCXSEEQTouchlineDetail.CreateKey(
                                                            nExchange,
                                                            nExchSeg,
                                                            nTOKEN,
                                                            pSYMBOL,
                                                            nOPTION_TYPE,
                                                            ref sKey))
                                                {
                                                    if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                                    {
                                                        f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                                    }
                                                }
                                                break;

                                            case 2:
                                                // Index scrips (type 2) use field 3 as the index
                                                // code.
                                                int nIndexCode = Convert.ToInt32(sKeyArray[3]);
                                                if (-1 != CMCXSXIndexInfo.CreateKey(
                                                            nExchange,
                                                            nExchSeg,
                                                            nIndexCode,
                                                            ref sKey))
                                                {
                                                    if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                                    {
                                                        f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                                    }
                                                }
                                                break;

                                            default:
                                                break;
                                        }
                                    }
                                    break;

                                #region MCXSX-FAO Portfolio Data Process

                                case (int)TickerPlant_Definitions.MCXSXFAO.Constant.SEG_FUTURES:
                                    // MCXSX futures check privilege and scrip type 1, without a
                                    // delay check.
                                    if (0 != (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Definitions.EXCH.Constant.EXCH_MCXSX, (int)TickerPlant_Definitions.MCXSXFAO.Constant.SEG_FUTURES))
                                        && 1 == nScripType)
                                    {
                                        // MCXSX futures layout: 3 instrument type, 4 scrip ID, 5
                                        // symbol, 6 expiry date, 7 contract code.
                                        int nINSTRUMENT_TYPE = Convert.ToInt32(sKeyArray[3]);
                                        byte[] pSYMBOL1 = Encoding.ASCII.GetBytes(sKeyArray[5]);
                                        int nEXP_DATE = Convert.ToInt32(sKeyArray[6]);
                                        int nFAO_SCRIP_CD = Convert.ToInt32(sKeyArray[7]);
                                        int nScripID = Convert.ToInt32(sKeyArray[4]);
                                        // nStatus starts at 0 here, not 1, but CheckForExpiry sets
                                        // it by reference before it is tested.
                                        short nStatus = 0;

                                        if (nContractExpType > 0)
                                        {
                                            SortedList objSortedList = new SortedList();
                                            // The lookup is keyed by scrip ID. Sorted keys are
                                            // expiry dates, and the first element of each value is
                                            // the scrip ID for that expiry, so both the date and
                                            // the scrip ID can change.
                                            m_objfrmPortfolio_m_eventGetExpiry(nExchange, nExchSeg, nScripID.ToString(), ref objSortedList);

                                            if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT_MONTH))
                                            {
                                                if (objSortedList.Count > 0)
                                                {
                                                    nEXP_DATE = Convert.ToInt32(objSortedList.GetKey(0));
                                                    nScripID = Convert.ToInt32(((object[])objSortedList[nEXP_DATE])[0].ToString());
                                                }
                                            }
                                            else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.NEXT_MONTH))
                                            {
                                                if (objSortedList.Count > 1)
                                                {
                                                    nEXP_DATE = Convert.ToInt32(objSortedList.GetKey(1));
                                                    nScripID = Convert.ToInt32(((object[])objSortedList[nEXP_DATE])[0].ToString());
                                                }
                                            }
                                            else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.FAR_MONTH))
                                            {
                                                if (objSortedList.Count > 2)
                                                {
                                                    nEXP_DATE = Convert.ToInt32(objSortedList.GetKey(2));
                                                    nScripID = Convert.ToInt32(((object[])objSortedList[nEXP_DATE])[0].ToString());
                                                }
                                            }
                                        }


                                        // An expiry date of 0 bypasses the expiry check through
                                        // the short-circuit, so such contracts are always passed
                                        // on to CreateKey.
                                        if (nEXP_DATE == 0 || (-1 != CCommonFunctions.CheckForExpiry(nExchange, m_nTimeStamp, nEXP_DATE, ref nStatus) && 0 != nStatus))
                                        {
                                            if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(
                                                    nExchange,
                                                    nExchSeg,
                                                    nINSTRUMENT_TYPE,
                                                    nScripID,
                                                    pSYMBOL1,
                                                    nEXP_DATE,
                                                    nFAO_SCRIP_CD,
                                                    ref sKey))
                                            {
                                                // A CreateKey failure is logged and the loop moves
                                                // straight to the next key; the rest of the body is
                                                // skipped.
                                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXFAOScripDetail.CreateKey() Failed.", (short)1);
                                                continue;
                                            }
                                            if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                            {
                                                f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                            }
                                        }
                                    }
                                    break;
                                #endregion

                                // MCXSX segment 4 is matched by the literal value, and the same
                                // literal is passed to the privilege and delay checks.
                                case 4:
                                    if (0 != (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Definitions.EXCH.Constant.EXCH_MCXSX, 4))
                                        && TickerPlant_Definitions.Common.Constants.STATUS_HIGH != CCommonFunctions.IsDelayExists((int)TickerPlant_Definitions.EXCH.Constant.EXCH_MCXSX, 4))
                                    {
                                        if (1 == nScripType)
                                        {
                                            // Segment 4 uses the same field layout as MCXSX
                                            // futures: 3 instrument type, 4 scrip ID, 5 symbol, 6
                                            // expiry date, 7 contract code.
                                            int nINSTRUMENT_TYPE = Convert.ToInt32(sKeyArray[3]);
                                            int nScripID = Convert.ToInt32(sKeyArray[4]);
                                            byte[] pSYMBOL1 = Encoding.ASCII.GetBytes(sKeyArray[5]);
                                            int nFAO_SCRIP_CD = Convert.ToInt32(sKeyArray[7]);
                                            int nEXP_DATE = Convert.ToInt32(sKeyArray[6]);
                                            // The list is created even when no selector is given;
                                            // it is filled only when the selector is positive.
                                            SortedList objSortedList = new SortedList();

                                            if (nContractExpType > 0)
                                            {
                                                m_objfrmPortfolio_m_eventGetExpiry(nExchange, nExchSeg, nScripID.ToString(), ref objSortedList);

                                                if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.CURRENT_MONTH))
                                                {
                                                    if (objSortedList.Count > 0)
                                                    {
                                                        // Only the expiry date is taken from the list here;
                                                        // the scrip ID and contract code from the key are
                                                        // kept.
                                                        nEXP_DATE = Convert.ToInt32(objSortedList.GetKey(0));
                                                    }
                                                }
                                                else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.NEXT_MONTH))
                                                {
                                                    if (objSortedList.Count > 1)
                                                    {
                                                        nEXP_DATE = Convert.ToInt32(objSortedList.GetKey(1));
                                                    }
                                                }
                                                else if (nContractExpType == Convert.ToInt32(CCommonConstants.ContractType.FAR_MONTH))
                                                {
                                                    if (objSortedList.Count > 2)
                                                    {
                                                        nEXP_DATE = Convert.ToInt32(objSortedList.GetKey(2));
                                                    }
                                                }
                                            }

                                            // nStatus starts at 1 and must stay non-zero after
                                            // CheckForExpiry for the derivative key to be built.
                                            short nStatus = 1;
                                            if (-1 != CCommonFunctions.CheckForExpiry(nExchange, m_nTimeStamp, nEXP_DATE, ref nStatus)
                                                    && 0 != nStatus)
                                            {
                                                if (-1 != CMCXSEDERVTouchlineDetail.CreateKey(
                                                        nExchange,
                                                        nExchSeg,
                                                        nINSTRUMENT_TYPE,
                                                        nScripID,
                                                        pSYMBOL1,
                                                        nEXP_DATE,
                                                        nFAO_SCRIP_CD,
                                                        ref sKey))
                                                {
                                                    if (!f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(sKey))
                                                    {
                                                        f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(sKey, sNumKey);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }
                            break;

                        #endregion

                        default:
                            break;
                    }
                }
            }
            // The result does not report how many keys were added or skipped; callers must read
            // the form's hash to see the outcome.
            return 0;
        }

    }
}
