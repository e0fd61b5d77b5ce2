/*
 * Checks whether the broadcast subscriptions an arbitrage-watch portfolio's scrips would need fit
 * under the terminal's subscription limit. The chosen pair configuration is mapped to two
 * exchange/segment legs. Each pipe-separated code key is then parsed into tokens, and the
 * touchline key each leg would subscribe to is built from the form's expiry lists, series lookups
 * and identifier lookups. Each key is tested against the broadcast monitor and the watch's list
 * view to count new subscriptions. That count is weighed against the form's running broadcast
 * total and limit, giving 0 when it fits and -1 when it does not or when a step fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;

using TickerPlant_Common;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;

using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_Insurance;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_SGX;
using TickerPlant_GlobalIndices;
using TickerPlant_DGCX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_AgriWatch;
using TickerPlant_INTL_FOREX;
using TickerPlant_GeneralFeed;
using TickerPlant_LME;
using TickerPlant_MCX_SE;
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
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        // The arbitrage watch's forward market leg ("FWD ME", the USDINRCOMP composite): the TP contributors segment
        // (17) and its forward instrument type (2), whose touchline keys (CTPContributorSpotTouchlineDetail) this file
        // builds for it; NSE currency, the other currency leg, is 35 (NSE_CURRENCY below).
        private const int FORWARD_MARKET_EXCHANGE = (int)CTickerPlantExchangeConstants.TP_CONTRIBUTORS;
        private const int FORWARD_MARKET_SEGMENT = (int)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_FWD;

        /// <summary>
        /// Returns 0 when the leg keys for all entries fit under the broadcast limit. It returns -1
        /// in three cases: a configuration string it does not know, a failed NSE FAO, MCX FAO,
        /// NCDEX FAO, MCX-SX FAO or NSE currency key (logged, no message), or a sum over the limit
        /// (a warning box is shown). A leg skipped for a lacking privilege, series or expiry adds
        /// nothing and does not fail the call. Conversion errors outside the token try blocks throw
        /// out of the method.
        /// </summary>
        public short CheckPortfolioIntegrity(CfrmArbitrageWatch f_objArbitrageWatch, string f_strPortfolioName, ArrayList f_objArrListFTCodeKey, string f_strSelectedConfiguration)
        {
            // These are const locals because they serve as case labels in the leg switch further
            // down, and C# needs compile-time constants there. If either value equalled another
            // case label (NSE, BSE, MCX, NCDEX, MCX_SX or the forward exchange), the switch would
            // not compile.
            const int NSE_CURRENCY = 35;
            const int NSE_CURRENCY_FUTURES = 1;

            // Every recognised configuration overwrites all four leg variables. nForwardSegment
            // stays 0 except in the four configurations that contain "FWD ME". There it becomes 2,
            // and the forward tests in the parsing blocks then pass through their || branch.
            int nLegOneExchange = 0, nLegTwoExchange = 0, nLegOneSegment = 0, nLegTwoSegment = 0, nForwardSegment = 0;
            // The configuration text is matched with ordinal, case-sensitive equality. The part
            // before the slash is leg one and the part after is leg two. So "NSE/BSE" and
            // "BSE/NSE" give the same legs in opposite order, and that order decides which parsing
            // block runs and which leg's key is built first.
            if (f_strSelectedConfiguration == "NSE/BSE")
            {
                nLegOneExchange = CCommonConstants.NSE;
                nLegOneSegment = CCommonConstants.NSE_CM;
                nLegTwoExchange = CCommonConstants.BSE;
                nLegTwoSegment = CCommonConstants.BSE_CE;
            }
            else if (f_strSelectedConfiguration == "BSE/NSE")
            {
                nLegOneExchange = CCommonConstants.BSE;
                nLegOneSegment = CCommonConstants.BSE_CE;
                nLegTwoExchange = CCommonConstants.NSE;
                nLegTwoSegment = CCommonConstants.NSE_CM;
            }
            else if (f_strSelectedConfiguration == "FWD ME/MCX-SX")
            {
                // Leg one is the forward market here. The same constant pair is used wherever "FWD
                // ME" sits, on either side of the slash.
                nLegOneExchange = FORWARD_MARKET_EXCHANGE;
                nLegOneSegment = FORWARD_MARKET_SEGMENT;
                // Set alongside the forward leg so that the later tests, written as (exchange &&
                // segment) || nForwardSegment == 2, also hold through the flag alone.
                nForwardSegment = 2;
                nLegTwoExchange = CCommonConstants.MCX_SX;
                nLegTwoSegment = CCommonConstants.MCX_SX_FAO;
            }
            else if (f_strSelectedConfiguration == "MCX-SX/FWD ME")
            {
                nLegOneExchange = CCommonConstants.MCX_SX;
                nLegOneSegment = CCommonConstants.MCX_SX_FAO;
                nLegTwoExchange = FORWARD_MARKET_EXCHANGE;
                nLegTwoSegment = FORWARD_MARKET_SEGMENT;
                nForwardSegment = 2;
            }
            else if (f_strSelectedConfiguration == "NSE-CUR/MCX-SX")
            {
                // NSE currency legs use the local constants rather than CCommonConstants values.
                // The leg switch has a matching NSE_CURRENCY case that builds a FUTCUR key.
                nLegOneExchange = NSE_CURRENCY;
                nLegOneSegment = NSE_CURRENCY_FUTURES;
                nLegTwoExchange = CCommonConstants.MCX_SX;
                nLegTwoSegment = CCommonConstants.MCX_SX_FAO;
            }
            else if (f_strSelectedConfiguration == "NSE-CUR/FWD ME")
            {
                nLegOneExchange = NSE_CURRENCY;
                nLegOneSegment = NSE_CURRENCY_FUTURES;
                nLegTwoExchange = FORWARD_MARKET_EXCHANGE;
                nLegTwoSegment = FORWARD_MARKET_SEGMENT;
                nForwardSegment = 2;
            }
            else if (f_strSelectedConfiguration == "FWD ME/NSE-CUR")
            {
                nLegOneExchange = FORWARD_MARKET_EXCHANGE;
                nLegOneSegment = FORWARD_MARKET_SEGMENT;
                nForwardSegment = 2;
                nLegTwoExchange = NSE_CURRENCY;
                nLegTwoSegment = NSE_CURRENCY_FUTURES;
            }
            else if (f_strSelectedConfiguration == "MCX-SX/NSE-CUR")
            {
                nLegOneExchange = CCommonConstants.MCX_SX;
                nLegOneSegment = CCommonConstants.MCX_SX_FAO;
                nLegTwoExchange = NSE_CURRENCY;
                nLegTwoSegment = NSE_CURRENCY_FUTURES;
            }
            else if (f_strSelectedConfiguration == "NSE/NSE FAO")
            {
                // Both legs are on one exchange but in different segments. nKeyCount below
                // therefore stays 2, and for each entry both the equity key and the futures keys
                // are counted.
                nLegOneExchange = CCommonConstants.NSE;
                nLegOneSegment = CCommonConstants.NSE_CM;
                nLegTwoExchange = CCommonConstants.NSE;
                nLegTwoSegment = CCommonConstants.NSE_FAO;
            }
            else if (f_strSelectedConfiguration == "BSE/NSE FAO")
            {
                nLegOneExchange = CCommonConstants.BSE;
                nLegOneSegment = CCommonConstants.BSE_CE;
                nLegTwoExchange = CCommonConstants.NSE;
                nLegTwoSegment = CCommonConstants.NSE_FAO;
            }
            else if (f_strSelectedConfiguration == "NSE FAO/NSE")
            {
                nLegOneExchange = CCommonConstants.NSE;
                nLegOneSegment = CCommonConstants.NSE_FAO;
                nLegTwoExchange = CCommonConstants.NSE;
                nLegTwoSegment = CCommonConstants.NSE_CM;
            }
            else if (f_strSelectedConfiguration == "NSE FAO/BSE")
            {
                nLegOneExchange = CCommonConstants.NSE;
                nLegOneSegment = CCommonConstants.NSE_FAO;
                nLegTwoExchange = CCommonConstants.BSE;
                nLegTwoSegment = CCommonConstants.BSE_CE;
            }
            else if (f_strSelectedConfiguration == "NSE FAO/NSE FAO")
            {
                // Identical legs. The test below sets nKeyCount to 1, so only leg one is visited
                // and each entry's keys are counted once rather than twice.
                nLegOneExchange = CCommonConstants.NSE;
                nLegOneSegment = CCommonConstants.NSE_FAO;
                nLegTwoExchange = CCommonConstants.NSE;
                nLegTwoSegment = CCommonConstants.NSE_FAO;
            }
            else if (f_strSelectedConfiguration == "MCX FAO/MCX FAO")
            {
                nLegOneExchange = CCommonConstants.MCX;
                nLegOneSegment = CCommonConstants.MCX_FAO;
                nLegTwoExchange = CCommonConstants.MCX;
                nLegTwoSegment = CCommonConstants.MCX_FAO;
            }
            else if (f_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
            {
                nLegOneExchange = CCommonConstants.NCDEX;
                nLegOneSegment = CCommonConstants.NCDEX_FAO;
                nLegTwoExchange = CCommonConstants.NCDEX;
                nLegTwoSegment = CCommonConstants.NCDEX_FAO;
            }
            else if (f_strSelectedConfiguration == "MCX FAO/NCDEX FAO")
            {
                nLegOneExchange = CCommonConstants.MCX;
                nLegOneSegment = CCommonConstants.MCX_FAO;
                nLegTwoExchange = CCommonConstants.NCDEX;
                nLegTwoSegment = CCommonConstants.NCDEX_FAO;
            }
            else if (f_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
            {
                nLegOneExchange = CCommonConstants.NCDEX;
                nLegOneSegment = CCommonConstants.NCDEX_FAO;
                nLegTwoExchange = CCommonConstants.MCX;
                nLegTwoSegment = CCommonConstants.MCX_FAO;
            }
            else
            {
                // An unrecognised configuration ends the check at once with -1. Unlike the limit
                // case, no message box is shown and nothing is logged.
                return -1;
            }

            int nKeyCount = 0;
            // Only the three pairs with the same exchange and the same FAO segment on both sides
            // get a single pass. Every other pair, "NSE/NSE FAO" included, gets two. For example,
            // "MCX FAO/MCX FAO" visits only the MCX case in the leg loop, whereas "MCX FAO/NCDEX
            // FAO" visits MCX and then NCDEX.
            if ((nLegOneExchange == CCommonConstants.NSE && nLegOneSegment == CCommonConstants.NSE_FAO
                && nLegTwoExchange == CCommonConstants.NSE && nLegTwoSegment == CCommonConstants.NSE_FAO))
            {
                nKeyCount = 1;
            }
            else if ((nLegOneExchange == CCommonConstants.MCX && nLegOneSegment == CCommonConstants.MCX_FAO
                && nLegTwoExchange == CCommonConstants.MCX && nLegTwoSegment == CCommonConstants.MCX_FAO))
            {
                nKeyCount = 1;
            }
            else if ((nLegOneExchange == CCommonConstants.NCDEX && nLegOneSegment == CCommonConstants.NCDEX_FAO
                && nLegTwoExchange == CCommonConstants.NCDEX && nLegTwoSegment == CCommonConstants.NCDEX_FAO))
            {
                nKeyCount = 1;
            }
            else
            {
                // Two passes: nCount1 0 builds leg one and nCount1 1 builds leg two.
                nKeyCount = 2;
            }

            // before adding at first time get count of the scrip present in arbitrage watch
            CListViewControl objArbitrageWatchListView = f_objArbitrageWatch.MarketWatchListView;

            // nCount counts every key built. nKeyCountForListview counts the keys that would need
            // a new broadcast slot. nCountForListview holds the watch's end scrip count, which the
            // final limit test subtracts.
            int nCount = 0, nCountForListview = -1, nKeyCountForListview = 0;

            if (f_objArbitrageWatch != null)
            {
                // GetEndScripCount is read before any key is checked, so the final test uses the
                // watch as it stood when the method was entered.
                nCountForListview = GetEndScripCount(f_objArbitrageWatch);
            }

            // The parsing blocks write nExchange and nSegment only to choose which fields to read.
            // The leg loop overwrites both before any key is built.
            int nExchange = 0, nSegment = 0;

            string sKey = "";

            // nExpiry receives the result of each CheckForExpiry call through its ref argument,
            // and a zero result skips the key being built.
            short nExpiry = 0;
            int nToken = 0;

            // nToken, nToken1, strTokenFromMCX and nTimePortion are declared outside the entry
            // loop. A path that does not assign one of them leaves the value from the previous
            // entry, or the start value for the first entry, in place for the next key built.
            int nToken1 = 0, nTimePortion = 0;
            // Holds code text taken from an entry. The NCDEX leg reads it for its expiry list and
            // key, and several parsing blocks trim it to six characters.
            string strTokenFromMCX = "";

            // The ten-element array is only a start value. Every iteration replaces it with the
            // result of a Split.
            string[] strTokenArray = new string[10];

            // Each entry is one scrip in one of three forms: a plain token such as "1234", a
            // two-field "token|code", or a full "exchange|segment|token|code". Any of them may
            // carry an "N@@" contract-month prefix. Entries are processed in list order, and each
            // adds its leg keys to the counts.
            for (int nIndex = 0; nIndex < f_objArrListFTCodeKey.Count; nIndex++)
            {
                // ToString is called on each ArrayList element, so the list may hold numbers or
                // strings, but a null element throws here.
                string strFtCodeKey = f_objArrListFTCodeKey[nIndex].ToString();

                // For "2@@rest", nTimePortion becomes 2 and only the part after the marker is
                // split into fields. An entry without a prefix sets nTimePortion back to 0.
                if (strFtCodeKey.Contains("@@"))
                {
                    // The text before "@@" must be an integer, or Convert.ToInt32 throws a
                    // FormatException that nothing here catches. Only the segment between the
                    // first and any second marker is kept: "2@@a@@b" leaves "a".
                    nTimePortion = Convert.ToInt32(strFtCodeKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                    strFtCodeKey = strFtCodeKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    strTokenArray = strFtCodeKey.Split('|');
                }
                else
                {
                    nTimePortion = 0;
                    // Without a prefix the entry is split as stored. Because nTimePortion was just
                    // reset to 0, the MCX-SX and NSE currency legs build this entry's key with an
                    // expiry of 0.
                    strTokenArray = f_objArrListFTCodeKey[nIndex].ToString().Split('|');
                }

                // Entries without a '|' skip every parsing block and are read whole as a token in
                // the else branch below.
                if (strTokenArray.Length > 1)
                {
                    // Each block that follows tests one leg pair, and their conditions never
                    // overlap, so at most one runs for a configuration. The equity and NSE FAO
                    // configurations match none of them, so for those only single-field entries
                    // set nToken. A block turns a two-field entry into a four-field array
                    // exchange|segment|a|b and then reads fields 2 and 3.
                    if (nLegOneExchange == CCommonConstants.MCX && nLegOneSegment == CCommonConstants.MCX_FAO &&
                    nLegTwoExchange == CCommonConstants.MCX && nLegTwoSegment == CCommonConstants.MCX_FAO)
                    {
                        // This handles the two-field "token|code" form. A full four-field entry
                        // from the caller skips it and is read directly by the lines after the
                        // block.
                        if (strTokenArray.Length < 3)
                        {
                            nToken = Convert.ToInt32(strTokenArray[0]);
                            try
                            {
                                // A numeric code above zero becomes nToken1 directly, and a
                                // numeric code of zero or less leaves nToken1 untouched. A
                                // non-numeric code throws a FormatException, which is caught so
                                // that the identifier is looked up instead.
                                if (Convert.ToInt32(strTokenArray[1]) > 0)
                                {
                                    nToken1 = Convert.ToInt32(strTokenArray[1]);
                                }
                            }
                            catch
                            {
                                strTokenFromMCX = strTokenArray[1].ToString();
                                // The MCX data-info lookup receives the token and the code text
                                // and writes its result into nToken1 through the ref argument.
                                m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(nToken, ref nToken1, strTokenFromMCX);
                            }
                            // For "100|200" with leg one MCX FAO, this yields MCX|MCX_FAO|100|200
                            // (as their numeric values). The reads below then find the token at
                            // index 2 and the identifier at index 3 for both the short and the
                            // full entry form.
                            strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + nToken + "|" + nToken1;
                            strTokenArray = strFtCodeKey.Split('|');

                        }
                        // For a full entry, fields 0 and 1 are not compared with the
                        // configuration; only indexes 2 and 3 are read.
                        nToken = Convert.ToInt32(strTokenArray[2]);
                        try
                        {
                            if (Convert.ToInt32(strTokenArray[3]) > 0)
                            {
                                nToken1 = Convert.ToInt32(strTokenArray[3]);
                            }
                        }
                        catch
                        {
                            // A rebuilt short entry always has a numeric index 3, so this catch
                            // serves only full entries whose fourth field is a text code.
                            strTokenFromMCX = strTokenArray[3].ToString();
                            m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(nToken, ref nToken1, strTokenFromMCX);
                        }
                    }
                    else if (nLegOneExchange == CCommonConstants.NCDEX && nLegOneSegment == CCommonConstants.NCDEX_FAO &&
                        nLegTwoExchange == CCommonConstants.NCDEX && nLegTwoSegment == CCommonConstants.NCDEX_FAO)
                    {
                        // The NCDEX pair needs no identifier lookup. The leg-one exchange and
                        // segment are put in front of the entry as stored, so "500|ABC" becomes
                        // exchange|segment|500|ABC.
                        if (strTokenArray.Length < 3)
                        {
                            strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + f_objArrListFTCodeKey[nIndex].ToString();
                            strTokenArray = strFtCodeKey.Split('|');
                        }

                        // The NCDEX code stays as text in strTokenFromMCX. The NCDEX leg later
                        // passes it both to the expiry lookup and, as ASCII bytes, into the key.
                        nToken = Convert.ToInt32(strTokenArray[2]);
                        strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                    }
                    // MCX FAO against NCDEX FAO. Leg one is MCX, so the short form is resolved
                    // through the MCX identifier lookup.
                    if (nLegOneExchange == CCommonConstants.MCX && nLegOneSegment == CCommonConstants.MCX_FAO &&
                        nLegTwoExchange == CCommonConstants.NCDEX && nLegTwoSegment == CCommonConstants.NCDEX_FAO)
                    {
                        if (strTokenArray.Length < 3)
                        {
                            string strTokenAsString = Convert.ToString(strTokenArray[1]);
                            nToken = Convert.ToInt32(strTokenArray[0]);

                            // Of the two rebuild tests, only this one holds for this order (leg
                            // one MCX, leg two NCDEX). The second names the reverse order and is
                            // false here, so index 3 keeps the looked-up nToken1.
                            if (nLegOneExchange == CCommonConstants.MCX || nLegTwoExchange == CCommonConstants.NCDEX)
                            {
                                m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(nToken, ref nToken1, strTokenAsString);
                                strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + nToken + "|" + nToken1;
                                strTokenArray = strFtCodeKey.Split('|');
                            }
                            // If the Exchange is NCDEX or MCX, we dont have to find the Future Key
                            if (nLegOneExchange == CCommonConstants.NCDEX || nLegTwoExchange == CCommonConstants.MCX)
                            {
                                strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + f_objArrListFTCodeKey[nIndex].ToString();
                                strTokenArray = strFtCodeKey.Split('|');
                            }
                        }
                        // A rebuilt short entry starts with the MCX value, so the MCX case reads
                        // it. The NCDEX case applies only to full entries whose first field is the
                        // NCDEX value.
                        nExchange = Convert.ToInt32(strTokenArray[0]);
                        nSegment = Convert.ToInt32(strTokenArray[1]);

                        switch (nExchange)
                        {
                            case CCommonConstants.MCX:
                                nToken = Convert.ToInt32(strTokenArray[2]);
                                nToken1 = Convert.ToInt32(strTokenArray[3]);
                                break;
                            case CCommonConstants.NCDEX:
                                nToken = Convert.ToInt32(strTokenArray[2]);
                                strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                                break;
                        }
                    }

                    // NCDEX FAO against MCX FAO. The short form still goes through the MCX
                    // identifier lookup for nToken1, because leg two is MCX.
                    if (nLegOneExchange == CCommonConstants.NCDEX && nLegOneSegment == CCommonConstants.NCDEX_FAO &&
                        nLegTwoExchange == CCommonConstants.MCX && nLegTwoSegment == CCommonConstants.MCX_FAO)
                    {
                        if (strTokenArray.Length < 3)
                        {
                            string sToken = "";
                            nToken = Convert.ToInt32(strTokenArray[0]);
                            try
                            {
                                // The converted value is not stored. The try only tells a numeric
                                // code, which leaves sToken empty, from a text code, which lands
                                // in sToken through the catch.
                                if (Convert.ToInt32(strTokenArray[1]) > 0)
                                {
                                    Convert.ToInt32(strTokenArray[1]);
                                }
                            }
                            catch
                            {
                                sToken = Convert.ToString(strTokenArray[1]);
                            }
                            // Both rebuild tests hold for this configuration. The lookup runs and
                            // sets nToken1, and then the second rebuild replaces the array with
                            // the leg-one prefix plus the entry as stored. For "500|ABC" the array
                            // ends as NCDEX|NCDEX_FAO|500|ABC, while nToken1 keeps the looked-up
                            // value for the MCX leg.
                            if (nLegOneExchange == CCommonConstants.NCDEX || nLegTwoExchange == CCommonConstants.MCX)
                            {
                                m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlying(nToken, ref nToken1, sToken);
                                strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + nToken + "|" + nToken1;
                                strTokenArray = strFtCodeKey.Split('|');
                            }
                            // If the Exchange is NCDEX or MCX, we dont have to find the Future Key
                            if (nLegOneExchange == CCommonConstants.NCDEX || nLegTwoExchange == CCommonConstants.MCX)
                            {
                                strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + f_objArrListFTCodeKey[nIndex].ToString();
                                strTokenArray = strFtCodeKey.Split('|');
                            }
                        }
                        // A rebuilt entry starts with the NCDEX value, so the NCDEX case fills
                        // nToken and strTokenFromMCX. The MCX case serves only full entries that
                        // start with the MCX value.
                        nExchange = Convert.ToInt32(strTokenArray[0]);
                        nSegment = Convert.ToInt32(strTokenArray[1]);

                        switch (nExchange)
                        {
                            case CCommonConstants.MCX:
                                nToken = Convert.ToInt32(strTokenArray[2]);
                                nToken1 = Convert.ToInt32(strTokenArray[3]);
                                break;
                            case CCommonConstants.NCDEX:
                                nToken = Convert.ToInt32(strTokenArray[2]);
                                strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                                break;
                        }
                    }

                    // C# binds && tighter than ||, so this reads (leg one is the forward market)
                    // || nForwardSegment == 2. The inner test on leg two then narrows the block to
                    // "FWD ME/MCX-SX".
                    if (nLegOneExchange == FORWARD_MARKET_EXCHANGE && nLegOneSegment == FORWARD_MARKET_SEGMENT || nForwardSegment == 2)
                    {
                        if (nLegTwoExchange == CCommonConstants.MCX_SX && nLegTwoSegment == CCommonConstants.MCX_SX_FAO)
                        {
                            if (strTokenArray.Length < 3)
                            {
                                string strTokenAsString = Convert.ToString(strTokenArray[1]);
                                nToken = Convert.ToInt32(strTokenArray[0]);

                                // This test is false for "FWD ME/MCX-SX", so no MCX-SX lookup runs
                                // and this block does not set nToken1. The next test holds and
                                // builds the array from the entry as stored.
                                if (nLegOneExchange == CCommonConstants.MCX_SX || nLegTwoExchange == FORWARD_MARKET_EXCHANGE)
                                {
                                    m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(nToken, ref nToken1, strTokenAsString);
                                    strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + nToken + "|" + nToken1;
                                    strTokenArray = strFtCodeKey.Split('|');
                                }
                                if (nLegOneExchange == FORWARD_MARKET_EXCHANGE || nLegTwoExchange == CCommonConstants.MCX_SX)
                                {
                                    strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + f_objArrListFTCodeKey[nIndex].ToString();
                                    strTokenArray = strFtCodeKey.Split('|');
                                }
                            }
                            // For "40|ABCDEF" the array is forward|segment|40|ABCDEF. The forward
                            // case takes 40 as nToken and ABCDEF as strTokenFromMCX, and the
                            // forward leg later reads index 3 again as its symbol.
                            nExchange = Convert.ToInt32(strTokenArray[0]);
                            nSegment = Convert.ToInt32(strTokenArray[1]);

                            switch (nExchange)
                            {
                                case FORWARD_MARKET_EXCHANGE:
                                    nToken = Convert.ToInt32(strTokenArray[2]);
                                    strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                                    break;
                                case CCommonConstants.MCX_SX:
                                    nToken = Convert.ToInt32(strTokenArray[2]);
                                    nToken1 = Convert.ToInt32(strTokenArray[3]);
                                    break;
                            }
                        }
                    }
                    // MCX-SX FAO against the forward market. For "MCX-SX/FWD ME" both parts of the
                    // inner test hold, and no other configuration reaches this block.
                    if (nLegOneExchange == CCommonConstants.MCX_SX && nLegOneSegment == CCommonConstants.MCX_SX_FAO)
                    {
                        if (nLegTwoExchange == FORWARD_MARKET_EXCHANGE && nLegTwoSegment == FORWARD_MARKET_SEGMENT || nForwardSegment == 2)
                        {
                            if (strTokenArray.Length < 3)
                            {
                                string strTokenAsString = "";
                                string strBaseToken = "";

                                nToken = Convert.ToInt32(strTokenArray[0]);
                                try
                                {
                                    // As in the NCDEX block, the converted value is discarded. A
                                    // numeric code leaves strBaseToken empty, and only a text code
                                    // reaches the catch.
                                    if (Convert.ToInt32(strTokenArray[1]) > 0)
                                    {
                                        Convert.ToInt32(strTokenArray[1]);
                                    }
                                }
                                catch
                                {
                                    strTokenAsString = Convert.ToString(strTokenArray[1]);
                                    // A text code is cut to its first six characters, which become
                                    // the base passed to the MCX-SX lookup. A code shorter than
                                    // six characters makes Substring throw an
                                    // ArgumentOutOfRangeException, which escapes this catch.
                                    strBaseToken = strTokenAsString.Substring(0, 6);
                                }
                                // Only this rebuild holds here, so index 3 carries the looked-up
                                // nToken1. For "40|ABCDEFGH" the lookup gets base "ABCDEF" and the
                                // array becomes MCX_SX|MCX_SX_FAO|40|nToken1. The forward leg then
                                // uses that number's text as its symbol.
                                if (nLegOneExchange == CCommonConstants.MCX_SX || nLegTwoExchange == FORWARD_MARKET_EXCHANGE)
                                {
                                    m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(nToken, ref nToken1, strBaseToken);
                                    strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + nToken + "|" + nToken1;
                                    strTokenArray = strFtCodeKey.Split('|');
                                }
                                if (nLegOneExchange == FORWARD_MARKET_EXCHANGE || nLegTwoExchange == CCommonConstants.MCX_SX)
                                {
                                    strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + f_objArrListFTCodeKey[nIndex].ToString();
                                    strTokenArray = strFtCodeKey.Split('|');
                                }
                            }
                            nExchange = Convert.ToInt32(strTokenArray[0]);
                            nSegment = Convert.ToInt32(strTokenArray[1]);

                            switch (nExchange)
                            {
                                // This case serves full entries that start with the forward
                                // exchange value. The code is trimmed to six characters, which
                                // again requires at least six.
                                case FORWARD_MARKET_EXCHANGE:
                                    nToken = Convert.ToInt32(strTokenArray[2]);
                                    strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                                    strTokenFromMCX = strTokenFromMCX.Substring(0, 6);
                                    break;
                                case CCommonConstants.MCX_SX:
                                    nToken = Convert.ToInt32(strTokenArray[2]);
                                    nToken1 = Convert.ToInt32(strTokenArray[3]);
                                    break;
                            }
                        }
                    }
                    // The inner test narrows this block to "FWD ME/NSE-CUR". No identifier lookup
                    // is made for either leg.
                    if (nLegOneExchange == FORWARD_MARKET_EXCHANGE && nLegOneSegment == FORWARD_MARKET_SEGMENT || nForwardSegment == 2)
                    {
                        if (nLegTwoExchange == NSE_CURRENCY && nLegTwoSegment == NSE_CURRENCY_FUTURES)
                        {
                            if (strTokenArray.Length < 3)
                            {
                                nToken = Convert.ToInt32(strTokenArray[0]);

                                // The two rebuilds are identical, and here only the second test
                                // holds. It gives the leg-one prefix plus the entry as stored, so
                                // "40|ABCDEFGH" becomes forward|segment|40|ABCDEFGH.
                                if (nLegOneExchange == NSE_CURRENCY || nLegTwoExchange == FORWARD_MARKET_EXCHANGE)
                                {
                                    strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + f_objArrListFTCodeKey[nIndex].ToString();
                                    strTokenArray = strFtCodeKey.Split('|');
                                }
                                if (nLegOneExchange == FORWARD_MARKET_EXCHANGE || nLegTwoExchange == NSE_CURRENCY)
                                {
                                    strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + f_objArrListFTCodeKey[nIndex].ToString();
                                    strTokenArray = strFtCodeKey.Split('|');
                                }
                            }
                            nExchange = Convert.ToInt32(strTokenArray[0]);
                            nSegment = Convert.ToInt32(strTokenArray[1]);

                            switch (nExchange)
                            {
                                // With the forward exchange first, strTokenFromMCX keeps the full
                                // code. The NSE_CURRENCY case, reached only by full entries
                                // starting with that value, trims it to six characters.
                                case FORWARD_MARKET_EXCHANGE:
                                    nToken = Convert.ToInt32(strTokenArray[2]);
                                    strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                                    break;
                                case NSE_CURRENCY:
                                    nToken = Convert.ToInt32(strTokenArray[2]);
                                    strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                                    strTokenFromMCX = strTokenFromMCX.Substring(0, 6);
                                    break;
                            }
                        }
                    }
                    // NSE currency against the forward market, reached only by "NSE-CUR/FWD ME".
                    if (nLegOneExchange == NSE_CURRENCY && nLegOneSegment == NSE_CURRENCY_FUTURES)
                    {
                        if (nLegTwoExchange == FORWARD_MARKET_EXCHANGE && nLegTwoSegment == FORWARD_MARKET_SEGMENT || nForwardSegment == 2)
                        {
                            if (strTokenArray.Length < 3)
                            {
                                string strTokenAsString = "";
                                string strBaseToken = "";

                                nToken = Convert.ToInt32(strTokenArray[0]);
                                try
                                {
                                    if (Convert.ToInt32(strTokenArray[1]) > 0)
                                    {
                                        Convert.ToInt32(strTokenArray[1]);
                                    }
                                }
                                catch
                                {
                                    strTokenAsString = Convert.ToString(strTokenArray[1]);
                                    strBaseToken = strTokenAsString.Substring(0, 6);
                                }
                                // The MCX-SX lookup fills nToken1 from the six-character base. The
                                // rebuild that follows, however, uses the entry as stored rather
                                // than nToken1, so index 3 keeps the full code text. The second
                                // test is false for this configuration.
                                if (nLegOneExchange == NSE_CURRENCY || nLegTwoExchange == FORWARD_MARKET_EXCHANGE)
                                {
                                    m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(nToken, ref nToken1, strBaseToken);
                                    strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + f_objArrListFTCodeKey[nIndex].ToString();
                                    strTokenArray = strFtCodeKey.Split('|');
                                }
                                if (nLegOneExchange == FORWARD_MARKET_EXCHANGE || nLegTwoExchange == NSE_CURRENCY)
                                {
                                    strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + f_objArrListFTCodeKey[nIndex].ToString();
                                    strTokenArray = strFtCodeKey.Split('|');
                                }
                            }
                            nExchange = Convert.ToInt32(strTokenArray[0]);
                            nSegment = Convert.ToInt32(strTokenArray[1]);

                            // The NSE_CURRENCY case trims index 3 to six characters, so
                            // "40|ABCDEFGH" gives nToken 40 and strTokenFromMCX "ABCDEF". The
                            // forward leg still reads the untrimmed index 3 as its symbol.
                            switch (nExchange)
                            {
                                case FORWARD_MARKET_EXCHANGE:
                                    nToken = Convert.ToInt32(strTokenArray[2]);
                                    strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                                    strTokenFromMCX = strTokenFromMCX.Substring(0, 6);
                                    break;
                                case NSE_CURRENCY:
                                    nToken = Convert.ToInt32(strTokenArray[2]);
                                    strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                                    strTokenFromMCX = strTokenFromMCX.Substring(0, 6);
                                    break;
                            }
                        }
                    }
                    // MCX-SX FAO against NSE currency. The code in field 1 is trimmed to six
                    // characters before the MCX-SX lookup, so a shorter code throws.
                    if (nLegOneExchange == CCommonConstants.MCX_SX && nLegOneSegment == CCommonConstants.MCX_SX_FAO &&
                        nLegTwoExchange == NSE_CURRENCY && nLegTwoSegment == NSE_CURRENCY_FUTURES)
                    {
                        if (strTokenArray.Length < 3)
                        {
                            string strToken = Convert.ToString(strTokenArray[1]);
                            strToken = strToken.Substring(0, 6);
                            nToken = Convert.ToInt32(strTokenArray[0]);

                            // Only this rebuild holds here. The array ends as
                            // MCX_SX|MCX_SX_FAO|token|nToken1, and the MCX_SX case below reads
                            // both numbers. strTokenFromMCX is left as it was, and the NSE
                            // currency leg does not read it.
                            if (nLegOneExchange == CCommonConstants.MCX_SX || nLegTwoExchange == NSE_CURRENCY)
                            {
                                m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(nToken, ref nToken1, strToken);
                                strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + nToken + "|" + nToken1;
                                strTokenArray = strFtCodeKey.Split('|');
                            }
                            if (nLegOneExchange == NSE_CURRENCY || nLegTwoExchange == CCommonConstants.MCX_SX)
                            {
                                strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + f_objArrListFTCodeKey[nIndex].ToString();
                                strTokenArray = strFtCodeKey.Split('|');
                            }
                        }
                        nExchange = Convert.ToInt32(strTokenArray[0]);
                        nSegment = Convert.ToInt32(strTokenArray[1]);

                        switch (nExchange)
                        {
                            case CCommonConstants.MCX_SX:
                                nToken = Convert.ToInt32(strTokenArray[2]);
                                nToken1 = Convert.ToInt32(strTokenArray[3]);
                                break;
                            case NSE_CURRENCY:
                                nToken = Convert.ToInt32(strTokenArray[2]);
                                strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                                break;
                        }
                    }
                    // NSE currency against MCX-SX. The six-character code is taken, but the first
                    // rebuild test is false for this order. No lookup runs, and the second rebuild
                    // keeps the entry as stored.
                    if (nLegOneExchange == NSE_CURRENCY && nLegOneSegment == NSE_CURRENCY_FUTURES &&
                        nLegTwoExchange == CCommonConstants.MCX_SX && nLegTwoSegment == CCommonConstants.MCX_SX_FAO)
                    {
                        if (strTokenArray.Length < 3)
                        {
                            string strToken = "";

                            nToken = Convert.ToInt32(strTokenArray[0]);
                            strToken = strTokenArray[1];
                            strToken = strToken.Substring(0, 6);

                            if (nLegOneExchange == CCommonConstants.MCX_SX || nLegTwoExchange == NSE_CURRENCY)
                            {
                                m_objMCXSEDataInfo.GetMCXSEFAOIdentifierOfTheUnderlying(nToken, ref nToken1, strToken);
                                strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + nToken + "|" + nToken1;
                                strTokenArray = strFtCodeKey.Split('|');
                            }
                            if (nLegOneExchange == NSE_CURRENCY || nLegTwoExchange == CCommonConstants.MCX_SX)
                            {
                                strFtCodeKey = nLegOneExchange + "|" + nLegOneSegment + "|" + f_objArrListFTCodeKey[nIndex].ToString();
                                strTokenArray = strFtCodeKey.Split('|');
                            }
                        }

                        // A rebuilt entry starts with NSE_CURRENCY, so the NSE currency case sets
                        // nToken and a trimmed strTokenFromMCX. The MCX_SX case serves only full
                        // entries that start with the MCX-SX value: a numeric index 3 becomes
                        // nToken1, and a text one is trimmed into strTokenFromMCX.
                        nExchange = Convert.ToInt32(strTokenArray[0]);
                        nSegment = Convert.ToInt32(strTokenArray[1]);

                        switch (nExchange)
                        {
                            case CCommonConstants.MCX_SX:
                                nToken = Convert.ToInt32(strTokenArray[2]);
                                try
                                {
                                    if (Convert.ToInt32(strTokenArray[3]) > 0)
                                    {
                                        nToken1 = Convert.ToInt32(strTokenArray[3]);
                                    }
                                }
                                catch
                                {
                                    strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                                    strTokenFromMCX = strTokenFromMCX.Substring(0, 6);
                                }
                                break;
                            case NSE_CURRENCY:
                                nToken = Convert.ToInt32(strTokenArray[2]);
                                strTokenFromMCX = Convert.ToString(strTokenArray[3]);
                                strTokenFromMCX = strTokenFromMCX.Substring(0, 6);
                                break;
                        }
                    }
                }
                else
                {

                    // The element is converted as stored, so a single-field entry must be a plain
                    // integer. An "N@@" prefix here makes Convert.ToInt32 throw.
                    nToken = Convert.ToInt32(f_objArrListFTCodeKey[nIndex]);
                }

                // do iteration for each leg
                for (int nCount1 = 0; nCount1 < nKeyCount; nCount1++)
                {
                    if (nCount1 == 0)
                    {
                        // Leg one is used on the first pass and leg two on the second. The switch
                        // uses the configuration's legs, not the exchange read from the entry.
                        nExchange = nLegOneExchange;
                        nSegment = nLegOneSegment;
                    }
                    else
                    {
                        nExchange = nLegTwoExchange;
                        nSegment = nLegTwoSegment;
                    }

                    // A leg whose exchange or segment has no matching case builds no key and adds
                    // nothing to either count.
                    switch (nExchange)
                    {
                        // NSE handles two segments: NSE_CM gives one equity key per entry, and
                        // NSE_FAO gives up to two futures keys. Any other NSE segment builds none.
                        case CCommonConstants.NSE:
                            // check & create keys for NSE
                            if (nSegment == CCommonConstants.NSE_CM)
                            {
                                // check permission for NSE CM
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.NSE, CCommonConstants.NSE_CM) == 0)
                                {
                                    // When IsUserPrivilegesAllowed returns 0, this leg is skipped
                                    // for the entry without being counted. Any other value lets
                                    // the key be built.
                                    continue;
                                }

                                string strSeries = "";
                                // The equity key needs the scrip's series from the NSE data info.
                                // A token the lookup cannot resolve (-1) is skipped rather than
                                // failing the check.
                                if (-1 == m_objNSEDataInfo.GetNSEEquitySeries(nToken, ref strSeries))
                                {
                                    continue;
                                }

                                // create key for NSE
                                if (-1 == CNSEEQTouchlineDetail.CreateKey(nExchange,
                                    nSegment, nToken, System.Text.Encoding.ASCII.GetBytes(strSeries), Convert.ToByte('N'), ref sKey))
                                {
                                    // A failed equity key is skipped without a log entry. The FAO
                                    // branches below instead log the failure and return -1.
                                    continue;
                                }

                                // add key & increment count by one
                                if (0 == (m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKey.Trim())))
                                {
                                    // Increase Count for BCast which are not in the List view
                                    nKeyCountForListview++;
                                }
                                else
                                {
                                    // Increased Key Count only if the data not came
                                    if (1 == (m_objControlBCastMonitor.IsLastInstances(sKey.Trim())))
                                    {
                                        // check if the key alredy exist in arbitrage program
                                        if (((ListView)objArbitrageWatchListView).Items.ContainsKey(sKey.Trim()))
                                        {
                                            // Increase Count for BCast which are not in the List view
                                            nKeyCountForListview++;
                                        }
                                    }
                                }
                                // The checks above add one to nKeyCountForListview in two cases.
                                // The first is when the broadcast monitor does not hold the key
                                // yet (IsKeyExistForFixedBCast returns 0). The second is when it
                                // does hold it, IsLastInstances returns 1 and the watch's list
                                // view already has an item under that key; any other result adds
                                // nothing. For three keys (one unknown to the monitor, one held
                                // with a last instance and listed, one held otherwise), the count
                                // rises by 2 while nCount rises by 3.
                                nCount++;
                            }
                            // check & create keys for NSE FAO
                            else if (nSegment == CCommonConstants.NSE_FAO)
                            {
                                // NSE FAO keys are built with instrument "FUTSTK", strike 0 and
                                // "XX" as option type, once for each contract-month pass.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.NSE, CCommonConstants.NSE_FAO) == 0)
                                {
                                    continue;
                                }

                                // GetBytes replaces the preallocated arrays, so the sizes 7 and 3
                                // do not limit the encoded lengths: "FUTSTK" gives six bytes and
                                // "XX" two.
                                byte[] byt = new byte[7];
                                byte[] arrExpiry = new byte[3];

                                byt = System.Text.Encoding.ASCII.GetBytes("FUTSTK");
                                arrExpiry = System.Text.Encoding.ASCII.GetBytes("XX");
                                int nStrike = 0;
                                int nExpiry1 = 0;
                                int nOptionTypeCounter = 0;
                                string str1 = "FUTSTK";

                                //Cycling twice because we have Two Contract Type fot NSEFAO
                                for (int nCounter1 = 0; nCounter1 < 2; nCounter1++)
                                {
                                    // The counter takes 1 on the first pass and 2 on the second.
                                    // It is compared with the ContractType values to choose which
                                    // index of the expiry list the pass uses.
                                    if (nCounter1 == 0)
                                        nOptionTypeCounter = 1;
                                    else
                                        nOptionTypeCounter = 2;

                                    //First time its Nearmonth then Next month
                                    if (nOptionTypeCounter > 0)
                                    {
                                        ArrayList arrExpiryCollection = new ArrayList();
                                        // The expiry list is fetched again on each pass for the
                                        // same instrument and token. It is read in list order:
                                        // index 0 for the near month and index 1 for the next.
                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nSegment, str1, nToken, ref arrExpiryCollection);
                                        if (nOptionTypeCounter == Convert.ToInt32(CCommonConstants.ContractType.NEARMONTH))
                                        {
                                            //Fetching Expiry of Type Near low near month from Expiry Collection
                                            //if expiry count is more than zero then only fetch because overall it has three expiries
                                            if (arrExpiryCollection.Count > 0)
                                            {
                                                // nExpiry1 is declared outside the loop. If the list
                                                // is too short on the second pass, that pass is
                                                // skipped so the same key is not counted again.
                                                nExpiry1 = Convert.ToInt32(arrExpiryCollection[0]);
                                            }
                                        }
                                        else if (nOptionTypeCounter == Convert.ToInt32(CCommonConstants.ContractType.NEXTMONTH))
                                        {
                                            //if expiry count is more than one then only fetch because overall it has three expiries
                                            if (arrExpiryCollection.Count > 1)
                                            {
                                                nExpiry1 = Convert.ToInt32(arrExpiryCollection[1]);
                                            }
                                            else
                                            {
                                                // With fewer than two expiries, this continue skips
                                                // only the next-month pass of the two-pass loop.
                                                continue;
                                            }
                                        }
                                        else if (nOptionTypeCounter == Convert.ToInt32(CCommonConstants.ContractType.FAREMONTH))
                                        {
                                            //if expiry count is more than two then only fetch because overall it has three expiries
                                            if (arrExpiryCollection.Count > 2)
                                            {
                                                nExpiry1 = Convert.ToInt32(arrExpiryCollection[2]);
                                            }
                                        }
                                    }
                                    // if expiry not found or if the expiry is expired, continue for next iteration
                                    // we are checking this condition because from omnes we may not get the expiry
                                    if (nExpiry1 != 0)
                                    {
                                        // CheckForExpiry compares the chosen expiry with the
                                        // form's m_nTimeStamp and writes its result into nExpiry.
                                        // A -1 return or a zero nExpiry skips the pass. When
                                        // nExpiry1 is still 0 because the list was empty, no check
                                        // is made and the key is built with expiry 0.
                                        if (-1 == CCommonFunctions.CheckForExpiry((short)CCommonConstants.NSE, m_nTimeStamp, nExpiry1, ref nExpiry))
                                        {
                                            continue;
                                        }
                                        else if (nExpiry == 0)
                                        {
                                            continue;
                                        }
                                    }

                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(nExchange,
                                        nSegment, nToken, byt, nExpiry1, nStrike, arrExpiry, ref sKey))
                                    {
                                        // A key-build failure here ends the whole check. It is
                                        // logged at level 1 and -1 is returned, the counts
                                        // gathered so far are dropped, and no message box is
                                        // shown.
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", CCommonConstants.C_LOG_LEVEL_1);
                                        return -1;
                                    }

                                    // add key & increment count by one
                                    if (0 == (m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKey.Trim())))
                                    {
                                        // Increase Count for BCast which are not in the List view
                                        nKeyCountForListview++;
                                    }
                                    else
                                    {
                                        // Increased Key Count only if the data not came
                                        if (1 == (m_objControlBCastMonitor.IsLastInstances(sKey.Trim())))
                                        {
                                            // check if the key alredy exist in arbitrage program
                                            if (((ListView)objArbitrageWatchListView).Items.ContainsKey(sKey.Trim()))
                                            {
                                                // Increase Count for BCast which are not in the List view
                                                nKeyCountForListview++;
                                            }
                                        }
                                    }
                                    // Each pass that gets here counts one key, so an NSE FAO leg
                                    // adds up to two keys per entry under the same counting rule
                                    // as NSE CM.
                                    nCount++;
                                }
                            }

                            break;

                        case CCommonConstants.BSE:
                            if (nSegment == CCommonConstants.BSE_CE)
                            {
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.BSE, CCommonConstants.BSE_CE) == 0)
                                {
                                    // The BSE equity key needs only exchange, segment and token. A
                                    // lacking privilege or a failed key build skips the leg
                                    // without a log entry.
                                    continue;
                                }

                                // create key
                                if (-1 == CBSEEQMarketPictureInfo.CreateKey(nExchange,
                                    nSegment, nToken, ref sKey))
                                {
                                    continue;
                                }

                                // The same counting rule applies as for NSE CM, and as with the
                                // other branches the key is trimmed before each test.
                                if (0 == (m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKey.Trim())))
                                {
                                    // Increase Count for BCast which are not in the List view
                                    nKeyCountForListview++;
                                }
                                else
                                {
                                    // Increased Key Count only if the data not came
                                    if (1 == (m_objControlBCastMonitor.IsLastInstances(sKey.Trim())))
                                    {
                                        // check if the key alredy exist in arbitrage program
                                        if (((ListView)objArbitrageWatchListView).Items.ContainsKey(sKey.Trim()))
                                        {
                                            // Increase Count for BCast which are not in the List view
                                            nKeyCountForListview++;
                                        }
                                    }
                                }
                                nCount++;
                            }
                            // A BSE leg in any segment other than BSE_CE falls through here
                            // without building a key.
                            break;

                        case CCommonConstants.MCX:
                            // check & create keys for MCX
                            if (nSegment == CCommonConstants.MCX_FAO)
                            {
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.MCX, CCommonConstants.MCX_FAO) == 0)
                                {
                                    continue;
                                }

                                // MCX FAO keys use both nToken and nToken1 from the parsing block,
                                // with "XX" as option type and strike 0.
                                byte[] byt1 = new byte[3];
                                byt1 = System.Text.Encoding.ASCII.GetBytes("XX");
                                int nExpiry1 = 0;
                                int nStrike = 0;
                                int nOptionTypeCounter = 0;

                                for (int nCounter1 = 0; nCounter1 < 2; nCounter1++)
                                {
                                    if (nCounter1 == 0)
                                        nOptionTypeCounter = 1;
                                    else
                                        nOptionTypeCounter = 2;

                                    //First time its Nearmonth then Next month
                                    if (nOptionTypeCounter > 0)
                                    {
                                        SortedList arrExpiryCollection = new SortedList();
                                        // The MCX expiry list is keyed by nToken1's text and
                                        // returned as a SortedList, which keeps its keys sorted.
                                        // GetKey(0) is therefore the first expiry key in that
                                        // order and GetKey(1) the second.
                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nSegment, nToken1.ToString(), ref arrExpiryCollection);
                                        if (nOptionTypeCounter == Convert.ToInt32(CCommonConstants.ContractType.NEARMONTH))
                                        {
                                            //Fetching Expiry of Type Near low near month from Expiry Collection
                                            //if expiry count is more than zero then only fetch because overall it has three expiries
                                            if (arrExpiryCollection.Count > 0)
                                            {
                                                nExpiry1 = Convert.ToInt32(arrExpiryCollection.GetKey(0));
                                            }
                                        }
                                        else if (nOptionTypeCounter == Convert.ToInt32(CCommonConstants.ContractType.NEXTMONTH))
                                        {
                                            //if expiry count is more than one then only fetch because overall it has three expiries
                                            if (arrExpiryCollection.Count > 1)
                                            {
                                                nExpiry1 = Convert.ToInt32(arrExpiryCollection.GetKey(1));
                                            }
                                            else
                                            {
                                                // With fewer than two expiries, only the near-month
                                                // key is counted for this entry.
                                                continue;
                                            }
                                        }
                                        else if (nOptionTypeCounter == Convert.ToInt32(CCommonConstants.ContractType.FAREMONTH))
                                        {
                                            //if expiry count is more than two then only fetch because overall it has three expiries
                                            if (arrExpiryCollection.Count > 2)
                                            {
                                                nExpiry1 = Convert.ToInt32(arrExpiryCollection.GetKey(2));
                                            }
                                        }

                                    }
                                    // if expiry not found or if the expiry is expired, continue for next iteration
                                    // we are checking this condition because from omnes we may not get the expiry
                                    if (nExpiry1 != 0)
                                    {
                                        // The expiry check works as for NSE FAO, but passes the
                                        // MCX exchange code to CheckForExpiry.
                                        if (-1 == CCommonFunctions.CheckForExpiry((short)CCommonConstants.MCX, m_nTimeStamp, nExpiry1, ref nExpiry))
                                        {
                                            continue;
                                        }
                                        else if (nExpiry == 0)
                                        {
                                            continue;
                                        }
                                    }

                                    // The key is built from exchange, segment, nToken, nToken1,
                                    // the chosen expiry, strike 0 and "XX". A failure logs and
                                    // ends the whole check with -1.
                                    if (-1 == CMCXFAOTouchlineDetail.CreateKey(nExchange,
                                        nSegment, nToken, nToken1, nExpiry1, nStrike, byt1, ref sKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXFAOTouchlineDetail.CreateKey() Failed.", CCommonConstants.C_LOG_LEVEL_1);
                                        return -1;
                                    }

                                    // add key & increment count by one
                                    if (0 == (m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKey.Trim())))
                                    {
                                        // Increase Count for BCast which are not in the List view
                                        nKeyCountForListview++;
                                    }
                                    else
                                    {
                                        // Increased Key Count only if the data not came
                                        if (1 == (m_objControlBCastMonitor.IsLastInstances(sKey.Trim())))
                                        {
                                            // check if the key alredy exist in arbitrage program
                                            if (((ListView)objArbitrageWatchListView).Items.ContainsKey(sKey.Trim()))
                                            {
                                                // Increase Count for BCast which are not in the List view
                                                nKeyCountForListview++;
                                            }
                                        }
                                    }
                                    // This counts up to two MCX keys per entry, one for each
                                    // contract-month pass.
                                    nCount++;
                                }
                            }
                            break;

                        case CCommonConstants.NCDEX:
                            if (nSegment == CCommonConstants.NCDEX_FAO)
                            {
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.NCDEX, CCommonConstants.NCDEX_FAO) == 0)
                                {
                                    continue;
                                }

                                byte[] byt1 = new byte[3];
                                byt1 = System.Text.Encoding.ASCII.GetBytes("XX");
                                int nStrike = 0, nExpiry1 = 0, nOptionTypeCounter = 0;
                                // NCDEX futures keys use instrument "FUTCOM", option type 'N' and
                                // the code text in strTokenFromMCX, with strike 0.
                                byte btOptionType = Convert.ToByte('N');
                                //Cycling twice because we have Two Contract Type fot NCDEX
                                for (int nCounter1 = 0; nCounter1 < 2; nCounter1++)
                                {
                                    if (nCounter1 == 0)
                                        nOptionTypeCounter = 1;
                                    else
                                        nOptionTypeCounter = 2;

                                    //First time its Nearmonth then Next month
                                    if (nOptionTypeCounter > 0)
                                    {
                                        SortedList arrExpiryCollection = new SortedList();
                                        // The NCDEX expiry list is looked up by strTokenFromMCX,
                                        // the code text from the parsing block, rather than by a
                                        // numeric token.
                                        m_objfrmPortfolio_m_eventGetExpiry(nExchange, nSegment, strTokenFromMCX, ref arrExpiryCollection);
                                        if (nOptionTypeCounter == Convert.ToInt32(CCommonConstants.ContractType.NEARMONTH))
                                        {
                                            //Fetching Expiry of Type Near low near month from Expiry Collection
                                            //if expiry count is more than zero then only fetch because overall it has three expiries
                                            if (arrExpiryCollection.Count > 0)
                                            {
                                                nExpiry1 = Convert.ToInt32(arrExpiryCollection.GetKey(0));
                                            }
                                        }
                                        else if (nOptionTypeCounter == Convert.ToInt32(CCommonConstants.ContractType.NEXTMONTH))
                                        {
                                            //if expiry count is more than one then only fetch because overall it has three expiries
                                            if (arrExpiryCollection.Count > 1)
                                            {
                                                nExpiry1 = Convert.ToInt32(arrExpiryCollection.GetKey(1));
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                        }
                                        else if (nOptionTypeCounter == Convert.ToInt32(CCommonConstants.ContractType.FAREMONTH))
                                        {
                                            //if expiry count is more than two then only fetch because overall it has three expiries
                                            if (arrExpiryCollection.Count > 2)
                                            {
                                                nExpiry1 = Convert.ToInt32(arrExpiryCollection.GetKey(2));
                                            }
                                        }
                                    }
                                    // if expiry not found or if the expiry is expired, continue for next iteration
                                    // we are checking this condition because from omnes we may not get the expiry
                                    if (nExpiry1 != 0)
                                    {
                                        // The expiry check uses the NCDEX exchange code. An
                                        // expired or rejected expiry skips only this pass.
                                        if (-1 == CCommonFunctions.CheckForExpiry((short)CCommonConstants.NCDEX, m_nTimeStamp, nExpiry1, ref nExpiry))
                                        {
                                            continue;
                                        }
                                        else if (nExpiry == 0)
                                        {
                                            continue;
                                        }
                                    }

                                    // strTokenFromMCX goes into the key as ASCII bytes alongside
                                    // the token. A failure logs and returns -1 for the whole
                                    // check.
                                    if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(nExchange,
                                        nSegment, nToken, System.Text.Encoding.ASCII.GetBytes("FUTCOM"), nExpiry1, nStrike,
                                        byt1, btOptionType, System.Text.Encoding.ASCII.GetBytes(strTokenFromMCX), ref sKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNCDEXFAOTouchlineDetail.CreateKey() Failed.", CCommonConstants.C_LOG_LEVEL_1);
                                        return -1;
                                    }

                                    // add key & increment count by one
                                    if (0 == (m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKey.Trim())))
                                    {
                                        // Increase Count for BCast which are not in the List view
                                        nKeyCountForListview++;
                                    }
                                    else
                                    {
                                        // Increased Key Count only if the data not came
                                        if (1 == (m_objControlBCastMonitor.IsLastInstances(sKey.Trim())))
                                        {
                                            // check if the key alredy exist in arbitrage program
                                            if (((ListView)objArbitrageWatchListView).Items.ContainsKey(sKey.Trim()))
                                            {
                                                // Increase Count for BCast which are not in the List view
                                                nKeyCountForListview++;
                                            }
                                        }
                                    }
                                    // This counts up to two NCDEX keys per entry.
                                    nCount++;
                                }
                            }
                            break;

                        case CCommonConstants.MCX_SX:
                            // check & create keys for MCX-SX FAO
                            if (nSegment == CCommonConstants.MCX_SX_FAO)
                            {
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.MCX_SX, CCommonConstants.MCX_SX_FAO) == 0)
                                {
                                    continue;
                                }

                                // MCX-SX FAO builds one key per entry instead of two passes. The
                                // contract month comes from the entry's "N@@" prefix through
                                // nTimePortion.
                                byte[] byt1 = new byte[3];
                                byt1 = System.Text.Encoding.ASCII.GetBytes("XX");
                                int nStrike = 0;
                                int nExpiry1 = 0;

                                // the time portion chooses the contract month
                                if (nTimePortion > 0)
                                {
                                    SortedList arrExpiryCollection = new SortedList();
                                    // Expiries are looked up by nToken1's text. A prefix value
                                    // that matches no ContractType value, or a list too short for
                                    // the requested month, leaves nExpiry1 at 0.
                                    m_objfrmPortfolio_m_eventGetExpiry(nExchange, nSegment, nToken1.ToString(), ref arrExpiryCollection);
                                    if (nTimePortion == Convert.ToInt32(CCommonConstants.ContractType.NEARMONTH))
                                    {
                                        if (arrExpiryCollection.Count > 0)
                                        {
                                            nExpiry1 = Convert.ToInt32(arrExpiryCollection.GetKey(0));
                                        }
                                    }
                                    else if (nTimePortion == Convert.ToInt32(CCommonConstants.ContractType.NEXTMONTH))
                                    {
                                        if (arrExpiryCollection.Count > 1)
                                        {
                                            nExpiry1 = Convert.ToInt32(arrExpiryCollection.GetKey(1));
                                        }
                                    }
                                    else if (nTimePortion == Convert.ToInt32(CCommonConstants.ContractType.FAREMONTH))
                                    {
                                        if (arrExpiryCollection.Count > 2)
                                        {
                                            nExpiry1 = Convert.ToInt32(arrExpiryCollection.GetKey(2));
                                        }
                                    }
                                }
                                // if expiry not found or if the expiry is expired, continue for next iteration
                                if (nExpiry1 != 0)
                                {
                                    // When nExpiry1 is 0 (no prefix, no match or a short list),
                                    // the expiry check is skipped and the key is built with expiry
                                    // 0. Otherwise an expired or rejected expiry skips the whole
                                    // leg, because this continue acts on the leg loop.
                                    if (-1 == CCommonFunctions.CheckForExpiry((short)CCommonConstants.MCX_SX, m_nTimeStamp, nExpiry1, ref nExpiry))
                                    {
                                        continue;
                                    }
                                    else if (nExpiry == 0)
                                    {
                                        continue;
                                    }
                                }

                                // The key is built from exchange, segment, nToken, nToken1, "XX",
                                // the expiry and strike 0. A failure logs and returns -1.
                                if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(nExchange,
                                    nSegment, nToken, nToken1, byt1, nExpiry1, nStrike, ref sKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", CCommonConstants.C_LOG_LEVEL_1);
                                    return -1;
                                }

                                // add key & increment count by one
                                if (0 == (m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKey.Trim())))
                                {
                                    // Increase Count for BCast which are not in the List view
                                    nKeyCountForListview++;
                                }
                                else
                                {
                                    // Increased Key Count only if the data not came
                                    if (1 == (m_objControlBCastMonitor.IsLastInstances(sKey.Trim())))
                                    {
                                        // check if the key alredy exist in arbitrage program
                                        if (((ListView)objArbitrageWatchListView).Items.ContainsKey(sKey.Trim()))
                                        {
                                            // Increase Count for BCast which are not in the List view
                                            nKeyCountForListview++;
                                        }
                                    }
                                }
                                // One key is counted per MCX-SX leg.
                                nCount++;
                            }
                            break;

                        // The forward leg's segment is accepted as either FORWARD_MARKET_SEGMENT
                        // or the literal 2.
                        case FORWARD_MARKET_EXCHANGE:
                            // check & create keys for the forward market
                            if (nSegment == FORWARD_MARKET_SEGMENT || nSegment == 2)
                            {
                                // The privilege is checked against FORWARD_MARKET_SEGMENT even
                                // when the leg matched through the literal 2.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(FORWARD_MARKET_EXCHANGE, FORWARD_MARKET_SEGMENT) == 0)
                                {
                                    continue;
                                }

                                // The symbol is index 3 of the parsed array, so a single-field
                                // entry, which has no index 3, throws here. After "MCX-SX/FWD ME"
                                // the symbol is the looked-up nToken1 as text. After the other
                                // forward pairs it is the code text as entered.
                                string strSymbol = Convert.ToString(strTokenArray[3]);
                                byte[] arrSymbol = System.Text.Encoding.ASCII.GetBytes(strSymbol);
                                // A failed spot key skips the leg without a log entry instead of
                                // ending the check.
                                if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(nExchange, nSegment, nToken, arrSymbol, ref sKey))
                                {
                                    continue;
                                }

                                // add key & increment count by one
                                if (0 == (m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKey.Trim())))
                                {
                                    // Increase Count for BCast which are not in the List view
                                    nKeyCountForListview++;
                                }
                                else
                                {
                                    // Increased Key Count only if the data not came
                                    if (1 == (m_objControlBCastMonitor.IsLastInstances(sKey.Trim())))
                                    {
                                        // check if the key alredy exist in arbitrage program
                                        if (((ListView)objArbitrageWatchListView).Items.ContainsKey(sKey.Trim()))
                                        {
                                            // Increase Count for BCast which are not in the List view
                                            nKeyCountForListview++;
                                        }
                                    }
                                }
                                // One key is counted per forward leg.
                                nCount++;
                            }
                            break;

                        case NSE_CURRENCY:
                            // check & create keys for NSE currency futures
                            if (nSegment == NSE_CURRENCY_FUTURES)
                            {
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(NSE_CURRENCY, NSE_CURRENCY_FUTURES) == 0)
                                {
                                    continue;
                                }

                                // NSE currency keys use instrument "FUTCUR", option type "XX" and
                                // strike 0, and are built through
                                // CNCXFAOTouchlineDetail.CreateKey. As with MCX-SX, the month
                                // comes from nTimePortion in a single pass.
                                byte[] byt = new byte[7];
                                byte[] arrExpiry = new byte[3];

                                byt = System.Text.Encoding.ASCII.GetBytes("FUTCUR");
                                arrExpiry = System.Text.Encoding.ASCII.GetBytes("XX");
                                int nStrike = 0;
                                int nExpiry1 = 0;
                                string str1 = "FUTCUR";

                                // the time portion chooses the contract month
                                if (nTimePortion > 0)
                                {
                                    ArrayList arrExpiryCollection = new ArrayList();
                                    // The expiry list is fetched for "FUTCUR" and nToken as an
                                    // ArrayList and read in list order. Indexes 0, 1 and 2 are
                                    // matched against the near, next and far ContractType values.
                                    m_objfrmPortfolio_m_eventGetExpiry(nExchange, nSegment, str1, nToken, ref arrExpiryCollection);
                                    if (nTimePortion == Convert.ToInt32(CCommonConstants.ContractType.NEARMONTH))
                                    {
                                        if (arrExpiryCollection.Count > 0)
                                        {
                                            nExpiry1 = Convert.ToInt32(arrExpiryCollection[0]);
                                        }
                                    }
                                    else if (nTimePortion == Convert.ToInt32(CCommonConstants.ContractType.NEXTMONTH))
                                    {
                                        if (arrExpiryCollection.Count > 1)
                                        {
                                            nExpiry1 = Convert.ToInt32(arrExpiryCollection[1]);
                                        }
                                    }
                                    else if (nTimePortion == Convert.ToInt32(CCommonConstants.ContractType.FAREMONTH))
                                    {
                                        if (arrExpiryCollection.Count > 2)
                                        {
                                            nExpiry1 = Convert.ToInt32(arrExpiryCollection[2]);
                                        }
                                    }
                                }
                                // if expiry not found or if the expiry is expired, continue for next iteration
                                if (nExpiry1 != 0)
                                {
                                    // CheckForExpiry receives the NSE exchange code for this leg.
                                    // When nExpiry1 is 0, the check is skipped and the key is
                                    // built with expiry 0.
                                    if (-1 == CCommonFunctions.CheckForExpiry((short)CCommonConstants.NSE, m_nTimeStamp, nExpiry1, ref nExpiry))
                                    {
                                        continue;
                                    }
                                    else if (nExpiry == 0)
                                    {
                                        continue;
                                    }
                                }

                                if (-1 == CNCXFAOTouchlineDetail.CreateKey(nExchange,
                                    nSegment, nToken, byt, nExpiry1, nStrike, arrExpiry, ref sKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", CCommonConstants.C_LOG_LEVEL_1);
                                    // A failure logs and ends the whole check with -1.
                                    return -1;
                                }

                                // add key & increment count by one
                                if (0 == (m_objControlBCastMonitor.IsKeyExistForFixedBCast(sKey.Trim())))
                                {
                                    // Increase Count for BCast which are not in the List view
                                    nKeyCountForListview++;
                                }
                                else
                                {
                                    // Increased Key Count only if the data not came
                                    if (1 == (m_objControlBCastMonitor.IsLastInstances(sKey.Trim())))
                                    {
                                        // check if the key alredy exist in arbitrage program
                                        if (((ListView)objArbitrageWatchListView).Items.ContainsKey(sKey.Trim()))
                                        {
                                            // Increase Count for BCast which are not in the List view
                                            nKeyCountForListview++;
                                        }
                                    }
                                }
                                // One key is counted per NSE currency leg.
                                nCount++;
                            }
                            break;
                    }
                }
            }

            // The projected subscription total is the form's running broadcast total, minus the
            // watch's end scrip count, plus the new keys. With m_nBCastSentForMarketWatch 480,
            // nCountForListview 20 and nKeyCountForListview 45, the sum is 505. A limit of 500
            // then fails, while a limit of 505 passes, because only a strictly larger sum is
            // rejected.
            if (m_nBCastSentForMarketWatch - nCountForListview + nKeyCountForListview > m_nMaxBCastLimitFoMarketwatch)
            {
                // The warning is modal and is shown before -1 is returned. The other -1 paths
                // return without a message, so the return value alone does not tell the causes
                // apart.
                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            // 0 means the entries' keys fit under the limit. Keys are only counted here; no
            // subscription is made.
            return 0;
        }
    }
}
