/*
 * Turns one futures-and-options touchline message into a row of an option chain and files it under
 * calls or puts. AddValuesInGrid does nothing unless the apply flag is set, and the
 * underlying-price flag picks the price it prices against: the live m_nSpotPrice or a price typed
 * by the user. For that price it scales the raw prices, measures time to expiry from the quote's
 * timestamp to 16:30 on the expiry date, and solves implied volatility from the previous close,
 * then delta, gamma and theta. Each row is built in the staging table m_dtOptionChain, merged into
 * the put or call table, and the staging table is then cleared. Callers get 0 for a row added or a
 * call skipped, and -1 for any exception.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using FennoRel;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_NMCE;
using TickerPlant_LME;
using TickerPlant_DGCX;

using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_GlobalIndices;
using TickerPlant_MoneyMarket;
using TickerPlant_INTL_FOREX;
using TickerPlant_PRECIOUSMETAL;

using TickerPlant_LIFFE;
using TickerPlant_USE;
using TickerPlant_BFX;
using TickerPlant_SMX;
using TickerPlant_ICEX;
using TickerPlant_BSEINX;
using TickerPlant_ACE;
using TickerPlant_ICE;
using TickerPlant_GBOT;
using TickerPlant_NYMEX;
using TickerPlant_SGX;
using TickerPlant_COMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_DCE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;

using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;

using ZedGraph;



using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_DerivativePricer;

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Option-type code that sends a row to the put table; any other type code, including an
        /// empty one, goes to the call table.
        /// </summary>
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_PUT = "PE";

        private Int32 m_nExpiryDate = 0;
        /// <summary>
        /// Raised by one for each row merged into either the call or the put table, in both
        /// branches of AddValuesInGrid.
        /// </summary>
        private Int32 m_nGlobalCountToVerify = 0;

        /// <summary>
        /// Underlying price used when no typed price is active; while it is zero the Greeks are not
        /// computed and stay at 0 in the row.
        /// </summary>
        public double m_nSpotPrice = 0;

        /// <summary>
        /// Gate for AddValuesInGrid: while false, incoming touchlines are ignored and the method
        /// returns 0 without touching any table.
        /// </summary>
        public bool m_bApplyButton = false;

        /// <summary>
        /// User-entered underlying price; it replaces m_nSpotPrice in the pricing calls only while
        /// m_bUnderLyingPriceTextBoxValue is true.
        /// </summary>
        double m_nUnderLyingPriceTextBoxValue = 0;
        bool m_bUnderLyingPriceTextBoxValue = false;

        /// <summary>
        /// Staging table whose schema gives each new row its columns; it holds exactly one row
        /// between Rows.Add and Rows.Clear, and none between calls.
        /// </summary>
        private System.Data.DataTable m_dtOptionChain = null;
        /// <summary>
        /// Rows for every option type other than the put code collect here through DataTable.Merge,
        /// which updates rows in place when the tables share a primary key and appends them
        /// otherwise.
        /// </summary>
        private System.Data.DataTable m_dtOptionChainmergCall = null;
        private System.Data.DataTable m_dtOptionChainmergPut = null;


        #region Update Touch Line Data in Grid

        /// <summary>
        /// This function populates the Touchline Data in the Grid
        /// </summary>
        /// <param name="LorvaDex_Common.CGeneralMessage f_objGeneralMessage"></param>
        /// <param name="Int16 f_nOnlineFlag"></param>
        /// <returns>Int16</returns>
        private Int16 AddValuesInGrid(TickerPlant_Common.CGeneralMessage f_objGeneralMessage, Int16 f_nOnlineFlag)
        {
            // The outer try returns -1 for anything that escapes the two inner branches, so
            // callers only ever see 0 or -1.
            try
            {
                // Spot-price branch: pricing uses m_nSpotPrice because no typed underlying price
                // is active.
                if ((m_bUnderLyingPriceTextBoxValue == false) && (m_bApplyButton == true))
                {
                    try
                    {
                        CMarketWatchDataInfo objMarketWatchDataInfo = new CMarketWatchDataInfo();
                        // Throws InvalidCastException when the message is not a touchline of this
                        // type; the inner catch turns that into -1.
                        CTickerPlantNSEFAOTouchline objLorvaDexBSEFAOTouchline = (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;

                        String sOptionType = "";

                        double nStrikePrice;
                        double nStrikePrice1 = 0;
                        double nStrikePriceSpotToDay = 0;
                        double nStrikePriceSpotToOID = 0;

                        double nLocalStrikePrice;

                        double nBuyQuantity = 0, nSellQuantity = 0, nBestBuyRate = 0, nBestSellRate = 0, nLTP = 0, nBasePrice = 0;
                        double nLastTradedPrice = 0, nLastTradedQuantity = 0, nVwapPrice = 0, nOI_Gain = 0, nStrikePrice2 = 0;
                        double nTotalTradedQty = 0, nPreviousClose = 0, nPrevOI = 0, nStrikePrice3 = 0, nStrikePrice4 = 0;
                        double nExpiryDate = 0, nMsgTimestamp = 0, nDayCount = 0, nExpiryDate1 = 0, nDiff_Value = 0, nTimePeriodforDays = 0, nTimePeriodforYear = 0;
                        double nIV = 0, nIVValue = 0, nThreshold = 0, nDividend = 0;
                        double nDelta = 0, nGamma = 0, nTheta = 0, nDaysUntilExpiration = 0;

                        bool bExpiryFlag = false;

                        String strPriceVal = "0";
                        String strStrikePriceSpotToOID = "0";

                        short nDecimalLocator = 2;
                        short nStatus;

                        String strMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;

                        // NewRow only takes the staging table's schema; the row is not part of any
                        // table until Rows.Add further down.
                        DataRow i_DataRow = m_dtOptionChain.NewRow();

                        // The strike column keeps the raw integer strike, which is 100 times the
                        // price, while pricing uses the scaled nStrikePrice1 below.
                        i_DataRow[TERMINAL_COLUMN_NSTRIKE_PRICE] = objLorvaDexBSEFAOTouchline.m_nStrikePrice.ToString();

                        // Trailing null characters from the fixed-width field are stripped, so the
                        // value can match the two-letter put code exactly.
                        sOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEFAOTouchline.m_btOptionType);

                        i_DataRow["sOptionType"] = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEFAOTouchline.m_btOptionType);

                        i_DataRow["sDescription"] = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEFAOTouchline.m_btFTDescription);
                        // This raw closing price is replaced below by the same value divided by
                        // 100, and only that scaled value reaches the volatility solver.
                        nPreviousClose = objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice;
                        // Feed prices are integers in hundredths: a raw strike of 1850000 gives
                        // 18500.00 for the pricing calls.
                        nStrikePrice1 = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nStrikePrice) / 100;

                        strPriceVal = objLorvaDexBSEFAOTouchline.m_nStrikePrice.ToString();
                        Int32 nIndex = Convert.ToInt32(m_objStrikepriceKeyValue[strPriceVal]);

                        nBuyQuantity = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty);
                        nSellQuantity = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty);
                        // Bid and ask are scaled by 100 in the same way, so a raw 12345 is stored
                        // in the row as 123.45.
                        nBestBuyRate = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice) / 100;
                        nBestSellRate = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice) / 100;
                        // The grid's LTP column is filled from the OHLC closing price, not from
                        // m_nLastTradedPrice.
                        nLTP = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;

                        nTotalTradedQty = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nTotalTradedQty);
                        nVwapPrice = objLorvaDexBSEFAOTouchline.m_nLastTradedPrice / 100;
                        nStrikePrice3 = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nStrikePrice);
                        nStrikePrice4 = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nStrikePrice);
                        nStrikePrice2 = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nStrikePrice);
                        nPrevOI = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nPreviousOI);

                        nBuyQuantity = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty);
                        nSellQuantity = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty);
                        nBestBuyRate = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice) / 100;
                        nBestSellRate = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice) / 100;
                        nLTP = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                        // Scaled previous close, passed to CalculateImpliedVolatility as the
                        // option's market price when the volatility is solved.
                        nPreviousClose = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                        nTotalTradedQty = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nTotalTradedQty);
                        nLocalStrikePrice = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nStrikePrice);
                        String strStrikePrice1 = objLorvaDexBSEFAOTouchline.m_nStrikePrice.ToString();
                        Int32 nIndex1 = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice1]);
                        nPrevOI = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nPrevVolume);

                        // Reference instant for every seconds count in this method; the day count
                        // and the current time below are both measured from it.
                        DateTime dtDayCountFromDate = new DateTime(1980, 1, 1);
                        // ConvertToDate gives the message timestamp as a date string, or an empty
                        // string, which is handled just below.
                        string sDayCount = ConvertToDate(objLorvaDexBSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);

                        // An empty string leaves nDayCount at 0, which puts the current time at
                        // the reference instant itself.
                        if (sDayCount != "")
                        {
                            DateTime dtDayCountToDate = Convert.ToDateTime(sDayCount);
                            TimeSpan tsDayCount = dtDayCountToDate - dtDayCountFromDate;
                            nDayCount = tsDayCount.TotalSeconds;
                        }
                        else
                            nDayCount = 0;

                        // No empty-string check here: if the expiry cannot be turned into a date,
                        // Convert.ToDateTime throws and the method returns -1.
                        DateTime dtExpirationDate = Convert.ToDateTime(ConvertToDate(objLorvaDexBSEFAOTouchline.m_nExpiryDate));

                        nMsgTimestamp = objLorvaDexBSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                        // Expiry as seconds from the same reference instant, so it can be compared
                        // directly with nDayCount.
                        TimeSpan tsExpirationDateTimeSeconds = dtExpirationDate - dtDayCountFromDate;
                        double nExpirationDateTimeSeconds = tsExpirationDateTimeSeconds.TotalSeconds;

                        // The quote's time is taken back to the start of its day, so a contract
                        // stays live through its expiry day (time to expiry runs to 16:30 below)
                        // and counts as expired from the next day.
                        nDiff_Value = nExpirationDateTimeSeconds - (nDayCount - nDayCount % 86400);
                        // Worked case: with expiry at the start of day D (D×86400 seconds), a
                        // quote at 10:00 on D gives nDayCount = D×86400+36000, the modulo strips
                        // the 36000, and nDiff_Value is 0, so the contract is live; a quote on D+1
                        // gives −86400 and marks it expired.
                        if (nDiff_Value < 0)
                        {
                            bExpiryFlag = true;
                        }
                        else
                        {
                            bExpiryFlag = false;
                        }

                        // Takes the larger of nExpiryDate and nDayCount as the pricing time;
                        // nExpiryDate is still at its initial zero here, so for any quote at or
                        // after the reference instant the quote's own seconds count is used.
                        if (nExpiryDate > nDayCount)
                        {
                            nMsgTimestamp = nExpiryDate;
                        }
                        else
                        {
                            nMsgTimestamp = nDayCount;
                        }
                        // Rebuilds the pricing instant by adding the chosen seconds back onto the
                        // reference instant.
                        DateTime dtCurrentDateTime = dtDayCountFromDate.AddSeconds(nMsgTimestamp);
                        dtCurrentDateTime.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();

                        // The expiry is turned into text and split at its first space, keeping
                        // only the date part.
                        string strLTD = dtExpirationDate.ToString();
                        string[] sLTD1 = strLTD.Split(' ');
                        // A fixed 16:30 is appended, so time to expiry runs to that hour on the
                        // expiry day and not to midnight.
                        string sLTD2 = sLTD1[0] + " 16:30";
                        // Parsing with the same culture that ToString used lets the date part
                        // round-trip before the new time is set.
                        dtExpirationDate = Convert.ToDateTime(sLTD2);

                        // Days until expiry come from GetDaysUntilExpiration and are divided by
                        // 365 just below to give the year fraction the pricing calls take.
                        nDaysUntilExpiration = GetDaysUntilExpiration(dtCurrentDateTime, dtExpirationDate);

                        Math.Round(nDaysUntilExpiration, 4);

                        nTimePeriodforYear = nDaysUntilExpiration / 365;
                        // Worked number: 7 days gives 7/365 = 0.019178082…, kept as 0.01917808
                        // after rounding to 8 places.
                        nTimePeriodforYear = Math.Round(nTimePeriodforYear, 8);

                        // Expired contracts skip the solver, so nIVValue stays at 0 and that zero
                        // volatility is what the Greek calls receive.
                        if (bExpiryFlag == false)
                        {
                            // nThreshold and nDividend are still at zero, so the solver sees only
                            // spot, strike, year fraction, option price and type, with
                            // Black-Scholes as the method.
                            nIV = CalculateImpliedVolatility(m_nSpotPrice, nStrikePrice1, nThreshold, nTimePeriodforYear, nDividend, nPreviousClose, sOptionType, strMethod);

                            nIV = Math.Round(nIV, 8);

                            // nIVValue is a local that starts at zero on each call, so here it
                            // always takes the freshly solved nIV.
                            if (nIVValue == 0)
                            {
                                nIVValue = nIV;
                            }
                        }

                        // A zero spot skips all three Greeks, which then stay 0, and the
                        // volatility is written with the 8 decimals from above rather than 4.
                        if (m_nSpotPrice != 0)
                        {
                            // Delta
                            nDelta = CalculateDelta(m_nSpotPrice, nStrikePrice1, nThreshold, nTimePeriodforYear, nDividend, nIVValue, sOptionType);
                            nDelta = Math.Round(nDelta, 4);

                            // Gamma
                            nGamma = CalculateGamma(m_nSpotPrice, nStrikePrice1, nThreshold, nTimePeriodforYear, nDividend, nIVValue, sOptionType);
                            nGamma = Math.Round(nGamma, 4);

                            // Theta
                            nTheta = CalculateTheta(m_nSpotPrice, nStrikePrice1, nThreshold, nTimePeriodforYear, nDividend, nIVValue, sOptionType);
                            nTheta = Math.Round(nTheta, 4);

                            nIVValue = Math.Round(nIVValue, 4);
                        }

                        // Every value is stored as text in the row, in the current culture's
                        // number format.
                        i_DataRow[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = nIVValue.ToString();
                        i_DataRow[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString();
                        i_DataRow[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString();
                        i_DataRow[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString();

                        i_DataRow["nBestBuyQty"] = nBuyQuantity.ToString();
                        i_DataRow["nBestSellQty"] = nSellQuantity.ToString();
                        i_DataRow["Bid"] = nBestBuyRate.ToString();
                        i_DataRow["Ask"] = nBestSellRate.ToString();
                        i_DataRow["nLTP"] = nLTP.ToString();
                        i_DataRow["Volume"] = nTotalTradedQty.ToString();

                        // Routing rests only on the trimmed type code: an exact match with the put
                        // code goes to puts, and anything else counts as a call.
                        if (sOptionType == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
                        {
                            // The row must be in the staging table before Merge, because Merge
                            // copies rows from a table and not from a single row.
                            m_dtOptionChain.Rows.Add(i_DataRow);
                            // The staging table's rows go into the put table; by primary key, if
                            // the put table has one, a later touchline for the same contract can
                            // update its row instead of adding a second one.
                            m_dtOptionChainmergPut.Merge(m_dtOptionChain);
                            m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
                            // Clearing after each merge keeps the staging table at one row, so the
                            // next merge does not copy this row again.
                            m_dtOptionChain.Rows.Clear();
                        }
                        else
                        {
                            m_dtOptionChain.Rows.Add(i_DataRow);
                            m_dtOptionChainmergCall.Merge(m_dtOptionChain);
                            m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
                            m_dtOptionChain.Rows.Clear();
                        }

                        // 0 tells the caller the row was placed in the call or put table.
                        return 0;
                    }
                    catch (Exception Ex)
                    {
                        // Any failure in this branch, such as a bad cast or a date that does not
                        // parse, is reported as -1 with no further detail.
                        return -1;
                    }
                }
                else if ((m_bUnderLyingPriceTextBoxValue == true) && (m_bApplyButton == true))
                {

                    try
                    {
                        CMarketWatchDataInfo objMarketWatchDataInfo = new CMarketWatchDataInfo();
                        CTickerPlantNSEFAOTouchline objLorvaDexBSEFAOTouchline = (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;

                        String sOptionType = "";

                        double nStrikePrice;
                        double nStrikePrice1 = 0;
                        double nStrikePriceSpotToDay = 0;
                        double nStrikePriceSpotToOID = 0;

                        double nLocalStrikePrice;

                        double nBuyQuantity = 0, nSellQuantity = 0, nBestBuyRate = 0, nBestSellRate = 0, nLTP = 0, nBasePrice = 0;
                        double nLastTradedPrice = 0, nLastTradedQuantity = 0, nVwapPrice = 0, nOI_Gain = 0, nStrikePrice2 = 0;
                        double nTotalTradedQty = 0, nPreviousClose = 0, nPrevOI = 0, nStrikePrice3 = 0, nStrikePrice4 = 0;
                        double nExpiryDate = 0, nMsgTimestamp = 0, nDayCount = 0, nExpiryDate1 = 0, nDiff_Value = 0, nTimePeriodforDays = 0, nTimePeriodforYear = 0;
                        double nIV = 0, nIVValue = 0, nThreshold = 0, nDividend = 0;
                        double nDelta = 0, nGamma = 0, nTheta = 0, nDaysUntilExpiration = 0;

                        bool bExpiryFlag = false;

                        String strPriceVal = "0";
                        String strStrikePriceSpotToOID = "0";

                        short nDecimalLocator = 2;
                        short nStatus;
                        String strMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;

                        DataRow i_DataRow = m_dtOptionChain.NewRow();

                        i_DataRow[TERMINAL_COLUMN_NSTRIKE_PRICE] = objLorvaDexBSEFAOTouchline.m_nStrikePrice.ToString();

                        sOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEFAOTouchline.m_btOptionType);

                        i_DataRow["sOptionType"] = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEFAOTouchline.m_btOptionType);

                        i_DataRow["sDescription"] = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEFAOTouchline.m_btFTDescription);
                        nPreviousClose = objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice;
                        // Strike scaled by 100 here too, so pricing uses the same units as the
                        // spot branch.
                        nStrikePrice1 = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nStrikePrice) / 100;

                        strPriceVal = objLorvaDexBSEFAOTouchline.m_nStrikePrice.ToString();
                        Int32 nIndex = Convert.ToInt32(m_objStrikepriceKeyValue[strPriceVal]);

                        nBuyQuantity = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty);
                        nSellQuantity = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty);
                        nBestBuyRate = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice) / 100;
                        nBestSellRate = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice) / 100;
                        nLTP = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;

                        nTotalTradedQty = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nTotalTradedQty);
                        nVwapPrice = objLorvaDexBSEFAOTouchline.m_nLastTradedPrice / 100;
                        nStrikePrice3 = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nStrikePrice);
                        nStrikePrice4 = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nStrikePrice);
                        nStrikePrice2 = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nStrikePrice);
                        nPrevOI = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nPreviousOI);

                        nBuyQuantity = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty);
                        nSellQuantity = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty);
                        nBestBuyRate = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice) / 100;
                        nBestSellRate = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice) / 100;
                        nLTP = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                        // Scaled previous close, again the option price the volatility solver is
                        // given.
                        nPreviousClose = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                        nTotalTradedQty = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nTotalTradedQty);
                        nLocalStrikePrice = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nStrikePrice);
                        String strStrikePrice1 = objLorvaDexBSEFAOTouchline.m_nStrikePrice.ToString();
                        Int32 nIndex1 = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice1]);
                        nPrevOI = Convert.ToDouble(objLorvaDexBSEFAOTouchline.m_nPrevVolume);

                        DateTime dtDayCountFromDate = new DateTime(1980, 1, 1);
                        string sDayCount = ConvertToDate(objLorvaDexBSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);

                        // Same empty-string fallback as the spot branch: the day count becomes 0.
                        if (sDayCount != "")
                        {
                            DateTime dtDayCountToDate = Convert.ToDateTime(sDayCount);
                            TimeSpan tsDayCount = dtDayCountToDate - dtDayCountFromDate;
                            nDayCount = tsDayCount.TotalSeconds;
                        }
                        else
                            nDayCount = 0L;

                        // A failed expiry conversion throws here as well and ends in the -1
                        // return.
                        DateTime dtExpirationDate = Convert.ToDateTime(ConvertToDate(objLorvaDexBSEFAOTouchline.m_nExpiryDate));

                        nMsgTimestamp = objLorvaDexBSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                        TimeSpan tsExpirationDateTimeSeconds = dtExpirationDate - dtDayCountFromDate;
                        double nExpirationDateTimeSeconds = tsExpirationDateTimeSeconds.TotalSeconds;

                        // As in the spot branch, measured from the start of the quote's day.
                        nDiff_Value = nExpirationDateTimeSeconds - (nDayCount - nDayCount % 86400);
                        if (nDiff_Value < 0)
                        {
                            bExpiryFlag = true;
                        }
                        else
                        {
                            bExpiryFlag = false;
                        }

                        // Same selection as the spot branch, using nExpiryDate1, which is also
                        // still at its initial zero.
                        if (nExpiryDate1 > nDayCount)
                        {
                            nMsgTimestamp = nExpiryDate1;
                        }
                        else
                        {
                            nMsgTimestamp = nDayCount;
                        }
                        DateTime dtCurrentDateTime = dtDayCountFromDate.AddSeconds(nMsgTimestamp);
                        dtCurrentDateTime.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();

                        string strLTD = dtExpirationDate.ToString();
                        string[] sLTD1 = strLTD.Split(' ');
                        // Expiry moved to 16:30 on its date, exactly as in the spot branch.
                        string sLTD2 = sLTD1[0] + " 16:30";
                        dtExpirationDate = Convert.ToDateTime(sLTD2);

                        nDaysUntilExpiration = GetDaysUntilExpiration(dtCurrentDateTime, dtExpirationDate);

                        Math.Round(nDaysUntilExpiration, 4);

                        nTimePeriodforYear = nDaysUntilExpiration / 365;
                        nTimePeriodforYear = Math.Round(nTimePeriodforYear, 8);

                        // Expired contracts again keep nIVValue at 0 for the Greek calls below.
                        if (bExpiryFlag == false)
                        {
                            // Volatility is solved against the typed underlying price, so changing
                            // that price changes the implied volatility as well as the Greeks.
                            nIV = CalculateImpliedVolatility(m_nUnderLyingPriceTextBoxValue, nStrikePrice1, nThreshold, nTimePeriodforYear, nDividend, nPreviousClose, sOptionType, strMethod);

                            nIV = Math.Round(nIV, 8);

                            if (nIVValue == 0)
                            {
                                nIVValue = nIV;
                            }
                        }

                        // A typed price of zero leaves all three Greeks at 0, as a zero spot does
                        // in the other branch.
                        if (m_nUnderLyingPriceTextBoxValue != 0)
                        {
                            // Delta
                            nDelta = CalculateDelta(m_nUnderLyingPriceTextBoxValue, nStrikePrice1, nThreshold, nTimePeriodforYear, nDividend, nIVValue, sOptionType);
                            nDelta = Math.Round(nDelta, 4);

                            // Gamma
                            nGamma = CalculateGamma(m_nUnderLyingPriceTextBoxValue, nStrikePrice1, nThreshold, nTimePeriodforYear, nDividend, nIVValue, sOptionType);
                            nGamma = Math.Round(nGamma, 4);

                            // Theta
                            nTheta = CalculateTheta(m_nUnderLyingPriceTextBoxValue, nStrikePrice1, nThreshold, nTimePeriodforYear, nDividend, nIVValue, sOptionType);
                            nTheta = Math.Round(nTheta, 4);

                            // Volatility is rounded to 4 places only after it has been used at 8
                            // places for the Greeks.
                            nIVValue = Math.Round(nIVValue, 4);
                        }

                        i_DataRow[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = nIVValue.ToString();
                        i_DataRow[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString();
                        i_DataRow[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString();
                        i_DataRow[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString();

                        i_DataRow["nBestBuyQty"] = nBuyQuantity.ToString();
                        i_DataRow["nBestSellQty"] = nSellQuantity.ToString();
                        i_DataRow["Bid"] = nBestBuyRate.ToString();
                        i_DataRow["Ask"] = nBestSellRate.ToString();
                        i_DataRow["nLTP"] = nLTP.ToString();
                        i_DataRow["Volume"] = nTotalTradedQty.ToString();
                        // Only this branch fills the spot-price column, recording which typed
                        // price the row's figures were computed from.
                        i_DataRow[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE] = m_nUnderLyingPriceTextBoxValue.ToString();

                        // Same routing rule as the spot branch: an exact put code goes to puts,
                        // and everything else to calls.
                        if (sOptionType == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
                        {
                            m_dtOptionChain.Rows.Add(i_DataRow);
                            m_dtOptionChainmergPut.Merge(m_dtOptionChain);
                            m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
                            // Cleared so the staging table holds no rows when the next touchline
                            // arrives.
                            m_dtOptionChain.Rows.Clear();
                        }
                        else
                        {
                            m_dtOptionChain.Rows.Add(i_DataRow);
                            m_dtOptionChainmergCall.Merge(m_dtOptionChain);
                            m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
                            m_dtOptionChain.Rows.Clear();
                        }

                        // 0 again marks a row placed in the call or put table.
                        return 0;
                    }
                    catch (Exception Ex)
                    {
                        return -1;
                    }
                }
                // Reached when the apply flag is false: the message is ignored, no table changes,
                // and the count is not raised.
                return 0;
            }
            catch (Exception Ex)
            {
                // Catches anything from the flag checks themselves; exceptions inside either
                // branch are already handled by that branch's own catch.
                return -1;
            }

        }
        #endregion
    }
}
