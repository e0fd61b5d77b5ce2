/*
 * Loads a forward-rate calculator window with the instruments named by a list of pipe-separated
 * keys, then subscribes those instruments to live touchline updates. Keys are handled in two
 * phases. In the loop, each key is parsed, its feed privilege is checked, it is looked up, and its
 * touchline is shown in the window right away; a subscription request is then queued in one of six
 * per-feed lists. Only after every key is handled are the non-empty lists sent, one control
 * broadcast per feed type, in a fixed order. Any failure returns -1 at once and leaves the
 * remaining work undone.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_ICEX;
using TickerPlant_Global;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_LME;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_Common;
using TickerPlant_BSEINX;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_TPContributors;
using TickerPlant_INTL_FOREX;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TickerPlant_NorviNor;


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
using TickerPlant_NMCE;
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
using TickerPlant_UI;
using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region FWD CAL
        /// <summary>
        /// Fills the forward-rate calculator from keys shaped "exchange|segment|index|symbol". It
        /// shows each instrument's touchline as it goes, then subscribes to live updates in one
        /// batch per feed type. A key whose privilege check fails is skipped. It returns 0 on
        /// success. It returns -1 when any other lookup, display or
        /// subscription fails, and those failures are logged.
        /// </summary>
        public short ProcessFWDCalculatorInfo(CFrmFWDRateCalculator f_objFWDRateCalculator, ArrayList f_arrKeys)
        {
            // Six batch lists are filled during the loop and sent only after it ends, one per
            // request type. A new request object is built for each key before it is added, so each
            // list holds one entry per accepted key.
            ArrayList arrTPContributorsFWDScripInfo = new ArrayList();
            tagInfoFeedTPContributorsFOREXFwdProfileReq stTPContributorsFWDScripInfo;
            ArrayList arrTPContributorsFOREXSpotScripInfo = new ArrayList();
            tagInfoFeedTPContributorsFOREXSpotProfileReq stTPContributorsFOREXSpotScripInfo;
            ArrayList arrTPContributorsCrossCurrencyScripInfo = new ArrayList();
            tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq stTPContributorsCrossCurrencyScripInfo;
            ArrayList arrIntlFOREXSpotScripInfo = new ArrayList();
            tagInfoFeedIntlFOREXSpotProfileReq stIntlFOREXSpotScripInfo;
            ArrayList arrIntlFOREXFwdScripInfo = new ArrayList();
            tagInfoFeedIntlFOREXFwdProfileReq stIntlFOREXFwdScripInfo;
            ArrayList arrTullettFOREXScripInfo = new ArrayList();
            int i;
            // Keys are handled in list order, and each touchline is shown as soon as its key is
            // reached. A failure partway through returns -1 with the earlier instruments already
            // on screen but none of them subscribed, because every subscription is sent after the
            // loop. A key listed twice is displayed twice and enters its batch twice; nothing here
            // removes repeats.
            for (i = 0; i < f_arrKeys.Count; i++)
            {
                int iExchangeCode = 0;
                int iSegment = 0;

                // A null element in the list would throw NullReferenceException here rather than
                // produce -1.
                string str = f_arrKeys[i].ToString();
                // For a key such as "e|s|12|USDINR", where e and s are numeric codes, the split
                // gives four parts: exchange code, segment, index "12" and symbol "USDINR". A key
                // with fewer parts throws IndexOutOfRangeException where a missing part is read.
                string[] strMarketCode = str.Split(new[] { '|' });

                // Convert.ToInt32 throws FormatException on non-numeric text, so a malformed key
                // raises an exception instead of returning -1.
                iExchangeCode = Convert.ToInt32(strMarketCode[0].ToString());
                iSegment = Convert.ToInt32(strMarketCode[1].ToString());
                // An exchange code that matches none of these cases falls to the default branch,
                // and the key is ignored without logging.
                switch (iExchangeCode)
                {

                    case (int)enmExchangeCode.ENM_TPCONTRIBUTORS:
                        switch (iSegment)
                        {

	                        case (int)enmSegment.ENM_TPCONTRIBUTORS_CDAX:

                                // A denied privilege skips this key only. The remaining keys are
                                // still processed and the collected batches are still subscribed.
                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)enmExchangeCode.ENM_TPCONTRIBUTORS, (short)enmSegment.ENM_TPCONTRIBUTORS_CDAX))
                                {
                                    continue;
                                }
                                 CTickerPlantTPContributorsFOREXScripInfo objLorvaDexTPContributorsFOREXScripInfo = null;

                                // sScripIndex is declared in this section but is in scope for the
                                // whole inner switch, so the SPOT and XCDAX sections assign and
                                // reuse it. Moving this declaration would break those sections.
                                int sScripIndex = Convert.ToInt32(strMarketCode[2]);
                                byte[] uiTPContributorsScripCode = new byte[41];
                                // GetBytes replaces the 41-byte array with one exactly as long as
                                // the symbol's ASCII bytes, so later copies use the symbol's own
                                // length. Characters outside ASCII become '?'.
                                uiTPContributorsScripCode = Encoding.ASCII.GetBytes(strMarketCode[3]);


                                objLorvaDexTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                                // Unlike the spot and cross-currency lookups, a failed forward
                                // lookup skips just this key. It writes no log entry and does not
                                // return -1, so later keys and the collected batches still
                                // proceed.
                                if (-1 == m_objTPContributorsDataInfo.GetTPContributorsFWDScripInfo(sScripIndex, uiTPContributorsScripCode, objLorvaDexTPContributorsFOREXScripInfo))
                                {
                                    continue;
                                }
                                // The touchline is shown before the request is queued. A display
                                // failure here abandons every batch collected so far.
                                if (-1 == ProcessTPContributorFwdTouchlineScrip(f_objFWDRateCalculator, sScripIndex, uiTPContributorsScripCode))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", " ProcessTPContributorFwdTouchlineScrip() Failed.", (short)enmErrorType.INTERNALERROR);
                                    return -1;
                                }
                                // The request carries a fixed 41-byte symbol field. For "USDINR",
                                // bytes 0 to 5 hold the letters and bytes 6 to 40 stay zero. A
                                // symbol longer than 41 bytes makes BlockCopy throw
                                // ArgumentException.
                                stTPContributorsFWDScripInfo = new tagInfoFeedTPContributorsFOREXFwdProfileReq();
                                stTPContributorsFWDScripInfo.FTCode = sScripIndex;
                                stTPContributorsFWDScripInfo.CompositeSymbol = new byte[41];
                                Buffer.BlockCopy(uiTPContributorsScripCode, 0, stTPContributorsFWDScripInfo.CompositeSymbol, 0, uiTPContributorsScripCode.Length);
                                // Only keys the calculator window holds are queued for
                                // subscription. The touchline above has already been shown whether
                                // or not this check passes.
                                if (f_objFWDRateCalculator.IsKeyExist(str))
                                {
                                    arrTPContributorsFWDScripInfo.Add(stTPContributorsFWDScripInfo);
                                }

                                break;

                            // The spot lookup takes the symbol bytes alone, not the index. The
                            // index from the key is still used for display and for the request's
                            // FTCode.
                            case (int)enmSegment.ENM_TPCONTRIBUTORS_SPOT:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)enmExchangeCode.ENM_TPCONTRIBUTORS, (short)enmSegment.ENM_TPCONTRIBUTORS_SPOT))
                                {
                                    continue;
                                }

                                // This reuses the sScripIndex declared in the CDAX section, and it
                                // must be assigned here before use.
                                sScripIndex = Convert.ToInt32(strMarketCode[2]);
                                byte[] uiTPContributorsFOREXSpotScripCode = new byte[41];
                                uiTPContributorsFOREXSpotScripCode = Encoding.ASCII.GetBytes(strMarketCode[3]);

                                CTickerPlantTPContributorsFOREXScripInfo objTPContributorsFOREXSpotScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                                // The log text for this failure names the forward lookup, though
                                // the call made is the spot lookup.
                                if (-1 == m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(uiTPContributorsFOREXSpotScripCode, objTPContributorsFOREXSpotScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "GetTPContributorsFWDScripInfo()", (short)enmErrorType.INTERNALERROR);
                                    return -1;
                                }
                                if (-1 == ProcessTPContributorFOREXSpotTouchlineScrip(f_objFWDRateCalculator, sScripIndex, uiTPContributorsFOREXSpotScripCode))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", " ProcessTPContributorFOREXSpotTouchlineScrip() Failed.", (short)enmErrorType.INTERNALERROR);
                                    return -1;
                                }
                                // The spot request uses the same 41-byte zero-padded
                                // CompositeSymbol layout, with the same overflow limit as the
                                // forward request.
                                stTPContributorsFOREXSpotScripInfo = new tagInfoFeedTPContributorsFOREXSpotProfileReq();
                                stTPContributorsFOREXSpotScripInfo.FTCode = sScripIndex;
                                stTPContributorsFOREXSpotScripInfo.CompositeSymbol = new byte[41];
                                Buffer.BlockCopy(uiTPContributorsFOREXSpotScripCode, 0, stTPContributorsFOREXSpotScripInfo.CompositeSymbol, 0, uiTPContributorsFOREXSpotScripCode.Length);
                                if (f_objFWDRateCalculator.IsKeyExist(str))
                                {
                                    arrTPContributorsFOREXSpotScripInfo.Add(stTPContributorsFOREXSpotScripInfo);
                                }
                                break;

                            case (int)enmSegment.ENM_TPCONTRIBUTORS_XCDAX:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)enmExchangeCode.ENM_TPCONTRIBUTORS, (short)enmSegment.ENM_TPCONTRIBUTORS_XCDAX))
                                {
                                    continue;
                                }

                                // This is the same parse as the other contributor segments. The
                                // index is assigned again, and the symbol is encoded as ASCII.
                                sScripIndex = Convert.ToInt32(strMarketCode[2]);
                                byte[] uiTPContributorsCrossCurrencySpotScripCode = new byte[41];
                                uiTPContributorsCrossCurrencySpotScripCode = Encoding.ASCII.GetBytes(strMarketCode[3]);

                                // The cross-currency lookup, like the spot lookup, is keyed by the
                                // symbol bytes only.
                                CTickerPlantTPContributorsFOREXScripInfo objTPContributorsCrossCurrencyScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                                // A failed cross-currency lookup is logged and returns -1, like
                                // the spot lookup.
                                if (-1 == m_objTPContributorsDataInfo.GetTPContributorCrossCurrencyScripInfo(uiTPContributorsCrossCurrencySpotScripCode, objTPContributorsCrossCurrencyScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "GetTPContributorCrossCurrencyScripInfo()", (short)enmErrorType.INTERNALERROR);
                                    return -1;
                                }
                                // This display failure is logged and returns -1, like the other
                                // segments.
                                if (-1 == ProcessTPContributorFOREXCrossCurrencyTouchlineScrip(f_objFWDRateCalculator, sScripIndex, uiTPContributorsCrossCurrencySpotScripCode))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", " ProcessTPContributorFOREXCrossCurrencyTouchlineScrip() Failed.", (short)enmErrorType.INTERNALERROR);
                                    return -1;
                                }
                                // This request also copies the symbol into a 41-byte field. Unused
                                // trailing bytes stay zero, and a longer symbol throws.
                                stTPContributorsCrossCurrencyScripInfo = new tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq();
                                stTPContributorsCrossCurrencyScripInfo.FTCode = sScripIndex;
                                stTPContributorsCrossCurrencyScripInfo.CompositeSymbol = new byte[41];
                                Buffer.BlockCopy(uiTPContributorsCrossCurrencySpotScripCode, 0, stTPContributorsCrossCurrencyScripInfo.CompositeSymbol, 0, uiTPContributorsCrossCurrencySpotScripCode.Length);
                                // As in the other sections, only keys the calculator window holds
                                // are batched.
                                if (f_objFWDRateCalculator.IsKeyExist(str))
                                {
                                    arrTPContributorsCrossCurrencyScripInfo.Add(stTPContributorsCrossCurrencyScripInfo);
                                }
                                break;
                            // Contributor segments other than CDAX, SPOT and XCDAX are ignored
                            // without logging.
                            default:
                                break;
                        }
                        break;
                 
                    case (int)enmExchangeCode.ENM_INTL_FOREX:



                        // The international forex feed works with 21-byte symbol fields instead of
                        // the 41-byte fields used for contributor data.
                        switch (iSegment)
                        {

                            case (int)enmSegment.ENM_FOREX_SPOT:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)enmExchangeCode.ENM_INTL_FOREX, (short)enmSegment.ENM_FOREX_SPOT))
                                {
                                    continue;
                                }

                                // iFTCode is declared here and reused by the FWD section below,
                                // which assigns it again before use.
                                int iFTCode = Convert.ToInt32(strMarketCode[2]);
                                byte[] uiIntlFOREXSpotScripCode = new byte[21];
                                uiIntlFOREXSpotScripCode = Encoding.ASCII.GetBytes(strMarketCode[3]);
                                CTickerPlantIntlFOREXScripInfo objIntlFOREXSpotScripInfo = new CTickerPlantIntlFOREXScripInfo();
                                // Both the index and the symbol take part in this lookup, as in
                                // the contributor forward case. A failure here is logged and
                                // returns -1.
                                if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo(iFTCode, uiIntlFOREXSpotScripCode, objIntlFOREXSpotScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "GetIntlFOREXSpotScripInfo()", (short)enmErrorType.INTERNALERROR);
                                    return -1;
                                }

                                if (-1 == ProcessIntlFOREXSpotTouchlineScrip(f_objFWDRateCalculator, iFTCode, uiIntlFOREXSpotScripCode))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", " ProcessIntlFOREXSpotTouchlineScrip() Failed.", (short)enmErrorType.INTERNALERROR);
                                    return -1;
                                }
                                // ExchangeSymbol is 21 bytes. "EURUSD" fills bytes 0 to 5 and
                                // leaves 6 to 20 zero, while a symbol longer than 21 bytes makes
                                // BlockCopy throw.
                                stIntlFOREXSpotScripInfo = new tagInfoFeedIntlFOREXSpotProfileReq();
                                stIntlFOREXSpotScripInfo.FTCode = iFTCode;
                                stIntlFOREXSpotScripInfo.ExchangeSymbol = new byte[21];
                                Buffer.BlockCopy(uiIntlFOREXSpotScripCode, 0, stIntlFOREXSpotScripInfo.ExchangeSymbol, 0, uiIntlFOREXSpotScripCode.Length);
                                if (f_objFWDRateCalculator.IsKeyExist(str))
                                {
                                    arrIntlFOREXSpotScripInfo.Add(stIntlFOREXSpotScripInfo);
                                }
                                break;
                            // The forward segment follows the same steps as spot: privilege,
                            // lookup, display, then a 21-byte request. Only the lookup, display
                            // and broadcast calls differ.
                            case (int)enmSegment.ENM_FOREX_FWD:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)enmExchangeCode.ENM_INTL_FOREX, (short)enmSegment.ENM_FOREX_FWD))
                                {
                                    continue;
                                }

                                iFTCode = Convert.ToInt32(strMarketCode[2]);
                                byte[] uiIntlFOREXFwdScripCode = new byte[21];
                                uiIntlFOREXFwdScripCode = Encoding.ASCII.GetBytes(strMarketCode[3]);
                                CTickerPlantIntlFOREXScripInfo objIntlFOREXFwdScripInfo = new CTickerPlantIntlFOREXScripInfo();
                                // A failed forward lookup is logged and returns -1, which ends
                                // processing of all remaining keys.
                                if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXFwdScripInfo(iFTCode, uiIntlFOREXFwdScripCode, objIntlFOREXFwdScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "GetIntlFOREXFwdScripInfo()", (short)enmErrorType.INTERNALERROR);
                                    return -1;
                                }
                                if (-1 == ProcessIntlFOREXFwdTouchlineScrip(f_objFWDRateCalculator, iFTCode, uiIntlFOREXFwdScripCode))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", " ProcessIntlFOREXFwdTouchlineScrip() Failed.", (short)enmErrorType.INTERNALERROR);
                                    return -1;
                                }
                                // The forward request copies the symbol into its own 21-byte
                                // ExchangeSymbol buffer in the same way as the spot request.
                                stIntlFOREXFwdScripInfo = new tagInfoFeedIntlFOREXFwdProfileReq();
                                stIntlFOREXFwdScripInfo.FTCode = iFTCode;
                                stIntlFOREXFwdScripInfo.ExchangeSymbol = new byte[21];
                                Buffer.BlockCopy(uiIntlFOREXFwdScripCode, 0, stIntlFOREXFwdScripInfo.ExchangeSymbol, 0, uiIntlFOREXFwdScripCode.Length);
                                if (f_objFWDRateCalculator.IsKeyExist(str))
                                {
                                    arrIntlFOREXFwdScripInfo.Add(stIntlFOREXFwdScripInfo);
                                }
                                break;
                            default:
                                break;
                        }


                        break;

                        // The Tullett feed has one handled segment. Any other segment under this
                        // exchange code is ignored.
                        case (int)enmExchangeCode.ENM_TULLETT:
                        switch (iSegment)
                        {

                            case (int)enmSegment.ENM_TULLETT_FOREX_FWD:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)enmExchangeCode.ENM_TULLETT, (short)enmSegment.ENM_TULLETT_FOREX_FWD))
                                {
                                    continue;
                                }
                                // The index is parsed here but not passed to the lookup below. It
                                // reaches only the display call and the request's FTCode.
                                int iTullettFTCode = Convert.ToInt32(strMarketCode[2]);
                                byte[] uiTullettScripCode = new byte[21];
                                uiTullettScripCode = Encoding.ASCII.GetBytes(strMarketCode[3]);
                                CTickerPlantTullettScripInfo objTullettFwdScripInfo = new CTickerPlantTullettScripInfo();
                                // Tullett lookup is keyed by symbol bytes alone. Failure is logged
                                // and returns -1, though the log text names the international spot
                                // lookup.
                                if (-1 == m_objTullettDataInfo.GetTulletFOREXFwdScripInfo( uiTullettScripCode, objTullettFwdScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "GetIntlFOREXSpotScripInfo()", (short)enmErrorType.INTERNALERROR);
                                    return -1;
                                }

                                if (-1 == ProcessTullettFOREXFwdTouchLineScrip(f_objFWDRateCalculator, iTullettFTCode, uiTullettScripCode))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", " ProcessIntlFOREXSpotTouchlineScrip() Failed.", (short)enmErrorType.INTERNALERROR);
                                    return -1;
                                }
                                // Unlike the other request types, this one is declared inside its
                                // section because no variable for it exists at method scope.
                                tagInfoFeedTullettFOREXFwdProfileReq stTulletFwdScripInfo = new tagInfoFeedTullettFOREXFwdProfileReq();
                                stTulletFwdScripInfo.FTCode = iTullettFTCode;
                                stTulletFwdScripInfo.ExchangeSymbol = new byte[21];
                                // The symbol is copied into a 21-byte buffer, so one longer than
                                // 21 bytes throws here.
                                Buffer.BlockCopy(uiTullettScripCode, 0, stTulletFwdScripInfo.ExchangeSymbol, 0, uiTullettScripCode.Length);
                                if (f_objFWDRateCalculator.IsKeyExist(str))
                                {
                                    arrTullettFOREXScripInfo.Add(stTulletFwdScripInfo);
                                }
                                break;
                            default:
                                break;
                        }
                        break;

                    // Exchanges other than contributors, international forex and Tullett fall
                    // through here, and their keys are dropped.
                    default:
                        break;
                }


            } // For Loop End
            // The subscription phase runs in this order: cross-currency, contributor forward,
            // contributor spot, international forward, international spot, Tullett. Each non-empty
            // batch goes out in one broadcast marked TOUCH_LINE_SUBSCRIBE. If one broadcast fails,
            // the method returns -1 and the later batches are never sent. Batches sent before it
            // are not undone here.
            if (arrTPContributorsCrossCurrencyScripInfo.Count > 0)
            {
                if (-1 == ProcessTPContributorCrossCurrencyCntrlBCast(arrTPContributorsCrossCurrencyScripInfo, (int)enmTouchlineStatus.TOUCH_LINE_SUBSCRIBE))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "ProcessTPContributorCrossCurrencyCntrlBCast() Failed.", (short)enmErrorType.INTERNALERROR);
                    return -1;
                }
                // The list is emptied once its broadcast has succeeded. Empty lists skip their
                // broadcast entirely.
                arrTPContributorsCrossCurrencyScripInfo.Clear();
            }
            // Contributor forward requests come from CDAX keys that passed the window's key check.
            if (arrTPContributorsFWDScripInfo.Count > 0)
            {
                if (-1 == ProcessTPContributorFwdCntrlBCast(arrTPContributorsFWDScripInfo, (int)enmTouchlineStatus.TOUCH_LINE_SUBSCRIBE))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "ProcessTPContributorFwdCntrlBCast() Failed.", (short)enmErrorType.INTERNALERROR);
                    return -1;
                }
                arrTPContributorsFWDScripInfo.Clear();
            }
            // Contributor spot requests come from SPOT keys that passed the same check.
            if (arrTPContributorsFOREXSpotScripInfo.Count > 0)
            {
                if (-1 == ProcessTPContributorFOREXSpotCntrlBCast(arrTPContributorsFOREXSpotScripInfo, (int)enmTouchlineStatus.TOUCH_LINE_SUBSCRIBE))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "ProcessTPContributorFOREXSpotCntrlBCast() Failed.", (short)enmErrorType.INTERNALERROR);
                    return -1;
                }
                arrTPContributorsFOREXSpotScripInfo.Clear();
            }
            // International forward is sent before international spot, the reverse of their order
            // in the loop.
            if (arrIntlFOREXFwdScripInfo.Count > 0)
            {
                if (-1 == ProcessIntlFOREXFwdCntrlBCast(arrIntlFOREXFwdScripInfo, (int)enmTouchlineStatus.TOUCH_LINE_SUBSCRIBE))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "ProcessIntlFOREXFwdCntrlBCast() Failed.", (short)enmErrorType.INTERNALERROR);
                    return -1;
                }
                arrIntlFOREXFwdScripInfo.Clear();
            }
            // International spot requests go out in one broadcast, like every other type.
            if (arrIntlFOREXSpotScripInfo.Count > 0)
            {
                if (-1 == ProcessIntlFOREXSpotCntrlBCast(arrIntlFOREXSpotScripInfo, (int)enmTouchlineStatus.TOUCH_LINE_SUBSCRIBE))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "ProcessIntlFOREXSpotCntrlBCast() Failed.", (short)enmErrorType.INTERNALERROR);
                    return -1;
                }
                arrIntlFOREXSpotScripInfo.Clear();
            }
            // The Tullett batch is sent last. Its failure log names the international forward
            // broadcast, but the call made is the Tullett one.
            if (arrTullettFOREXScripInfo.Count > 0)
            {
                if (-1 == ProcessTullettFOREXFwdCntrlBCast(arrTullettFOREXScripInfo, (int)enmTouchlineStatus.TOUCH_LINE_SUBSCRIBE))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "ProcessIntlFOREXFwdCntrlBCast() Failed.", (short)enmErrorType.INTERNALERROR);
                    return -1;
                }
                arrTullettFOREXScripInfo.Clear();
            }
            // 0 is also returned when the key list is empty or every key was skipped or ignored,
            // in which case nothing was displayed or subscribed.
            return 0;
        }
        #endregion
    }
}
