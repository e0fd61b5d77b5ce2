/*
 * Turns one market-data update into a chart point for a chart page hosted in the form's web
 * browser control. UpdateChartData applies the chart time filter, stores the update in
 * m_objFeedDataHashTable as the baseline for the next update with the same feed key, and finds the
 * chart key that m_objChartHashTable maps to that feed key. For each entry listed under that chart
 * key in m_objChartTypeHashTable, it reads a selector and skips unchanged data. It then builds a
 * pipe-separated series key and scaled price strings per segment, fills the shared m_objArg array
 * and calls the page's UpdateChartdata member once isDataLoaded reports true.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Permissions;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NYMEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_FIMMDA;
using TickerPlant_Tullett;
using TickerPlant_LME;
using TickerPlant_MoneyMarket;
using TickerPlant_COMEX;
using TickerPlant_NCX;
using System.Collections;
using TickerPlant_LIFFE;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_ICE;
using TickerPlant_SGX;
using TickerPlant_MutualFund;
using TickerPlant_MCX_SE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_NSEL;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_FBIL;
using TickerPlant_BFX;
using TickerPlant_NCDEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_TPContributors;



namespace VelviNor
{
    #region Implements Chart Window
    public partial class CFrmPerformanceChart : System.Windows.Forms.Form, TickerPlant_UI.IGeneralUIWindow, IChartToolbar
    {



        #region Updating Chart Data
        /// <summary>
        /// Every exit returns 0, whether the update is filtered, skipped or sent, so the result
        /// does not tell the caller whether a chart point was drawn. f_strKeyInfo is the
        /// instrument's feed key. It indexes the update cache and is the value searched for in the
        /// chart table. Apart from the selector parse, only the block that talks to the chart page
        /// is wrapped in a try. An exception raised while caching, deduplicating or building keys
        /// and prices therefore reaches the caller rather than being swallowed.
        /// </summary>
        private short UpdateChartData(TickerPlant_UI.CCommonFeedDataInfo f_objCommonFeedDataInfo, string f_strKeyInfo)
        {
            // check if the data is to be send to chart or not
            // this is based on the duration for each of the scrips, per the chart settings...
            if (-1 == CheckChartTimeSettings(f_objCommonFeedDataInfo))
            {
                // The method leaves before the cache is touched. An update rejected by the time
                // settings therefore never becomes the baseline that later updates for the same
                // feed key are compared against. The next accepted update is compared with the
                // last one that passed this check.
                return 0;
            }


            // These four integers are filled once, straight after the filter, and stay fixed for
            // the whole call. A few segment branches read the segment id or instrument type again
            // from the same header field, which yields the same value.
            int l_FT_Code;
            int l_SegmentID;
            int l_InstrumentType;
            int l_MsgType;

            // strKey first receives the chart key found for f_strKeyInfo, and most segment
            // branches then overwrite it with their own series key. It is declared outside the
            // per-entry loop. A branch that does not assign it therefore sends whatever key the
            // lookup or the previous entry left. An empty string blocks the chart call for the
            // entry.
            string strKey = "";
            // These scratch strings are reused by several branches, so the names do not always
            // describe what they hold. The ECOIND Indian-event branch keeps the event country name
            // in l_strBriefDescription and the event frequency name in l_strMarketTypes_CCIL. The
            // NSECOM branch keeps a trimmed symbol in l_strBriefDescription.
            string l_strSymbol, l_strExchangeSymbol, l_strCompositeSymbol, l_strBriefDescription, l_strInstrument, l_strMarketTypes_CCIL;
            // Prices, like the key, are declared outside the loop. When no segment branch matches
            // an entry, the doubles and strings keep the previous entry's values, or 0 and the
            // empty string on the first entry. Those values are what go into the argument array
            // and the zero-data checks.
            double dblLtp = 0;
            string strLtp = "";
            // Only the DOMESTICFOREX branch uses this. It passes these raw composite-symbol bytes
            // to RemoveTrailingNullCharAndHandleSingleQoute before they become the last field of
            // its key.
            byte[] l_btAsset_Ccil;

            // l_ExpiryDate is an int, filled from m_nContractExpiry or m_nExpiryDate depending on
            // the branch. l_StrikePrice is a double so it can hold two kinds of value: the
            // whole-number result of the NSE strike-times-100 conversion, and the fractional
            // strike-divided-by-100 of the NSECurrency branch. Its ToString output therefore
            // differs between the two keys, for example "2500" versus "75.5".
            int l_ExpiryDate;
            double l_StrikePrice;

            // Every price comes as a double and a matching string. The double is the scaled feed
            // value; the string is what reaches the chart. The number of decimals follows the
            // branch: two for NSE, BSE, MCX and mutual funds, five for the DGCX group, and four
            // for most others.
            double dblOpen = 0;
            string strOpen = "";
            double dblHigh = 0;
            string strHigh = "";
            double dblLow = 0;
            string strLow = "";
            double dblPreviousClose = 0;
            string strPreviousClose = "";
            // Only the NSECurrency branch fills this, with the first character of m_btSeries. It
            // goes into the key only when it is "F" or "O".
            string strOptType = "";
            // Only the ECOIND Indian-event branch sets this; it places the event header id as the
            // fifth key field.
            int l_EventHeaderId;

            //NSE FAO
            int l_InstrIdFor_TUA_WRI_WRO_Index;
            // This receives m_nScripCode for the NSE instrument-type-1 key, where it follows the
            // FT code as the fifth field.
            int l_NSEFAOInstrIdentifier;


            // The segment id picks the branch of the large switch below. The instrument type and
            // message code pick the key layout inside that branch. The FT code is written into
            // nearly every key directly after the flag field.
            l_FT_Code = f_objCommonFeedDataInfo.m_nFTCode;
            l_SegmentID = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
            l_InstrumentType = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
            l_MsgType = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgCode;

            // This is only ever assigned 0, just before each early return in the zero-data filter.
            // Its cast value is therefore the same 0 that every other exit returns.
            int l_iChartCommand = 0;


            // A newly constructed instance serves as the previous update when f_strKeyInfo has
            // never been cached. A first update is compared with that instance's field values. If
            // its watched fields all equal them, the dedup step skips it even though nothing was
            // sent before.
            TickerPlant_UI.CCommonFeedDataInfo tempFeedData = new TickerPlant_UI.CCommonFeedDataInfo();


            // The cache holds the last accepted update per feed key. The earlier update is fetched
            // here, before any replacement. tempFeedData therefore keeps the previous data for
            // every entry of this call, even after the dedup step stores the new update.
            if (!m_objFeedDataHashTable.Contains(f_strKeyInfo))
            {
                // Caching happens before the chart table is consulted, so feed keys with no open
                // chart still get a baseline for their next update.
                m_objFeedDataHashTable.Add(f_strKeyInfo, f_objCommonFeedDataInfo);
            }
            else
            {
                // The stored value is cast back to CCommonFeedDataInfo; this method only ever
                // stores that type under feed keys.
                tempFeedData = (TickerPlant_UI.CCommonFeedDataInfo)m_objFeedDataHashTable[f_strKeyInfo];
            }

            // m_objChartHashTable maps chart keys to feed keys. A feed key that no chart uses
            // stops here, already cached, without building a key or prices.
            if (!m_objChartHashTable.ContainsValue(f_strKeyInfo))
            {
                // This is the exit for instruments shown on no chart. Reaching it costs a search
                // over the values of the chart table on every update.
                return 0;
            }
            else
            {
                // The loop scans every pair and keeps the last chart key whose value equals
                // f_strKeyInfo. When several chart keys share one feed key, only the one reached
                // last in enumeration order is served by this call; the others get no point from
                // this update.
                System.Collections.IDictionaryEnumerator myEnumeratorChart = m_objChartHashTable.GetEnumerator();
                while (myEnumeratorChart.MoveNext())
                {
                    // Convert.ToString turns a null value into an empty string, so a null entry
                    // never matches a non-empty feed key.
                    string Key = Convert.ToString(myEnumeratorChart.Value);

                    // String == is an ordinal, case-sensitive comparison, so the chart table must
                    // hold the feed key exactly as the caller passes it.
                    if (Key == f_strKeyInfo)
                    {
                        strKey = Convert.ToString(myEnumeratorChart.Key);
                    }
                }
            }

            // m_objChartTypeHashTable holds, per chart key, a list of entries, each yielding one
            // chart point. A chart key with no list, or with an empty list, sends nothing, and the
            // method ends with the update cached.
            if (m_objChartTypeHashTable.Contains(strKey))
            {
                // The stored value must be an ArrayList. Its elements are read through ToString,
                // so any element type works as long as its text carries the selector.
                System.Collections.ArrayList strValues = (System.Collections.ArrayList)m_objChartTypeHashTable[strKey];
                if (strValues.Count > 0)
                {
                    // Entries are processed one after another and share state. A continue, or an
                    // exception caught in the chart call, moves on to the next entry. A zero-data
                    // filter near the end returns from the whole method, so the remaining entries
                    // get no point for this update.
                    for (int iCount = 0; iCount < strValues.Count; iCount++)
                    {
                        // ToString is called outside any try. A null element throws before its
                        // selector is read, and the exception reaches the caller.
                        string strTemp = strValues[iCount].ToString();
                        // iData is the selector. It picks which feed fields the dedup step
                        // watches, may alter the LTP through GetLTPFromDataInfo, and decides how
                        // open, high, low and previous close are derived. Without a '<' in the
                        // entry it stays 1.
                        int iData = 1;

                        // The selector is the text after the last '<'. For "ABC<3" the split
                        // yields ["ABC", "3"] and iData becomes 3. For "A<B<5" only the final
                        // piece counts and iData becomes 5.
                        if (strTemp.Contains((('<').ToString())))
                        {
                            try
                            {
                                // An empty or non-numeric tail, as in "ABC<" or "ABC<x", makes
                                // Convert.ToInt32 throw. The empty catch leaves iData at its
                                // default of 1, so such entries behave like entries without a
                                // selector.
                                iData = Convert.ToInt32(strTemp.Split(('<'))[strTemp.Split(('<')).Length - 1]);
                            }
                            catch (Exception) { }
                        }

                        // This is the dedup step, per selector. When the fields this selector
                        // watches match the cached update, continue skips the entry; otherwise the
                        // incoming update replaces the cache. A selector outside 1 to 7, such as 0
                        // or 8, bypasses both the comparison and the cache replacement and always
                        // goes on to key building.
                        switch (iData)
                        {
                            // Selector 1 watches close rate, traded volume and last traded yield.
                            // A tick that changes only the open, high or low rate produces no
                            // point for this selector.
                            case 1:
                                if (tempFeedData.m_nCloseRate == f_objCommonFeedDataInfo.m_nCloseRate && tempFeedData.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume && tempFeedData.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate)
                                    continue;
                                // Replacing the cache leaves tempFeedData untouched. Later entries
                                // in this loop still compare against the earlier update, not the
                                // one just stored, so each entry's decision depends only on the
                                // change between the two updates.
                                m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
                                break;
                            // Selector 3 watches the buy rate of the first best-buy/sell level,
                            // and selector 4 below watches the sell rate of that level. Both also
                            // need volume and last traded yield to be unchanged before skipping.
                            // These two selectors index element 0, so the best-buy/sell arrays of
                            // both updates must have at least one element.
                            case 3:
                                if (tempFeedData.m_objBestBuySell[0].m_nBuyRate == f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nBuyRate && tempFeedData.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume && tempFeedData.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate)
                                    continue;
                                m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
                                break;
                            case 4:
                                if (tempFeedData.m_objBestBuySell[0].m_nSellRate == f_objCommonFeedDataInfo.m_objBestBuySell[0].m_nSellRate && tempFeedData.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume && tempFeedData.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate)
                                    continue;
                                m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
                                break;
                            // Selector 2 checks the same three fields as selector 1, only in a
                            // different order. Both selectors skip, or pass on, exactly the same
                            // updates.
                            case 2:
                                if (tempFeedData.m_nCloseRate == f_objCommonFeedDataInfo.m_nCloseRate && tempFeedData.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate && tempFeedData.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume)
                                    continue;
                                m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
                                break;
                            // Selectors 5 and 6 watch bid yield and ask yield respectively, each
                            // together with traded volume and last traded yield.
                            case 5:
                                if (tempFeedData.m_nBidYield == f_objCommonFeedDataInfo.m_nBidYield && tempFeedData.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume && tempFeedData.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate)
                                    continue;
                                m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
                                break;
                            case 6:
                                if (tempFeedData.m_nAskYield == f_objCommonFeedDataInfo.m_nAskYield && tempFeedData.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume && tempFeedData.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate)
                                    continue;
                                m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
                                break;
                            // Selector 7 serves only segment ids 2, 3, 4, 5, 8, 57 and 60. For any
                            // other segment the first half of the condition is true, so the entry
                            // is always skipped. Inside those segments it watches average traded
                            // price, together with volume and last traded yield.
                            case 7:
                                if ((f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != 3 &&
                                   f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != 4 &&
                                   f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != 2 &&
                                   f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != 5 &&
                                   f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != 8 &&
                                   f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != 57 &&
                                   f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != 60) || (tempFeedData.m_nAverageTradedPrice == f_objCommonFeedDataInfo.m_nAverageTradedPrice && tempFeedData.m_nTradedVolume == f_objCommonFeedDataInfo.m_nTradedVolume && tempFeedData.m_nLastTradedYieldRate == f_objCommonFeedDataInfo.m_nLastTradedYieldRate))
                                    continue;
                                // The cache is replaced once per changed entry. When several
                                // entries pass, the same incoming update is stored again, which
                                // leaves the cache as it was.
                                m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;
                                break;
                        }
                        // Each branch builds the series key the chart page knows and scales the
                        // raw integer prices. Most keys start with segment|instrument type|flag|FT
                        // code. The flag is "0" for touchline messages, "1" for open-interest
                        // messages, "3" for CCIL "Y" symbols and "4" for ECOIND events. A segment
                        // without a case here leaves strKey and the prices as they were.
                        switch (l_SegmentID)
                        {
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE:
                                // NSE handles only instrument type 1. Any other type leaves the
                                // key and prices unchanged for this entry.
                                if (l_InstrumentType == 1)
                                {
                                    l_NSEFAOInstrIdentifier = f_objCommonFeedDataInfo.m_nScripCode;
                                    l_ExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;
                                    // The strike is multiplied by 100 and made a whole number, so
                                    // a strike of 25 is written as 2500. If the strike field is a
                                    // double, Convert.ToInt32 rounds the product to the nearest
                                    // integer, with halves going to the even neighbour.
                                    l_StrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 100);
                                    // The resulting key has ten fields: segment|1|0|FT code|scrip
                                    // code|instrument|symbol|expiry|strike|option type. Trailing
                                    // null characters are removed from the byte-array fields
                                    // before they are joined.
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_NSEFAOInstrIdentifier.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + '|' +
                                    CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol) + '|' + l_ExpiryDate.ToString() + '|' + l_StrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                    // Prices arrive as integers in hundredths: a close rate of
                                    // 123456 becomes 1234.56. This branch starts the LTP from the
                                    // close rate, not from m_nLastTradeRate.
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100.0, 2);
                                    // dblLtp is passed by reference so GetLTPFromDataInfo can
                                    // replace it according to the selector. The string is built
                                    // after the call, so it shows any replacement.
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    // The "0.00" format pads and rounds to two decimals, for
                                    // example 1234.5 becomes "1234.50". Formatting uses the
                                    // current culture's decimal separator. The zero-data filter
                                    // later parses these strings back with the same culture.
                                    strLtp = dblLtp.ToString("0.00").Trim();

                                    // Open, high, low and previous close use the same hundredths
                                    // scale but do not pass through GetLTPFromDataInfo. The
                                    // selector reaches them only through the flattening steps
                                    // after the switch.
                                    dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2);
                                    strOpen = dblOpen.ToString("0.00");

                                    dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2);
                                    strHigh = dblHigh.ToString("0.00");

                                    dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2);
                                    strLow = dblLow.ToString("0.00");

                                    dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                    strPreviousClose = dblPreviousClose.ToString("0.00");
                                }
                                break;

                            // case eSEGDEF_NSE_OPT: merged into eSEGDEF_NSE_FUT above: both are this feed's one segment NSE, whose first case is kept.
                                if (l_InstrumentType == 1)
                                {
                                    if (l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                                    {

                                        l_ExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                        l_StrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 100);
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + '|' +
                                            CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol) + '|' + l_ExpiryDate.ToString() + '|' + l_StrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + '|' + "N";
                                    }
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100.0, 2);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.00").Trim();

                                    dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2);
                                    strOpen = dblOpen.ToString("0.00");

                                    dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2);
                                    strHigh = dblHigh.ToString("0.00");

                                    dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2);
                                    strLow = dblLow.ToString("0.00");

                                    dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                    strPreviousClose = dblPreviousClose.ToString("0.00");
                                }
                                break;
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE:
                            // case eSEGDEF_BSE_DEBT: merged into eSEGDEF_BSE_EQ above: both are this feed's one segment BSE, whose first case is kept.
                                switch (l_InstrumentType)
                                {
                                    // For BSE, only the instrument type equal to
                                    // ENUM_NSE_INSTRUMENTTYPE.EQUITY is handled. The key carries
                                    // no symbol, only segment, type, message flag and FT code, so
                                    // each FT code forms one series.
                                    case (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY:
                                        {
                                            // A message code other than touchline or open interest
                                            // leaves strKey unchanged. It stays either the chart
                                            // key found earlier or the key a previous entry built.
                                            if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                            {
                                                strKey = l_SegmentID.ToString() + "|" + l_InstrumentType.ToString() + "|" + "0" + "|" + l_FT_Code.ToString();
                                            }
                                            else if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                                            {
                                                // Open-interest messages produce the same four
                                                // fields with flag "1". They therefore feed a series
                                                // separate from touchline data with the same FT
                                                // code.
                                                strKey = l_SegmentID.ToString() + "|" + l_InstrumentType.ToString() + "|" + "1" + "|" + l_FT_Code.ToString();
                                            }
                                            // This uses the same close-rate start and hundredths
                                            // scaling as the NSE branch, with two decimals.
                                            dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100.0, 2);
                                            GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                            strLtp = dblLtp.ToString("0.00").Trim();

                                            dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2);
                                            strOpen = dblOpen.ToString("0.00");

                                            dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2);
                                            strHigh = dblHigh.ToString("0.00");

                                            dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2);
                                            strLow = dblLow.ToString("0.00");

                                            dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                            strPreviousClose = dblPreviousClose.ToString("0.00");
                                        }
                                        break;
                                }
                                break;
                            // case eSEGDEF_BSE_FUT: merged into eSEGDEF_BSE_EQ above: both are this feed's one segment BSE, whose first case is kept.
                                if (l_InstrumentType == 1)
                                {
                                    if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString();
                                    }
                                    else if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "1" + '|' + l_FT_Code.ToString();
                                    }
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100.0, 2);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.00").Trim();

                                    dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2);
                                    strOpen = dblOpen.ToString("0.00");

                                    dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2);
                                    strHigh = dblHigh.ToString("0.00");

                                    dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2);
                                    strLow = dblLow.ToString("0.00");

                                    dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                    strPreviousClose = dblPreviousClose.ToString("0.00");
                                }
                                break;
                            // case eSEGDEF_BSE_OPT: merged into eSEGDEF_BSE_EQ above: both are this feed's one segment BSE, whose first case is kept.
                                if (l_InstrumentType == 1)
                                {
                                    int l_IdentOfUndrlyingstock = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                    int l_ExpiryDate1 = f_objCommonFeedDataInfo.m_nContractExpiry;
                                    int l_StrikePrice1 = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                                    string l_OptionType1 = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                    if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_IdentOfUndrlyingstock.ToString() + '|' + l_ExpiryDate1.ToString() + '|' + l_StrikePrice1.ToString() + '|' + l_OptionType1;
                                    }
                                    else if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "1" + '|' + l_FT_Code.ToString();
                                    }
                                }
                                else if (l_InstrumentType == 2)
                                {
                                    int l_InstrumentIdentifier = f_objCommonFeedDataInfo.m_nInstrumentIdentifier;
                                    if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_InstrumentIdentifier.ToString();
                                    }
                                    else if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "1" + '|' + l_FT_Code.ToString();
                                    }
                                }
                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate / 100.0, 2);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.00").Trim();

                                dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2);
                                strOpen = dblOpen.ToString("0.00");

                                dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2);
                                strHigh = dblHigh.ToString("0.00");

                                dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2);
                                strLow = dblLow.ToString("0.00");

                                dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPreviousClose = dblPreviousClose.ToString("0.00");
                                break;

                            // case eSEGDEF_BSE_IDX: merged into eSEGDEF_BSE_EQ above: both are this feed's one segment BSE, whose first case is kept.
                                {
                                    string l_ExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                    if (l_MsgType == 1) //Buy
                                    {
                                        strKey = l_SegmentID.ToString() + "|" + l_InstrumentType.ToString() + "|" + "0" + "|" + l_FT_Code.ToString() + "|" + l_ExchangeSymbol;
                                    }

                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.00").Trim();

                                    dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2);
                                    strOpen = dblOpen.ToString("0.00");

                                    dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2);
                                    strHigh = dblHigh.ToString("0.00");

                                    dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2);
                                    strLow = dblLow.ToString("0.00");

                                    dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                    strPreviousClose = dblPreviousClose.ToString("0.00");
                                }
                                break;
                            #region CCIL
                            // For CCIL, only the NDS_OM instrument type produces a key or prices.
                            // Other CCIL types leave both as they were.
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL: //MMLEND

                                switch (l_InstrumentType)
                                {

                                    case (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_OM:
                                        // CreateKey writes a complete key into strKey through its
                                        // ref parameter, replacing the chart key. The two Remove
                                        // calls then drop everything up to and including the first
                                        // two '|' characters, so a key "a|b|c|d" would become
                                        // "c|d". If no '|' remains, IndexOf returns -1 and
                                        // Remove(0, 0) leaves the string as it is.
                                        TickerPlant_CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, f_objCommonFeedDataInfo.m_nFTCode, f_objCommonFeedDataInfo.m_btISIN, f_objCommonFeedDataInfo.m_btInstrument, f_objCommonFeedDataInfo.m_btSettlementIndicator, f_objCommonFeedDataInfo.m_btInstrumentShortDescription, f_objCommonFeedDataInfo.m_btMarketTypes_CCIL, f_objCommonFeedDataInfo.m_btBookIndicator, f_objCommonFeedDataInfo.m_btSymbolType, ref strKey);
                                        strKey = strKey.Remove(0, strKey.IndexOf('|') + 1);
                                        strKey = strKey.Remove(0, strKey.IndexOf('|') + 1);
                                        // The symbol type decides the flag and which selectors are
                                        // blanked: "P" gets flag 0 and "Y" gets flag 3. Any other
                                        // value keeps the stripped CreateKey text as the key, with
                                        // no segment prefix. Whether the later segment parse
                                        // succeeds then depends on that text's first field.
                                        string l_szSymbol_Type = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolType);
                                        // CCIL prices arrive in ten-thousandths: 1234567 becomes
                                        // 123.4567 and is shown as "123.4567".
                                        dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();
                                        
                                        // Previous close is computed before the symbol-type test,
                                        // so the blanking below can overwrite it along with the
                                        // other strings.
                                        dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");

                                        dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                        strLow = dblLow.ToString("0.0000");
                                        if (l_szSymbol_Type == "P")
                                        {
                                            // The prefix restores segment, type and flag in front
                                            // of the stripped remainder. This gives the same
                                            // leading layout that the later filter parses in other
                                            // segments' keys.
                                            strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + strKey;
                                            // For "P" symbols, selectors 2, 5 and 6 send a zero
                                            // point: LTP, open, high, low and previous close all
                                            // become "0.0000".
                                            switch (iData)
                                            {
                                                case 2:
                                                case 5:
                                                case 6:
                                                    dblLtp = 0.0;
                                                    strLtp = dblLtp.ToString("0.0000").Trim();
                                                    strOpen = strLtp;
                                                    strHigh = strLtp;
                                                    strLow = strLtp;
                                                    strPreviousClose = strLtp;
                                                    break;
                                            }

                                        }
                                        
                                        else if (l_szSymbol_Type == "Y")
                                        {
                                            // "Y" symbols use flag 3 and blank the opposite group,
                                            // selectors 1, 3 and 4. Each symbol type therefore
                                            // shows real values only for its own selectors.
                                            strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "3" + '|' + strKey;
                                            switch (iData)
                                            {
                                                case 1:
                                                case 3:
                                                case 4:
                                                    dblLtp = 0.0;
                                                    strLtp = dblLtp.ToString("0.0000").Trim();
                                                    strOpen = strLtp;
                                                    strHigh = strLtp;
                                                    strLow = strLtp;
                                                    strPreviousClose = strLtp;
                                                    break;
                                            }
                                        }
                                        break;
                                }
                                break;
                            // case eSEGDEF_CCIL_MMTERM: merged into eSEGDEF_CCIL_MMLEND above: both are this feed's one segment CCIL, whose first case is kept.
                                switch (l_InstrumentType)
                                {
                                    case (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_CALL_MONEY:
                                        string szCCILKey = "";
                                        TickerPlant_CCIL.CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, f_objCommonFeedDataInfo.m_nFTCode, f_objCommonFeedDataInfo.m_btInstrumentIdentity, f_objCommonFeedDataInfo.m_btInstrumentIndicator, f_objCommonFeedDataInfo.m_btSettlementIndicator, ref szCCILKey);
                                        szCCILKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        strKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        //add segment id instrument type and  aggression indicator
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + strKey;
                                        dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");

                                        break;
                                }
                                break;
                            // case eSEGDEF_CCIL_MMCBLO: merged into eSEGDEF_CCIL_MMLEND above: both are this feed's one segment CCIL, whose first case is kept.
                                switch (l_InstrumentType)
                                {
                                    case (int)ENUM_CCIL_INSTRUMENTTYPE.CBLO:
                                        string szCCILKey = "";
                                        TickerPlant_CCIL.CCILCBLOTouchlineInfo.CreateKey(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, f_objCommonFeedDataInfo.m_nFTCode, f_objCommonFeedDataInfo.m_btCBLOID, f_objCommonFeedDataInfo.m_btSettlementIndicator, ref szCCILKey);
                                        szCCILKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        strKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + strKey;
                                        dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");

                                        break;
                                }
                                break;

                            // case eSEGDEF_CCIL_MMREPO: merged into eSEGDEF_CCIL_MMLEND above: both are this feed's one segment CCIL, whose first case is kept.
                                switch (l_InstrumentType)
                                {
                                    case (int)ENUM_CCIL_INSTRUMENTTYPE.REPO:
                                        string szCCILKey = "";
                                        TickerPlant_CCIL.CCCILREPOTouchlineInfo.CreateKey(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, f_objCommonFeedDataInfo.m_nFTCode, f_objCommonFeedDataInfo.m_btCCILSymbol, ref szCCILKey);
                                        szCCILKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        strKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + strKey;
                                        dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");
                                        break;
                                }
                                break;

                            // case eSEGDEF_CCIL_FOREX: merged into eSEGDEF_CCIL_MMLEND above: both are this feed's one segment CCIL, whose first case is kept.
                                switch (l_InstrumentType)
                                {
                                    case (int)ENUM_INTLSPOT_INSTRUMENTTYPE.PRECIOUS_METAL:
                                        string szCCILKey = "";
                                        TickerPlant_CCIL.CCCILFOREXSpotTouchlineInfo.CreateKey(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, f_objCommonFeedDataInfo.m_nFTCode, f_objCommonFeedDataInfo.m_btCompositeSymbol, ref szCCILKey);
                                        szCCILKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        strKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + strKey;
                                        dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");
                                        break;
                                }
                                break;

                            // case eSEGDEF_CCIL_CALL: merged into eSEGDEF_CCIL_MMLEND above: both are this feed's one segment CCIL, whose first case is kept.
                                switch (l_InstrumentType)
                                {
                                    case (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_CALL_MONEY:
                                        string szCCILKey = "";
                                        TickerPlant_CCIL.CCCILCALLTouchlineInfo.CreateKey(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, f_objCommonFeedDataInfo.m_nFTCode, f_objCommonFeedDataInfo.m_btCCILSymbol, ref szCCILKey);
                                        szCCILKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        strKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + strKey;
                                        dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");
                                        break;
                                }
                                break;

                            // case eSEGDEF_CCIL_CROMS: merged into eSEGDEF_CCIL_MMLEND above: both are this feed's one segment CCIL, whose first case is kept.
                                switch (l_InstrumentType)
                                {
                                    case (int)ENUM_CCIL_INSTRUMENTTYPE.CROMS:
                                        string szCCILKey = "";
                                        TickerPlant_CCIL.CCCILCROMSTouchlineInfo.CreateKey(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, f_objCommonFeedDataInfo.m_nFTCode, f_objCommonFeedDataInfo.m_btInstrumentShortDescription, f_objCommonFeedDataInfo.m_btCCILREPOIndicator, f_objCommonFeedDataInfo.m_btSettlementIndicator, f_objCommonFeedDataInfo.m_btInstrumentIndicator, ref szCCILKey);
                                        szCCILKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        strKey = szCCILKey.Remove(0, szCCILKey.IndexOf('|') + 1);
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + strKey;
                                        dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * 0.0001, 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nCloseRate * 0.0001, 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");
                                        switch (iData)
                                        {
                                            case 1:
                                            case 3:
                                            case 4:
                                                dblLtp = 0.0;
                                                strLtp = dblLtp.ToString("0.0000").Trim();
                                                break;
                                        }
                                        break;
                                }
                                break;
                            #endregion
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.USE: // custom code
                                if (l_InstrumentType == 1)
                                {
                                    // USE builds prices only for instrument type 1 and never
                                    // assigns strKey. The key sent is the chart key found by the
                                    // lookup, or whatever a previous entry left.
                                    l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                    // The FT code is compared as text with "8027", which picks a
                                    // divisor of 10000 instead of 100. A rate of 823456 shows as
                                    // "82.3456" under that code and as "8234.5600" otherwise.
                                    if (f_objCommonFeedDataInfo.m_nFTCode.ToString() == "8027")//USDINR
                                    {
                                        dblLtp = Math.Round((f_objCommonFeedDataInfo.m_nLastTradeRate / 10000.0), 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = Math.Round((f_objCommonFeedDataInfo.m_nOpenRate / 10000.0), 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round((f_objCommonFeedDataInfo.m_nHighRate / 10000.0), 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round((f_objCommonFeedDataInfo.m_nLowRate / 10000.0), 4);
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = Math.Round((f_objCommonFeedDataInfo.m_nPreviousCloseRate / 10000.0), 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");
                                    }
                                    else
                                    {
                                        // Other USE codes divide by 100 but still round and format
                                        // to four decimals. For integer rates the last two digits
                                        // are always zero.
                                        dblLtp = Math.Round((f_objCommonFeedDataInfo.m_nLastTradeRate / 100.0), 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = Math.Round((f_objCommonFeedDataInfo.m_nOpenRate / 100.0), 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round((f_objCommonFeedDataInfo.m_nHighRate / 100.0), 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round((f_objCommonFeedDataInfo.m_nLowRate / 100.0), 4);
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = Math.Round((f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0), 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");
                                    }
                                }
                                break;
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE:// custom code
                                if (l_InstrumentType == 1)
                                {
                                    l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                    // NMCE keys follow the BSE pattern: four fields, with flag "0"
                                    // for touchline and "1" for open interest, and nothing after
                                    // the FT code.
                                    if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString();
                                    }
                                    else if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "1" + '|' + l_FT_Code.ToString();
                                    }
                                    // NMCE prices come from m_nLastTradePrice at the
                                    // ten-thousandths scale with four decimals; for example, 56789
                                    // becomes "5.6789".
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                break;
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX:// custom code
                            // case eSEGDEF_NYMEX_FUT_SX: merged into SEGMENT_CODE_NYMEX_FUT above: both are this feed's one segment NYMEX, whose first case is kept.
                                if (l_InstrumentType == 1)
                                {
                                    // NYMEX type 1 keys end with the trimmed instrument name and
                                    // m_nMaturityDate, which is read into a long, giving six
                                    // fields.
                                    l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                    long l_ExpiryDate3 = f_objCommonFeedDataInfo.m_nMaturityDate;
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strInstrument.ToString() + '|' + l_ExpiryDate3.ToString();
                                    // NYMEX divides by 100 but shows four decimals, so 12345
                                    // becomes "123.4500".
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate / 100.0, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 4);
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 4);
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 4);
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 4);
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                break;
                            // case SEGMENT_CODE_NYMEX_OPT: merged into SEGMENT_CODE_NYMEX_FUT above: both are this feed's one segment NYMEX, whose first case is kept.
                            // case eSEGDEF_NYMEX_OPT_SX: merged into SEGMENT_CODE_NYMEX_FUT above: both are this feed's one segment NYMEX, whose first case is kept.
                                if (l_InstrumentType == 1)
                                {
                                    l_ExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                    l_StrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 1000);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + '|' +
                                    l_ExpiryDate.ToString() + '|' + l_StrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + '|' + "N";

                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate / 100.0, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 4);
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 4);
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 4);
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 4);
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");

                                }
                                break;
                            // case SEGMENT_CODE_NYMEX_FUT_OPT: merged into SEGMENT_CODE_NYMEX_FUT above: both are this feed's one segment NYMEX, whose first case is kept.
                                if (l_InstrumentType == 1 || l_InstrumentType == 2)
                                {
                                    l_ExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                    l_StrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 1000);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + '|' +
                                        l_ExpiryDate.ToString() + '|' + l_StrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + '|' + "N";

                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                break;
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX:// custom code
                                if (l_InstrumentType == 1)
                                {
                                    // NCDEX type 1 keys end with the trimmed exchange symbol.
                                    // Prices use the feed's own price multiplier instead of a
                                    // fixed divisor.
                                    l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strExchangeSymbol;
                                    // Only the LTP goes through Math.Round. Open, high, low and
                                    // previous close are multiplied and rounded only by the
                                    // "0.0000" format. With a multiplier of 0.01, a rate of 12345
                                    // gives 123.45, sent as "123.4500".
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                break;
                            // case SEGMENT_CODE_NCDEX_SPOT: merged into SEGMENT_CODE_NCDEX_FUT above: both are this feed's one segment NCDEX, whose first case is kept.
                                if (l_InstrumentType == 1)
                                {
                                    l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strExchangeSymbol;
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                break;
                            // precious metals
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.INTLSPOT:// custom code GLOBAL_XAU_SPOT/GLOBAL_XAG_SPOT/ GLOBAL_XPT_SPOT/GLOBAL_XPD_SPOT

                                // The three case labels come from different enums but are matched
                                // against the same instrument type. Their integer values must be
                                // distinct for the switch to compile.
                                switch (l_InstrumentType)
                                {
                                    case (int)ENUM_INTLSPOT_INSTRUMENTTYPE.PRECIOUS_METAL: // at present the value is 4
                                        // Precious-metal keys are segment|type|0|FT code|symbol,
                                        // with the symbol cut at its trailing nulls.
                                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol;
                                        // Precious metal reads m_nLastTradeRate, while the forward
                                        // case below reads m_nLastTradePrice. Both use the
                                        // ten-thousandths scale.
                                        dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * 0.0001, 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");

                                        break;

                                    case (int)ENUM_DOMESTICFOREX_INSTRUMENTTYPE.FORWARD: // at present the value is 5
                                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                        // Forward keys use the same five-field layout as precious
                                        // metal. The two are told apart only by the type field.
                                        strKey = l_SegmentID.ToString() + "|" + l_InstrumentType.ToString() + "|" + "0" + "|" + l_FT_Code.ToString() + "|" + l_strSymbol;
                                        dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");
                                        break;

                                    case (int)ENUM_CCIL_INSTRUMENTTYPE.CROMS: // at present the value is 6
                                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                        l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                        long l_MaturityDate = f_objCommonFeedDataInfo.m_nMaturityDate;
                                        // This key adds instrument name, symbol and maturity date
                                        // after the FT code, giving seven fields.
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strInstrument.ToString() + '|' + l_strSymbol.ToString() + '|' + l_MaturityDate.ToString();
                                        dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * 0.0001, 4);
                                        GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");


                                        break;
                                }
                                break;
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX: // custom code
                                // COMEX builds prices only for the equity and derivative
                                // instrument types, and leaves strKey as the lookup found it. Any
                                // other type empties the key.
                                if (l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY || l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                                {
                                    // Equity and derivative types share the multiplier scaling.
                                    // Only the LTP passes through Math.Round before the
                                    // four-decimal format.
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                else
                                {
                                    // The check after the switch tests for an empty key, so no
                                    // chart call is made for this entry. The empty value also
                                    // stays in strKey until a later branch assigns a new one.
                                    strKey = "";
                                }
                                break;

                            // case eSEGDEF_INTL_COMEX_OPT: merged into eSEGDEF_INTL_COMEX_FUT above: both are this feed's one segment COMEX, whose first case is kept.
                                if (l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES || l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                                {
                                    l_ExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                    l_StrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 1000);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + '|' +
                                        l_ExpiryDate.ToString() + '|' + l_StrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + '|' + "N";
                                }
                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.0000").Trim();

                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strOpen = dblOpen.ToString("0.0000");

                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strHigh = dblHigh.ToString("0.0000");

                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strLow = dblLow.ToString("0.0000");

                                dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strPreviousClose = dblPreviousClose.ToString("0.0000");
                                break;
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency: // custom code
                            // case eSEGDEF_NCX_SGXFORCNX: merged into eSEGDEF_NCX_FOREX above: both are this feed's one segment NSECurrency, whose first case is kept.
                                if (l_InstrumentType == 1)
                                {
                                    // The first byte of m_btSeries, taken as a character, decides
                                    // the key. "F" or "O" gives a key with instrument, that letter
                                    // and the strike; any other letter gives a key with the
                                    // symbol.
                                    strOptType = Convert.ToChar(f_objCommonFeedDataInfo.m_btSeries[0]).ToString();

                                    if (strOptType == "F" || strOptType == "O")
                                    {
                                        // The strike is divided by 100 into a double and written
                                        // with default formatting. So 7550 becomes "75.5" and 7500
                                        // becomes "75", in the current culture's decimal notation.
                                        l_StrikePrice = f_objCommonFeedDataInfo.m_nStrikePrice / 100.0000;
                                        l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                                        // The F/O key has seven fields: segment|1|0|FT
                                        // code|instrument|letter|strike. The symbol key below has
                                        // five.
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strInstrument.ToString() + '|' +
                                                    strOptType.ToString() + '|' + l_StrikePrice.ToString();
                                    }
                                    else
                                    {
                                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol.ToString();
                                    }
                                }
                                // Prices are computed for every NSECurrency message, while the key
                                // is rebuilt only for instrument type 1.
                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.0000").Trim();

                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strOpen = dblOpen.ToString("0.0000");

                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strHigh = dblHigh.ToString("0.0000");

                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strLow = dblLow.ToString("0.0000");

                                dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strPreviousClose = dblPreviousClose.ToString("0.0000");
                                break;

                            // MCX_SX

                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX:
                            // case eSEGDEF_MCX_SX_CURRENCY_FUT: merged into eSEGDEF_MCX_SX_CURDRV_FUT above: both are this feed's one segment MCXSX, whose first case is kept.
                            // case eSEGDEF_MCX_SX_CURRENCY_INTERBANK_SPOT: merged into eSEGDEF_MCX_SX_CURDRV_FUT above: both are this feed's one segment MCXSX, whose first case is kept.


                                if (l_InstrumentType == 1 || l_InstrumentType == 2 || l_InstrumentType == 3)
                                {
                                    // Types 1, 2 and 3 get an exchange-symbol key. Any other type
                                    // keeps the previous strKey, but its prices are still
                                    // computed.
                                    l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strExchangeSymbol;
                                }
                                // MCXSX prices use the price multiplier, with the LTP rounded to
                                // four places. This segment is also one whose points are dropped
                                // when open, high and low all parse to zero.
                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.0000").Trim();

                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strOpen = dblOpen.ToString("0.0000");

                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strHigh = dblHigh.ToString("0.0000");

                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strLow = dblLow.ToString("0.0000");

                                dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strPreviousClose = dblPreviousClose.ToString("0.0000");
                                break;

                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.LIFFE:				// For Fut - LIFFE
                            // case SEGMENT_CODE_LIFFE_ALL: merged into SEGMENT_CODE_LIFFE_FUT above: both are this feed's one segment LIFFE, whose first case is kept.
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.LME:
                                // LIFFE and LME share this branch. The equity, derivative and ICE
                                // commodity instrument types get multiplier-scaled prices under
                                // the key found by the lookup. Any other type empties strKey, so
                                // nothing is sent.
                                if (l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY || l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES || l_InstrumentType == (int)ENUM_ICE_INSTRUMENTTYPE.COMMODITY)
                                {
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                else
                                {
                                    // As in COMEX, the empty key suppresses the point for this
                                    // entry.
                                    strKey = "";
                                }
                                break;

                            // case SEGMENT_CODE_LIFFE_OPT: merged into SEGMENT_CODE_LIFFE_FUT above: both are this feed's one segment LIFFE, whose first case is kept.
                                if (l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES || l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                                {
                                    l_ExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                    l_StrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 1000);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + '|' +
                                        l_ExpiryDate.ToString() + '|' + l_StrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + '|' + "N";

                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                break;

                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.GlobalIndices: // custom code
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.BFX:
                            // case eSEGDEF_FTSE: merged into SEGMENT_CODE_GlobalInd above: both are this feed's one segment GlobalIndices, whose first case is kept.
                                if (l_InstrumentType == 1 ||
                                     l_InstrumentType == 2 ||
                                    l_InstrumentType == 3 ||
                                    l_InstrumentType == 4 ||
                                    l_InstrumentType == 5 ||
                                    l_InstrumentType == 6 ||
                                    l_InstrumentType == 7
                                    )
                                {
                                    // Instrument types 1 through 7 are keyed by the trimmed
                                    // composite symbol.
                                    l_strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btCompositeSymbol);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strCompositeSymbol;
                                }
                                // Prices are computed for every GlobalIndices and BFX type,
                                // including types outside 1 to 7, whose key comes from earlier.
                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.0000").Trim();

                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strOpen = dblOpen.ToString("0.0000");

                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strHigh = dblHigh.ToString("0.0000");

                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strLow = dblLow.ToString("0.0000");

                                dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strPreviousClose = dblPreviousClose.ToString("0.0000");
                                break;
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.ECOIND: // custom code
                                switch (l_InstrumentType)
                                {
                                    case (int)ENUM_ECOIND_INSTRUMENTTYPE.INDIAN:
                                        // Indian events are keyed by event header id, country name
                                        // and frequency name, with flag "4". The unary plus in
                                        // front of l_FT_Code does not change the concatenated
                                        // text.
                                        l_EventHeaderId = f_objCommonFeedDataInfo.m_nEventHeaderId;
                                        l_strBriefDescription = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btEventCountryName);
                                        l_strMarketTypes_CCIL = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btEventFrequencyName);
                                        // For event header id 42, country "X" and frequency "M",
                                        // the key would read segment|type|4|FT code|42|X|M.
                                        strKey = l_SegmentID.ToString() + "|" + l_InstrumentType.ToString() + "|" + "4" + "|" + +l_FT_Code + "|" + l_EventHeaderId.ToString() + "|" + l_strBriefDescription + "|" + l_strMarketTypes_CCIL;
                                        // Event values skip both GetLTPFromDataInfo and
                                        // Math.Round. The selector never alters this LTP, and the
                                        // "0.0000" format is the only rounding.
                                        dblLtp = f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");

                                        // This overwrites the incoming header's message timestamp
                                        // with the event time. The date and time later sent to the
                                        // chart therefore describe the event, not the arrival of
                                        // the message.
                                        f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_objCommonFeedDataInfo.m_nEventTime;
                                        break;
                                    case (int)ENUM_ECOIND_INSTRUMENTTYPE.WORLD:
                                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                        // World events are keyed by symbol with the same flag "4".
                                        // They get the same unrounded values and timestamp
                                        // replacement as Indian events.
                                        strKey = l_SegmentID.ToString() + "|" + l_InstrumentType.ToString() + "|" + "4" + "|" + +l_FT_Code + "|" + l_strSymbol;
                                        dblLtp = f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strLtp = dblLtp.ToString("0.0000").Trim();

                                        dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strOpen = dblOpen.ToString("0.0000");

                                        dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strHigh = dblHigh.ToString("0.0000");

                                        dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strLow = dblLow.ToString("0.0000");

                                        dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");

                                        f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_objCommonFeedDataInfo.m_nEventTime;
                                        break;
                                }
                                break;


                            // case SEGMENT_CODE_COMEX_FUT: merged into eSEGDEF_INTL_COMEX_FUT above: both are this feed's one segment COMEX, whose first case is kept.
                                if (l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY || l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                                {
                                    l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strExchangeSymbol;
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                else
                                {
                                    strKey = "";
                                }
                                break;

                            // case SEGMENT_CODE_COMEX_OPT: merged into eSEGDEF_INTL_COMEX_FUT above: both are this feed's one segment COMEX, whose first case is kept.
                                if (l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES || l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES)
                                {
                                    l_ExpiryDate = f_objCommonFeedDataInfo.m_nExpiryDate;
                                    l_StrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice * 1000);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument) + '|' +
                                        l_ExpiryDate.ToString() + '|' + l_StrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType) + '|' + "N";

                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                break;
                            // case SEGMENT_CODE_COMEX_SPOT: merged into eSEGDEF_INTL_COMEX_FUT above: both are this feed's one segment COMEX, whose first case is kept.
                                if (l_InstrumentType == 1)
                                {
                                    l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol.ToString();
                                }
                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.0000").Trim();

                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strOpen = dblOpen.ToString("0.0000");

                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strHigh = dblHigh.ToString("0.0000");

                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strLow = dblLow.ToString("0.0000");

                                dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strPreviousClose = dblPreviousClose.ToString("0.0000");
                                break;
                            // Insurance Segment
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE: // custom code



                                // Insurance types 1 and 2 are keyed by symbol, with flag "0" or
                                // "1" taken from the message code. Prices are computed for every
                                // insurance type, whether keyed or not.
                                l_InstrumentType = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
                                if (l_InstrumentType == 1 || l_InstrumentType == 2)
                                {
                                    l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                    if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol.ToString();
                                    }
                                    else if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "1" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol.ToString();
                                    }
                                }
                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.0000").Trim();

                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strOpen = dblOpen.ToString("0.0000");

                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strHigh = dblHigh.ToString("0.0000");

                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strLow = dblLow.ToString("0.0000");

                                dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strPreviousClose = dblPreviousClose.ToString("0.0000");
                                break;

                            // Insurance Segment ends here...

                            // for MutualFund
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.MUTUALFUND:

                                // Mutual funds are keyed by symbol for the MUTUALFUND instrument
                                // type. Other types keep the previous key while prices are still
                                // computed.
                                l_InstrumentType = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
                                if (l_InstrumentType == (int)ENUM_MUTUALFUND_INSTRUMENTTYPE.MUTUALFUND)
                                {
                                    l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                    if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol.ToString();
                                    }
                                    else if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "1" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol.ToString();
                                    }
                                }
                                // Unlike the multiplier branches, mutual funds use hundredths with
                                // two decimals; for example, 105432 becomes "1054.32".
                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate / 100.0, 2);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.00").Trim();

                                dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2);
                                strOpen = dblOpen.ToString("0.00");

                                dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2);
                                strHigh = dblHigh.ToString("0.00");

                                dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2);
                                strLow = dblLow.ToString("0.00");

                                dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                strPreviousClose = dblPreviousClose.ToString("0.00");
                                break;
                            // MutualFund ends here...

                            #region MCX_MF
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX: // custom code

                                // MCX handles only the instrument type equal to EQUITY, and only
                                // touchline messages assign a key; other message codes keep the
                                // previous one.
                                switch (l_InstrumentType)
                                {
                                    case (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY: // EQUITY - 1
                                        {
                                            l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                            if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                            {
                                                strKey = l_SegmentID.ToString() + "|" + l_InstrumentType.ToString() + "|" + "0" + "|" + l_FT_Code.ToString() + "|" + l_strSymbol.ToString();
                                            }

                                            GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                            strLtp = dblLtp.ToString("0.00").Trim();

                                            // Open, high, low and previous close use hundredths
                                            // with two decimals; for example, 250075 becomes
                                            // "2500.75".
                                            dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate / 100.0, 2);
                                            strOpen = dblOpen.ToString("0.00");

                                            dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate / 100.0, 2);
                                            strHigh = dblHigh.ToString("0.00");

                                            dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate / 100.0, 2);
                                            strLow = dblLow.ToString("0.00");

                                            dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0, 2);
                                            strPreviousClose = dblPreviousClose.ToString("0.00");
                                        }
                                        break;
                                }
                                break;

                            #endregion

                            // DGCX and related segments on chart

                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.DGCX:
                            // case eSEGDEF_DGCX_SPOT: merged into eSEGDEF_DGCX_FUT above: both are this feed's one segment DGCX, whose first case is kept.
                            // case eSEGDEF_DGCX_OPT: merged into eSEGDEF_DGCX_FUT above: both are this feed's one segment DGCX, whose first case is kept.
                            // case eSEGDEF_USE_SPOT: merged into SEGMENT_CODE_USESPOT above: both are this feed's one segment USE, whose first case is kept.
                            // case eSEGDEF_USE_FUT: merged into SEGMENT_CODE_USESPOT above: both are this feed's one segment USE, whose first case is kept.
                            // case eSEGDEF_USE_OPT: merged into SEGMENT_CODE_USESPOT above: both are this feed's one segment USE, whose first case is kept.
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.SGX:
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE:
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSEINX:
                            // case eSEGDEF_BSEINX_OPT: merged into eSEGDEF_BSEINX_FUT above: both are this feed's one segment BSEINX, whose first case is kept.
                            // case eSEGDEF_ECOIND: merged into EVENT_CODE above: both are this feed's one segment ECOIND, whose first case is kept.
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.CSE:
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE:
                                {
                                    // Re-reading the segment id from the header gives the value
                                    // already held. Every segment in this group keys its series
                                    // under its own id.
                                    l_SegmentID = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId; // this is useful in case of equity  swap

                                    // Only the EQUITY instrument type is handled in this group.
                                    // Other types leave the key and prices as they were.
                                    switch (l_InstrumentType)
                                    {
                                        case (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY: // EQUITY - 1
                                            {
                                                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                                if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                                {
                                                    // Touchline messages get keys of the form
                                                    // segment|type|0|FT code|symbol. Other message codes
                                                    // keep the previous key.
                                                    strKey = l_SegmentID.ToString() + "|" + l_InstrumentType.ToString() + "|" + "0" + "|" + l_FT_Code.ToString() + "|" + l_strSymbol.ToString();
                                                }

                                                // This group formats with five decimals and never
                                                // calls Math.Round, so rounding happens only in the
                                                // "0.00000" format: 1.234567 becomes "1.23457".
                                                dblLtp = f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                                strLtp = dblLtp.ToString("0.00000").Trim();

                                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strOpen = dblOpen.ToString("0.00000");

                                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strHigh = dblHigh.ToString("0.00000");

                                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strLow = dblLow.ToString("0.00000");

                                                dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                                strPreviousClose = dblPreviousClose.ToString("0.00000");
                                            }
                                            break;
                                    }
                                }
                                break;

                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECOM: // custom code

                                // Only the DERIVATIVES instrument type is handled. The type is
                                // re-read from the header, which leaves it unchanged.
                                l_InstrumentType = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;

                                switch (l_InstrumentType)
                                {
                                    case (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES: // FUTIDX - 2
                                        {
                                            l_strBriefDescription = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                            {
                                                // NSECOM keys end with the trimmed symbol and always
                                                // use flag "0", whatever the message code.
                                                strKey = l_SegmentID.ToString() + "|" + l_InstrumentType.ToString() + "|" + "0" + "|" +
                                                l_FT_Code.ToString() + "|" + l_strBriefDescription.ToString();

                                            }

                                            // Prices follow the multiplier pattern: the LTP is
                                            // rounded to four places, and the rest are rounded
                                            // only by formatting.
                                            dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                            GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                            strLtp = dblLtp.ToString("0.0000").Trim();

                                            dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                            strOpen = dblOpen.ToString("0.0000");

                                            dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                            strHigh = dblHigh.ToString("0.0000");

                                            dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                            strLow = dblLow.ToString("0.0000");

                                            dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                            strPreviousClose = dblPreviousClose.ToString("0.0000");
                                        }
                                        break;
                                }
                                break;

                            // case eSEGDEF_NSECOM_OPT: merged into eSEGDEF_NSECOM_FUT above: both are this feed's one segment NSECOM, whose first case is kept.

                                l_InstrumentType = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;

                                switch (l_InstrumentType)
                                {
                                    case (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES: // OPTIDX - 9
                                        {
                                            l_strBriefDescription = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                            l_StrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                                            l_ExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;

                                            strOptType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                            l_strSymbol = 'N'.ToString();

                                            l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);

                                            {
                                                strKey = l_SegmentID.ToString() + "|" + l_InstrumentType.ToString() + "|" + "0" + "|" +
                                                    l_FT_Code.ToString() + "|" + l_strInstrument.ToString() + "|" + l_ExpiryDate.ToString() + "|" +
                                                    l_StrikePrice.ToString() + "|" + strOptType + "|" + l_strSymbol + "|" +
                                                    l_strBriefDescription.ToString();

                                            }

                                            dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                            GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                            strLtp = dblLtp.ToString("0.0000").Trim();

                                            dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                            strOpen = dblOpen.ToString("0.0000");

                                            dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                            strHigh = dblHigh.ToString("0.0000");

                                            dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                            strLow = dblLow.ToString("0.0000");

                                            dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                            strPreviousClose = dblPreviousClose.ToString("0.0000");
                                        }
                                        break;
                                }
                                break;

                            // BSE FAO

                            // case eSEGDEF_BSE_FAO_OPT: merged into eSEGDEF_BSE_EQ above: both are this feed's one segment BSE, whose first case is kept.
                                if (l_InstrumentType == 1)
                                {
                                    l_InstrIdFor_TUA_WRI_WRO_Index = f_objCommonFeedDataInfo.m_nIdentifierOfTheUnderlying;
                                    l_ExpiryDate = f_objCommonFeedDataInfo.m_nContractExpiry;
                                    l_StrikePrice = Convert.ToInt32(f_objCommonFeedDataInfo.m_nStrikePrice);
                                    strOptType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
                                    if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_InstrIdFor_TUA_WRI_WRO_Index.ToString() +
                                                     '|' + "0" + '|' + l_ExpiryDate.ToString() + '|' + l_StrikePrice.ToString() + '|' + strOptType.ToString();
                                    }
                                    else if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "1" + '|' + l_FT_Code.ToString();
                                    }
                                }
                                dblLtp = Math.Round((f_objCommonFeedDataInfo.m_nCloseRate / 100.0), 2);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.00").Trim();

                                dblOpen = Math.Round((f_objCommonFeedDataInfo.m_nOpenRate / 100.0), 2);
                                strOpen = dblOpen.ToString("0.00");

                                dblHigh = Math.Round((f_objCommonFeedDataInfo.m_nHighRate / 100.0), 2);
                                strHigh = dblHigh.ToString("0.00");

                                dblLow = Math.Round((f_objCommonFeedDataInfo.m_nLowRate / 100.0), 2);
                                strLow = dblLow.ToString("0.00");

                                dblPreviousClose = Math.Round((f_objCommonFeedDataInfo.m_nPreviousCloseRate / 100.0), 2);
                                strPreviousClose = dblPreviousClose.ToString("0.00");
                                break;


                            // case eSEGDEF_NCDEX_SPOTW: merged into SEGMENT_CODE_NCDEX_FUT above: both are this feed's one segment NCDEX, whose first case is kept.
                                l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strExchangeSymbol;

                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.0000").Trim();

                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strOpen = dblOpen.ToString("0.0000");

                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strHigh = dblHigh.ToString("0.0000");

                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strLow = dblLow.ToString("0.0000");

                                dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strPreviousClose = dblPreviousClose.ToString("0.0000");

                                break;

                            // SMX
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.SMX: // custom code
                                // Only types 1 and 2 are handled. Key and prices follow the NCDEX
                                // pattern of exchange symbol and price multiplier.
                                if (l_InstrumentType == 1 || l_InstrumentType == 2)
                                {
                                    l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strExchangeSymbol;
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                break;

                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM:
                            // case eSEGDEF_BSE_SX_CURRENCY_FUT: merged into eSEGDEF_BSE_VCX_FUT above: both are this feed's one segment BSECOM, whose first case is kept.

                            // case eSEGDEF_BSE_VCX_OPT: merged into eSEGDEF_BSE_VCX_FUT above: both are this feed's one segment BSECOM, whose first case is kept.
                            // case eSEGDEF_BSE_VCX_SPOT: merged into eSEGDEF_BSE_VCX_FUT above: both are this feed's one segment BSECOM, whose first case is kept.

                                if (l_InstrumentType == 1)
                                {
                                    // Only type 1 is handled. Touchline and open-interest keys
                                    // both end with the symbol and differ only in the flag, so
                                    // each symbol can have two series.
                                    l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                    if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol.ToString();
                                    }
                                    else if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "1" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol.ToString();
                                    }
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                break;

                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.BURSAMALAYSIA:
                                // Types 1 to 3 follow the BSECOM layout: keys ending in the
                                // symbol, flag "0" or "1", and multiplier-scaled prices.
                                if (l_InstrumentType == 1 || l_InstrumentType == 2 || l_InstrumentType == 3)
                                {
                                    l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);

                                    if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol.ToString();
                                    }
                                    else if (l_MsgType == (int)CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST)
                                    {
                                        strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "1" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol.ToString();
                                    }
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                break;

                            //GlobalSecEx
                            // case eSEGDEF_GLOBALSEC: merged into SEGMENT_CODE_GlobalInd above: both are this feed's one segment GlobalIndices, whose first case is kept.
                                if (l_InstrumentType == 1)
                                {
                                    l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strSymbol.ToString();
                                }
                                dblLtp = f_objCommonFeedDataInfo.m_nLastTradeRate;
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                switch (iData)
                                {
                                    case 0:
                                        strLtp = dblLtp.ToString();
                                        break;
                                    case 1:
                                        strLtp = dblLtp.ToString("0.0");
                                        break;
                                    case 2:
                                        strLtp = dblLtp.ToString("0.00");
                                        break;
                                    case 3:
                                        strLtp = dblLtp.ToString("0.000");
                                        break;
                                    case 4:
                                        strLtp = dblLtp.ToString("0.0000");
                                        break;
                                    case 5:
                                        strLtp = dblLtp.ToString("0.00000");
                                        break;
                                    case 6:
                                        strLtp = dblLtp.ToString("0.000000");
                                        break;
                                }
                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate;
                                switch (iData)
                                {
                                    case 0:
                                        strOpen = dblOpen.ToString();
                                        break;
                                    case 1:
                                        strOpen = dblOpen.ToString("0.0");
                                        break;
                                    case 2:
                                        strOpen = dblOpen.ToString("0.00");
                                        break;
                                    case 3:
                                        strOpen = dblOpen.ToString("0.000");
                                        break;
                                    case 4:
                                        strOpen = dblOpen.ToString("0.0000");
                                        break;
                                    case 5:
                                        strOpen = dblOpen.ToString("0.00000");
                                        break;
                                    case 6:
                                        strOpen = dblOpen.ToString("0.000000");
                                        break;
                                }
                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate;
                                switch (iData)
                                {
                                    case 0:
                                        strHigh = dblHigh.ToString();
                                        break;
                                    case 1:
                                        strHigh = dblHigh.ToString("0.0");
                                        break;
                                    case 2:
                                        strHigh = dblHigh.ToString("0.00");
                                        break;
                                    case 3:
                                        strHigh = dblHigh.ToString("0.000");
                                        break;
                                    case 4:
                                        strHigh = dblHigh.ToString("0.0000");
                                        break;
                                    case 5:
                                        strHigh = dblHigh.ToString("0.00000");
                                        break;
                                    case 6:
                                        strHigh = dblHigh.ToString("0.000000");
                                        break;
                                }
                                dblLow = f_objCommonFeedDataInfo.m_nLowRate;
                                switch (iData)
                                {
                                    case 0:
                                        strLow = dblLow.ToString();
                                        break;
                                    case 1:
                                        strLow = dblLow.ToString("0.0");
                                        break;
                                    case 2:
                                        strLow = dblLow.ToString("0.00");
                                        break;
                                    case 3:
                                        strLow = dblLow.ToString("0.000");
                                        break;
                                    case 4:
                                        strLow = dblLow.ToString("0.0000");
                                        break;
                                    case 5:
                                        strLow = dblLow.ToString("0.00000");
                                        break;
                                    case 6:
                                        strLow = dblLow.ToString("0.000000");
                                        break;
                                }
                                dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate;
                                switch (iData)
                                {
                                    case 0:
                                        strPreviousClose = dblPreviousClose.ToString();
                                        break;
                                    case 1:
                                        strPreviousClose = dblPreviousClose.ToString("0.0");
                                        break;
                                    case 2:
                                        strPreviousClose = dblPreviousClose.ToString("0.00");
                                        break;
                                    case 3:
                                        strPreviousClose = dblPreviousClose.ToString("0.000");
                                        break;
                                    case 4:
                                        strPreviousClose = dblPreviousClose.ToString("0.0000");
                                        break;
                                    case 5:
                                        strPreviousClose = dblPreviousClose.ToString("0.00000");
                                        break;
                                    case 6:
                                        strPreviousClose = dblPreviousClose.ToString("0.000000");
                                        break;
                                }
                                break;

                            // TPContributors
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.DOMESTICFOREX:
                                
                                // There is no instrument-type filter here. Every DOMESTICFOREX
                                // message is keyed by its composite symbol and priced with the
                                // multiplier.
                                l_btAsset_Ccil = f_objCommonFeedDataInfo.m_btCompositeSymbol;
                                // The five fields are segment|type|0|FT code|composite symbol.
                                strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' +
                                   CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_btAsset_Ccil);
                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.0000").Trim();

                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strOpen = dblOpen.ToString("0.0000");

                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strHigh = dblHigh.ToString("0.0000");

                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strLow = dblLow.ToString("0.0000");

                                dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strPreviousClose = dblPreviousClose.ToString("0.0000");
                                break;

                            // SGX
                            // case eSEGDEF_SGX_EQ: merged into eSEGDEF_SGXNIFTY_FUT above: both are this feed's one segment SGX, whose first case is kept.
                                if (l_InstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY)
                                {
                                    l_strBriefDescription = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strBriefDescription;
                                }
                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.0000").Trim();

                                dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strOpen = dblOpen.ToString("0.0000");

                                dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strHigh = dblHigh.ToString("0.0000");

                                dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strLow = dblLow.ToString("0.0000");

                                dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                strPreviousClose = dblPreviousClose.ToString("0.0000");

                                f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_objCommonFeedDataInfo.m_nLastTradedTime;
                                break;
                            //end sgx

                            // NSEL
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSEL:
                                if (l_InstrumentType == 1)
                                {
                                    // Only type 1 is handled, keyed by exchange symbol, with
                                    // multiplier scaling and four decimals.
                                    l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btExchangeSymbol);
                                    strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString() + '|' + l_strExchangeSymbol;
                                    dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradeRate * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
                                    GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                    strLtp = dblLtp.ToString("0.0000").Trim();

                                    dblOpen = f_objCommonFeedDataInfo.m_nOpenRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = f_objCommonFeedDataInfo.m_nHighRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = f_objCommonFeedDataInfo.m_nLowRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = f_objCommonFeedDataInfo.m_nPreviousCloseRate * f_objCommonFeedDataInfo.m_nPriceMultiplier;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                break;
                            // FBIL
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.FBIL:

                                // The FBIL key stops after the FT code, so all FBIL data with the
                                // same instrument type and FT code feeds one series.
                                strKey = l_SegmentID.ToString() + '|' + l_InstrumentType.ToString() + '|' + "0" + '|' + l_FT_Code.ToString();
                                // FBIL reads m_nLastTradePrice at the ten-thousandths scale; for
                                // example, 65432 becomes 6.5432.
                                dblLtp = Math.Round(f_objCommonFeedDataInfo.m_nLastTradePrice * 0.0001, 4);
                                GetLTPFromDataInfo(iData, f_objCommonFeedDataInfo, ref dblLtp);
                                strLtp = dblLtp.ToString("0.0000").Trim();

                                dblOpen = Math.Round(f_objCommonFeedDataInfo.m_nOpenRate * 0.0001, 4);
                                strOpen = dblOpen.ToString("0.0000");

                                dblHigh = Math.Round(f_objCommonFeedDataInfo.m_nHighRate * 0.0001, 4);
                                strHigh = dblHigh.ToString("0.0000");

                                dblLow = Math.Round(f_objCommonFeedDataInfo.m_nLowRate * 0.0001, 4);
                                strLow = dblLow.ToString("0.0000");

                                dblPreviousClose = Math.Round(f_objCommonFeedDataInfo.m_nPreviousCloseRate * 0.0001, 4);
                                strPreviousClose = dblPreviousClose.ToString("0.0000");

                                break;
                        }
                        // Selectors 3 to 6 send a flat point: open, high, low and previous close
                        // all repeat the LTP string. Each such point carries one value, whatever
                        // the branch computed for the other fields.
                        if (iData == 3 || iData == 4 || iData == 5 || iData == 6)
                        {
                            // The strings are copied after formatting, so a CCIL "P" symbol
                            // blanked for selectors 5 and 6 stays at "0.0000" in every slot.
                            strOpen = strLtp;
                            strHigh = strLtp;
                            strLow = strLtp;
                            strPreviousClose = strLtp;
                        }

                        // Selector 2 is also flattened to the LTP, with two exceptions. CCIL CROMS
                        // and NDS_OM data keep their branch values. NYMEX data of the EQUITY
                        // instrument type takes open, high, low and close from the yield fields
                        // instead.
                        if (iData == 2)
                        {
                            if (!(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)ENUM_CCIL_INSTRUMENTTYPE.CROMS) &&
                                !(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_OM))
                            {
                                if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY)
                                {
                                    // Yields are scaled by 0.0001, so an open yield of 72500
                                    // becomes 7.25, sent as "7.2500". Unlike the other three, the
                                    // close yield is not rounded before formatting, so only the
                                    // format rounds it.
                                    dblOpen = Math.Round(((double)f_objCommonFeedDataInfo.m_nOpenYield) * 0.0001, 4);
                                    strOpen = dblOpen.ToString("0.0000");

                                    dblHigh = Math.Round(((double)f_objCommonFeedDataInfo.m_nHighYield) * 0.0001, 4);
                                    strHigh = dblHigh.ToString("0.0000");

                                    dblLow = Math.Round(((double)f_objCommonFeedDataInfo.m_nLowYield) * 0.0001, 4);
                                    strLow = dblLow.ToString("0.0000");

                                    dblPreviousClose = ((double)f_objCommonFeedDataInfo.m_nCloseYield) * 0.0001;
                                    strPreviousClose = dblPreviousClose.ToString("0.0000");
                                }
                                else
                                {
                                    // All four strings copy the already formatted LTP, so they
                                    // share its number of decimals.
                                    strOpen = strLtp;
                                    strHigh = strLtp;
                                    strLow = strLtp;
                                    strPreviousClose = strLtp;
                                }
                            }
                        }

                        // An empty key means the segment branch rejected the instrument for this
                        // entry, and nothing is sent.
                        if (strKey != "")
                        {
                            try
                            {

                                if (-1 != 1)
                                {
                                    // call the javascript function of html page with this data...
                                    if (m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey") != null)
                                    {
                                        string m_HdnSearchKey = m_objWebBrowserChart.Document.GetElementById("m_HdnSearchKey").GetAttribute("value");

                                        // No point is sent unless the browser document has loaded
                                        // and holds an element with id m_HdnSearchKey, as the
                                        // enclosing check requires. Date and time stay empty when
                                        // the header timestamp is not positive, and are then
                                        // passed to the page as empty strings.
                                        string strSearchTime = "";
                                        string strSearchDate = "";
                                        if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp > 0)
                                        {
                                            // The feed's zone offset is removed before converting
                                            // seconds from the reference date, in a copy, so each
                                            // chart series of the update removes it once.
                                            int l_nMsgTimeStamp = f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp - CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
                                            // Seconds are counted from m_objReference. With a
                                            // reference at midnight, an adjusted stamp of 90061
                                            // lands one day later at "010101"; "HH" uses the
                                            // 24-hour clock.
                                            strSearchTime = m_objReference.AddSeconds(l_nMsgTimeStamp).ToString("HHmmss");
                                            // Date and time come from the same adjusted stamp, so
                                            // they describe one moment unless the NSE derivative
                                            // rule below replaces the date.
                                            strSearchDate = m_objReference.AddSeconds(l_nMsgTimeStamp).ToString("yyyyMMdd");

                                            // for FAO we are checking the business time stamp to send the correct date
                                            if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES && m_bNSEFAODuration == true)
                                            {
                                                // The business timestamp is converted without
                                                // removing the zone offset, and it supplies only the
                                                // date; the time from the message timestamp is kept.
                                                // This applies only to NSE derivatives while
                                                // m_bNSEFAODuration is set.
                                                string strFAO_BusinessDate = m_objReference.AddSeconds(f_objCommonFeedDataInfo.m_nBusinessTimeStamp).ToString("yyyyMMdd");

                                                // if this date is not equals to the date obtaed from message date, in that case we use business date...
                                                if (false == strFAO_BusinessDate.Equals(strSearchDate))
                                                {
                                                    strSearchDate = strFAO_BusinessDate;
                                                }
                                            }
                                        }

                                        // m_objArg is a field shared by every call. Each of its
                                        // sixteen slots is written on every send, so no value from
                                        // an earlier update carries into this one. Slots 0 to 7
                                        // carry key, date, time, LTP, open, high, low and previous
                                        // close, in that order.
                                        m_objArg[0] = strKey;
                                        m_objArg[1] = strSearchDate;
                                        m_objArg[2] = strSearchTime;
                                        m_objArg[3] = strLtp;
                                        m_objArg[4] = strOpen;
                                        m_objArg[5] = strHigh;
                                        m_objArg[6] = strLow;
                                        m_objArg[7] = strPreviousClose;

                                        // Only selector 1 sends volume and open interest, in slots
                                        // 8 and 9. Every other selector sends "0" in slots 8 to
                                        // 15, and slots 10 to 15 are always "0".
                                        if (iData == 1)
                                        {
                                            if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE && f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)CCommonConstants.InstrumentTypes.FUTSTK)
                                            {
                                                // NSE FUTSTK volume is scaled to one ten-thousandth
                                                // and written with default double formatting, so
                                                // 1500000 is sent as "150".
                                                double traded_Volume = f_objCommonFeedDataInfo.m_nTradedVolume * 0.0001;
                                                m_objArg[8] = traded_Volume.ToString();
                                            }
                                            else if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL)
                                            {
                                                // CCIL volume comes from its own field, the same one
                                                // the CCIL zero-volume check below reads.
                                                m_objArg[8] = f_objCommonFeedDataInfo.m_nTradedVolume_CCIL.ToString();
                                            }
                                            else
                                            {
                                                m_objArg[8] = f_objCommonFeedDataInfo.m_nTradedVolume.ToString();

                                            }

                                            // Under selector 1, open interest is sent in slot 9
                                            // for every segment, taken from m_nOpenInterest
                                            // without scaling.
                                            m_objArg[9] = f_objCommonFeedDataInfo.m_nOpenInterest.ToString();
                                            m_objArg[10] = "0";
                                            m_objArg[11] = "0";
                                            m_objArg[12] = "0";
                                            m_objArg[13] = "0";
                                            m_objArg[14] = "0";
                                            m_objArg[15] = "0";
                                        }
                                        else
                                        {
                                            m_objArg[8] = "0";
                                            m_objArg[9] = "0";
                                            m_objArg[10] = "0";
                                            m_objArg[11] = "0";
                                            m_objArg[12] = "0";
                                            m_objArg[13] = "0";
                                            m_objArg[14] = "0";
                                            m_objArg[15] = "0";
                                        }

                                        // The first key field must parse as a segment number. If
                                        // it does not, Convert.ToInt32 throws and the catch drops
                                        // this point for the entry.
                                        string[] strKeyInfo = strKey.Split('|');
                                        int l_iKey = Convert.ToInt32(strKeyInfo[0].ToString());
                                        switch (l_iKey)
                                        {
                                            // This switch uses the segment number parsed from the
                                            // key, not the header. A key left over from the lookup
                                            // or an earlier entry therefore decides which filter
                                            // applies.
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE:
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX:
                                            // case eSEGDEF_NYMEX_FUT_SX: merged into eSEGDEF_NYMEX_FUT above: both are this feed's one segment NYMEX, whose first case is kept.
                                            // case eSEGDEF_NYMEX_OPT: merged into eSEGDEF_NYMEX_FUT above: both are this feed's one segment NYMEX, whose first case is kept.
                                            // case eSEGDEF_NYMEX_OPT_SX: merged into eSEGDEF_NYMEX_FUT above: both are this feed's one segment NYMEX, whose first case is kept.
                                            // case eSEGDEF_NY_FUT_OPTION: merged into eSEGDEF_NYMEX_FUT above: both are this feed's one segment NYMEX, whose first case is kept.
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX:
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX:
                                                if (Convert.ToDouble(m_objArg[4]) == 0 && Convert.ToDouble(m_objArg[5]) == 0 && Convert.ToDouble(m_objArg[6]) == 0)
                                                {
                                                    l_iChartCommand = 0;
                                                    return (short)l_iChartCommand;
                                                }
                                                break;
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE:
                                            // case eSEGDEF_NSE_EQ: merged into eSEGDEF_NSE_OPT above: both are this feed's one segment NSE, whose first case is kept.
                                            // case eSEGDEF_BSE_OPT: merged into eSEGDEF_BSE_EQ above: both are this feed's one segment BSE, whose first case is kept.
                                            // case eSEGDEF_NSE_SLBQ_EQ: merged into eSEGDEF_NSE_OPT above: both are this feed's one segment NSE, whose first case is kept.
                                            // case eSEGDEF_MCX_SX_CURDRV_FUT: merged into eSEGDEF_MCX_SX_FO_OPT above: both are this feed's one segment MCXSX, whose first case is kept.
                                            // case eSEGDEF_MCX_SX_CURRENCY_FUT: merged into eSEGDEF_MCX_SX_FO_OPT above: both are this feed's one segment MCXSX, whose first case is kept.
                                            // case eSEGDEF_MCX_SX_CURRENCY_INTERBANK_SPOT: merged into eSEGDEF_MCX_SX_FO_OPT above: both are this feed's one segment MCXSX, whose first case is kept.
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX:
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.DGCX:
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.USE:
                                            // case eSEGDEF_USE_FUT: merged into eSEGDEF_USE_SPOT above: both are this feed's one segment USE, whose first case is kept.
                                            // case eSEGDEF_USE_OPT: merged into eSEGDEF_USE_SPOT above: both are this feed's one segment USE, whose first case is kept.
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.SGX:
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSEINX:
                                            // case eSEGDEF_BSEINX_OPT: merged into eSEGDEF_BSEINX_FUT above: both are this feed's one segment BSEINX, whose first case is kept.
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.CSE:
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE:
                                            // case eSEGDEF_BSE_FAO_OPT: merged into eSEGDEF_BSE_EQ above: both are this feed's one segment BSE, whose first case is kept.
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM:
                                            // case eSEGDEF_BSE_SX_CURRENCY_FUT: merged into eSEGDEF_BSE_VCX_FUT above: both are this feed's one segment BSECOM, whose first case is kept.
                                            // case eSEGDEF_BSE_VCX_OPT: merged into eSEGDEF_BSE_VCX_FUT above: both are this feed's one segment BSECOM, whose first case is kept.
                                            // case eSEGDEF_BSE_VCX_SPOT: merged into eSEGDEF_BSE_VCX_FUT above: both are this feed's one segment BSECOM, whose first case is kept.
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.BURSAMALAYSIA:
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.GlobalIndices:
                                                // The third key field, the flag written by the
                                                // branches, is compared with the EQUITY value. On a
                                                // match the zero open/high/low check applies;
                                                // otherwise zero traded volume ends the call. A key
                                                // with fewer than three fields throws here, and the
                                                // catch drops the point.
                                                if (Convert.ToInt32(strKeyInfo[2].ToString()) == (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY)
                                                {
                                                    if (Convert.ToDouble(m_objArg[4]) == 0 && Convert.ToDouble(m_objArg[5]) == 0 && Convert.ToDouble(m_objArg[6]) == 0)
                                                    {
                                                        l_iChartCommand = 0;
                                                        return (short)l_iChartCommand;
                                                    }
                                                }
                                                else
                                                {
                                                    // Keys whose flag differs from the EQUITY value are
                                                    // judged by traded volume alone, whatever their
                                                    // prices, and the return also ends the remaining
                                                    // entries.
                                                    if (f_objCommonFeedDataInfo.m_nTradedVolume == 0)
                                                    {
                                                        l_iChartCommand = 0;
                                                        return (short)l_iChartCommand;
                                                    }
                                                }
                                                break;
                                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL:
                                                // CCIL checks its own traded volume field, not
                                                // m_nTradedVolume.
                                                if (f_objCommonFeedDataInfo.m_nTradedVolume_CCIL == 0)
                                                {
                                                    l_iChartCommand = 0;
                                                    return (short)l_iChartCommand;
                                                }
                                                break;

                                            default:
                                                // Any segment not listed above, such as ECOIND,
                                                // INSURANCE or FBIL, is dropped when m_nTradedVolume
                                                // is zero. The return also ends processing of the
                                                // remaining entries.
                                                if (f_objCommonFeedDataInfo.m_nTradedVolume == 0)
                                                {
                                                    l_iChartCommand = 0;
                                                    return (short)l_iChartCommand;
                                                }
                                                break;
                                        }
                                        // Points are pushed only once the Chart element reports
                                        // its data loaded. Convert.ToBoolean turns a null result
                                        // into false, so a page without that member gets no
                                        // update, and a missing Chart element throws into the
                                        // catch. UpdateChartdata's result is stored in iData,
                                        // which is reset when the next entry starts.
                                        bool IsDataLoaded = Convert.ToBoolean(m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("isDataLoaded"));

                                        if (IsDataLoaded == true)
                                            iData = Convert.ToInt32(m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("UpdateChartdata", m_objArg));
                                    } // end if that checks html page...
                                }
                            }
                            catch (Exception) { }

                        }
                    }
                }
            }

            // This is reached after every entry has been processed or skipped; like the early
            // exits, it reports 0.
            return 0;
        }
        #endregion
    }
    #endregion
}
