/*
 * Copies one BSE equity market-picture message into this market-watch row, overwriting the row's
 * fields from the message's header and detail record. Most values are copied unchanged, but
 * several are derived on the way: a composite symbol string, turnover rescaled by a one-byte flag,
 * valuation ratios, 30-minute and one-hour volume and average price from indicator records, week
 * and month ranges merged with the day's high and low, and scaled moving sums. Some derived steps
 * read this instance's own fields set earlier in the same call, so the order of the statements
 * matters. Several fields are written only when their inputs are non-zero or positive, so they
 * keep values from an earlier call otherwise. Fundamentals are copied only when the current user
 * holds the BSE fundamentals privilege and are zeroed otherwise.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_DerivativePricer;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_TPContributors;
using TickerPlant_MCX;
using Tickerplant_SpreadSymbol;

namespace TickerPlant_UI
{
    public partial class CMarketWatchDataInfo
    {
        #region Functions
        #region CopyFrom FFunction

        /// <summary>
        /// Fills this row from a BSE equity picture. The argument, its detail record, its OHLC
        /// record, its best buy/sell array and its indicator array are all dereferenced without
        /// null checks, so each must be present. The one input change is that indicator values of
        /// -1 are rewritten to 0 inside the argument itself.
        /// </summary>
        public void CopyFrom(CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
        {
            // The header is copied through its own CopyFrom, so this row's header object must
            // already exist before the call.
            this.m_objLorvaDexMsgHeader.CopyFrom(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader);
            // m_nFTCode is copied as-is.
            this.m_nFTCode = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode;

            // Buffer.BlockCopy copies exactly 13 bytes and throws ArgumentException if either
            // array is shorter, so both symbol buffers must be at least 13 bytes long.
            Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId, 0, this.m_btSymbol, 0, 13);
            // Exactly 3 bytes are copied, so both group-name arrays need at least 3 bytes.
            Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName, 0, this.m_btGroupName, 0, 3);
            // The same 13 scrip-id bytes go into m_btScripId as into m_btSymbol above, so both
            // fields hold the same raw id.
            Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId, 0, this.m_btScripId, 0, 13);

            // This starting value is always replaced by one of the two branches below.
            string strSymboledInfo = "";

            // The composite form is used only when both the scrip code is non-zero and the id from
            // CCommonFunctions.RemoveTrailingNullChar is not empty.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode != 0 && CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId) != "")
            {
                // Parts are joined with single spaces: an id of XYZ, code 500123 and group A give
                // "XYZ 500123 A".
                strSymboledInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId) + " " + f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode.ToString() + " " + CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName);
            }
            else
            {
                // Fallback when the code is 0 or the id is empty: only the id is used, so the
                // string may itself be empty.
                strSymboledInfo = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId);
            }

            // Encoding.ASCII.GetBytes returns a new array sized to the string, so m_btSymbolInfo
            // is replaced rather than filled in place, and any non-ASCII character becomes '?'.
            this.m_btSymbolInfo = Encoding.ASCII.GetBytes(strSymboledInfo);

            this.m_nScripCode = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode;
            // The OHLC rates and the trade figures below are copied in their raw units. Later
            // steps read m_nCloseRate, m_nTradedValue, m_nTradedVolume and m_nHighRate from this
            // instance, so these assignments must stay ahead of them.
            this.m_nOpenRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate;
            this.m_nHighRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate;
            this.m_nLowRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
            this.m_nCloseRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate;
            this.m_nNoOfTrades = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfTrades;
            this.m_nTradedVolume = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume;
            this.m_nTradedValue = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedValue;
            this.m_nLastTradeQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeQty;
            this.m_nLastTradeRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeRate;
            this.m_nTotalBuyQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalBuyQty;
            this.m_nTotalSellQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalSellQty;

            // This flag decides the scaling of turnover and previous value just below.
            this.m_btTradeValueFlag = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTradeValueFlag;

            // The flag is compared as a character. With 'C' both values are multiplied by 10: a
            // traded value of 12345 gives a turnover of 123450.
            if (Convert.ToChar(m_btTradeValueFlag) == 'C')
            {
                this.m_nTotalTurnover = m_nTradedValue * 10.0;
                this.m_nPrevValue = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue * 10.0;
            }
            else if (Convert.ToChar(m_btTradeValueFlag) == 'L')
            {
                // With 'L' both values are divided by 10, so 12345 gives 1234.5.
                this.m_nTotalTurnover = m_nTradedValue / 10.0;
                this.m_nPrevValue = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue / 10.0;
            }
            else
            {
                // Any other flag value, including 0, divides by 1,000,000, so 12345 gives
                // 0.012345.
                this.m_nTotalTurnover = m_nTradedValue / 1000000.0;
                this.m_nPrevValue = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue / 1000000.0;
            }

            // Trend, circuit limits, weighted average and previous close are copied without
            // change.
            this.m_btTrend = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTrend;
            this.m_nLowerCircuitLimit = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLowerCircuitLimit;
            this.m_nUpperCircuitLimit = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nUpperCircuitLimit;
            this.m_nWeightedAverage = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage;
            this.m_nPreviousCloseRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousCloseRate;
            // The average traded price is filled from the same weighted-average field as
            // m_nWeightedAverage, so the two always match after this call.
            this.m_nAverageTradedPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage;
            // m_nLastTradedQty gets the same source value as m_nLastTradeQty above.
            this.m_nLastTradedQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeQty;
            // Exactly five depth levels are copied field by field, so both best buy/sell arrays
            // need at least five entries. Any deeper levels in this row are left alone.
            for (int nLoopCtr = 0; nLoopCtr < 5; nLoopCtr++)
            {
                this.m_objBestBuySell[nLoopCtr].m_nBuyQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[nLoopCtr].m_nBuyQty;
                this.m_objBestBuySell[nLoopCtr].m_nSellQty = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[nLoopCtr].m_nSellQty;
                this.m_objBestBuySell[nLoopCtr].m_nBuyRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[nLoopCtr].m_nBuyRate;
                this.m_objBestBuySell[nLoopCtr].m_nSellRate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[nLoopCtr].m_nSellRate;
            }

            // The message type is set to 1 for every picture copied by this method, whatever the
            // incoming header holds.
            this.m_nMsgType = 1;
            // Lifetime high and low prices and their time stamps are copied as-is.
            this.LifeTimeHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighPrice;//High Price
            this.LifeTimeLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowPrice;
            this.m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighMsgTimeStamp;
            this.m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowMsgTimeStamp;

            // A value of -1 skips the buy and sell volumes, so this row keeps whatever buy and
            // sell volumes it held before. Any other value, 0 included, copies them.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nHolidayCheckForBuySell != -1)
            {
                this.m_nBuyVolume = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume;
                this.m_nSellVolume = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume;
            }

            // The 52-week and previous-day figures below are copied as-is.
            this.Week52HighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice;
            this.Week52LowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice;
            this.m_nPrevOpen = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevOpen;
            this.m_nPrevHigh = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevHigh;
            this.m_nPrevLow = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevLow;
            this.m_nPrevVolume = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevVolume;
            this.m_nPrevImpliedVolatility = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevImpVolatility;
            this.m_nPrevDelta = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDelta;
            this.m_nPrevDeliverableQuantity = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDeliverableQty;
            this.m_nPrevBeta = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevBeta;
            // The share count goes through Convert.ToInt64, which throws OverflowException if the
            // source value is out of range. This converted m_nNoOfShares then guards the P/S ratio
            // and market cap below.
            this.m_nNoOfShares = Convert.ToInt64(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfShare);
            this.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp;
            this.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp;

            // With an EPS of 0 neither EPS nor P/E is written, so both keep their previous values,
            // and the guard also prevents a division by zero.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSTTM != 0)
            {
                // EPS arrives scaled by 10000: 125000 becomes 12.50.
                this.m_nEPSTTM = Math.Round(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSTTM / 10000.0, 2);
                // P/E is the close divided by 100, then divided by the scaled EPS: a close of
                // 25000 with EPS 125000 gives 250 / 12.5 = 20.00.
                this.m_nPERatio = Math.Round(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate / 100.0 / (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSTTM / 10000.0), 2);
            }
            // A net-sales value of 0 leaves net sales and P/S unchanged from earlier calls.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesTTM != 0.0)
            {
                // Net sales are divided by 10000 and rounded to two places.
                this.m_nNetSalesTTM = Math.Round(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesTTM / 10000.0, 2);
                // P/S is written only when the share count is non-zero. A close of 25000,
                // 1,000,000 shares and net sales of 500000 give 250 × 1,000,000 / (50 ×
                // 10,000,000) = 0.50.
                if (m_nNoOfShares != 0)
                    this.m_nPSRatio = Math.Round(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate / 100.0 * f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfShare / (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesTTM / 10000.0 * 10000000.0), 2);
            }
            // A book value of 0 leaves book value and price-to-book unchanged, which also prevents
            // a division by zero.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBookValue != 0)
            {
                // A book value of 1250000 becomes 125.00, and with a close of 25000 the
                // price-to-book is 250 / 125 = 2.00.
                this.m_nBookValue = Math.Round(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBookValue / 10000.0, 2);
                this.m_nPriceBook = Math.Round(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate / 100.0 / (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBookValue / 10000.0), 2);
            }
            if (m_nNoOfShares != 0)
            {
                // Market cap is the close divided by 100, times the shares, divided by 1,000,000:
                // 25000 and 1,000,000 shares give 250.00. When the share count is 0 the earlier
                // value is kept.
                this.m_nMarketCap = Math.Round(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate / 100.0 * f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfShare / 1000000.0, 2);
            }
            // Face value is always rewritten, divided by 100 and rounded: 1000 becomes 10.00.
            this.m_nFacevalue = Math.Round(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFaceValue / 100.0, 2);
            // The count comes from the source ISIN length, so this row's ISIN buffer must be at
            // least that long or BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btISIN, 0, this.m_btISIN, 0, f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btISIN.Length);
            this.m_nMarketLot = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMarketLot;
            // Company and sector names each copy exactly 101 bytes, so all four arrays need at
            // least 101 bytes.
            Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btCompanyName, 0, this.m_btCompanyName, 0, 100 + 1);
            Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btSectorName, 0, this.m_btSectorName, 0, 100 + 1);
            // Previous ATP and the close before the previous day are copied as-is.
            this.m_nPrevATP = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousATP;
            this.m_nPreviousToPreviousDayClose  = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousToPreviousDayClose;

            // These locals start at zero on each call and carry values from the indicator loop to
            // the average-price step after it. The fields they feed are written only when a result
            // is positive.
            double nTotalAmtLast30MinTrades = 0;
            double nTotalAmtLastOneHourTrades = 0;
            double nLast30MinVol = 0;
            double nLast30ATP = 0;
            double nLastOneHourVol = 0;
            double nLastOneHourATP = 0;
            // Only the first m_nNoOfRecords indicator entries are read, so that count must not
            // exceed the array length. A count of 0 or less skips the loop, and both averages are
            // then left unchanged.
            for (int iCount = 0; iCount < f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfRecords; iCount++)
            {
                // Entries whose value is 0 are skipped entirely.
                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[iCount].m_nIndicatorValues != 0)
                {
                    // A value of -1 is rewritten to 0 in the caller's object, not in a copy. The
                    // switch below then subtracts nothing for that entry, so its result equals the
                    // full day's figure.
                    if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[iCount].m_nIndicatorValues == -1)
                        f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[iCount].m_nIndicatorValues = 0;

                    switch (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[iCount].m_nIndicatorType)
                    {
                        // These two indicator types are recognised but ignored. Any type not
                        // listed in this switch also has no effect.
                        case EnumTickerPlantBSEEQMarketPicture.eBSEForty30MinFreqCircuitLimitHitUp:
                        case EnumTickerPlantBSEEQMarketPicture.eBSEForty30MinFreqCircuitLimitHitDown:
                            break;
                        case EnumTickerPlantBSEEQMarketPicture.eBSEForty30MinVolTrade:
                            // The 30-minute volume is the day's traded volume minus the indicator
                            // value: 100000 - 70000 = 30000. The field is updated only when the
                            // result is positive, but the local keeps any sign for the average
                            // step.
                            nLast30MinVol = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume - f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[iCount].m_nIndicatorValues;
                            if (nLast30MinVol > 0)
                                this.m_nLast30MinVol = nLast30MinVol;
                            break;
                        case EnumTickerPlantBSEEQMarketPicture.eBSEForty30MinvalueTrade:
                            // The amount is traded volume times weighted average, minus the
                            // indicator value, divided by 100: (100000 × 25000 - 1,750,000,000) /
                            // 100 = 7,500,000. A negative result is kept here and filtered out by
                            // the average step.
                            nTotalAmtLast30MinTrades = Convert.ToDouble(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume) * Convert.ToDouble(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage) - f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[iCount].m_nIndicatorValues;
                            nTotalAmtLast30MinTrades = nTotalAmtLast30MinTrades / 100;
                            break;
                        case EnumTickerPlantBSEEQMarketPicture.eBSESixty30MinVolTrade:
                            // The one-hour volume is worked out the same way as the 30-minute
                            // volume, and the field is updated only when the result is positive.
                            nLastOneHourVol = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume - f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[iCount].m_nIndicatorValues;
                            if (nLastOneHourVol > 0)
                                this.m_nLastOneHourVol = nLastOneHourVol;
                            break;
                        case EnumTickerPlantBSEEQMarketPicture.eBSESixty30MinValueTrade:
                            // The one-hour amount is worked out the same way as the 30-minute
                            // amount, then divided by 100.
                            nTotalAmtLastOneHourTrades = Convert.ToDouble(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume) * Convert.ToDouble(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage) - f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[iCount].m_nIndicatorValues;
                            nTotalAmtLastOneHourTrades = nTotalAmtLastOneHourTrades / 100;
                            break;
                    }

                }
            }
            // The divisor is the local volume computed in this call. If no volume indicator
            // arrived, or its difference was not positive, no average is computed and the earlier
            // one is kept. In the same way, a missing value indicator leaves the
            // amount at 0, and the resulting 0 average is not stored. For example, an amount of
            // 7500000 over 30000 shares gives 250.00.
            if (nLast30MinVol > 0)
            {
                nLast30ATP = nTotalAmtLast30MinTrades / nLast30MinVol;
                if (nLast30ATP > 0)
                    this.m_nLast30MinATP = Math.Round(nLast30ATP, 2);
            }

            // The same divisor rule as the 30-minute average, using the one-hour volume computed
            // in this call.
            if (nLastOneHourVol > 0)
            {
                nLastOneHourATP = nTotalAmtLastOneHourTrades / nLastOneHourVol;
                if (nLastOneHourATP > 0)
                    this.m_nLastOneHourATP = Math.Round(nLastOneHourATP, 2);
            }
            // Dividend and corporate-action dates and per-share figures are copied as-is.
            this.m_nDivExDate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivExDate;
            this.m_nDivRecordDate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivRecordDate;
            this.m_nDivDeclaredDate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivDeclaredDate;
            this.m_nLastFYDPS = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastFYDPS;
            this.m_nLastDPS = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastDPS;
            // Exactly 26 bytes are copied, so both next-corporate-action arrays need at least 26
            // bytes.
            Buffer.BlockCopy(f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btNextCorpType, 0, this.m_btNextCorpType, 0, 26);
            // The next corporate-action date is copied as-is.
            this.m_nNextCorpDate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNextCorpDate;
            // A week open of 0 falls back to the day's open rate.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkOpenPrice != 0)
                this.m_nCalnWkOpenPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkOpenPrice;
            else
                this.m_nCalnWkOpenPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate;
            // When the day's high is positive and above the incoming week high, the day's high is
            // used. It is read from m_nHighRate, which was set from the same source earlier in
            // this call. A week high of 500 and a day's high of 520 give 520.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate > 0)
            {
                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkHighPrice < f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate)
                    this.m_nCalnWkHighPrice = m_nHighRate;
                else
                    this.m_nCalnWkHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkHighPrice;
            }
            else
                this.m_nCalnWkHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkHighPrice;

            // When the day's low is positive and below the incoming week low, the day's low is
            // used. A week low of 0 is never above a positive day's low, so the inner branch then
            // replaces it: a week low of 0 with a day's low of 480 gives 480.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate > 0)
            {
                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice > f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate)
                    this.m_nCalnWkLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
                else
                {
                    if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice != 0)
                        this.m_nCalnWkLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice;
                    else
                        this.m_nCalnWkLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
                }
            }
            else
            {
                // With no positive low for the day, a non-zero week low is kept. Otherwise the
                // day's low is used, which may itself be 0.
                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice != 0)
                    this.m_nCalnWkLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice;
                else
                    this.m_nCalnWkLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
            }

            // The week close is copied with no fallback, unlike the open, high and low.
            this.m_nCalnWkClosePrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkClosePrice;
            // A month open of 0 falls back to the day's open rate, the same rule as the week open.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthOpenPrice != 0)
                this.m_nMonthOpenPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthOpenPrice;
            else
                this.m_nMonthOpenPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate;
            // The month close is copied with no fallback.
            this.m_nMonthClosePrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthClosePrice;
            // The month high follows the week-high rule but reads the day's high directly from the
            // source OHLC.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate > 0)
            {
                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthHighPrice < f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate)
                    this.m_nMonthHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate;
                else
                    this.m_nMonthHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthHighPrice;
            }
            else
                this.m_nMonthHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthHighPrice;

            // The month low follows the week-low rule: a positive lower day's low replaces it, and
            // a zero month low falls back to the day's low.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate > 0)
            {
                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice > f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate)
                    this.m_nMonthLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
                else
                {
                    if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice != 0)
                        this.m_nMonthLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice;
                    else
                        this.m_nMonthLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
                }
            }
            else
            {
                if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice != 0)
                    this.m_nMonthLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice;
                else
                    this.m_nMonthLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
            }

            // The sum is recomputed only when the incoming sum, this row's close and this row's
            // traded volume are all non-zero, otherwise it is 0. Both fields were set earlier in
            // this call. A sum of 475000 plus a close of 25000 gives 500000 / 2000 = 250.00.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf19Days != 0 && m_nCloseRate !=0 && m_nTradedVolume != 0)
                this.m_nSumOf19Days = (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf19Days + m_nCloseRate) / 2000.00;
            else
                this.m_nSumOf19Days = 0;
            // The same rule with a divisor of 5000: a sum of 1,225,000 plus a close of 25000 gives
            // 250.00.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf49Days != 0 && m_nCloseRate != 0 && m_nTradedVolume != 0)
                this.m_nSumOf49Days = (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf49Days + m_nCloseRate) / 5000.00;
            else
                this.m_nSumOf49Days = 0;
            // The same rule with a divisor of 10000: a sum of 2,475,000 plus 25000 gives 250.00.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf99Days != 0 && m_nCloseRate != 0 && m_nTradedVolume != 0)
                this.m_nSumOf99Days = (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf99Days + m_nCloseRate) / 10000.00;
            else
                this.m_nSumOf99Days = 0;
            // The same rule with a divisor of 20000: a sum of 4,975,000 plus 25000 gives 250.00.
            if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf199Days != 0 && m_nCloseRate != 0 && m_nTradedVolume != 0)
                this.m_nSumOf199Days = (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf199Days + m_nCloseRate) / 20000.00;
            else
                this.m_nSumOf199Days = 0;

            //Display VAR Rates
            this.m_nVarRates = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nVarRates;
            // The dividend pay date is copied as-is.
            this.m_nDivPayDate = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate;

            //display fundamental reports
            if (CUIFunctions.IsUserPrivilegesAllowed(EnumInfoTypes.eInfoTypeID_MarketStatistic, EnumPrivilegeSubTypes.ePrivilegeSubType_SubMenuBSEFundamentals) == 1)
            {
                // This branch runs only when CUIFunctions.IsUserPrivilegesAllowed returns exactly
                // 1 for the BSE fundamentals sub-menu. It then copies quarterly profit, margin,
                // sales and EPS figures and the shareholding percentages unchanged.
                this.m_nNetProfitQ1 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ1;
                this.m_nNetProfitQ2 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ2;
                this.m_nNetProfitQ3 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ3;
                this.m_nNetProfitQ4 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ4;
                this.m_nPerGPMQ1 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ1;
                this.m_nPerGPMQ2 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ2;
                this.m_nPerGPMQ3 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ3;
                this.m_nPerGPMQ4 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ4;
                this.m_nPerNPMQ1 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ1;
                this.m_nPerNPMQ2 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ2;
                this.m_nPerNPMQ3 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ3;
                this.m_nPerNPMQ4 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ4;
                this.m_nNetSalesQ1 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ1;
                this.m_nNetSalesQ2 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ2;
                this.m_nNetSalesQ3 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ3;
                this.m_nNetSalesQ4 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ4;
                this.m_nEPSQ1 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ1;
                this.m_nEPSQ2 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ2;
                this.m_nEPSQ3 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ3;
                this.m_nEPSQ4 = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ4;
                this.m_nPerSHPPromoter = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPPromoter;
                this.m_nPerSHPInstitutions = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInstitutions;
                this.m_nPerSHPMF = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPMF;
                this.m_nPerSHPInsurance = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInsurance;
                this.m_nPerSHPGOI = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPGOI;
                this.m_nPerSHPFII = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFII;
                this.m_nPerSHPIndividual = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPIndividual;
                this.m_nPerSHPCorporates = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCorporates;
                this.m_nPerSHPNRIOCB = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPNRIOCB;
                this.m_nPerSHPFDI = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFDI;
                this.m_nPerSHPCustodians = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCustodians;
                this.m_nPerSHPOther = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPOther;
            }
            else
            {
                // Any other return value zeros every fundamental and shareholding field, so
                // figures from an earlier privileged call cannot stay visible in this row.
                this.m_nNetProfitQ1 = 0;
                this.m_nNetProfitQ2 = 0;
                this.m_nNetProfitQ3 = 0;
                this.m_nNetProfitQ4 = 0;
                this.m_nPerGPMQ1 = 0;
                this.m_nPerGPMQ2 = 0;
                this.m_nPerGPMQ3 = 0;
                this.m_nPerGPMQ4 = 0;
                this.m_nPerNPMQ1 = 0;
                this.m_nPerNPMQ2 = 0;
                this.m_nPerNPMQ3 = 0;
                this.m_nPerNPMQ4 = 0;
                this.m_nNetSalesQ1 = 0;
                this.m_nNetSalesQ2 = 0;
                this.m_nNetSalesQ3 = 0;
                this.m_nNetSalesQ4 = 0;
                this.m_nEPSQ1 = 0;
                this.m_nEPSQ2 = 0;
                this.m_nEPSQ3 = 0;
                this.m_nEPSQ4 = 0;
                this.m_nPerSHPPromoter = 0;
                this.m_nPerSHPInstitutions = 0;
                this.m_nPerSHPMF = 0;
                this.m_nPerSHPInsurance = 0;
                this.m_nPerSHPGOI = 0;
                this.m_nPerSHPFII = 0;
                this.m_nPerSHPIndividual = 0;
                this.m_nPerSHPCorporates = 0;
                this.m_nPerSHPNRIOCB = 0;
                this.m_nPerSHPFDI = 0;
                this.m_nPerSHPCustodians = 0;
                this.m_nPerSHPOther = 0;
            }
        }

        #endregion CopyFrom FFunction
        #endregion Functions
    }
}
