/*
 * Matches one incoming feed message against the stored alerts and raises the ones that fire.
 * ProcessAlertMessage first builds a pipe-separated alert key from the message header and from
 * fields chosen per segment, and this key must equal CAlertData.m_strKey. It also asks that
 * segment's touchline class, through CreateKey, for the scrip key. It then walks a copy of
 * m_objHashTableAlertData, reads the chosen quantity from the message, brings threshold and live
 * value to one integer unit, and tests them under an arm-and-disarm flag kept per alert in
 * m_objHashAlertBCastKeys. Fired alerts go to the history tables, to CallMailSenderMethod and to
 * one stacked pop-up, and non-continuous ones are removed together with their share of the
 * per-scrip count in m_objAlertInfoHashTable.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace BriroDor
{
    /// <summary>
    /// This class is the main windows form class, which is inherited from Form base class of windows.
    /// All the user interface activities are directly accessed or through other class in this application,
    /// is directly dependant on this class.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes one decoded feed message. Returns 0 once the message has been handled, which
        /// includes messages from a segment, instrument type or message code that has no branch
        /// below. Returns -1 as soon as a CreateKey call, the global-index lookup or
        /// ProcessAlertDelete fails. Apart from the ProcessAlertDelete case, a -1 comes back before
        /// any alert has been looked at. The method also writes to the message object: several
        /// branches overwrite its m_nPriceMultiplier, and the price scaling in the evaluation loop
        /// reads that field.
        /// </summary>
        private short ProcessAlertMessage(TickerPlant_UI.CCommonFeedDataInfo f_objCommonFeedDataInfo)
        {
            // Starts false and is set true by six branches: NCDEX type 1 code 3, NSE type 2 code
            // 3, NSE-CUR code 2 of types 1 and 2, and type 7 of BSE-CUR and of BSE-INX. When it is
            // true, the evaluation loop reads only OPEN INTEREST and CHANGE IN OI for this
            // message. Every alert on any other entity is skipped with continue, so it neither
            // changes its arm flag nor writes history.
            bool m_bIsTotalVolBlock = false;
            int ExchangeCode;
            int nSegmentId;
            int nInstrumentType;
            int nMsgCode;
            int FTCode;
            string strAlertKey = "";
            string strExchange = "";
            string strScripKey = "";

            // ExchangeCode and nSegmentId both take the header's segment id, so they always hold
            // the same number. ExchangeCode chooses the branch in the big switch and starts every
            // appended alert key. nSegmentId chooses the price scaling in the evaluation loop and
            // heads the rebuilt BSE-INX type 1 key.
            ExchangeCode = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
            nSegmentId = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
            nInstrumentType = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
            nMsgCode = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode;

            // For segment 17 messages of instrument type 4 or 5, message code 3 is rewritten to 1
            // before the key is built, so both codes produce one alert key. For example the base
            // 17|4|3|500 becomes 17|4|1|500 and matches alerts stored under code 1. Segment 17's
            // branch does not switch on the message code, so this rewrite only changes the key
            // text and nothing else.
            if (ExchangeCode == 17)
            {
                if (nInstrumentType == 4 || nInstrumentType == 5)
                {
                    if (nMsgCode == 3)
                    {
                        nMsgCode = 1;
                    }
                }
            }

            // FTCode comes from the message body, not the header. It is the fourth field of every
            // base alert key and is passed to every CreateKey call below. The BSE branch keys on
            // it alone.
            FTCode = f_objCommonFeedDataInfo.m_nFTCode;

            // Base alert key in the form segment|instrument type|message code|FTCode; for example
            // segment 4, type 2, code 1 and FTCode 35001 give 4|2|1|35001. Most branches append
            // their identifying fields after it. Some clear it to an empty string to switch
            // matching off, and BSE-INX type 1 replaces it entirely. An alert is examined only
            // when this string equals its stored m_strKey exactly.
            strAlertKey = ExchangeCode + "|" + nInstrumentType + "|" + nMsgCode + "|" + FTCode;

            // Filled only by the Global IDX branch, with the index name from the record that
            // m_objGlobalIndicesDataInfo returns.
            string strScripCode = "";
            // The header time stamp is a count of seconds added to the fixed base parsed here. A
            // stamp of 90061, for example, lands one day, one hour, one minute and one second
            // after that base. The resulting value becomes the matched time in alert history and
            // the time printed on the pop-up.
            DateTime publishingDateTime = Convert.ToDateTime("01/01/1980");
            publishingDateTime = publishingDateTime.AddSeconds((double)f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);

            // Each segment case sets strExchange, the label used in history, mail and pop-up text.
            // It then appends, per instrument type and often per message code, the fields that
            // identify one instrument to strAlertKey, and has that segment's class build
            // strScripKey. A segment with no case leaves the base key, an empty strExchange and an
            // empty strScripKey. A type or code with no branch inside a case leaves the base key
            // and an empty strScripKey, unless the case has a default that clears the key.
            switch (ExchangeCode)
            {
                // Segment 3, labelled BSE, handles only instrument type 1. Neither of its message
                // codes appends anything, so the alert key stays at the four base fields and
                // FTCode alone tells one scrip from another.
                case 3:
                    {
                        strExchange = "BSE";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                // Codes 1 and 3 differ only in the class that builds
                                                // the scrip key. A -1 from CreateKey is logged under
                                                // TERMINAL_ALERT_APP_FILENAME and ends processing of
                                                // the message. Every later branch handles a
                                                // CreateKey failure the same way, before any alert
                                                // is checked.
                                                if (-1 == TickerPlant_BSE.CBSEEQScripInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CBSEEQScripInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 3:
                                            {
                                                if (-1 == TickerPlant_BSE.CGarnoTecMasterInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CGarnoTecMasterInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 2, labelled MCX: types 1 and 2 each split on message code. Code 2 of
                // both types goes to CMCXIndexInfo and adds nothing to the key, while code 1
                // appends the fields that identify a single contract.
                case 2:
                    {
                        strExchange = "MCX";

                        switch (nInstrumentType)
                        {
                            case 1: //MCXFO
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                // Type 1 code 1 keys on underlying id, expiry,
                                                // strike and option type, in that order. For
                                                // example, base key 2|1|1|4021 gains |900|2500|XX. A
                                                // stored alert key must list the fields in this same
                                                // order to match.
                                                int nIdentifierOfTheUnderlying = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                                int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                                // Convert.ToInt32 rounds a fractional strike to the
                                                // nearest integer, with halves going to the even
                                                // neighbour, so 2.5 gives 2 and 3.5 gives 4. Unlike
                                                // the NSE and NSE-CUR branches, no scaling factor is
                                                // applied here.
                                                int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice));
                                                // The option type arrives as a byte array. The key
                                                // uses its text from RemoveTrailingNullChar, while
                                                // CreateKey receives the byte array itself.
                                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);

                                                strAlertKey = strAlertKey + "|" + nIdentifierOfTheUnderlying + "|" + nContractExpiry + "|" + nStrikePrice + "|" + strOptionType;

                                                if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nIdentifierOfTheUnderlying, nContractExpiry, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CMCXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }

                                                break;
                                            }
                                        case 2:
                                            {
                                                // Index messages of either MCX type add no fields to
                                                // the key, so one alert key covers every index
                                                // message that shares segment, type, code and
                                                // FTCode.
                                                if (-1 == TickerPlant_MCX.CMCXIndexInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CMCXIndexInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }

                            case 2: //MCXIDX
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                // Type 2 code 1 identifies the instrument by a
                                                // single instrument identifier, appended once: for
                                                // example the base key followed by |7781. The same
                                                // number goes to CreateKey.
                                                int nInstrumentIdentifier = f_objCommonFeedDataInfo.m_nInstrumentIdentifier;

                                                strAlertKey = strAlertKey + "|" + nInstrumentIdentifier;

                                                if (-1 == TickerPlant_MCX.CMCXSpotTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nInstrumentIdentifier, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CMCXSpotTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 2:
                                            {
                                                if (-1 == TickerPlant_MCX.CMCXIndexInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CMCXIndexInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 9, labelled NCDEX: type 1 codes 1 and 3 build the same key suffix and
                // scrip key, and code 3 also turns on m_bIsTotalVolBlock. Type 2 code 1 keys on
                // the symbol. Code 2 of either type goes to the index class with no extra key
                // fields.
                case 9:
                    {
                        strExchange = "NCDEX";

                        switch (nInstrumentType)
                        {
                            case 1:	//NCDEXFO
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                                int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                                int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice));
                                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                // The reserved field is the fixed letter N. It
                                                // appears as text in the alert key and as (byte)'N'
                                                // in the CreateKey call, so the two must be changed
                                                // together.
                                                char ReservedField = 'N';
                                                string strReservedField = ReservedField.ToString();
                                                string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);

                                                // Field order is instrument, expiry, strike, option
                                                // type, N, symbol, the same order in which CreateKey
                                                // receives them. The strike is unscaled apart from
                                                // the rounding by Convert.ToInt32.
                                                strAlertKey = strAlertKey + "|" + strInstrument + "|" + nContractExpiry + "|" + nStrikePrice + "|" + strOptionType + "|" + strReservedField + "|" + strSymbol;

                                                if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btInstrument, nContractExpiry, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, (byte)'N', f_objCommonFeedDataInfo.m_btSymbol, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNCDEXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 2:
                                            {
                                                if (-1 == TickerPlant_NCDEX.CNCDEXIndexInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNCDEXIndexInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 3:
                                            {
                                                // Code 3 repeats the code 1 key building exactly. A
                                                // code 3 message of the same contract therefore
                                                // yields the same suffix, and its alert key differs
                                                // only in the message code of the base.
                                                string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                                int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                                int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice));
                                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                char ReservedField = 'N';
                                                string strReservedField = ReservedField.ToString();
                                                string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);

                                                strAlertKey = strAlertKey + "|" + strInstrument + "|" + nContractExpiry + "|" + nStrikePrice + "|" + strOptionType + "|" + strReservedField + "|" + strSymbol;

                                                if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btInstrument, nContractExpiry, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, (byte)'N', f_objCommonFeedDataInfo.m_btSymbol, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNCDEXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                // Set only after CreateKey succeeds, because a
                                                // failed key build returns first. From here on, this
                                                // message is evaluated only for open-interest
                                                // entities.
                                                m_bIsTotalVolBlock = true;
                                                break;
                                            }
                                    }
                                    break;
                                }

                            case 2:	//NCDEXIDX //INDICES
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                // Type 2 code 1 keys on the symbol alone, which is
                                                // also the only identifying field passed to
                                                // CreateKey.
                                                string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                                strAlertKey = strAlertKey + "|" + strSymbol;

                                                if (-1 == TickerPlant_NCDEX.CNCDEXSpotTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btSymbol, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNCDEXSpotTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 2:
                                            {
                                                if (-1 == TickerPlant_NCDEX.CNCDEXIndexInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNCDEXIndexInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 5, labelled COMEX, accepts only type 1, which it keys on the exchange
                // symbol. Any other type falls to the default, which empties the alert key so that
                // no stored alert can match the message.
                case 5:
                    {
                        strExchange = "COMEX";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    {
                                        string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                        strAlertKey = strAlertKey + "|" + strSecurityId;

                                        if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCOMEXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                            return -1;
                                        }
                                        // This break is inside an extra block, but it still leaves
                                        // the inner switch, so type 1 never reaches the default
                                        // that clears the key.
                                        break;
                                    }
                                }
                            default:
                                {
                                    // An empty key makes the whole evaluation block skip. The
                                    // method then returns 0 without raising anything, even though
                                    // strExchange has been set.
                                    strAlertKey = "";
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 8, labelled NYMEX, follows the COMEX pattern: type 1 keys on the
                // exchange symbol and every other type empties the key.
                case 8:
                    {
                        strExchange = "NYMEX";

                        switch (nInstrumentType)
                        {
                            case 1:	//NYMEXFO
                                {
                                    {
                                        string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                        strAlertKey = strAlertKey + "|" + strSecurityId;

                                        if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNYMEXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                            return -1;
                                        }
                                        break;
                                    }
                                }
                            default:
                                {
                                    strAlertKey = "";
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 4, labelled NSE: type 1 handles an equity key (code 1) and an index
                // scrip key (code 2). Type 2 has two message codes with identical keys. Types 4
                // and 5 key on the symbol and then force a 0.0001 price multiplier.
                case 4:
                    {
                        strExchange = "NSE";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                                // The key appends the series text followed by a
                                                // fixed N, for example |AB|N. The N exists only in
                                                // the alert key. CreateKey receives the series and
                                                // the market type byte instead, so a different
                                                // market type changes the scrip key but not the
                                                // alert key.
                                                strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSeries) + "|" + 'N';

                                                if (-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btSeries, f_objCommonFeedDataInfo.m_btMarketType, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNSEEQTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 2:
                                            {
                                                // Code 2 builds only the index scrip key, so index
                                                // alerts for type 1 use the bare base key.
                                                if (-1 == TickerPlant_NSE.CNSEEQIndicesInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNSEEQIndicesInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }

                            // Type 2 multiplies the strike by 100 before keying, so 1500.5 becomes
                            // 150050. An alert stored for that contract must therefore hold the
                            // scaled number in its key. Expiry comes from m_nExpiryDate here, not
                            // from m_nContractExpiry as in the MCX branch.
                            case 2:
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                int nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                                int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice * 100));

                                                strAlertKey = strAlertKey + "|" + strInstrument + "|" + nExpiryDate + "|" + nStrikePrice + "|" + strOptionType;

                                                if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btInstrument, nExpiryDate, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }

                                        case 3:
                                            {
                                                string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                int nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                                int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice * 100));

                                                strAlertKey = strAlertKey + "|" + strInstrument + "|" + nExpiryDate + "|" + nStrikePrice + "|" + strOptionType;

                                                if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btInstrument, nExpiryDate, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                // Code 1 builds the same keys but keeps the normal
                                                // entity evaluation. Only code 3 restricts the
                                                // message to open-interest entities.
                                                m_bIsTotalVolBlock = true;
                                                break;
                                            }
                                    }
                                    break;
                                }
                            // Types 4 and 5 key on the symbol and then overwrite the message's
                            // m_nPriceMultiplier with 0.0001. The price entities in the loop then
                            // compare rate × 0.0001 against round(threshold ÷ 0.0001). For
                            // example, a last rate of 2505000 shows as 250.5, and a stored value
                            // of 250.5 becomes 2505000, so the two are equal.
                            case 4:
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                                strAlertKey = strAlertKey + "|" + strSymbol;

                                                if (-1 == TickerPlant_NSE.CNSEWDMTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btSymbol, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNSEWDMTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                f_objCommonFeedDataInfo.m_nPriceMultiplier = 0.0001;
                                                break;
                                            }
                                    }
                                    break;
                                }

                            // Type 5 repeats type 4 with its own key class. As in type 4, the
                            // multiplier is written only after CreateKey succeeds.
                            case 5:
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                                strAlertKey = strAlertKey + "|" + strSymbol;

                                                if (-1 == TickerPlant_NSE.CNSECORPBONDTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btSymbol, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNSECORPBONDTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                f_objCommonFeedDataInfo.m_nPriceMultiplier = 0.0001;
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 35, labelled NSE-CUR: both types key on instrument, expiry, strike and
                // option type, and code 2 of each type also sets m_bIsTotalVolBlock. The strike
                // factor differs: type 1 code 1 multiplies by 10000, while the other three
                // branches multiply by 100.
                case 35:
                    {
                        strExchange = "NSE-CUR";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {

                                                string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                int nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                                // For example, a strike of 82.25 becomes 822500 here
                                                // but 8225 in the code 2 branch. Alerts for the two
                                                // codes of the same contract therefore carry
                                                // different strike numbers in their keys.
                                                int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice * 10000));

                                                strAlertKey = strAlertKey + "|" + strInstrument + "|" + nExpiryDate + "|" + nStrikePrice + "|" + strOptionType;

                                                if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btInstrument, nExpiryDate, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 2:
                                            {
                                                string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                int nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                                // The ×100 factor here and the ×10000 above must
                                                // stay as they are for existing stored alert keys to
                                                // keep matching.
                                                int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice * 100));

                                                strAlertKey = strAlertKey + "|" + strInstrument + "|" + nExpiryDate + "|" + nStrikePrice + "|" + strOptionType;

                                                if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btInstrument, nExpiryDate, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                m_bIsTotalVolBlock = true;
                                                break;
                                            }
                                    }
                                    break;
                                }
                            // Type 2 uses the type 1 key layout, with the strike scaled by 100 in
                            // both codes, but builds its scrip key with CNCXIRDTouchlineDetail.
                            case 2:
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                int nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                                int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice * 100));

                                                strAlertKey = strAlertKey + "|" + strInstrument + "|" + nExpiryDate + "|" + nStrikePrice + "|" + strOptionType;

                                                if (-1 == TickerPlant_NCX.CNCXIRDTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btInstrument, nExpiryDate, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNCXIRDTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 2:
                                            {
                                                string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                                int nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                                int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice * 100));

                                                strAlertKey = strAlertKey + "|" + strInstrument + "|" + nExpiryDate + "|" + nStrikePrice + "|" + strOptionType;

                                                if (-1 == TickerPlant_NCX.CNCXIRDTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btInstrument, nExpiryDate, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNCXIRDTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                m_bIsTotalVolBlock = true;
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 13, labelled INTL.SPOT, handles only type 1, which it keys on the
                // exchange symbol. Other types keep the base key and leave strScripKey empty.
                case 13:
                    {
                        strExchange = "INTL.SPOT";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {

                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTickerPlantPreciousMetalDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 12, labelled FOREX: types 1 and 2 both key on the exchange symbol and
                // differ only in the class that builds the scrip key.
                case 12:
                    {
                        strExchange = "FOREX";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_INTL_FOREX.CINTL_FOREXFwdTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CINTL_FOREXFwdTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_INTL_FOREX.CINTL_FOREXSpotTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CINTL_FOREXSpotTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 17 uses the same FOREX label as segment 12 but keys on the composite
                // symbol. Its types 4 and 5 had message code 3 rewritten to 1 before this switch.
                // Types 1 and 3 share the spot class, while types 2, 4, 5 and 6 each have their
                // own.
                case 17:
                    {
                        strExchange = "FOREX";

                        switch (nInstrumentType)
                        {
                            case 2:
                                {
                                    // The composite symbol is the only field added to the key for
                                    // every segment 17 type, so the instrument type in the base
                                    // key is what separates, for example, a forward from a spot
                                    // with the same symbol.
                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btCompositeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btCompositeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTPContributorFWDTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btCompositeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btCompositeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTPContributorSpotTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btCompositeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btCompositeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTPContributorSpotTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 5:
                                {
                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btCompositeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_TPContributors.CTPContributorFOREXMIOISTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btCompositeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTPContributorFOREXMIOISTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btCompositeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_TPContributors.CTPContributorFOREXMIFORTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btCompositeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTPContributorFOREXMIFORTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 6:
                                {
                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btCompositeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_TPContributors.CTPContributorFOREXTDRTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btCompositeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTPContributorFOREXTDRTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 7, labelled LME: types 1, 2 and 3 key on the exchange symbol, and only
                // the class that builds the scrip key changes between them.
                case 7:
                    {
                        strExchange = "LME";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CLMEMetalTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }

                            case 2:
                                {
                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CLMEPlasticTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }

                            case 3:
                                {
                                    string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    strAlertKey = strAlertKey + "|" + strSecurityId;

                                    if (-1 == TickerPlant_LME.CLMESteelTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CLMESteelTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 34, labelled MCX-SX: types 1, 2 and 4 key on underlying id, option type,
                // expiry and strike, in that order, unlike the MCX order of expiry, strike and
                // then option type. They differ in strike scaling: ×10000, none, and ×
                // m_nDecimalLocator.
                case 34:
                    {
                        strExchange = "MCX-SX";
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    int nIdentifierOfTheUnderlying = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                    int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                    // For example, a strike of 1.25 becomes 12500. The same number
                                    // goes into both the alert key and CreateKey.
                                    int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice * 10000));
                                    byte[] btOptionType = f_objCommonFeedDataInfo.m_btOptionType;
                                    strAlertKey = strAlertKey + "|" + nIdentifierOfTheUnderlying + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + "|" + nContractExpiry + "|" + nStrikePrice;

                                    if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nIdentifierOfTheUnderlying, btOptionType, nContractExpiry, nStrikePrice, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CMCXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }

                                    break;
                                }
                            case 2:
                                {
                                    int nIdentifierOfTheUnderlying = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                    int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                    int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice));
                                    byte[] btOptionType = f_objCommonFeedDataInfo.m_btOptionType;
                                    strAlertKey = strAlertKey + "|" + nIdentifierOfTheUnderlying + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + "|" + nContractExpiry + "|" + nStrikePrice;

                                    if (-1 == TickerPlant_MCX_SE.CMCXSEIRDTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nIdentifierOfTheUnderlying, btOptionType, nContractExpiry, nStrikePrice, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CMCXSEIRDTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    int nIdentifierOfTheUnderlying = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                    int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                    // The factor comes from the message. With m_nDecimalLocator
                                    // 100, a strike of 62.5 becomes 6250, and Convert.ToInt32
                                    // rounds any fractional product.
                                    int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice * f_objCommonFeedDataInfo.m_nDecimalLocator));
                                    byte[] btOptionType = f_objCommonFeedDataInfo.m_btOptionType;
                                    strAlertKey = strAlertKey + "|" + nIdentifierOfTheUnderlying + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + "|" + nContractExpiry + "|" + nStrikePrice;

                                    if (-1 == TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nIdentifierOfTheUnderlying, btOptionType, nContractExpiry, nStrikePrice, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CMCXSEDERVTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                                // Type 3 code 1 appends a fixed 2 and the series
                                                // text, for example |2|AB. CreateKey receives the
                                                // series and m_nMarketType instead, so the literal 2
                                                // exists only in the alert key.
                                                strAlertKey = strAlertKey + "|" + 2 + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSeries);

                                                if (-1 == TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btSeries, f_objCommonFeedDataInfo.m_nMarketType, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CMCXSEEQTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 2:
                                            {

                                                // Type 3 code 2 builds only an index master scrip
                                                // key and adds nothing to the alert key.
                                                if (-1 == TickerPlant_MCX_SE.CMCXSE_EQIndexMasterInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CMCXSE_EQIndexMasterInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 24, labelled CCIL: each handled type copies fixed-length byte fields
                // from the message into new arrays, keys on their text and passes those same
                // arrays to CreateKey. Types 1, 2, 3, 4, 5, 7 and 8 have branches; any other type
                // keeps the base key.
                case 24:
                    {
                        strExchange = "CCIL";

                        switch (nInstrumentType)
                        {
                            case 1: //RBIOMARKET
                                {
                                    // The arrays are sized per field as 101, 5, 5, 21, 5 and 5
                                    // bytes. CreateKey therefore receives fields of exactly these
                                    // lengths, whatever the message arrays hold beyond them.
                                    byte[] ISIN = new byte[101];
                                    byte[] InstrumentType = new byte[5];
                                    byte[] SettlementIndication = new byte[5];
                                    byte[] InstrumentShortDescription = new byte[21];
                                    byte[] MarketType = new byte[5];
                                    byte[] BookIndication = new byte[5];
                                    byte SymbolType = f_objCommonFeedDataInfo.m_btSymbolType;

                                    // Buffer.BlockCopy copies exactly the destination's length
                                    // from offset 0 and throws ArgumentException when the source
                                    // is shorter. Each message field must therefore be at least as
                                    // long as its target array.
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btISIN, 0, ISIN, 0, ISIN.Length);
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btInstrument, 0, InstrumentType, 0, InstrumentType.Length);
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btSettlementIndicator, 0, SettlementIndication, 0, SettlementIndication.Length);
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btInstrumentShortDescription, 0, InstrumentShortDescription, 0, InstrumentShortDescription.Length);
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btMarketTypes_CCIL, 0, MarketType, 0, MarketType.Length);
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btBookIndicator, 0, BookIndication, 0, BookIndication.Length);

                                    // The symbol type is a single byte passed to a
                                    // RemoveTrailingNullChar overload. All seven fields enter the
                                    // key in the same order in which CreateKey takes them.
                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(ISIN) + "|" + CCommonFunctions.RemoveTrailingNullChar(InstrumentType) + "|" + CCommonFunctions.RemoveTrailingNullChar(SettlementIndication) + "|" + CCommonFunctions.RemoveTrailingNullChar(InstrumentShortDescription) + "|" + CCommonFunctions.RemoveTrailingNullChar(MarketType) + "|" + CCommonFunctions.RemoveTrailingNullChar(BookIndication) + "|" + CCommonFunctions.RemoveTrailingNullChar(SymbolType);

                                    if (-1 == TickerPlant_CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ISIN, InstrumentType, SettlementIndication, InstrumentShortDescription, MarketType, BookIndication, SymbolType, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCCILRBINDSOMTouchlineInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }

                            // Type 2 adds the maturity date to the alert key only. CreateKey is
                            // given identity, indicator and settlement.
                            case 2:
                                {
                                    byte[] InstrumentIdentity = new byte[21];
                                    byte[] InstrumentIndicator = new byte[5];
                                    byte[] SettlementIndication = new byte[5];
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btInstrumentIdentity, 0, InstrumentIdentity, 0, InstrumentIdentity.Length);
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btInstrumentIndicator, 0, InstrumentIndicator, 0, InstrumentIndicator.Length);
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btSettlementIndicator, 0, SettlementIndication, 0, SettlementIndication.Length);
                                    // Convert.ToInt32 rounds a fractional maturity value, and
                                    // ToString then writes plain digits with no separators into
                                    // the key.
                                    int MaturityDate = Convert.ToInt32(f_objCommonFeedDataInfo.m_nMaturityDate);
                                    string date = MaturityDate.ToString();
                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(InstrumentIdentity) + "|" + CCommonFunctions.RemoveTrailingNullChar(InstrumentIndicator) + "|" + CCommonFunctions.RemoveTrailingNullChar(SettlementIndication) + "|" + date;

                                    if (-1 == TickerPlant_CCIL.CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, InstrumentIdentity, InstrumentIndicator, SettlementIndication, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }

                            // Type 3 keys on the 12-byte CBLO id followed by the settlement
                            // indicator.
                            case 3:
                                {
                                    byte[] CBLOID = new byte[12];
                                    byte[] SettlementIndication = new byte[5];

                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btCBLOID, 0, CBLOID, 0, CBLOID.Length);
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btSettlementIndicator, 0, SettlementIndication, 0, SettlementIndication.Length);
                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(CBLOID) + "|" + CCommonFunctions.RemoveTrailingNullChar(SettlementIndication);

                                    if (-1 == TickerPlant_CCIL.CCILCBLOTouchlineInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, CBLOID, SettlementIndication, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCILCBLOTouchlineInfo.CreateKey() Failed.", (short)(CErrorLog.LogType.APP_ERROR_LOG));
                                        return -1;
                                    }
                                    break;
                                }

                            // Types 4 and 5 both key on the same 5-byte CCIL symbol and differ
                            // only in the class that builds the scrip key.
                            case 4:
                                {
                                    byte[] CCILSymbol = new byte[5];
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btCCILSymbol, 0, CCILSymbol, 0, CCILSymbol.Length);
                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(CCILSymbol);

                                    if (-1 == TickerPlant_CCIL.CCCILREPOTouchlineInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, CCILSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCCILREPOTouchlineInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;

                                }

                            // Type 7 keys on the first 11 bytes of the composite symbol.
                            case 7:
                                {
                                    byte[] CompositeSymbol = new byte[11];
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btCompositeSymbol, 0, CompositeSymbol, 0, CompositeSymbol.Length);
                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(CompositeSymbol);

                                    if (-1 == TickerPlant_CCIL.CCCILFOREXSpotTouchlineInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, CompositeSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCCILFOREXSpotTouchlineInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;

                                }

                            case 5:
                                {
                                    byte[] CCILSymbol = new byte[5];
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btCCILSymbol, 0, CCILSymbol, 0, CCILSymbol.Length);
                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(CCILSymbol);

                                    if (-1 == TickerPlant_CCIL.CCCILCALLTouchlineInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, CCILSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCCILCALLTouchlineInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            // Type 8 keys on short description, repo indicator, settlement and
                            // instrument type. This matches the order of the CreateKey arguments,
                            // not the order in which the arrays are filled.
                            case 8:
                                {
                                    byte[] InstrumentShortDescription = new byte[21];
                                    byte[] InstrumentType = new byte[5];
                                    byte[] SettlementIndication = new byte[5];
                                    byte[] CCILREPO_Indicator = new byte[5];
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btInstrumentShortDescription, 0, InstrumentShortDescription, 0, InstrumentShortDescription.Length);
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btInstrument, 0, InstrumentType, 0, InstrumentType.Length);
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btSettlementIndicator, 0, SettlementIndication, 0, SettlementIndication.Length);
                                    Buffer.BlockCopy(f_objCommonFeedDataInfo.m_btCCILREPOIndicator, 0, CCILREPO_Indicator, 0, CCILREPO_Indicator.Length);

                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(InstrumentShortDescription) + "|" + CCommonFunctions.RemoveTrailingNullChar(CCILREPO_Indicator) + "|" + CCommonFunctions.RemoveTrailingNullChar(SettlementIndication) + "|" + CCommonFunctions.RemoveTrailingNullChar(InstrumentType);

                                    if (-1 == TickerPlant_CCIL.CCCILCROMSTouchlineInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, InstrumentShortDescription, CCILREPO_Indicator, SettlementIndication, InstrumentType, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCCILCROMSTouchlineInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 30, labelled MoneyMkt, handles only type 1, which it keys on the
                // exchange symbol.
                case 30:
                    {
                        strExchange = "MoneyMkt";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    FTCode = f_objCommonFeedDataInfo.m_nFTCode;
                                    // The message's byte array is passed to CreateKey directly,
                                    // without the fixed-length copy used in the CCIL branch.
                                    byte[] btSecurityId = f_objCommonFeedDataInfo.m_btExchangeSymbol;

                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    if (-1 == TickerPlant_MoneyMarket.CMoneyMarketScripInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, btSecurityId, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CMoneyMarketScripInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 41, labelled TULLETT: types 1 to 5 all key on the exchange symbol and
                // differ only in the class that builds the scrip key.
                case 41:
                    {
                        strExchange = "TULLETT";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    FTCode = f_objCommonFeedDataInfo.m_nFTCode;
                                    byte[] btSecurityId = f_objCommonFeedDataInfo.m_btExchangeSymbol;

                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    if (-1 == TickerPlant_Tullett.CTulletFOREXFwdTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, btSecurityId, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTulletFOREXFwdTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    FTCode = f_objCommonFeedDataInfo.m_nFTCode;
                                    byte[] btSecurityId = f_objCommonFeedDataInfo.m_btExchangeSymbol;

                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    if (-1 == TickerPlant_Tullett.CTulletFOREXSpotTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, btSecurityId, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTulletFOREXSpotTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    FTCode = f_objCommonFeedDataInfo.m_nFTCode;
                                    byte[] btSecurityId = f_objCommonFeedDataInfo.m_btExchangeSymbol;

                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    if (-1 == TickerPlant_Tullett.CTullettMMTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, btSecurityId, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTullettMMTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    FTCode = f_objCommonFeedDataInfo.m_nFTCode;
                                    byte[] btSecurityId = f_objCommonFeedDataInfo.m_btExchangeSymbol;

                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    if (-1 == TickerPlant_Tullett.CTulletBondTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, btSecurityId, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTulletBondTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 5:
                                {
                                    FTCode = f_objCommonFeedDataInfo.m_nFTCode;
                                    byte[] btSecurityId = f_objCommonFeedDataInfo.m_btExchangeSymbol;

                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                    if (-1 == TickerPlant_Tullett.CTullettFXOptionTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, btSecurityId, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CTullettFXOptionTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 26, labelled FIMMDA, accepts only type 2, which it keys on the symbol.
                // The default empties the key for every other type.
                case 26:
                    {
                        strExchange = "FIMMDA";

                        switch (nInstrumentType)
                        {
                            case 2:
                                {
                                    string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                    strAlertKey = strAlertKey + "|" + strSymbol;

                                    if (-1 == TickerPlant_FIMMDA.CFIMMDABenchmarkIndexTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btSymbol, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CFIMMDABenchmarkIndexTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }

                            default:
                                {
                                    strAlertKey = "";
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 42, labelled Global IDX, has no instrument-type switch. It forces the
                // 0.0001 multiplier, fetches the index record for this FTCode and index code from
                // m_objGlobalIndicesDataInfo, and keys on the instrument type stored in that
                // record.
                case 42:
                    {
                        TickerPlant_GlobalIndices.CTickerPlantGlobalIndicesScripInfo objTPGlobalIndicesScripInfo = new TickerPlant_GlobalIndices.CTickerPlantGlobalIndicesScripInfo();
                        strExchange = "Global IDX";
                        // The multiplier is set before the lookup, so the message keeps 0.0001
                        // even when the lookup fails and -1 is returned.
                        f_objCommonFeedDataInfo.m_nPriceMultiplier = 0.0001;
                        if (-1 == this.m_objGlobalIndicesDataInfo.GetGlobalIndicesScripInfo(f_objCommonFeedDataInfo.m_nFTCode, f_objCommonFeedDataInfo.m_nIndexCode, nInstrumentType, objTPGlobalIndicesScripInfo))
                        {
                            // Unlike the CreateKey failures, this return writes no log entry.
                            return -1;
                        }
                        strScripCode = CCommonFunctions.RemoveTrailingNullChar(objTPGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName);
                        // The appended type comes from the looked-up record's header, not from the
                        // message header. With both set to 1, the key reads 42|1|1|900|1 for
                        // FTCode 900.
                        string sInstType = Convert.ToString(objTPGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);
                        strAlertKey = strAlertKey + "|" + sInstType;

                        // The scrip key uses the message's index code rather than a value from the
                        // record.
                        if (-1 == TickerPlant_GlobalIndices.CGlobalIndicesTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_nIndexCode, ref strScripKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CGlobalIndicesTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                            return -1;
                        }
                        break;
                    }

                // Segment 45, labelled SGX, follows the COMEX pattern: type 1 keys on the exchange
                // symbol and any other type empties the key.
                case 45:
                    {
                        strExchange = "SGX";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    {
                                        string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                        strAlertKey = strAlertKey + "|" + strSecurityId;

                                        if (-1 == TickerPlant_SGX.CSGXFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CSGXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                            return -1;
                                        }
                                        break;
                                    }
                                }
                            default:
                                {
                                    strAlertKey = "";
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 47 uses the same MoneyMkt label as segment 30, so history rows, mails
                // and pop-ups from the two segments show the same exchange text. Types 4, 5 and 8
                // key on the symbol and share CGeneralFeedTouchlineDetail.
                case 47:
                    {
                        strExchange = "MoneyMkt";

                        switch (nInstrumentType)
                        {
                            case 4:
                                {
                                    FTCode = f_objCommonFeedDataInfo.m_nFTCode;
                                    byte[] btSecurityID = f_objCommonFeedDataInfo.m_btSymbol;

                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                    if (-1 == TickerPlant_GeneralFeed.CGeneralFeedTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, btSecurityID, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CGeneralFeedTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }

                            case 5:
                                {
                                    FTCode = f_objCommonFeedDataInfo.m_nFTCode;
                                    byte[] btSecurityID = f_objCommonFeedDataInfo.m_btSymbol;

                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                    if (-1 == TickerPlant_GeneralFeed.CGeneralFeedTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, btSecurityID, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CGeneralFeedTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 8:
                                {
                                    FTCode = f_objCommonFeedDataInfo.m_nFTCode;
                                    byte[] btSecurityID = f_objCommonFeedDataInfo.m_btSymbol;

                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                    if (-1 == TickerPlant_GeneralFeed.CGeneralFeedTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, btSecurityID, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CGeneralFeedTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 46, labelled ICE: types 1 to 4 key on the exchange symbol with one class
                // each, and any other type empties the key.
                case 46:
                    {
                        strExchange = "ICE";
                        if (nInstrumentType == 1)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_ICE.CICEFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CICEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        else if (nInstrumentType == 2)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_ICE.CICECommodityTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CICECommodityTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        else if (nInstrumentType == 3)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_ICE.CICEEUROPEFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CICEEUROPEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        else if (nInstrumentType == 4)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_ICE.CICEEUROPECommodityTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CICEEUROPECommodityTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        else
                        {
                            strAlertKey = "";
                        }
                        break;
                    }
                // Segment 15, labelled NMCE: type 1 keys on instrument id, underlying id, unique
                // identifier, expiry, rounded strike, option type and market type. Any other type
                // empties the key.
                case 15:
                    {
                        strExchange = "NMCE";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    int nInstrumentIdentifier = f_objCommonFeedDataInfo.m_nInstrumentIdentifier;
                                    int nIdentifierOfTheUnderlying = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                    byte[] btUniqueIdentifier = f_objCommonFeedDataInfo.m_btSymbol;
                                    int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                    int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice));
                                    byte[] btOptionType = f_objCommonFeedDataInfo.m_btOptionType;
                                    byte nMarketType = f_objCommonFeedDataInfo.m_btMarketType;

                                    // The market type byte is appended as the single character
                                    // that Convert.ToChar gives it, so byte 78 becomes N. The two
                                    // byte-array fields go through RemoveTrailingNullChar.
                                    strAlertKey = strAlertKey + "|" + nInstrumentIdentifier + "|" + nIdentifierOfTheUnderlying + "|" + CCommonFunctions.RemoveTrailingNullChar(btUniqueIdentifier) + "|" + nContractExpiry + "|" + nStrikePrice + "|" + CCommonFunctions.RemoveTrailingNullChar(btOptionType) + "|" + Convert.ToString(Convert.ToChar(nMarketType));

                                    if (-1 == TickerPlant_NMCE.CNMCEFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nInstrumentIdentifier, nIdentifierOfTheUnderlying, btUniqueIdentifier, nContractExpiry, nStrikePrice, btOptionType, nMarketType, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CNMCEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            default:
                                {
                                    strAlertKey = "";
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 48, labelled CBOT: types 1 and 2 key on the exchange symbol. There is no
                // else, so any other type keeps the base key instead of clearing it as ICE does.
                case 48:
                    {
                        strExchange = "CBOT";

                        if (nInstrumentType == 1)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_CBOT.CCBOTFXIDXTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCBOTFXIDXTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        else if (nInstrumentType == 2)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_CBOT.CCBOTCommodityTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCBOTCommodityTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        break;
                    }
                // Segment 49, labelled CME, has the same two-type shape as CBOT, again without a
                // branch that clears the key for other types.
                case 49:
                    {
                        strExchange = "CME";

                        if (nInstrumentType == 1)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_CME.CCMECURFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCMECURFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        else if (nInstrumentType == 2)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_CME.CCMECURIRDTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCMECURIRDTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        break;
                    }
                // Segment 50, labelled BURSAMALAYSIA: types 1 to 4 key on the exchange symbol with
                // one class each, and other types keep the base key.
                case 50:
                    {
                        strExchange = "BURSAMALAYSIA";

                        if (nInstrumentType == 1)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        else if (nInstrumentType == 2)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        else if (nInstrumentType == 3)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        else if (nInstrumentType == 4)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        break;
                    }
                // Segment 52, labelled SMX, handles only type 1 code 1. It keys like MCX code 1 on
                // underlying id, expiry, rounded strike and option type.
                case 52:
                    {
                        strExchange = "SMX";
                        if (nInstrumentType == 1)
                        {
                            switch (nMsgCode)
                            {
                                case 1:
                                    {
                                        int nIdentifierOfTheUnderlying = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                        int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                        int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice));
                                        string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);

                                        strAlertKey = strAlertKey + "|" + nIdentifierOfTheUnderlying + "|" + nContractExpiry + "|" + nStrikePrice + "|" + strOptionType;

                                        if (-1 == TickerPlant_SMX.CSMXFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nIdentifierOfTheUnderlying, nContractExpiry, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, ref strScripKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CSMXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                            return -1;
                                        }
                                        break;
                                    }
                            }
                        }
                        break;
                    }
                // Segment 10, labelled DGCX: type 1 code 1 keys like MCX and builds its scrip key
                // with TickerPlant_MCX.CMCXFAOTouchlineDetail. Type 2 handles only message code 7.
                case 10:
                    {
                        strExchange = "DGCX";
                        if (nInstrumentType == 1)
                        {
                            switch (nMsgCode)
                            {
                                case 1:
                                    {
                                        int nIdentifierOfTheUnderlying = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                        int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                        int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice));
                                        string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);

                                        strAlertKey = strAlertKey + "|" + nIdentifierOfTheUnderlying + "|" + nContractExpiry + "|" + nStrikePrice + "|" + strOptionType;

                                        if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nIdentifierOfTheUnderlying, nContractExpiry, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, ref strScripKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CDGCXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                            return -1;
                                        }
                                        break;
                                    }
                            }
                        }
                        else if (nInstrumentType == 2)
                        {
                            switch (nMsgCode)
                            {
                                case 7:
                                    {
                                        byte[] btUniqueIdentifier = f_objCommonFeedDataInfo.m_btUniqueIdentifier_DGCX;
                                        byte[] btSymbol = f_objCommonFeedDataInfo.m_btSymbol;

                                        // Both fields go through
                                        // RemoveTrailingNullCharAndHandleSingleQoute instead of
                                        // RemoveTrailingNullChar. A stored alert key must have
                                        // been built with the same conversion to match.
                                        strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(btUniqueIdentifier) + "|" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(btSymbol);

                                        if (-1 == TickerPlant_DGCX.CDGCXFNOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, btUniqueIdentifier, btSymbol, ref strScripKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CDGCXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                            return -1;
                                        }
                                        break;
                                    }
                            }
                        }
                        break;
                    }
                // Segment 54, labelled LIFFE: type 1 keys on the exchange symbol, and any other
                // type empties the key.
                case 54:
                    {
                        strExchange = "LIFFE";

                        if (nInstrumentType == 1)
                        {
                            string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                            strAlertKey = strAlertKey + "|" + strSecurityId;

                            if (-1 == TickerPlant_LIFFE.CLIFFEFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CLIFFEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                return -1;
                            }
                        }
                        else
                        {
                            strAlertKey = "";
                        }
                        break;
                    }
                // Segment 55, labelled GBOT: type 1 code 1 keys like MCX code 1, and code 3 (not
                // code 2 as on MCX) builds only an index scrip key.
                case 55:
                    {
                        strExchange = "GBOT";

                        switch (nInstrumentType)
                        {
                            case 1:	//GBOTFO
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                int nIdentifierOfTheUnderlying = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                                int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                                int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice));
                                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);

                                                strAlertKey = strAlertKey + "|" + nIdentifierOfTheUnderlying + "|" + nContractExpiry + "|" + nStrikePrice + "|" + strOptionType;

                                                if (-1 == TickerPlant_GBOT.CGBOTFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nIdentifierOfTheUnderlying, nContractExpiry, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CGBOTFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 3:
                                            {
                                                if (-1 == TickerPlant_GBOT.CGBOTIndexInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CGBOTIndexInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 56, labelled BFX, mirrors GBOT: code 1 keys on underlying id, expiry,
                // strike and option type, and code 3 uses the index class with no extra key
                // fields.
                case 56:
                    {
                        strExchange = "BFX";

                        switch (nInstrumentType)
                        {
                            case 1:	//BFXFO
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                int nIdentifierOfTheUnderlying = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                                int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                                int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice));
                                                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);

                                                strAlertKey = strAlertKey + "|" + nIdentifierOfTheUnderlying + "|" + nContractExpiry + "|" + nStrikePrice + "|" + strOptionType;

                                                if (-1 == TickerPlant_BFX.CBFXFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nIdentifierOfTheUnderlying, nContractExpiry, nStrikePrice, f_objCommonFeedDataInfo.m_btOptionType, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CBFXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 3:
                                            {
                                                if (-1 == TickerPlant_BFX.CBFXIndexInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CBFXIndexInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }

                // Segment 36, labelled BSE-CUR. Type 1 keys on asset token, instrument name,
                // symbol, contract expiry, strike ×10000 and option type. Type 7 keys on asset
                // token, m_nExpiryDate, strike ×100 and option type, and also sets
                // m_bIsTotalVolBlock.
                case 36:
                    {
                        strExchange = "BSE-CUR";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    {
                                        // Common message
                                        int nAssetToken = f_objCommonFeedDataInfo.m_nAssetToken;
                                        int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                        // For example, a strike of 74.5 becomes 745000 here, while
                                        // type 7 scales the same strike to 7450.
                                        int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice * 10000));

                                        byte[] btOptionType = f_objCommonFeedDataInfo.m_btOptionType;
                                        byte[] btInstrumentName = f_objCommonFeedDataInfo.m_btInstrumentName;
                                        byte[] btSymbol = f_objCommonFeedDataInfo.m_btSymbol;

                                        strAlertKey = strAlertKey + "|" + nAssetToken + "|" + CCommonFunctions.RemoveTrailingNullChar(btInstrumentName) + "|" + CCommonFunctions.RemoveTrailingNullChar(btSymbol) + "|" + nContractExpiry + "|" + nStrikePrice + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);

                                        if (-1 == TickerPlant_USE.CBCXFAOMarketPictureDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nAssetToken, btOptionType, btInstrumentName, btSymbol, nContractExpiry, nStrikePrice, ref strScripKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CBCXFAOMarketPictureDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                            return -1;
                                        }
                                        break;
                                    }
                                }

                            case 7:
                                {
                                    {
                                        int nAssetToken = Convert.ToInt32((f_objCommonFeedDataInfo.m_nAssetToken));
                                        string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                        CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrumentName);

                                        int nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                        int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice * 100));
                                        string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                        strAlertKey = strAlertKey + "|" + nAssetToken + "|" + nExpiryDate + "|" + nStrikePrice + "|" + strOptionType;

                                        // Same CreateKey class as type 1, but fed m_nExpiryDate
                                        // instead of m_nContractExpiry, together with the ×100
                                        // strike.
                                        if (-1 == TickerPlant_USE.CBCXFAOMarketPictureDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_nAssetToken, f_objCommonFeedDataInfo.m_btOptionType, f_objCommonFeedDataInfo.m_btInstrumentName, f_objCommonFeedDataInfo.m_btSymbol, nExpiryDate, nStrikePrice, ref strScripKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CBCXFAOMarketPictureDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                            return -1;
                                        }
                                        m_bIsTotalVolBlock = true;
                                        break;
                                    }
                                }
                        }
                        break;
                    }
                // Segment 64, labelled BSE-INX: type 1 rebuilds the alert key from scratch, and
                // type 7 repeats the BSE-CUR type 7 logic and class.
                case 64:
                    {
                        strExchange = "BSE-INX";
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    // Common message
                                    int nAssetToken = f_objCommonFeedDataInfo.m_nAssetToken;
                                    int nContractExpiry = f_objCommonFeedDataInfo.m_nContractExpiry;
                                    int nContractType = f_objCommonFeedDataInfo.m_nContractType;
                                    int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice));

                                    byte[] btOptionType = f_objCommonFeedDataInfo.m_btOptionType;
                                    byte[] btInstrument = f_objCommonFeedDataInfo.m_btInstrument;
                                    byte[] btSymbol = f_objCommonFeedDataInfo.m_btSymbol;

                                    // This key does not extend the base key. It reads
                                    // segment|type|code|contract type|asset
                                    // token|FTCode|symbol|instrument|expiry|strike|option type, so
                                    // FTCode moves to sixth place and the strike is only rounded.
                                    // Stored BSE-INX type 1 alert keys must follow this layout.
                                    strAlertKey = nSegmentId + "|" + nInstrumentType + "|" + nMsgCode + "|" + nContractType + "|" + nAssetToken + "|" + FTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(btSymbol) + "|" + CCommonFunctions.RemoveTrailingNullChar(btInstrument) + "|" + nContractExpiry + "|" + nStrikePrice + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);

                                    // In this CreateKey call, contract type and asset token come
                                    // before FTCode, unlike the argument order in every other
                                    // branch.
                                    if (-1 == TickerPlant_BSEINX.CBSEINXMarketPictureDetail.CreateKey(ExchangeCode, nInstrumentType, nContractType, nAssetToken, btSymbol, FTCode, btInstrument, nContractExpiry, nStrikePrice, btOptionType, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CBSEINXMarketPictureDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }

                            case 7:
                                {
                                    {
                                        int nAssetToken = Convert.ToInt32((f_objCommonFeedDataInfo.m_nAssetToken));
                                        string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                        CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrumentName);

                                        int nExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                        int nStrikePrice = Convert.ToInt32((f_objCommonFeedDataInfo.m_nStrikePrice * 100));
                                        string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                        strAlertKey = strAlertKey + "|" + nAssetToken + "|" + nExpiryDate + "|" + nStrikePrice + "|" + strOptionType;

                                        if (-1 == TickerPlant_USE.CBCXFAOMarketPictureDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_nAssetToken, f_objCommonFeedDataInfo.m_btOptionType, f_objCommonFeedDataInfo.m_btInstrumentName, f_objCommonFeedDataInfo.m_btSymbol, nExpiryDate, nStrikePrice, ref strScripKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CBCXFAOMarketPictureDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                            return -1;
                                        }
                                        m_bIsTotalVolBlock = true;
                                        break;
                                    }
                                }
                        }
                        break;
                    }
                // Segment 38, labelled ECOIND: type 2 keys on event header id, country name and
                // frequency name, and type 1 keys on the symbol.
                case 38:
                    {
                        strExchange = "ECOIND";

                        switch (nInstrumentType)
                        {
                            case 2:
                                {
                                    int nEventHeaderId = f_objCommonFeedDataInfo.m_nEventHeaderId;
                                    byte[] btEventCountryName = f_objCommonFeedDataInfo.m_btEventCountryName;
                                    byte[] btEventFrequencyName = f_objCommonFeedDataInfo.m_btEventFrequencyName;

                                    strAlertKey = strAlertKey + "|" + nEventHeaderId + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btEventCountryName) + "|" + CCommonFunctions.RemoveTrailingNullChar(btEventFrequencyName);

                                    if (-1 == TickerPlant_ECOIND.CECOINDWorldTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, nEventHeaderId, btEventCountryName, btEventFrequencyName, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CECOINDWorldTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    byte[] btSecurityID = f_objCommonFeedDataInfo.m_btSymbol;

                                    strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                    if (-1 == TickerPlant_ECOIND.CECOINDIndianTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, btSecurityID, ref strScripKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CECOINDIndianTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                        return -1;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 57, labelled DCE, follows the COMEX pattern: type 1 keys on the exchange
                // symbol and any other type empties the key.
                case 57:
                    {
                        strExchange = "DCE";

                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    {
                                        string strSecurityId = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);

                                        strAlertKey = strAlertKey + "|" + strSecurityId;

                                        if (-1 == TickerPlant_DCE.CDCEFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btExchangeSymbol, ref strScripKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CDCEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                            return -1;
                                        }
                                        break;
                                    }
                                }
                            default:
                                {
                                    strAlertKey = "";
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 59, labelled CSE: type 1 code 1 keys on the symbol, and code 2 builds
                // only an index scrip key.
                case 59:
                    {
                        strExchange = "CSE";
                        switch (nInstrumentType)
                        {
                            case 1:
                                {
                                    switch (nMsgCode)
                                    {
                                        case 1:
                                            {
                                                byte[] byBKey = f_objCommonFeedDataInfo.m_btSymbol;
                                                strAlertKey = strAlertKey + "|" + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                                if (-1 == TickerPlant_CSE.CCSEEQTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btSymbol, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCSEEQTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                        case 2:
                                            {
                                                if (-1 == TickerPlant_CSE.CCSEEQIndexInfo.CreateKey(ExchangeCode, nInstrumentType, FTCode, ref strScripKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CCSEEQIndexInfo.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                                    return -1;
                                                }
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Segment 60, labelled ACE: type 1 code 1 keys on the unique identifier and then
                // the symbol.
                case 60:
                    {
                        strExchange = "ACE";
                        if (nInstrumentType == 1)
                        {
                            switch (nMsgCode)
                            {
                                case 1:
                                    {
                                        string strUniqueID = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btUniqueIdentifier);
                                        string strsymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                        strAlertKey = strAlertKey + "|" + strUniqueID + "|" + strsymbol;

                                        if (-1 == TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(ExchangeCode, nInstrumentType, FTCode, f_objCommonFeedDataInfo.m_btUniqueIdentifier, f_objCommonFeedDataInfo.m_btSymbol, ref strScripKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "CACEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                            return -1;
                                        }
                                        break;
                                    }
                            }
                        }
                        break;
                    }
            }

            // Evaluation runs only when the branches left a non-empty key. A cleared key skips
            // straight to the return of 0.
            if (strAlertKey != "")
            {
                // Collects the reference keys of non-continuous alerts that fire. They are removed
                // after the loop rather than during enumeration.
                ArrayList hAlertKeys = new ArrayList();
                // A Hashtable enumerator fails once its table changes, so the loop walks a shallow
                // copy. The CAlertData objects are still shared with the original table.
                Hashtable hshTable = (Hashtable)m_objHashTableAlertData.Clone();
                System.Collections.IDictionaryEnumerator hashTableEnumerator = hshTable.GetEnumerator();
                // Collects the text of every alert that fires on this message, joined by a new
                // line and the word and. It feeds both the mails and the single pop-up.
                string strMsg = "";

                // alertInComing marks whether the current alert fired and is reset for each entry.
                // bIsAlertGenerated stays true once any alert has fired, and it decides whether a
                // pop-up appears.
                bool alertInComing = false;
                bool bIsAlertGenerated = false;
                // These carry over between loop passes. The pop-up label therefore uses the symbol
                // from the last alert that reached the evaluation step.
                string strSymbolInfo = "";
                double dLTP = 0;
                string pubTime = "";
                string alertCriteria = "";

                // Visits every stored alert and discards, through the key test, those meant for
                // other instruments. The cost therefore grows with the total number of alerts, not
                // with the alerts on this scrip.
                while (hashTableEnumerator.MoveNext())
                {
                    alertInComing = false;
                    TickerPlant_UI.CAlertData objData = (TickerPlant_UI.CAlertData)hashTableEnumerator.Value;

                    // Exact, case-sensitive string comparison with the key built above.
                    if (objData.m_strKey == strAlertKey)
                    {
                        // An alert whose id has no entry in m_objHashAlertBCastKeys is never
                        // evaluated here.
                        if (m_objHashAlertBCastKeys.ContainsKey(hashTableEnumerator.Key))
                        {
                            // A null flag means the alert has not yet seen a matching message. The
                            // first such message only arms it and compares nothing, so the
                            // earliest an alert can fire is on the second matching message.
                            if (m_objHashAlertBCastKeys[hashTableEnumerator.Key] == null)
                            {
                                m_objHashAlertBCastKeys[hashTableEnumerator.Key] = true;
                            }
                            else
                            {
                                // Inactive alerts are skipped with their state left untouched.
                                if (objData.m_bActive == true)
                                {
                                    // lAlertTriggeredAt holds the threshold and
                                    // lValueToCompareWith the live value, both as whole numbers in
                                    // one scaled unit. dLTP is the live value in display units and
                                    // is written to history and mail.
                                    long lAlertTriggeredAt = 0;
                                    Int64 lValueToCompareWith = 0;
                                    // Reminder alerts never fire here. Each matching message,
                                    // snapshots included, stores its event time under the alert's
                                    // reference key, replacing any earlier time, and then
                                    // ProcessAlertReminders is called to act on the stored times.
                                    if (objData.m_strEntity == "IN ADVANCE OF RELEASE")
                                    {
                                        if (!m_objHashAlertReminderValues.Contains(objData.m_strRefKey))
                                            m_objHashAlertReminderValues.Add(objData.m_strRefKey, f_objCommonFeedDataInfo.m_nEventTime);
                                        else
                                            m_objHashAlertReminderValues[objData.m_strRefKey] = f_objCommonFeedDataInfo.m_nEventTime;
                                        ProcessAlertReminders();
                                    }
                                    else if (!f_objCommonFeedDataInfo.m_bIsSnapShot)
                                    {
                                        // Snapshot messages never reach this branch, so neither ON
                                        // RELEASE nor any threshold comparison runs for them.
                                        if (objData.m_strEntity == "ON RELEASE")
                                        {
                                            // ON RELEASE fires on a live message that has a
                                            // non-zero last traded rate and an event time no later
                                            // than GetCurrentTime. It leaves the arm flag
                                            // untouched, so a continuous alert of this kind fires
                                            // on every such message.
                                            if (!f_objCommonFeedDataInfo.m_bIsSnapShot && f_objCommonFeedDataInfo.m_nLastTradeRate != 0 && f_objCommonFeedDataInfo.m_nEventTime <= TickerPlant_Common.CCommonFunctions.GetCurrentTime())
                                            {
                                                bIsAlertGenerated = true;
                                                alertInComing = true;
                                                if (objData.m_strMessage != "")
                                                {
                                                    // This assigns rather than appends, so any text
                                                    // collected from alerts visited earlier in the loop
                                                    // is dropped.
                                                    strMsg = objData.m_strMessage;
                                                }
                                                else
                                                {
                                                    strMsg = "On Release";
                                                }
                                                pubTime = objData.m_strPlacedTime;
                                            }
                                        }
                                        else
                                        {
                                            lAlertTriggeredAt = (Int64)(Convert.ToDouble(objData.m_strValue) * 100);
                                            pubTime = objData.m_strPlacedTime;
                                            // With the total-volume flag, only open-interest
                                            // entities are read. Every other entity hits continue,
                                            // which jumps to the next alert and skips both the
                                            // operator test and the history step.
                                            if (m_bIsTotalVolBlock)
                                            {
                                                switch (objData.m_strEntity)
                                                {
                                                    case "OPEN INTEREST":
                                                        {
                                                            // Undoes the ×100, so a stored 5000 becomes 500000
                                                            // and then 5000 again. The threshold is thus a plain
                                                            // contract count, and any decimals in the stored
                                                            // value are lost.
                                                            lAlertTriggeredAt = lAlertTriggeredAt / 100;
                                                            lValueToCompareWith = f_objCommonFeedDataInfo.m_nOpenInterest;
                                                            dLTP = lValueToCompareWith;
                                                            break;
                                                        }
                                                    case "CHANGE IN OI":
                                                        {
                                                            lAlertTriggeredAt = lAlertTriggeredAt / 100;
                                                            // Change in OI is the absolute difference between
                                                            // this message's open interest and the value stored
                                                            // for this alert at its previous matching message;
                                                            // 12000 stored and 11400 now gives 600. The stored
                                                            // value is then replaced and the alert re-armed, so
                                                            // it can fire again on the very next message.
                                                            if (m_objHashChangeInOI.ContainsKey(hashTableEnumerator.Key))
                                                            {
                                                                lValueToCompareWith = Math.Abs((int)m_objHashChangeInOI[hashTableEnumerator.Key] - f_objCommonFeedDataInfo.m_nOpenInterest);
                                                                dLTP = lValueToCompareWith;
                                                                m_objHashChangeInOI[hashTableEnumerator.Key] = f_objCommonFeedDataInfo.m_nOpenInterest;
                                                                m_objHashAlertBCastKeys[hashTableEnumerator.Key] = true;
                                                            }
                                                            else
                                                            {
                                                                // The first message for this alert only records the
                                                                // baseline. The live value stays 0, and that is what
                                                                // the operator test compares against this time.
                                                                m_objHashChangeInOI.Add(hashTableEnumerator.Key, f_objCommonFeedDataInfo.m_nOpenInterest);
                                                            }
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            continue;
                                                        }
                                                }
                                            }
                                            else
                                            {
                                                // Normal evaluation: each entity picks its live
                                                // field and scales it. An entity not listed here
                                                // leaves the live value at 0 and the threshold at
                                                // the stored value × 100 for the operator test.
                                                switch (objData.m_strEntity)
                                                {
                                                    case "LAST TRADED PRICE":
                                                        {
                                                            // For segment 64, m_nPriceMultiplier acts as a
                                                            // decimal exponent: the display value is rate ÷
                                                            // 10^multiplier, so rate 123450 with multiplier 2
                                                            // shows 1234.5. With a non-zero multiplier the
                                                            // threshold is the stored value merely rounded, so
                                                            // it is compared in the feed's raw units (123450 in
                                                            // that example).
                                                            if (nSegmentId == 64) //For BSE-INX Divide Result by 10 decimal
                                                            {
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_nLastTradeRate;
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                                if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                                {
                                                                    lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue)));
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                                }
                                                            }
                                                            else  //All Other Exchanges Divide Result by 100
                                                            {
                                                                // Other segments show rate ÷ 100 unless a multiplier
                                                                // is set. With a multiplier, the rate is multiplied
                                                                // by it and the threshold is rounded from value ÷
                                                                // multiplier.
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_nLastTradeRate;
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) / 100.0;
                                                                if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                                {
                                                                    // 1 / m_nPriceMultiplier is computed only inside the
                                                                    // non-zero test, so no division by zero reaches the
                                                                    // threshold. With 0.0001, a stored 250.5 becomes
                                                                    // 2505000 and matches a rate of 2505000, which shows
                                                                    // as 250.5.
                                                                    lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue) * (1 / f_objCommonFeedDataInfo.m_nPriceMultiplier)));
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    // BID repeats the last-price scaling with the buy
                                                    // rate of the first m_objBestBuySell entry, so that
                                                    // array must hold at least one entry.
                                                    case "BID":
                                                        {
                                                            if (nSegmentId == 64) //For BSE-INX Divide Result by 10 decimal
                                                            {
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate;
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                                if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                                {
                                                                    lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue)));
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                                }
                                                            }
                                                            else  //All Other Exchanges Divide Result by 100
                                                            {
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate;
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) / 100.0;
                                                                if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                                {
                                                                    lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue) * (1 / f_objCommonFeedDataInfo.m_nPriceMultiplier)));
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case "ASK":
                                                        {
                                                            if (nSegmentId == 64) //For BSE-INX Divide Result by 10 decimal
                                                            {
                                                                // ASK uses the sell rate of the same first depth
                                                                // entry, with identical scaling.
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate;
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                                if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                                {
                                                                    lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue)));
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                                }
                                                            }
                                                            else  //All Other Exchanges Divide Result by 100
                                                            {
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate;
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) / 100.0;
                                                                if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                                {
                                                                    lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue) * (1 / f_objCommonFeedDataInfo.m_nPriceMultiplier)));
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    // FORECAST reads the event forecast with the
                                                    // non-BSE-INX scaling for every segment, segment 64
                                                    // included.
                                                    case "FORECAST":
                                                        {
                                                            lValueToCompareWith = f_objCommonFeedDataInfo.m_nEventForecast;
                                                            dLTP = Convert.ToDouble(lValueToCompareWith) / 100.0;
                                                            if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                            {
                                                                lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue) * (1 / f_objCommonFeedDataInfo.m_nPriceMultiplier)));
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                            }
                                                            break;

                                                        }
                                                    case "CHANGE IN OI":
                                                        {
                                                            // Segments 4, 9 and 35 read no value here. Those
                                                            // segments set m_bIsTotalVolBlock on some message
                                                            // codes, and change in OI for those codes is handled
                                                            // in the total-volume branch above. Other segments
                                                            // track the difference as that branch does.
                                                            switch (nSegmentId)
                                                            {
                                                                case 4:
                                                                case 9:
                                                                case 35:
                                                                    {
                                                                        break;
                                                                    }
                                                                default:
                                                                    {
                                                                        lAlertTriggeredAt = lAlertTriggeredAt / 100;
                                                                        if (m_objHashChangeInOI.ContainsKey(hashTableEnumerator.Key))
                                                                        {
                                                                            lValueToCompareWith = Math.Abs((int)m_objHashChangeInOI[hashTableEnumerator.Key] - f_objCommonFeedDataInfo.m_nOpenInterest);
                                                                            // Here the difference is displayed divided by 100,
                                                                            // whereas the total-volume branch displays it
                                                                            // unscaled. The comparison itself still uses the
                                                                            // undivided difference against threshold ÷ 100.
                                                                            dLTP = Convert.ToDouble(lValueToCompareWith) / 100.0;
                                                                            m_objHashChangeInOI[hashTableEnumerator.Key] = f_objCommonFeedDataInfo.m_nOpenInterest;
                                                                            m_objHashAlertBCastKeys[hashTableEnumerator.Key] = true;
                                                                        }
                                                                        else
                                                                        {
                                                                            m_objHashChangeInOI.Add(hashTableEnumerator.Key, f_objCommonFeedDataInfo.m_nOpenInterest);
                                                                        }
                                                                        break;
                                                                    }
                                                            }
                                                            break;
                                                        }
                                                    // HIGH PRICE and LOW PRICE apply the two LAST TRADED
                                                    // PRICE scalings to m_nHighRate and m_nLowRate.
                                                    case "HIGH PRICE":
                                                        {
                                                            if (nSegmentId == 64) //For BSE-INX Divide Result by 10 decimal
                                                            {
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_nHighRate;
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                                if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                                {
                                                                    lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue)));
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                                }
                                                            }
                                                            else  //All Other Exchanges Divide Result by 100
                                                            {
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_nHighRate;
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) / 100.0;
                                                                if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                                {
                                                                    lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue) * (1 / f_objCommonFeedDataInfo.m_nPriceMultiplier)));
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case "LOW PRICE":
                                                        {

                                                            if (nSegmentId == 64) //For BSE-INX Divide Result by 10 decimal
                                                            {
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_nLowRate;
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                                if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                                {
                                                                    lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue)));
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) / Math.Pow(10, f_objCommonFeedDataInfo.m_nPriceMultiplier);
                                                                }
                                                            }
                                                            else  //All Other Exchanges Divide Result by 100
                                                            {
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_nLowRate;
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) / 100.0;
                                                                if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                                {
                                                                    lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue) * (1 / f_objCommonFeedDataInfo.m_nPriceMultiplier)));
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case "NET CHANGE":
                                                        {
                                                            // CCIL net change prefers the message's own
                                                            // m_nCCILNetChange and falls back to last rate minus
                                                            // previous close when that field is 0. The display
                                                            // value is the raw change times the multiplier,
                                                            // while the threshold keeps its default of value ×
                                                            // 100.
                                                            if ((nSegmentId == (short)CCommonConstants.InfoFeedSegmentId.CCIL))
                                                            {
                                                                if (f_objCommonFeedDataInfo.m_nCCILNetChange != 0)
                                                                {
                                                                    // Convert.ToInt64 rounds a fractional net change to
                                                                    // the nearest whole number, with halves going to the
                                                                    // even neighbour.
                                                                    lValueToCompareWith = Convert.ToInt64(f_objCommonFeedDataInfo.m_nCCILNetChange);
                                                                }
                                                                else
                                                                {
                                                                    lValueToCompareWith = f_objCommonFeedDataInfo.m_nLastTradeRate - f_objCommonFeedDataInfo.m_nPreviousCloseRate;
                                                                }
                                                                dLTP = Convert.ToDouble(lValueToCompareWith) * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                            }
                                                            else
                                                            {
                                                                // Elsewhere, net change is last rate minus previous
                                                                // close in raw units; 10250 − 10000 = 250, which
                                                                // shows as 2.5 without a multiplier. A negative
                                                                // change stays negative, so a stored −2 (−200) is
                                                                // compared signed.
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_nLastTradeRate - f_objCommonFeedDataInfo.m_nPreviousCloseRate;
                                                                if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                                {
                                                                    lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue) * (1 / f_objCommonFeedDataInfo.m_nPriceMultiplier)));
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                                }
                                                                else
                                                                {
                                                                    dLTP = Convert.ToDouble(lValueToCompareWith) / 100.00;
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    // Same segment split as CHANGE IN OI: segments 4, 9
                                                    // and 35 read nothing here, and the others compare
                                                    // open interest against threshold ÷ 100 and display
                                                    // it unscaled.
                                                    case "OPEN INTEREST":
                                                        {
                                                            switch (nSegmentId)
                                                            {
                                                                case 4:
                                                                case 9:
                                                                case 35:
                                                                    {
                                                                        break;
                                                                    }
                                                                default:
                                                                    {
                                                                        // A stored 750 becomes 75000 by default and 750
                                                                        // again here, so the comparison is in whole
                                                                        // contracts.
                                                                        lAlertTriggeredAt = lAlertTriggeredAt / 100;
                                                                        lValueToCompareWith = f_objCommonFeedDataInfo.m_nOpenInterest;
                                                                        dLTP = lValueToCompareWith;
                                                                        break;
                                                                    }
                                                            }
                                                            break;
                                                        }
                                                    case "PERCENTAGE CHANGE":
                                                        {
                                                            // Convert in 4 digit Integer
                                                            if (f_objCommonFeedDataInfo.m_nPreviousCloseRate == 0)
                                                            {
                                                                // A zero previous close cannot give a percentage, so
                                                                // the alert is skipped for this message with its
                                                                // flag unchanged.
                                                                continue;
                                                            }
                                                            // Percentage in hundredths, truncated, built from
                                                            // m_nCloseRate rather than the last traded rate:
                                                            // close 10500 against previous close 10000 gives
                                                            // (500 ÷ 10000) × 10000 = 500, shown as 5. The
                                                            // default threshold uses the same unit, so a stored
                                                            // 5 becomes 500.
                                                            lValueToCompareWith = (Int32)(((double)(f_objCommonFeedDataInfo.m_nCloseRate - f_objCommonFeedDataInfo.m_nPreviousCloseRate) / (double)(f_objCommonFeedDataInfo.m_nPreviousCloseRate)) * 100 * 100);
                                                            dLTP = Convert.ToDouble(lValueToCompareWith) / 100.0;
                                                            break;
                                                        }
                                                    // Tick volume is the absolute change in traded
                                                    // volume since this alert's previous matching
                                                    // message; 10000 then 10750 gives 750. A stored 500
                                                    // becomes 500 after ÷100, so a > alert fires. The
                                                    // first message only stores the baseline, and each
                                                    // later one re-arms the alert.
                                                    case "TICK VOLUME":
                                                        {
                                                            lAlertTriggeredAt = lAlertTriggeredAt / 100;
                                                            if (m_objHashTicKVolume.ContainsKey(hashTableEnumerator.Key))
                                                            {
                                                                lValueToCompareWith = Math.Abs((int)m_objHashTicKVolume[hashTableEnumerator.Key] - f_objCommonFeedDataInfo.m_nTradedVolume);
                                                                dLTP = lValueToCompareWith;
                                                                m_objHashTicKVolume[hashTableEnumerator.Key] = f_objCommonFeedDataInfo.m_nTradedVolume;
                                                                m_objHashAlertBCastKeys[hashTableEnumerator.Key] = true;
                                                            }
                                                            else
                                                            {
                                                                m_objHashTicKVolume.Add(hashTableEnumerator.Key, f_objCommonFeedDataInfo.m_nTradedVolume);
                                                            }
                                                            break;
                                                        }
                                                    case "TOTAL TRADED VOLUME":
                                                        {
                                                            // Total traded volume is compared as a plain count
                                                            // against threshold ÷ 100. CCIL reads its own volume
                                                            // field through Convert.ToInt64.
                                                            if ((nSegmentId == (short)CCommonConstants.InfoFeedSegmentId.CCIL))
                                                            {
                                                                lAlertTriggeredAt = lAlertTriggeredAt / 100;
                                                                lValueToCompareWith = Convert.ToInt64(f_objCommonFeedDataInfo.m_nTradedVolume_CCIL);
                                                            }
                                                            else
                                                            {
                                                                lAlertTriggeredAt = lAlertTriggeredAt / 100;
                                                                lValueToCompareWith = f_objCommonFeedDataInfo.m_nTradedVolume;
                                                            }
                                                            dLTP = (Int64)lValueToCompareWith;
                                                            break;
                                                        }
                                                    case "TRADED VALUE":
                                                        {
                                                            // MCX uses total turnover and other exchanges use
                                                            // traded value. Both are truncated to Int64 before
                                                            // the comparison.
                                                            if ((nSegmentId == (short)CCommonConstants.InfoFeedSegmentId.MCX))
                                                            {
                                                                lValueToCompareWith = (Int64)f_objCommonFeedDataInfo.m_nTotalTurnover;
                                                            }
                                                            else
                                                            {
                                                                lValueToCompareWith = (Int64)f_objCommonFeedDataInfo.m_nTradedValue;
                                                            }
                                                            // Turnover is shown ÷ 100, or × multiplier when a
                                                            // multiplier is set, in which case the threshold is
                                                            // recomputed from the multiplier as well.
                                                            dLTP = (Int64)lValueToCompareWith / 100.0;
                                                            if (f_objCommonFeedDataInfo.m_nPriceMultiplier != 0)
                                                            {
                                                                lAlertTriggeredAt = Convert.ToInt64(Math.Round(Convert.ToDouble(objData.m_strValue) * (1 / f_objCommonFeedDataInfo.m_nPriceMultiplier)));
                                                                dLTP = (Int64)lValueToCompareWith * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                            }
                                                            break;
                                                        }
                                                }
                                            }
                                            // Operator test with the per-alert arm flag. An armed
                                            // alert fires when its condition holds and is then
                                            // disarmed; a disarmed alert is re-armed once the
                                            // condition stops holding. A rising price therefore
                                            // fires a > alert once when it crosses the threshold,
                                            // and again only after falling back and crossing
                                            // again. An operator not listed here does nothing.
                                            switch (objData.m_strOperator)
                                            {
                                                case "=":
                                                    {
                                                        // The flag cannot be null here, because a null flag
                                                        // took the arming branch earlier; the cast unboxes
                                                        // it.
                                                        if ((bool)m_objHashAlertBCastKeys[hashTableEnumerator.Key])
                                                        {
                                                            // Equality is tested on scaled integers. A stored
                                                            // 250.5 fires only when the live value is exactly
                                                            // 25050, or exactly 2505000 with a 0.0001
                                                            // multiplier.
                                                            if (lAlertTriggeredAt == lValueToCompareWith)
                                                            {
                                                                // Disarming first stops later messages carrying the
                                                                // same value from firing again until the value moves
                                                                // away.
                                                                m_objHashAlertBCastKeys[hashTableEnumerator.Key] = false;
                                                                bIsAlertGenerated = true;
                                                                alertInComing = true;
                                                                // When text from an earlier alert already exists,
                                                                // this alert's line is prefixed with and. Without a
                                                                // custom message, the text entity operator value is
                                                                // used instead.
                                                                if (strMsg != "")
                                                                {
                                                                    if (objData.m_strMessage != "")
                                                                    {
                                                                        strMsg = strMsg + "\n" + "and " + objData.m_strMessage;
                                                                    }
                                                                    else
                                                                    {
                                                                        strMsg = strMsg + "\n" + "and " + objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (objData.m_strMessage != "")
                                                                    {
                                                                        strMsg = strMsg + "\n" + objData.m_strMessage;
                                                                    }
                                                                    else
                                                                    {
                                                                        // The first line starts with a new line and a space,
                                                                        // and the pop-up later turns every new line into a
                                                                        // space.
                                                                        strMsg = strMsg + "\n " + objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                                    }
                                                                }
                                                                // Read straight after by this alert's history row
                                                                // and mail.
                                                                alertCriteria = objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                            }
                                                        }
                                                        else if (lAlertTriggeredAt != lValueToCompareWith)
                                                        {
                                                            // A disarmed alert whose value is now unequal is
                                                            // re-armed, so a later return to the exact value
                                                            // fires again.
                                                            m_objHashAlertBCastKeys[hashTableEnumerator.Key] = true;
                                                        }
                                                        break;
                                                    }
                                                // > fires when the threshold is below the live
                                                // value, that is when value > threshold. Against
                                                // 25050, a value of 25051 fires and 25050 does not,
                                                // and the alert re-arms once the value is back at or
                                                // below 25050.
                                                case ">":
                                                    {
                                                        if ((bool)m_objHashAlertBCastKeys[hashTableEnumerator.Key])
                                                        {
                                                            if (lAlertTriggeredAt < lValueToCompareWith)
                                                            {
                                                                m_objHashAlertBCastKeys[hashTableEnumerator.Key] = false;
                                                                bIsAlertGenerated = true;
                                                                alertInComing = true;
                                                                if (strMsg != "")
                                                                {
                                                                    if (objData.m_strMessage != "")
                                                                    {
                                                                        strMsg = strMsg + "\n" + "and " + objData.m_strMessage;
                                                                    }
                                                                    else
                                                                    {
                                                                        strMsg = strMsg + "\n" + "and " + objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (objData.m_strMessage != "")
                                                                    {
                                                                        strMsg = strMsg + "\n" + objData.m_strMessage;
                                                                    }
                                                                    else
                                                                    {
                                                                        strMsg = strMsg + "\n " + objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                                    }
                                                                }
                                                                alertCriteria = objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                            }
                                                        }
                                                        else if (lAlertTriggeredAt >= lValueToCompareWith)
                                                        {
                                                            m_objHashAlertBCastKeys[hashTableEnumerator.Key] = true;
                                                        }
                                                        break;
                                                    }
                                                // >= fires when value ≥ threshold and re-arms only
                                                // once the value drops strictly below it.
                                                case ">=":
                                                    {
                                                        if ((bool)m_objHashAlertBCastKeys[hashTableEnumerator.Key])
                                                        {
                                                            if (lAlertTriggeredAt <= lValueToCompareWith)
                                                            {
                                                                m_objHashAlertBCastKeys[hashTableEnumerator.Key] = false;
                                                                bIsAlertGenerated = true;
                                                                alertInComing = true;
                                                                if (strMsg != "")
                                                                {
                                                                    if (objData.m_strMessage != "")
                                                                    {
                                                                        strMsg = strMsg + "\n" + "and " + objData.m_strMessage;
                                                                    }
                                                                    else
                                                                    {
                                                                        strMsg = strMsg + "\n" + "and " + objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (objData.m_strMessage != "")
                                                                    {
                                                                        strMsg = strMsg + "\n" + objData.m_strMessage;
                                                                    }
                                                                    else
                                                                    {
                                                                        strMsg = strMsg + "\n " + objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                                    }
                                                                }
                                                                alertCriteria = objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                            }
                                                        }
                                                        else if (lAlertTriggeredAt > lValueToCompareWith)
                                                        {
                                                            m_objHashAlertBCastKeys[hashTableEnumerator.Key] = true;
                                                        }
                                                        break;
                                                    }
                                                // < fires when value < threshold, for example 25049
                                                // against 25050, and re-arms once value ≥ threshold.
                                                case "<":
                                                    {
                                                        if ((bool)m_objHashAlertBCastKeys[hashTableEnumerator.Key])
                                                        {
                                                            if (lAlertTriggeredAt > lValueToCompareWith)
                                                            {
                                                                m_objHashAlertBCastKeys[hashTableEnumerator.Key] = false;
                                                                bIsAlertGenerated = true;
                                                                alertInComing = true;
                                                                if (strMsg != "")
                                                                {
                                                                    if (objData.m_strMessage != "")
                                                                    {
                                                                        strMsg = strMsg + "\n" + "and " + objData.m_strMessage;
                                                                    }
                                                                    else
                                                                    {
                                                                        strMsg = strMsg + "\n" + "and " + objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (objData.m_strMessage != "")
                                                                    {
                                                                        strMsg = strMsg + "\n" + objData.m_strMessage;
                                                                    }
                                                                    else
                                                                    {
                                                                        strMsg = strMsg + "\n " + objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                                    }
                                                                }
                                                                alertCriteria = objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                            }
                                                        }
                                                        else if (lAlertTriggeredAt <= lValueToCompareWith)
                                                        {
                                                            m_objHashAlertBCastKeys[hashTableEnumerator.Key] = true;
                                                        }
                                                        break;
                                                    }
                                                // <= fires when value ≤ threshold and re-arms once
                                                // the value rises strictly above it.
                                                case "<=":
                                                    {
                                                        if ((bool)m_objHashAlertBCastKeys[hashTableEnumerator.Key])
                                                        {
                                                            if (lAlertTriggeredAt >= lValueToCompareWith)
                                                            {
                                                                m_objHashAlertBCastKeys[hashTableEnumerator.Key] = false;
                                                                bIsAlertGenerated = true;
                                                                alertInComing = true;
                                                                if (strMsg != "")
                                                                {
                                                                    if (objData.m_strMessage != "")
                                                                    {
                                                                        strMsg = strMsg + "\n" + "and " + objData.m_strMessage;
                                                                    }
                                                                    else
                                                                    {
                                                                        strMsg = strMsg + "\n" + "and " + objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (objData.m_strMessage != "")
                                                                    {
                                                                        strMsg = strMsg + "\n" + objData.m_strMessage;
                                                                    }
                                                                    else
                                                                    {
                                                                        strMsg = strMsg + "\n " + objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                                    }
                                                                }
                                                                alertCriteria = objData.m_strEntity + " " + objData.m_strOperator + " " + objData.m_strValue;
                                                            }
                                                        }
                                                        else if (lAlertTriggeredAt < lValueToCompareWith)
                                                        {
                                                            m_objHashAlertBCastKeys[hashTableEnumerator.Key] = true;
                                                        }
                                                        break;
                                                    }
                                            }
                                        }
                                        // Updated for every evaluated alert, whether it fired or
                                        // not.
                                        strSymbolInfo = objData.m_strSymbolInfo;
                                        if (alertInComing)
                                        {
                                            // Non-continuous alerts are queued for removal.
                                            // Continuous ones stay and can fire again once
                                            // re-armed.
                                            if (!objData.m_bContinous)
                                            {
                                                hAlertKeys.Add(objData.m_strRefKey);
                                            }
                                            // One history row per fired alert, holding exchange
                                            // label, symbol, message, matched value, criteria,
                                            // continuity, publishing time and the time the alert
                                            // was placed.
                                            CAlertHistoryInfo objAlertHisInfo = new CAlertHistoryInfo();
                                            objAlertHisInfo.m_strExchange = strExchange;
                                            objAlertHisInfo.m_strSymbolInfo = strSymbolInfo;
                                            // ON RELEASE rows carry an empty matched value and
                                            // fixed criteria text, because no comparison value
                                            // exists for them.
                                            if (objData.m_strEntity == "ON RELEASE")
                                            {
                                                objAlertHisInfo.m_strMessage = objData.m_strMessage;
                                                objAlertHisInfo.m_strMatchedValue = "";
                                                objAlertHisInfo.m_strCriteria = "On Release";
                                            }
                                            else
                                            {
                                                objAlertHisInfo.m_strMessage = objData.m_strMessage;
                                                // dLTP.ToString uses the current culture's number
                                                // format, for example 250.5 or 250,5.
                                                objAlertHisInfo.m_strMatchedValue = dLTP.ToString();
                                                objAlertHisInfo.m_strCriteria = alertCriteria;
                                            }
                                            if (objData.m_bContinous)
                                            {
                                                objAlertHisInfo.m_strIsContinous = "Yes";
                                            }
                                            else
                                            {
                                                objAlertHisInfo.m_strIsContinous = "No";
                                            }
                                            // Matched time is the message's publishing time, not
                                            // the time of processing.
                                            objAlertHisInfo.m_objMatchedTime = publishingDateTime.ToString();
                                            objAlertHisInfo.m_strPlacedTime = pubTime;
                                            // A history window that exists and is visible gets the
                                            // row immediately. Otherwise the row is only kept in
                                            // m_objHashTableAlertHistory.
                                            if ((object)m_objFrmAlertHistory != null)
                                            {
                                                if (m_objFrmAlertHistory.Visible == true)
                                                {
                                                    m_objFrmAlertHistory.AddItemInListView(objAlertHisInfo);
                                                }
                                            }
                                            // The row is a new object used as its own key, so this
                                            // check blocks duplicates only if CAlertHistoryInfo
                                            // compares equal by content.
                                            if (!(m_objHashTableAlertHistory.ContainsKey(objAlertHisInfo) == true))
                                            {
                                                m_objHashTableAlertHistory.Add(objAlertHisInfo, objAlertHisInfo);
                                            }

                                            // One mail per fired alert. strMsg here holds the text
                                            // of every alert fired so far in this loop, while the
                                            // last argument is this alert's own message.
                                            CallMailSenderMethod(strExchange, strSymbolInfo, strMsg, alertCriteria, (objAlertHisInfo.m_strMatchedValue.ToString()), objData.m_strMessage.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // After the loop, a single pop-up summarises every alert that this message fired.
                if (bIsAlertGenerated)
                {
                    // The label reads exchange, a space and the symbol info, and every new line in
                    // the message text is replaced by a space.
                    strSymbolInfo = strExchange + " " + strSymbolInfo;
                    strMsg = strMsg.Replace("\n", " ");
                    TickerPlant_UI.CFrmAlertPopUp objFrmAlertPopUp = new TickerPlant_UI.CFrmAlertPopUp();
                    // Pop-ups stack upward from the bottom-right corner of the primary screen's
                    // working area, one height per open pop-up: with bottom 1040 and height 120,
                    // the tops sit at 920, 800 and 680. When three are already listed, the oldest
                    // is closed and the new one takes the top slot.
                    if (TickerPlant_UI.CUIFunctions.AlertPopUpWindows.Count == 0)
                    {
                        objFrmAlertPopUp.Location = new Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - objFrmAlertPopUp.Width, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom - objFrmAlertPopUp.Height);
                    }
                    else if (TickerPlant_UI.CUIFunctions.AlertPopUpWindows.Count == 1)
                    {
                        objFrmAlertPopUp.Location = new Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - objFrmAlertPopUp.Width, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom - (objFrmAlertPopUp.Height * 2));
                    }
                    else if (TickerPlant_UI.CUIFunctions.AlertPopUpWindows.Count == 2)
                    {
                        objFrmAlertPopUp.Location = new Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - objFrmAlertPopUp.Width, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom - (objFrmAlertPopUp.Height * 3));
                    }
                    else
                    {
                        // Entry 0 is the oldest, because new pop-ups are appended at the end of
                        // AlertPopUpWindows.
                        TickerPlant_UI.CFrmAlertPopUp objAlertPopUp = (TickerPlant_UI.CFrmAlertPopUp)TickerPlant_UI.CUIFunctions.AlertPopUpWindows[0];
                        objAlertPopUp.Close();
                        objFrmAlertPopUp.Location = new Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - objFrmAlertPopUp.Width, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom - (objFrmAlertPopUp.Height * 3));
                    }
                    TickerPlant_UI.CUIFunctions.AlertPopUpWindows.Add(objFrmAlertPopUp);
                    // The time shown is the message's publishing time, in the UI's configured time
                    // format.
                    objFrmAlertPopUp.DisplayMessage(strSymbolInfo, strMsg, publishingDateTime.ToString(TickerPlant_UI.CUIFunctions.TimeFormat));
                }

                // Removal runs after the loop and the pop-up, so alerts that fired are reported
                // before they disappear.
                if (hAlertKeys.Count > 0)
                {
                    foreach (string str in hAlertKeys)
                    {
                        // Drops the alert itself; Hashtable.Remove on a missing key does nothing.
                        m_objHashTableAlertData.Remove(str);
                        // m_objAlertInfoHashTable counts alerts per scrip key, and each removed
                        // alert decrements the count for this message's strScripKey. An entry for
                        // that key must exist, or the unboxing cast throws.
                        int count = (int)m_objAlertInfoHashTable[strScripKey];
                        // At count 1 this is the scrip's last alert, so the scrip goes to
                        // ProcessAlertDelete instead of being decremented to 0. For example, a
                        // count of 3 becomes 2, while a count of 1 triggers the delete.
                        if (count == 1)
                        {
                            ArrayList hAlertDeleteKeys = new ArrayList();
                            hAlertDeleteKeys.Add(strScripKey);
                            if (-1 == ProcessAlertDelete(hAlertDeleteKeys))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAlertMessage()", "ProcessAlertDelete() Failed.", (short)CErrorLog.LogType.APP_ERROR_LOG);
                                // A failed delete returns -1 after the pop-up and mails have gone
                                // out and after earlier keys in hAlertKeys have been removed.
                                return -1;
                            }
                        }
                        else
                        {
                            m_objAlertInfoHashTable[strScripKey] = count - 1;
                        }
                        // Removing the arm flag means that an alert re-added under the same id is
                        // not evaluated until it has a new flag entry.
                        m_objHashAlertBCastKeys.Remove(str);
                    }
                }
            }

            // 0 also covers messages that matched no alert or whose key was cleared.
            return 0;
        }
    }
}
