/*
 * Handles events raised by the get-quote form, the toolbar, the news and login forms, the user
 * status form, the workspace manager and the worksheet tab control, all inside the terminal's main
 * MDI window. The largest handler reads a pipe-separated scrip key, picks a data-info object by
 * instrument type and market segment, and has that object fill the caller's quote structure
 * through a ref parameter. The others pass work on to shared helpers: menu updates, zlib
 * decompression, symbol lookup and applying a workspace. The last handler closes open windows and
 * then drops a worksheet's bookkeeping entries when its file is gone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Web;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_MCX_SE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_DGCX;
using TickerPlant_NMCE;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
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
using System.Data;
using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Event Handlers

        /// <summary>
        /// Fills f_objGetQuoteInfo for the scrip named by f_strKey. The key is split on '|'; fields
        /// 0 to 2 are always the instrument type, market segment and market type, and the later
        /// fields depend on the instrument. Each branch parses its own fields and calls one lookup,
        /// which writes into the ref structure and returns -1 on failure. A failure is logged and
        /// ends the handler. An unmatched instrument type or segment leaves the structure as it
        /// was.
        /// </summary>
        private void m_objFrmGetQuote_m_eventFillQuoteInfo(string f_strKey, ref CGetQuoteScripDataInfo f_objGetQuoteInfo)
        {
            // An empty key means there is no scrip to look up, so the structure is left untouched.
            // A null key is not caught here and would throw at the Split below.
            if (f_strKey == "")
                return;

            string[] Key;
            int nInstrumentType;
            int nMktType;
            int nMarketSegment;
            int nScripCode;
            int nExpiryDate;
            int nOptionType;
            string strStrikePrice;
            string strTerminalNumber;
            int nExpiry;
            int nInstrumentName;
            string strInstrumentName;
            string strNarration;
            string strISINNo;
            string strScripName;
            int nSeries;
            int nExpiryDay;
            string strProductCode;
            int nFutureOption;
            int nExpiryMonth;
            int nExpiryYear;
            byte btEntitlement;
            string strInternalCode;
            string strSymbolRoot;
            string strInstrumentCode;
            byte[] bTerminalNumber;
            byte[] bInstrumentName;
            byte[] bInstrumentCode;
            byte[] bProductCode;
            byte[] bSeries;
            byte[] bScripCode;
            byte[] bISINNo;
            // Example: "A|B|C|D" splits into four entries, Key[0] to Key[3]. Fields are taken by
            // fixed position, so a key with too few fields throws IndexOutOfRangeException. A
            // non-numeric field passed to Convert.ToInt32 throws FormatException. Neither is
            // caught in this handler.
            Key = f_strKey.Split('|');
            // These three leading fields drive both levels of the switch and are passed to every
            // lookup as its market type argument. The one exception is the BSEINXFUT branch, which
            // reassigns nMktType.
            nInstrumentType = Convert.ToInt32(Key[0]);
            nMarketSegment = Convert.ToInt32(Key[1]);
            nMktType = Convert.ToInt32(Key[2]);

            // There is no default case, so an instrument type not listed below falls through
            // without a lookup or a log entry.
            switch (nInstrumentType)
            {
                // The equity lookup needs only the market type; any fields after Key[2] are
                // ignored on this path.
                case (int)INSTRUMENTTYPE.EQUITY:
                    // A segment other than CAPMARKET returns silently, which differs from a failed
                    // lookup because nothing is logged.
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    if (-1 == m_objBSEDataInfo.GetBSEEQgetQuoteInfo(
                                nMktType, ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()", "GetBSEEQgetQuoteInfo() failed.",
                                            ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;
                // An MCX future key carries the scrip code, expiry date, expiry and terminal
                // number in fields 3 to 6.
                case (int)INSTRUMENTTYPE.MCXFUT:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    nScripCode = Convert.ToInt32(Key[3]);
                    nExpiryDate = Convert.ToInt32(Key[4]);
                    nExpiry = Convert.ToInt32(Key[5]);
                    bTerminalNumber = new byte[3];
                    // Encoding.ASCII.GetBytes returns an array as long as the string, and any
                    // non-ASCII character becomes '?'. The array passed on is therefore sized by
                    // the key text.
                    bTerminalNumber = System.Text.Encoding.ASCII.GetBytes(Key[6]);

                    if (-1 == m_objMCXDataInfo.GetMCXFAOGetQuoteScripDataInfo(
                                nMktType, nScripCode, nExpiryDate, nExpiry, bTerminalNumber,
                                ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetMCXFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;
                // This branch has no market segment check, so any segment value reaches the NCDEX
                // lookup. It reads fields 3 to 6 and 8, and Key[7] is not used.
                case (int)INSTRUMENTTYPE.NCDEXFUT:
                    strProductCode = Key[3].ToString();
                    nExpiryDate = Convert.ToInt32(Key[4]);
                    nExpiry = Convert.ToInt32(Key[5]);     // period
                    strInstrumentName = Key[6].ToString();
                    strTerminalNumber = Key[8].ToString();

                    if (-1 == m_objNCDEXDataInfo.GetNCDEXFAOGetQuoteScripDataInfo(
                                nMktType, strProductCode, nExpiryDate, nExpiry,
                                strInstrumentName, strTerminalNumber,
                                ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetNCDEXFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;

                // Index keys are routed by segment to one of three NSE lookups. Each lookup
                // expects a different field layout after Key[2].
                case (int)INSTRUMENTTYPE.INDEX:          // Index
                    switch (nMarketSegment)
                    {
                        // In the cash segment the lookup is keyed by a single text field, Key[3].
                        case (int)MARKETSEGMENT.CAPMARKET:   // equity
                            strNarration = Key[3].ToString();
                            if (-1 == m_objNSEDataInfo.GetNSEEQGetQuoteScripDataInfo(
                                        nMktType, strNarration,
                                        ref f_objGetQuoteInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                                    "GetNSEEQGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                return;
                            }
                            break;
                        // In this segment the lookup needs the instrument name, expiry date,
                        // option type and strike price. The strike price stays a string, exactly
                        // as it appears in the key.
                        case (int)MARKETSEGMENT.NORMALMARKET: // Fandno
                            strInstrumentName = Key[3].ToString();
                            nExpiryDate = Convert.ToInt32(Key[4]);
                            nOptionType = Convert.ToInt32(Key[5]);
                            strStrikePrice = Key[6].ToString();
                            if (-1 == m_objNSEDataInfo.GetNSEFAOGetQuoteScripDataInfo(nMktType,
                                        strInstrumentName, nExpiryDate, nOptionType, strStrikePrice,
                                        ref f_objGetQuoteInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                                    "GetNSEFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                return;
                            }
                            break;
                        // In this segment only the scrip name in Key[3] identifies the scrip.
                        case (int)MARKETSEGMENT.WDM:           // wdm
                            strScripName = Key[3].ToString();
                            if (-1 == m_objNSEDataInfo.GetNSEWDMGetQuoteScripDataInfo(nMktType,
                                        strScripName, ref f_objGetQuoteInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                            "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetNSEFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                return;
                            }
                            break;
                    }
                    break;

                // NCX keys have the same layout in both segments, with product code, expiry date,
                // option type and strike price in fields 3 to 6. Only the lookup method differs
                // between the two segments.
                case (int)INSTRUMENTTYPE.NCXFUT:         // future
                    switch (nMarketSegment)
                    {
                        case (int)MARKETSEGMENT.CAPMARKET: // Fandno
                            strProductCode = Key[3].ToString();
                            nExpiryDate = Convert.ToInt32(Key[4]);
                            nOptionType = Convert.ToInt32(Key[5]);
                            strStrikePrice = Key[6].ToString();
                            if (-1 == m_objNCXDataInfo.GetNCXFAOGetQuoteScripDataInfo(nMktType,
                                        strProductCode, nExpiryDate, nOptionType, strStrikePrice,
                                        ref f_objGetQuoteInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                                    "GetNCXFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                return;
                            }
                            break;
                        case (int)MARKETSEGMENT.NORMALMARKET: // irf
                            strProductCode = Key[3].ToString();
                            nExpiryDate = Convert.ToInt32(Key[4]);
                            nOptionType = Convert.ToInt32(Key[5]);
                            strStrikePrice = Key[6].ToString();
                            if (-1 == m_objNCXDataInfo.GetNCXIRDGetQuoteScripDataInfo(
                                        nMktType, strProductCode, nExpiryDate, nOptionType,
                                        strStrikePrice, ref f_objGetQuoteInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                            "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetNCXIRDGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                return;
                            }
                            break;
                    }
                    break;

                // Four segments are handled here, and each reads its fields in a different order.
                // In the first two, Key[3] is the option type, Key[4] the instrument name, and
                // Key[5] and Key[6] the expiry values.
                case (int)INSTRUMENTTYPE.MCXSXFUT:
                    switch (nMarketSegment)
                    {
                        case (int)MARKETSEGMENT.CAPMARKET:
                            nOptionType = Convert.ToInt32(Key[3]);
                            nExpiryDate = Convert.ToInt32(Key[5]);
                            nExpiry = Convert.ToInt32(Key[6]);
                            bInstrumentName = new byte[3];
                            bInstrumentName = System.Text.Encoding.ASCII.GetBytes(Key[4]);

                            // The segment itself is passed to the lookup, which is why the
                            // CAPMARKET and NORMALMARKET cases can share one method with identical
                            // arguments.
                            if (-1 == m_objMCXSEDataInfo.GetMCXSEFAOGetQuoteScripDataInfo(
                                        nMarketSegment, nMktType, nOptionType, nExpiryDate, nExpiry,
                                        bInstrumentName, ref f_objGetQuoteInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                                    "GetMCXSEFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                return;
                            }
                            break;

                        case (int)MARKETSEGMENT.NORMALMARKET:
                            nOptionType = Convert.ToInt32(Key[3]);
                            nExpiryDate = Convert.ToInt32(Key[5]);
                            nExpiry = Convert.ToInt32(Key[6]);
                            bInstrumentName = new byte[3];
                            bInstrumentName = System.Text.Encoding.ASCII.GetBytes(Key[4]);

                            if (-1 == m_objMCXSEDataInfo.GetMCXSEFAOGetQuoteScripDataInfo(
                                        nMarketSegment, nMktType, nOptionType, nExpiryDate, nExpiry,
                                        bInstrumentName, ref f_objGetQuoteInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                                    "GetMCXSEIRDGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                return;
                            }
                            break;

                        // This segment uses only Key[4] as the instrument name; Key[3] is skipped.
                        case (int)MARKETSEGMENT.CURRENCYDERIVATIVES:
                            strInstrumentName = Key[4].ToString();
                            if (-1 == m_objMCXSEDataInfo.GetMCXSEEQGetQuoteScripDataInfo(
                                        nMktType, strInstrumentName, ref f_objGetQuoteInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                                    "GetNSEEQGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                return;
                            }
                            break;

                        // Here the expiry is split into year (Key[3]), day (Key[5]) and month
                        // (Key[6]), with the instrument name in Key[4]. The lookup takes them in
                        // the order year, day, month.
                        case (int)TickerPlant_Common.MARKETSEGMENT.WDM:
                            {
                                nExpiryDay = Convert.ToInt32(Key[5]);
                                nExpiryMonth = Convert.ToInt32(Key[6]);
                                strInstrumentName = Key[4].ToString();
                                nExpiryYear = Convert.ToInt32(Key[3]);

                                if (-1 == m_objMCXSEDataInfo.GetMCXSEDERGetQuoteScripDataInfo
                                          (nMktType, nExpiryYear, nExpiryDay, nExpiryMonth, strInstrumentName, ref f_objGetQuoteInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                                       "GetMCXSEDERGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                    return;
                                }
                            }
                            break;
                    }
                    break;

                // Unlike most branches, FIMMDA accepts only the NORMALMARKET segment; any other
                // segment returns without logging.
                case (int)INSTRUMENTTYPE.FIMMDA:
                    if (nMarketSegment != (int)MARKETSEGMENT.NORMALMARKET)
                        return;
                    byte[] bFOChkSum = new byte[26];
                    // Key[3] is passed to the lookup as raw ASCII bytes, so its length follows the
                    // text of the key.
                    bFOChkSum = System.Text.Encoding.ASCII.GetBytes(Key[3]);
                    if (-1 == m_objFIMMDADataInfo.
                                GetFIMMDABenchmarkIndexGetQuoteScripInfo(nMktType, bFOChkSum, ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetFIMMDABenchmarkIndexGetQuoteScripInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;

                // NMCE keys are the longest handled here: expiry date, instrument name, series
                // text, series number, expiry, terminal number and entitlement occupy fields 3 to
                // 9.
                case (int)INSTRUMENTTYPE.NMCEFUT:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    nExpiryDate = Convert.ToInt32(Key[3]);
                    nInstrumentName = Convert.ToInt32(Key[4]);
                    nSeries = Convert.ToInt32(Key[6]);
                    bSeries = new byte[21];
                    bSeries = System.Text.Encoding.ASCII.GetBytes(Key[5]);
                    nExpiry = Convert.ToInt32(Key[7]);
                    bTerminalNumber = new byte[3];
                    bTerminalNumber = System.Text.Encoding.ASCII.GetBytes(Key[8]);
                    // Convert.ToChar requires Key[9] to be exactly one character, or it throws
                    // FormatException. That character's code becomes the entitlement byte, so "Y"
                    // gives 89.
                    btEntitlement = Convert.ToByte(Convert.ToChar(Key[9]));
                    if (-1 == m_objNMCEDataInfo.GetNMCEFAOGetQuoteScripDataInfo(
                                nMktType, nExpiryDate, nInstrumentName,
                                bSeries, nSeries, nExpiry, bTerminalNumber, btEntitlement,
                                ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetMCXFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;

                // Segments 1 to 5 inclusive are accepted, and the segment is passed on to the
                // lookup. A segment of 0 or 6 skips the lookup without logging anything.
                case (int)INSTRUMENTTYPE.TULLETTPREBON:
                    if (nMarketSegment >= 1 && nMarketSegment <= 5)
                    {
                        byte[] bTullettSymbol = new byte[21];
                        bTullettSymbol = System.Text.Encoding.ASCII.GetBytes(Key[3]);
                        if (-1 == m_objTullettDataInfo.GetTullettGetQuoteInfo
                                   (nMktType, bTullettSymbol, nMarketSegment, ref f_objGetQuoteInfo))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                               "GetTullettGetQuoteInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                            return;
                        }
                    }
                    break;

                // DGCX keys differ by segment: the cash segment uses numeric instrument name,
                // expiry date and expiry fields plus a terminal number, while the other segment
                // uses two text fields.
                case (int)INSTRUMENTTYPE.DGCXFUT:
                    switch (nMarketSegment)
                    {
                        case (int)MARKETSEGMENT.CAPMARKET:
                            nInstrumentName = Convert.ToInt32(Key[3]);
                            nExpiryDate = Convert.ToInt32(Key[4]);
                            nExpiry = Convert.ToInt32(Key[5]);
                            bTerminalNumber = new byte[3];
                            bTerminalNumber = System.Text.Encoding.ASCII.GetBytes(Key[6]);
                            if (-1 == m_objDGCXDataInfo.GetDGCXFAOGetQuoteScripDataInfo(nMktType, nInstrumentName,
                                        nExpiryDate, nExpiry, bTerminalNumber, ref f_objGetQuoteInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                                    "GetDGCXFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                return;
                            }
                            break;

                        // The braces scope the two local arrays to this case. Key[3] is the
                        // instrument name and Key[4] the quoted currency, but the lookup takes the
                        // currency first.
                        case (int)MARKETSEGMENT.NORMALMARKET:
                            {
                                byte[] bQuotedCurrency = new byte[33];
                                byte[] bInstrumenttName = new byte[65];
                                bInstrumenttName = System.Text.Encoding.ASCII.GetBytes(Key[3]);
                                bQuotedCurrency = System.Text.Encoding.ASCII.GetBytes(Key[4]);

                                if (-1 == m_objDGCXDataInfo.GetDGCXFNOGetQuoteScripDataInfo(nMktType, bQuotedCurrency,
                                                                                            bInstrumenttName, ref f_objGetQuoteInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                                       "GetDGCXFNOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                    return;
                                }
                            }
                            break;
                    }
                    break;
                // The BSECOM lookup mixes numeric and text fields. Key[3] is the numeric
                // instrument name, Key[4] and Key[5] are text, and Key[6] to Key[8] hold the
                // future/option flag, the expiry and the terminal number.
                case (int)INSTRUMENTTYPE.BSECOMFUTURE:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;

                    strISINNo = Key[4].ToString();
                    nFutureOption = Convert.ToInt32(Key[6]);
                    nExpiry = Convert.ToInt32(Key[7]);
                    strTerminalNumber = Key[8].ToString();
                    strSymbolRoot = Key[5].ToString();
                    nInstrumentName = Convert.ToInt32(Key[3]);
                    if (-1 == m_objBSECOMDataInfo.GetBSECOMFAOGetQuoteScripDataInfo(
                                nMktType, nInstrumentName,
                                strISINNo, strSymbolRoot,
                                nFutureOption, nExpiry,
                                strTerminalNumber,
                                ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetBSECOMFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;

                // Fields are read out of order here: Key[3] is the instrument code, Key[4] the
                // internal code, then expiry date, expiry and terminal number in Key[5] to Key[7].
                case (int)INSTRUMENTTYPE.NSECOMFUTURE:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    strInstrumentCode = Key[3].ToString();
                    nExpiryDate = Convert.ToInt32(Key[5]);
                    nExpiry = Convert.ToInt32(Key[6]);
                    strTerminalNumber = Key[7].ToString();
                    strInternalCode = Key[4].ToString();
                    if (-1 == m_objNSECOMDataInfo.GetNSECOMFAOGetQuoteScripDataInfo(
                                nMktType, strInstrumentCode, strInternalCode,
                                nExpiryDate, nExpiry, strTerminalNumber,
                                ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                            "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetNSECOMFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;

                // ICEX passes the product code, terminal number and instrument name as ASCII
                // bytes, while the two expiry values are parsed as integers.
                case (int)INSTRUMENTTYPE.ICEXFUT:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    bProductCode = new byte[31];
                    bProductCode = System.Text.Encoding.ASCII.GetBytes(Key[3]);
                    nExpiryDate = Convert.ToInt32(Key[5]);
                    nExpiry = Convert.ToInt32(Key[6]);
                    bTerminalNumber = new byte[3];
                    bTerminalNumber = System.Text.Encoding.ASCII.GetBytes(Key[7]);
                    bInstrumentName = new byte[31];
                    bInstrumentName = System.Text.Encoding.ASCII.GetBytes(Key[4]);
                    if (-1 == m_objICEXDataInfo.GetICEXFAOGetQuoteScripDataInfo(
                                nMktType, bProductCode, nExpiryDate, nExpiry,
                                bTerminalNumber, bInstrumentName, ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetMCXFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;

                // SMX, BFX and GBOT futures share one key layout, with scrip code, expiry date,
                // expiry and terminal number in fields 3 to 6. They differ only in which data-info
                // object answers.
                case (int)INSTRUMENTTYPE.SMXFUT:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    nScripCode = Convert.ToInt32(Key[3]);
                    nExpiryDate = Convert.ToInt32(Key[4]);
                    nExpiry = Convert.ToInt32(Key[5]);
                    bTerminalNumber = new byte[3];
                    bTerminalNumber = System.Text.Encoding.ASCII.GetBytes(Key[6]);
                    if (-1 == m_objSMXDataInfo.GetSMXFAOGetQuoteScripDataInfo(
                                nMktType, nScripCode, nExpiryDate, nExpiry, bTerminalNumber,
                                ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetSMXFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;

                case (int)INSTRUMENTTYPE.BFXFUT:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    nScripCode = Convert.ToInt32(Key[3]);
                    nExpiryDate = Convert.ToInt32(Key[4]);
                    nExpiry = Convert.ToInt32(Key[5]);
                    bTerminalNumber = new byte[3];
                    bTerminalNumber = System.Text.Encoding.ASCII.GetBytes(Key[6]);
                    if (-1 == m_objBFXDataInfo.GetBFXFAOGetQuoteScripDataInfo(
                                nMktType, nScripCode, nExpiryDate, nExpiry, bTerminalNumber,
                                ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetBFXFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;

                case (int)INSTRUMENTTYPE.GBOTFUT:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    nScripCode = Convert.ToInt32(Key[3]);
                    nExpiryDate = Convert.ToInt32(Key[4]);
                    nExpiry = Convert.ToInt32(Key[5]);
                    bTerminalNumber = new byte[3];
                    bTerminalNumber = System.Text.Encoding.ASCII.GetBytes(Key[6]);
                    if (-1 == m_objGBOTDataInfo.GetGBOTFAOGetQuoteScripDataInfo(
                                nMktType, nScripCode, nExpiryDate, nExpiry, bTerminalNumber,
                                ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetGBOTFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;

                // For this instrument type the lookup goes to m_objBCXFAODataInfo. Fields 4, 5 and
                // 8 are passed as bytes, while the scrip code and the two expiry values are
                // integers.
                case (int)INSTRUMENTTYPE.USEFUT:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    nScripCode = Convert.ToInt32(Key[3]);
                    nExpiryDate = Convert.ToInt32(Key[6]);
                    nExpiry = Convert.ToInt32(Key[7]);
                    bInstrumentName = new byte[3];
                    bInstrumentName = System.Text.Encoding.ASCII.GetBytes(Key[8]);
                    bScripCode = new byte[11];
                    bScripCode = System.Text.Encoding.ASCII.GetBytes(Key[5]);
                    bISINNo = new byte[27];
                    bISINNo = System.Text.Encoding.ASCII.GetBytes(Key[4]);
                    if (-1 == m_objBCXFAODataInfo.GetBCXFAOGetQuoteScripDataInfo(
                                nMktType, nScripCode, bInstrumentName, bISINNo, bScripCode,
                                nExpiryDate, nExpiry,
                                ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetBCXFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;

                // This branch needs at least ten fields, since it reads up to Key[9].
                case (int)INSTRUMENTTYPE.BSEINXFUT:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    nScripCode = Convert.ToInt32(Key[3]);
                    // nMktType is replaced by Key[4], so this lookup receives the fifth field
                    // rather than the third field read at the top.
                    nMktType = Convert.ToInt32(Key[4]);
                    nExpiryDate = Convert.ToInt32(Key[7]);
                    nExpiry = Convert.ToInt32(Key[8]);
                    bInstrumentName = new byte[3];
                    bInstrumentName = System.Text.Encoding.ASCII.GetBytes(Key[9]);
                    bScripCode = new byte[13];
                    bScripCode = System.Text.Encoding.ASCII.GetBytes(Key[5]);
                    bISINNo = new byte[7];
                    bISINNo = System.Text.Encoding.ASCII.GetBytes(Key[6]);
                    if (-1 == m_objBSEINXDataInfo.GetBSEINXGetQuoteScripDataInfo(
                                nMktType, nScripCode, bInstrumentName, bISINNo, bScripCode,
                                nExpiryDate, nExpiry,
                                ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetBCXFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;

                // The CSE equity lookup needs only the symbol text in Key[3].
                case (int)INSTRUMENTTYPE.CSEEQ:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    strSymbolRoot = Key[3].ToString();
                    if (-1 == m_objCSEDataInfo.GetCSEEQGetQuoteScripDataInfo(
                                nMktType, strSymbolRoot, ref f_objGetQuoteInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetCSEEQGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;
                // Both CME segments pass Key[3] as bytes, but to different lookups. Any other
                // segment does nothing.
                case (int)INSTRUMENTTYPE.CMEFUTURE:
                    switch (nMarketSegment)
                    {
                        case (int)MARKETSEGMENT.CAPMARKET:
                            byte[] bFOChkSum1 = new byte[21];
                            bFOChkSum1 = System.Text.Encoding.ASCII.GetBytes(Key[3]);
                            if (-1 == m_objCMEDataInfo.GetCMEGetQuoteScripInfo(nMktType, bFOChkSum1, ref f_objGetQuoteInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                                    "GetFIMMDABenchmarkIndexGetQuoteScripInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                return;
                            }
                            break;

                        case (int)MARKETSEGMENT.NORMALMARKET:
                            byte[] bFOChkSum1_ird = new byte[21];
                            bFOChkSum1_ird = System.Text.Encoding.ASCII.GetBytes(Key[3]);
                            if (-1 == m_objCMEDataInfo.GetCMEIRDGetQuoteScripInfo(nMktType, bFOChkSum1_ird, ref f_objGetQuoteInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                                    "GetFIMMDABenchmarkIndexGetQuoteScripInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                                return;
                            }
                            break;
                    }
                    break;
                // ACE reads the instrument name from Key[3] and the instrument code from Key[4].
                // The lookup takes the code first.
                case (int)INSTRUMENTTYPE.ACE:
                    if (nMarketSegment != (int)MARKETSEGMENT.CAPMARKET)
                        return;
                    bInstrumentCode = new byte[31];
                    bInstrumentName = new byte[31];
                    bInstrumentName = System.Text.Encoding.ASCII.GetBytes(Key[3]);
                    bInstrumentCode = System.Text.Encoding.ASCII.GetBytes(Key[4]);
                    if (-1 == m_objACEDataInfo.GetACEFAOGetQuoteScripDataInfo(nMktType, bInstrumentCode, bInstrumentName, ref f_objGetQuoteInfo)
)
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventFillQuoteInfo()",
                                            "GetACEFAOGetQuoteScripDataInfo() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
                        return;
                    }
                    break;
            }
        }
        /// <summary>
        /// Forwards the get-quote form's active state to ProcessMenuItemWindows, so the window menu
        /// items follow that form.
        /// </summary>
        private void m_objFrmGetQuote_m_eventProcessMenutItemWindow(bool f_bActive)
        {
            ProcessMenuItemWindows(f_bActive);
        }


        /// <summary>
        /// Forwards the active state to ProcessMenuItemSaveWorkSpace, which owns the save-workspace
        /// menu logic.
        /// </summary>
        private void m_objFrmGetQuote_m_eventProcessMenuItemSaveWorkSpace(bool f_bActive)
        {
            ProcessMenuItemSaveWorkSpace(f_bActive);
        }

        /// <summary>
        /// Runs when a toolbar is docked onto a form. It recomputes the "dock all" menu item and
        /// this toolbar's tooltip setting.
        /// </summary>
        private void m_objLorvaDexToolBar_OnDockFormEnabled(ToolStrip f_objToolStrip)
        {
            // "Dock all" is enabled if at least one of the six toolbars is in ONDOCKFORM mode and
            // also has a docking form; both conditions are needed for each toolbar. If none
            // qualifies, the item is disabled.
            if ((m_ToolStripModuleListTools.DockMode == DockingMode.ONDOCKFORM && m_ToolStripModuleListTools.DockingForm != null) ||
                (m_ToolStripTickerTools.DockMode == DockingMode.ONDOCKFORM && m_ToolStripTickerTools.DockingForm != null) ||
            (m_ToolStripQuickWatch.DockMode == DockingMode.ONDOCKFORM && m_ToolStripQuickWatch.DockingForm != null) ||
            (m_ToolStripTimeWatch.DockMode == DockingMode.ONDOCKFORM && m_ToolStripTimeWatch.DockingForm != null) ||
            (m_ToolStripIndexWatch.DockMode == DockingMode.ONDOCKFORM && m_ToolStripIndexWatch.DockingForm != null) ||
            (m_ToolStripChartTools.DockMode == DockingMode.ONDOCKFORM && m_ToolStripChartTools.DockingForm != null)
            )
            {
                m_MenuItemDockAllToolBar.Enabled = true;
            }
            else
            {
                m_MenuItemDockAllToolBar.Enabled = false;
            }

            // The cast with "as" yields null for a ToolStrip that does not implement IDoc, and
            // reading DockingForm would then throw. Tooltips are shown only when the strip has no
            // docking form and the global m_bShowToolBarToolTips setting is on.
            if ((f_objToolStrip as IDoc).DockingForm == null && m_bShowToolBarToolTips)
            {
                f_objToolStrip.ShowItemToolTips = true;
            }
            else
            {
                f_objToolStrip.ShowItemToolTips = false;
            }
        }

        /// <summary>
        /// Decompresses news data into the buffer the caller passes. The buffer is handed to
        /// UnCompressData as is, so the caller must supply it. The size and error text written by
        /// the call stay local and are not returned.
        /// </summary>
        private void m_objFrmNewsBuzz_m_eventUnCompressData(byte[] f_btOriginalData, ref byte[] f_btUnCompressedData)
        {
            StringBuilder strErrorMessage = new StringBuilder(512);
            // 1024000 is passed by ref as the output size limit, and the call may change it. A
            // null f_btOriginalData throws at .Length before the call.
            int nUnCompressSize = 1024000;
            m_objjZlib.UnCompressData(f_btOriginalData, f_btOriginalData.Length, f_btUnCompressedData, ref nUnCompressSize, strErrorMessage);
        }

        /// <summary>
        /// Same decompression path as the news handler, used by the login form. Callers get only
        /// what is written into f_btUnCompressedData.
        /// </summary>
        private void m_objFrmLogin_m_eventUnCompressData(byte[] f_btOriginalData, ref byte[] f_btUnCompressedData)
        {
            StringBuilder strErrorMessage = new StringBuilder(512);
            int nUnCompressSize = 1024000;
            m_objjZlib.UnCompressData(f_btOriginalData, f_btOriginalData.Length, f_btUnCompressedData, ref nUnCompressSize, strErrorMessage);
        }

        /// <summary>
        /// Returns the global-indices symbol for an instrument type through the ref string. The -1
        /// result is tested, but the empty block means the caller sees no difference between
        /// success and failure.
        /// </summary>
        private void m_objfrmUserStatus_m_eventGetSymbol(int f_nInstrumentType, ref string f_strSymbol)
        {
            if (-1 == m_objGlobalIndicesDataInfo.GetGlobalIndicesSymbol(f_nInstrumentType, ref f_strSymbol))
            {

            }
        }
        /// <summary>
        /// Applies the workspace profile chosen in the workspace manager. The manager is hidden and
        /// the main form refreshed before closing, so the manager is off screen while the workspace
        /// loads.
        /// </summary>
        void m_objfrmWorkSpaceManager_m_eventWorkSpaceApply(string f_strProfileName,
                            System.Text.StringBuilder f_objWorkSheetInfo)
        {
            m_objfrmWorkSpaceManager.Visible = false;
            this.Refresh();
            m_objfrmWorkSpaceManager.Close();
            // "NONE" is passed as the third argument. A failure is only logged, and since the
            // manager is already closed the user gets no dialog.
            if (-1 == ApplyWorkSpace(
                    f_strProfileName, f_objWorkSheetInfo, "NONE"))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                    "m_objfrmWorkSpaceManager_m_eventWorkSpaceApply()",
                    "ApplyWorkSpace() Failed.", ENUM_LOG_LEVEL.ERROR_LOG);
            }
        }

        /// <summary>
        /// Closes every visible MDI child and floating window, then removes the selected worksheet
        /// from the file list and info table if no file for it remains in the workspace folder.
        /// </summary>
        void m_TabControlWorkSheet_m_EventCloseFormsWithinWorkSheet()
        {
            // Form.MdiChildren returns a new array, so closing children inside this loop does not
            // change the sequence being enumerated.
            foreach (Form f_oChild in this.MdiChildren)
            {
                // The flag is false while each form closes and is set true only after both loops
                // finish. Forms closed here therefore see it false, and code that runs after this
                // handler sees it true.
                m_bClosingWorkSpace = false;
                if (f_oChild.Visible)
                    f_oChild.Close();
            }
            // Enumerating a clone keeps the loop valid even if closing a form changes
            // m_objFloatWindowsCollection, because a Hashtable enumerator throws once its table is
            // modified. Each entry's value is expected to be a Form, or the cast throws
            // InvalidCastException inside this loop.
            Hashtable objFloatWindowsCollection = ((Hashtable)m_objFloatWindowsCollection.Clone());
            foreach (DictionaryEntry oItem in objFloatWindowsCollection)
            {
                Form m_objForm = (Form)oItem.Value;
                m_bClosingWorkSpace = false;
                if (m_objForm.Visible)
                    m_objForm.Close();
            }
            // This is set before the try, so it stays true even if the cleanup below throws or
            // returns early.
            m_bClosingWorkSpace = true;
            try
            {
                // The tab text is trimmed, so "Sheet1 " is looked up as "Sheet1". If no tab is
                // selected, this line throws NullReferenceException, which the catch below logs.
                string strWorkSheetToRemove = m_TabControlWorkSheet.SelectedTab.Text.Trim();
                //get the dir entries  take out the file names and check if it is present in the
                //collection if no then retain/remove the worksheet
                string strPath =
                    this.m_strWorkSpaceFolderPath + "\\" + m_strSelectedWorkSpace;
                // If the workspace folder is missing, the worksheet list entry is removed.
                // m_objHashTableWorkSheetInfo drops its entry as well.
                if (!Directory.Exists(strPath))
                {
                    //remove from arrayList
                    if (m_objArrayListWorkSheetFiles.Contains(strWorkSheetToRemove))
                        m_objArrayListWorkSheetFiles.Remove(strWorkSheetToRemove);
                    if (m_objHashTableWorkSheetInfo.Contains(strWorkSheetToRemove))
                        m_objHashTableWorkSheetInfo.Remove(strWorkSheetToRemove);
                    return;
                }
                // The search runs in the parent folder with the workspace folder's name plus "\*"
                // as the pattern, so the result is the entries under strPath.
                string[] strFileList = System.IO.Directory.GetFiles(Path.GetDirectoryName(strPath), Path.GetFileName(strPath) + "\\*");
                ArrayList objArrayListFiles = new ArrayList();
                foreach (string strFileName in strFileList)
                {
                    // This keeps the file name after the last backslash and cuts off its
                    // extension. For example, "...\Sheet1.xml" becomes "Sheet1".
                    string strParsedString = strFileName.Substring(strFileName.LastIndexOf("\\") + 1); ;
                    strParsedString = Path.GetFileNameWithoutExtension(strParsedString);
                    objArrayListFiles.Add(strParsedString);
                }
                // List and Contains compare strings by ordinal equality, so the match is
                // case-sensitive. Example: tab "Sheet1" with a file "Sheet1.xml" keeps both
                // entries, while only "sheet1.xml" on disk would not match, and the entry would be
                // removed.
                if (!objArrayListFiles.Contains(strWorkSheetToRemove))
                {
                    if (m_objArrayListWorkSheetFiles.Contains(strWorkSheetToRemove))
                        m_objArrayListWorkSheetFiles.Remove(strWorkSheetToRemove);
                }
                //if file is not available then delete the workshet symbols info form hash table
                if (!objArrayListFiles.Contains(strWorkSheetToRemove))
                {
                    if (m_objHashTableWorkSheetInfo.Contains(strWorkSheetToRemove))
                        m_objHashTableWorkSheetInfo.Remove(strWorkSheetToRemove);
                }
            }
            catch (Exception ex)
            {
                // Any failure during the cleanup is logged, not rethrown. Forms closed earlier
                // stay closed, and entries already removed are not restored.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_TabControlWorkSheet_m_EventCloseFormsWithinWorkSheet():", ex.Message.ToString(), ENUM_LOG_LEVEL.ERROR_LOG);
            }
        }

        #endregion Event Handlers

    }
}
