/*
 * Turns one ticker-feed record into values for a chart page hosted in a browser control, and hands
 * them to that page. UpdateChartData chooses a branch from the record's segment id, instrument
 * type and message type. That branch builds a pipe-separated key for the instrument and formats
 * the last, open, high, low and previous close rates as text. Depending on the segment, each rate
 * is either multiplied by the record's price multiplier and shown with four decimals, or divided
 * by 100 and rounded to two. When a key was built, the values are written into named elements of
 * m_objWebBrowserChart's document and the page's m_BtnUpdateChart click is raised; when no branch
 * matches, the page is left alone.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Resources;
#endregion

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns a status rather than throwing for page errors: 0 when the page was updated or
        /// when no branch built a key, and -1 when an exception inside the page update was caught
        /// and logged. Exceptions raised while building the key or the rates happen before the try
        /// block, so they are not caught here and reach the caller.
        /// </summary>
        private short UpdateChartData(CCommonFeedDataInfo f_objTickerDataInfo)
        {
            // Each branch reads only the fields it needs into these locals. Every branch that
            // builds a key also assigns all five rate strings, so the key and the rates always
            // describe the same record.
            int nSegmentId, nInstrumentType, nFTCode,nMsgType,nInstrumentIdentifierOrIdentifierOfTheUnderlying;
            int nIdentifierOfTheUnderlying, nContractExpiry, nStrikePrice, nInstrumentIdentifier;
            // strTemp starts empty and stays empty unless a branch builds a key. The check after
            // the switch uses that empty value to skip the page update, so a new branch must
            // assign strTemp for its data to reach the page.
            string strTemp = "";
            string strExchangeSymbol, strOptionType, strExpDate, strInstrument, strUniqueIdentifier;
            // btUniqueIdentifier and btSymbol hold the raw byte fields in the branches that keep
            // the arrays before turning them into text.
            byte[] btUniqueIdentifier, btSymbol;
            // The rate strings start empty. On every path that reaches the page they have already
            // been overwritten, because a non-empty key is only ever set together with all five
            // rates.
            Double dTemp = 0.0;
            string strLastRate = "";
            Double dTemp1 = 0.0;
            string strOpenRate = "";
            Double dTemp2 = 0.0;
            string strHighRate = "";
            Double dTemp3 = 0.0;
            string strLowRate = "";
            Double dTemp4 = 0.0;
            string strPrevCloseRate = "";

            // Segment id and instrument type come from the message header, while FT code and
            // message type come from the record itself. Together these four values pick the branch
            // below, and segment, instrument type and FT code lead every key that is built.
            nSegmentId = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
            nInstrumentType = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
            nFTCode = f_objTickerDataInfo.m_nFTCode;
            nMsgType = f_objTickerDataInfo.m_nMsgType;
            // Each case matches one segment id. A segment id with no case leaves strTemp empty, so
            // the record is ignored and 0 is returned.
            switch (nSegmentId)
            {
                // Segments formatted with the price multiplier (57, 5, 8, 13 and 54) accept only
                // instrument type 1 and never look at the message type.
                case 57://BFX
                    if (nInstrumentType == 1)
                    {
                        // The exchange symbol bytes are turned into text by RemoveTrailingNullChar
                        // before they are joined into the key.
                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol);
                        // Key layout is segment|type|0|FT code|symbol; for example, segment 57,
                        // type 1, FT code 7 and symbol ABC give 57|1|0|7|ABC. The leading int
                        // meets the string "|" first, so the whole expression is string
                        // concatenation and each later char '|' is appended as a character, not
                        // added as a number.
                        strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' + strExchangeSymbol;
                        // The last rate is the raw rate times the price multiplier, rounded to
                        // four places. For example, a rate of 12345 with a multiplier of 0.01
                        // gives 123.45, which prints as 123.4500.
                        dTemp = Math.Round(f_objTickerDataInfo.m_nLastTradeRate * f_objTickerDataInfo.m_nPriceMultiplier, 4);
                        strLastRate = dTemp.ToString("0.0000").Trim();
                        // Open, high, low and previous close skip Math.Round. The "0.0000" format
                        // still rounds the printed text to four decimals, so these match the last
                        // rate's precision.
                        dTemp1 = f_objTickerDataInfo.m_nOpenRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strOpenRate = dTemp1.ToString("0.0000");
                        dTemp2 = f_objTickerDataInfo.m_nHighRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strHighRate = dTemp2.ToString("0.0000");
                        dTemp3 = f_objTickerDataInfo.m_nLowRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strLowRate = dTemp3.ToString("0.0000");
                        dTemp4 = f_objTickerDataInfo.m_nPreviousCloseRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strPrevCloseRate = dTemp4.ToString("0.0000");
                    }
                    else
                        strTemp = "";
                    break;
                // For this segment, only instrument type 1 with message type 1 builds a key. Any
                // other type or message leaves strTemp at its initial empty value.
                case 60://BSE
                    if (nInstrumentType == 1)
                    {
                        // Only message type 1 has a case here. Any other message type falls
                        // through the inner switch and the record is skipped.
                        switch (nMsgType)
                        {
                            case 1://MSGTYPE_REGULAR
                                btUniqueIdentifier = f_objTickerDataInfo.m_btUniqueIdentifier;
                                nInstrumentIdentifierOrIdentifierOfTheUnderlying = 0;
                                btSymbol = f_objTickerDataInfo.m_btSymbol;
                                // Key is segment|1|0|FT code|unique identifier|symbol. The third
                                // field comes from a local set to 0, the same value the other
                                // regular branches write directly.
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + nInstrumentIdentifierOrIdentifierOfTheUnderlying + "|" + nFTCode + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(btUniqueIdentifier) + '|' + CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                // Rates here are divided by 100.0, which keeps the division in
                                // floating point, and then rounded to two places. For example,
                                // 123456 becomes 1234.56 and 5 becomes 0.05. Every branch that
                                // does not use the price multiplier follows this divide-by-100
                                // pattern.
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                // Trim is applied to the last rate only; the other four strings
                                // are used exactly as formatted.
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                        }
                    }
                    break;
                // For this segment, regular and index messages differ only in the third key field,
                // 0 or 1. Neither adds any identifier after the FT code.
                case 3://NSE_FO
                    if (nInstrumentType == 1)
                    {
                        switch (nMsgType)
                        {
                            case 1://MSGTYPE_REGULAR
                                // Key is segment|1|0|FT code, for example 3|1|0|42, so regular
                                // ticks here are told apart by FT code alone.
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                            // The index branch reads no identifiers from the record beyond the FT
                            // code, and formats its rates exactly like the regular branch.
                            case 2://MSGTYPE_INDEX
                                // Index messages put 1 in the third field. An index tick with the
                                // same segment, type and FT code as a regular one therefore gets a
                                // different key, for example 3|1|1|42 rather than 3|1|0|42.
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 1 + "|" + nFTCode;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                        }
                    }
                    break;
                // Besides this segment, only segments 9 and 66 handle instrument type 2, and here
                // the key layout depends on the type.
                case 2://NSE_CM
                    if (nInstrumentType == 1)
                    {
                        switch (nMsgType)
                        {
                            case 1://MSGTYPE_REGULAR
                                // Regular type 1 keys append underlying identifier, contract
                                // expiry, strike and option type, giving segment|1|0|FT
                                // code|underlying|expiry|strike|option type.
                                nIdentifierOfTheUnderlying = f_objTickerDataInfo.m_nIdentifierOfTheUnderlying;
                                nContractExpiry = f_objTickerDataInfo.m_nContractExpiry;
                                // If the strike is fractional, Convert.ToInt32 rounds it to the
                                // nearest integer, with ties going to the even number. A value
                                // outside the int range throws OverflowException, and because this
                                // runs before the try block, that exception is not logged here.
                                nStrikePrice = System.Convert.ToInt32(f_objTickerDataInfo.m_nStrikePrice);
                                strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType);
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' +
                                        nIdentifierOfTheUnderlying + '|' + nContractExpiry + '|' + nStrikePrice + '|' + strOptionType;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                            case 2://MSGTYPE_INDEX
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 1 + "|" + nFTCode;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                        }
                    }
                    else if (nInstrumentType == 2)
                    {
                        // Type 2 has the same regular/index split as type 1. Its index key,
                        // segment|2|1|FT code, differs from type 1's only in the second field.
                        switch (nMsgType)
                        {
                            case 1://MSGTYPE_REGULAR
                                // Type 2 regular keys carry only the instrument identifier after
                                // the FT code: segment|2|0|FT code|identifier.
                                nInstrumentIdentifier = f_objTickerDataInfo.m_nInstrumentIdentifier;
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' +
                                        nInstrumentIdentifier;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                            case 2://MSGTYPE_INDEX
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 1 + "|" + nFTCode;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                        }
                    }
                    break;
                // This segment repeats segment 57's four-decimal multiplier branch, with the same
                // key layout.
                case 5://MCX
                    if (nInstrumentType == 1)
                    {
                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol);
                        strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' +
                                strExchangeSymbol;
                        dTemp = Math.Round(f_objTickerDataInfo.m_nLastTradeRate * f_objTickerDataInfo.m_nPriceMultiplier, 4);
                        strLastRate = dTemp.ToString("0.0000").Trim();
                        dTemp1 = f_objTickerDataInfo.m_nOpenRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strOpenRate = dTemp1.ToString("0.0000");
                        dTemp2 = f_objTickerDataInfo.m_nHighRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strHighRate = dTemp2.ToString("0.0000");
                        dTemp3 = f_objTickerDataInfo.m_nLowRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strLowRate = dTemp3.ToString("0.0000");
                        dTemp4 = f_objTickerDataInfo.m_nPreviousCloseRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strPrevCloseRate = dTemp4.ToString("0.0000");
                    }
                    else
                        strTemp = "";
                    break;
                // Same multiplier branch and key layout as segments 57 and 5.
                case 8://NCDEX
                    if (nInstrumentType == 1)
                    {
                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol);
                        strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' +
                                strExchangeSymbol;
                        dTemp = Math.Round(f_objTickerDataInfo.m_nLastTradeRate * f_objTickerDataInfo.m_nPriceMultiplier, 4);
                        strLastRate = dTemp.ToString("0.0000").Trim();
                        dTemp1 = f_objTickerDataInfo.m_nOpenRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strOpenRate = dTemp1.ToString("0.0000");
                        dTemp2 = f_objTickerDataInfo.m_nHighRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strHighRate = dTemp2.ToString("0.0000");
                        dTemp3 = f_objTickerDataInfo.m_nLowRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strLowRate = dTemp3.ToString("0.0000");
                        dTemp4 = f_objTickerDataInfo.m_nPreviousCloseRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strPrevCloseRate = dTemp4.ToString("0.0000");
                    }
                    else
                        strTemp = "";
                    break;
                // Same multiplier branch and key layout as the segments above.
                case 13://UIMF
                    if (nInstrumentType == 1)
                    {
                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol);
                        strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' + strExchangeSymbol;
                        dTemp = Math.Round(f_objTickerDataInfo.m_nLastTradeRate * f_objTickerDataInfo.m_nPriceMultiplier, 4);
                        strLastRate = dTemp.ToString("0.0000").Trim();
                        dTemp1 = f_objTickerDataInfo.m_nOpenRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strOpenRate = dTemp1.ToString("0.0000");
                        dTemp2 = f_objTickerDataInfo.m_nHighRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strHighRate = dTemp2.ToString("0.0000");
                        dTemp3 = f_objTickerDataInfo.m_nLowRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strLowRate = dTemp3.ToString("0.0000");
                        dTemp4 = f_objTickerDataInfo.m_nPreviousCloseRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strPrevCloseRate = dTemp4.ToString("0.0000");
                    }
                    else
                        strTemp = "";
                    break;
                // This segment accepts only type 1 regular messages. A type 1 record with any
                // other message type matches no inner case, so the key stays empty.
                case 40://BSEINX
                    if (nInstrumentType == 1)
                    {
                        switch (nMsgType)
                        {
                            case 1://MSGTYPE_REGULAR
                                nInstrumentIdentifier = f_objTickerDataInfo.m_nInstrumentIdentifier;
                                btSymbol = f_objTickerDataInfo.m_btSymbol;
                                // Key is segment|1|0|FT code|instrument identifier|symbol.
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' +
                                        nInstrumentIdentifier + '|' + CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                        }
                    }
                    else
                        strTemp = "";
                    break;
                // Another segment on the four-decimal multiplier branch, with the symbol-only key.
                case 54://NSECOM
                    if (nInstrumentType == 1)
                    {
                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btExchangeSymbol);
                        strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' + strExchangeSymbol;
                        dTemp = Math.Round(f_objTickerDataInfo.m_nLastTradeRate * f_objTickerDataInfo.m_nPriceMultiplier, 4);
                        strLastRate = dTemp.ToString("0.0000").Trim();
                        dTemp1 = f_objTickerDataInfo.m_nOpenRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strOpenRate = dTemp1.ToString("0.0000");
                        dTemp2 = f_objTickerDataInfo.m_nHighRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strHighRate = dTemp2.ToString("0.0000");
                        dTemp3 = f_objTickerDataInfo.m_nLowRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strLowRate = dTemp3.ToString("0.0000");
                        dTemp4 = f_objTickerDataInfo.m_nPreviousCloseRate * f_objTickerDataInfo.m_nPriceMultiplier;
                        strPrevCloseRate = dTemp4.ToString("0.0000");
                    }
                    else
                        strTemp = "";
                    break;
                // This segment builds the same key shape for instrument types 1 and 2, so the two
                // types are told apart only by the second field.
                case 66:
                    if (nInstrumentType == 1)
                    {
                        switch (nMsgType)
                        {
                            case 1://MSGTYPE_REGULAR
                                strUniqueIdentifier = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btUniqueIdentifier);
                                nContractExpiry = f_objTickerDataInfo.m_nContractExpiry;
                                nStrikePrice = System.Convert.ToInt32(f_objTickerDataInfo.m_nStrikePrice);
                                strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType);
                                btSymbol = f_objTickerDataInfo.m_btSymbol;
                                // Key is segment|type|0|FT code|unique
                                // identifier|symbol|expiry|strike|option type. Expiry and strike
                                // are written as plain integers, with no formatting applied.
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' +
                                        strUniqueIdentifier + '|' + CCommonFunctions.RemoveTrailingNullChar(btSymbol) + '|' +
                                        nContractExpiry + '|' + nStrikePrice + '|' + strOptionType;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                        }
                    }
                    else if (nInstrumentType == 2)
                    {
                        // Here too, only message type 1 is handled for instrument type 2.
                        switch (nMsgType)
                        {
                            case 1://MSGTYPE_REGULAR
                                strUniqueIdentifier = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btUniqueIdentifier);
                                btSymbol = f_objTickerDataInfo.m_btSymbol;
                                nContractExpiry = f_objTickerDataInfo.m_nContractExpiry;
                                nStrikePrice = System.Convert.ToInt32(f_objTickerDataInfo.m_nStrikePrice);
                                strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType);

                                // Same field order as the type 1 branch above; only the type in
                                // the second position differs.
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' +
                                        strUniqueIdentifier + '|' + CCommonFunctions.RemoveTrailingNullChar(btSymbol) + '|' +
                                        nContractExpiry + '|' + nStrikePrice + '|' + strOptionType;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                        }
                    }
                    break;
                // This segment uses the same underlying/expiry/strike/option type key as segment
                // 2's regular type 1 branch, and accepts only type 1.
                case 52://ICEX
                    if (nInstrumentType == 1)
                    {
                        switch (nMsgType)
                        {
                            case 1://MSGTYPE_REGULAR
                                nIdentifierOfTheUnderlying = f_objTickerDataInfo.m_nIdentifierOfTheUnderlying;
                                nContractExpiry = f_objTickerDataInfo.m_nContractExpiry;
                                nStrikePrice = System.Convert.ToInt32(f_objTickerDataInfo.m_nStrikePrice);
                                strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType);
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' +
                                         nIdentifierOfTheUnderlying + '|' + nContractExpiry + '|' + nStrikePrice + '|' + strOptionType;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                        }
                    }
                    else
                        strTemp = "";
                    break;
                // This segment handles both instrument types, each with regular and index
                // messages. Its symbol comes from m_btSymbol, not from the exchange symbol field
                // used by the multiplier segments.
                case 9://BCS
                    if (nInstrumentType == 1)
                    {
                        switch (nMsgType)
                        {
                            case 1://MSGTYPE_REGULAR
                                strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol);
                                nContractExpiry = f_objTickerDataInfo.m_nContractExpiry;
                                nStrikePrice = System.Convert.ToInt32(f_objTickerDataInfo.m_nStrikePrice);
                                strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType);
                                // In this branch the key's expiry-date field is always the literal
                                // N.
                                strExpDate = "N";
                                strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btInstrument);
                                // Key order is segment|1|0|FT code|instrument|expiry|strike|option
                                // type|N|symbol, with the symbol last.
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' +
                                         strInstrument + '|' +
                                        nContractExpiry + '|' + nStrikePrice + '|' + strOptionType + '|' + strExpDate + '|' + strExchangeSymbol;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                            case 2://MSGTYPE_INDEX
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 1 + "|" + nFTCode;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                        }
                    }
                    else if (nInstrumentType == 2)
                    {
                        switch (nMsgType)
                        {
                            case 1://MSGTYPE_REGULAR
                                // Type 2 regular keys here carry only the symbol: segment|2|0|FT
                                // code|symbol.
                                strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol);
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' + strExchangeSymbol;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                            // Type 2 index messages give segment|2|1|FT code, with no symbol.
                            case 2://MSGTYPE_INDEX
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 1 + "|" + nFTCode;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                        }
                    }
                    break;
                // This segment accepts only type 1 regular messages. Its default case clears
                // strTemp explicitly, which gives the same result as the unmatched cases
                // elsewhere.
                case 10://ICEEU
                    if (nInstrumentType == 1)//only Regular
                    {
                        switch (nMsgType)
                        {
                            case 1://MSGTYPE_REGULAR
                                nIdentifierOfTheUnderlying = f_objTickerDataInfo.m_nIdentifierOfTheUnderlying;
                                nContractExpiry = f_objTickerDataInfo.m_nContractExpiry;
                                nStrikePrice = System.Convert.ToInt32(f_objTickerDataInfo.m_nStrikePrice);
                                strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btOptionType);
                                strTemp = nSegmentId + "|" + nInstrumentType + "|" + 0 + "|" + nFTCode + '|' +
                                         nIdentifierOfTheUnderlying + '|' + nContractExpiry + '|' + nStrikePrice + '|' + strOptionType;
                                dTemp = Math.Round(f_objTickerDataInfo.m_nCloseRate / 100.0, 2);
                                strLastRate = dTemp.ToString("0.00").Trim();
                                dTemp1 = Math.Round(f_objTickerDataInfo.m_nOpenRate / 100.0, 2);
                                strOpenRate = dTemp1.ToString("0.00");
                                dTemp2 = Math.Round(f_objTickerDataInfo.m_nHighRate / 100.0, 2);
                                strHighRate = dTemp2.ToString("0.00");
                                dTemp3 = Math.Round(f_objTickerDataInfo.m_nLowRate / 100.0, 2);
                                strLowRate = dTemp3.ToString("0.00");
                                dTemp4 = Math.Round(f_objTickerDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPrevCloseRate = dTemp4.ToString("0.00");
                                break;
                            default:
                                strTemp = "";
                                break;
                        }
                    }
                    else
                        strTemp = "";
                    break;
            }
            // Only a built key sends data to the page. Unmatched records return 0 without touching
            // the browser.
            if (strTemp != "")
            {
                // Every page access is inside this try. A failure anywhere below is logged and
                // reported as -1 rather than propagated.
                try
                {
                    // Only the document and the m_HdnSearchKey element are checked for null; if
                    // either is missing, nothing is written and 0 is returned. The other elements
                    // are looked up without a check, so a page lacking one of them throws
                    // NullReferenceException, which the catch turns into -1.
                    if (m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey") != null)
                    {
                        string strHidKey = m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey").GetAttribute("value");
                        // The five rate strings go into hidden fields in the order they were
                        // computed: last, open, high, low, previous close.
                        m_objWebBrowserChart.Document.GetElementById("m_HdnTxtLTP").SetAttribute("value", strLastRate);
                        m_objWebBrowserChart.Document.GetElementById("m_HdnTxtOpen").SetAttribute("value", strOpenRate);
                        m_objWebBrowserChart.Document.GetElementById("m_HdnTxtHigh").SetAttribute("value", strHighRate);
                        m_objWebBrowserChart.Document.GetElementById("m_HdnTxtLow").SetAttribute("value", strLowRate);
                        m_objWebBrowserChart.Document.GetElementById("m_HdnTxtClose").SetAttribute("value", strPrevCloseRate);
                        // Volume is written straight from the record with default ToString
                        // formatting, without the scaling the rates get.
                        m_objWebBrowserChart.Document.GetElementById("m_HdnTxtVolume").SetAttribute("value", f_objTickerDataInfo.m_nTradedVolume.ToString());
                        // The date is the local machine date as a four-digit year followed by a
                        // two-digit month and day, with no separators. Each part reads
                        // DateTime.Now separately.
                        m_objWebBrowserChart.Document.GetElementById("m_TxtServerDate").SetAttribute("value", DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00"));
                        // The time is hour, minute and second, each zero-padded to two digits. It
                        // is 24-hour because DateTime.Hour runs from 0 to 23.
                        m_objWebBrowserChart.Document.GetElementById("m_TxtServerTime").SetAttribute("value", DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00"));
                        // The same key goes into both the search key field and the text box key
                        // field, after all the values are set.
                        m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey").SetAttribute("value", strTemp);
                        m_objWebBrowserChart.Document.GetElementById("m_HdnTxtBoxKey").SetAttribute("value", strTemp);
                        // The click is raised last, so any onclick handler on the page runs with
                        // every field already holding this record's values.
                        m_objWebBrowserChart.Document.GetElementById("m_BtnUpdateChart").RaiseEvent("onclick");
                    }
                }
                catch (Exception excep)
                {
                    // Only the exception message is logged, under the chart app's log file name
                    // and this method's name.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "UpdateChartData", excep.Message, CErrorLog.LogType.eOWNLOG);
                    // Fields written before the failure keep their new values, and the click may
                    // not have been raised.
                    return -1;
                }
            }
            // Reached both after a successful push and when no branch built a key, so 0 alone does
            // not mean the chart changed.
            return 0;
        }
    }
}
