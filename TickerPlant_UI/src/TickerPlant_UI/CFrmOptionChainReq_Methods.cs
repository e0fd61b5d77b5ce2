/*
 * Turns each incoming touchline quote into one option-chain row, either for the
 * currency-derivatives feed or for the commodity feed, with implied volatility, delta, gamma and
 * theta filled in. Each method casts the general message to its feed's touchline type. It takes
 * the underlying price from the stored feed spot value or from the user-typed underlying value,
 * depending on two form flags. It then works out the time left to expiry in years from the message
 * timestamp and the contract expiry, and passes these inputs to the form's calculation helpers.
 * The finished row is staged in m_dtOptionChain, merged into the put or call table, and the
 * staging table is cleared, so m_dtOptionChain holds no rows between calls. m_nGlobalCountToVerify
 * counts every merged row. Nothing is added unless m_bApplyButton is true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NCX;
using TickerPlant_MCX;
using FennoRel;
using TickerPlant_MCX_SE;
using System.Xml.Serialization;


namespace TickerPlant_UI
{
  public partial class CFrmOptionChainReq 
  {
    /// <summary>
    /// Builds one option-chain row from a CTickerPlantNCXFAOTouchline and merges it into the put or
    /// call table. It returns -1 if any step throws and 0 otherwise, including when m_bApplyButton
    /// is false and no row is added. f_nOnlineFlag is not read by this method.
    /// </summary>
    private short AddValuesInGridForNSECUR(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
    {
      // Spot mode: the underlying price comes from m_nSpotPriceNCX. The typed-price mode further
      // down differs only in using m_nUnderLyingPriceTextBoxValue and in also writing that value
      // into the spot-price column.
      if ((m_bUnderLyingPriceTextBoxValue == false) && (m_bApplyButton == true))
      {
        try
        {
          CMarketWatchDataInfo objMarketWatchDataInfo = new CMarketWatchDataInfo();
          // A message of any other type throws InvalidCastException here, which the catch below
          // turns into -1 with no row added.
          CTickerPlantNCXFAOTouchline objTickerPlantNCXFAOTouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;

          string sScript = "";

          double nCalTime = 0, nCalExpiry = 0, nEntryTime = 0, nDays = 0, nYears = 0, nSigma = 0,
                 nRiskFreeInterestRatePer = 0, nStrikePrice = 0, nDelta = 0, nGamma = 0 , nTheta = 0,
                 nVolatility = 0, nSpotPrice = 0, nOptionClosePrice = 0, nPriceDifference = 0;
          bool bNegativeFlag = false;
          string sMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;

          // NewRow gives a row with m_dtOptionChain's columns, so every column name written below
          // must exist in that table or the write throws and the method returns -1.
          DataRow dr = m_dtOptionChain.NewRow();

          // The strike column gets the unscaled feed integer as text. Only the calculation input
          // below is divided down.
          dr[CConstants.TERMINAL_COLUMN_NSTRIKE_PRICE] = objTickerPlantNCXFAOTouchline.m_nStrikePrice.ToString();
          // sScript holds the option type with trailing null characters removed, so it can be
          // compared against LORVADEX_OPTION_CHAIN_ORDER_BY_PUT further down.
          sScript = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCXFAOTouchline.m_btOptionType);
          dr["sOptionType"] = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCXFAOTouchline.m_btOptionType);
          double nClosePrice = objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice;
          // Despite its name, this value is strike price / 10000, in the spot's units, and is what
          // gets passed as the strike-like second argument to the calculation helpers. The
          // typed-price branch divides by 10000 as well, so the same quote yields the same inputs
          // in the two modes: 832500 gives 83.25.
          double nTimeToExpiration = objTickerPlantNCXFAOTouchline.m_nStrikePrice / 10000.0;

          //AR_1620 Starts

          string strikeprice = objTickerPlantNCXFAOTouchline.m_nStrikePrice.ToString();
          int instrementtype =Convert.ToInt32(m_objStrikepriceKeyValue[strikeprice]);
          
          // These reads index the best-buy and best-sell arrays at 0 and 1, so each array must
          // hold at least two entries. A shorter or null array throws, and the method returns -1
          // before any row is merged.
          double d1 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[1].m_nBestBuyOrderQty);
          double d2 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[1].m_nBestSellOrderQty);
          double d3 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice)/100;
          double d4 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice) / 100;
          double d5 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 100;
          double d6 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nTotalTradedQty);
          double d7 = objTickerPlantNCXFAOTouchline.m_nLastTradedPrice / 100;
          double d8 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nStrikePrice);
          double d9 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nStrikePrice);
          double d10 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nStrikePrice);
          double d11 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nStrikePrice);
          double d12 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nPreviousOI);
          double d13 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[1].m_nBestBuyOrderQty);
          double d14 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[1].m_nBestSellOrderQty);
          double d15 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice)/100;
          double d16 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice)/100;
          double d17 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice)/100;
          nOptionClosePrice = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 100; 
          double d18 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nTotalTradedQty);
          double d19 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nStrikePrice );
          string strStrikePrice = objTickerPlantNCXFAOTouchline.m_nStrikePrice.ToString();
          int nInstrumentType = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);
          double d20 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nPrevVolume);
          
           //AR_1620 Ends
     
          DateTime dtNETimeStart = new DateTime(1980, 01, 01);

          // An empty date string makes nCalTime the current local time.
          string strCurrentDate = ConvertToDate(objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
          if (strCurrentDate == "")
            nCalTime = (DateTime.Now - dtNETimeStart).TotalSeconds;
          else
          {
            // Convert.ToDateTime parses with the current culture, so a non-empty string that does
            // not parse throws FormatException and ends in -1.
            DateTime dtCurrentDate = Convert.ToDateTime(strCurrentDate);
            TimeSpan tsCurrentDate = dtCurrentDate - dtNETimeStart;
            nCalTime = tsCurrentDate.TotalSeconds;
          }

          // The expiry string is parsed with no empty-string fallback: an empty or unparsable
          // result throws and the quote is dropped with -1.
          DateTime dtExDate = Convert.ToDateTime(ConvertToDate(objTickerPlantNCXFAOTouchline.m_nExpiryDate));
          nEntryTime = objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

          TimeSpan tsCommonTime = dtExDate - dtNETimeStart;
          // Worked example for the expiry check below. A quote 36000 s into the third day after
          // the 1980 base gives nCalTime 208800. That day starts at 172800. An expiry parsed as
          // midnight of that same day is also 172800, so dblRegainTime is 0 and the contract is
          // not flagged expired. One day earlier gives -86400 and sets bNegativeFlag.
          double dblCommonExDt = tsCommonTime.TotalSeconds;
          //Find the remaining time before expiration, from the start of the quote's day, so a
          //contract stays live through its expiry day
          double dblRegainTime = dblCommonExDt - (nCalTime - nCalTime % 86400);

          //If the expiration date is less to the relevant current date or time then

          if (dblRegainTime < 0)
            bNegativeFlag = true;
          else
            bNegativeFlag = false;

          // nCalExpiry is never changed from 0, so for any quote later than the 1980 base
          // nEntryTime becomes nCalTime, the quote's own time in seconds.
          if (nCalTime > nCalExpiry)
            nEntryTime = nCalTime;
          else
            nEntryTime = nCalExpiry;

          // dtDayEnd is the quote's date and time rebuilt from seconds since the base. It is the
          // start point handed to GetDaysUntilExpiration.
          DateTime dtCurrentDate1 = dtNETimeStart.AddSeconds(nEntryTime);
          DateTime dtDayEnd = dtCurrentDate1;
          string strTradeTime = dtDayEnd.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();
          string strCalExpiry = dtExDate.ToString();
          // Splitting the default ToString output on a space keeps only its date part, so any
          // time-of-day in the parsed expiry is dropped before the fixed cut-off is appended.
          string[] aryexpirydate = strCalExpiry.Split(' ');

          // The expiry is pinned to 17:00 on its date, and the remaining time is measured up to
          // that moment.
          string strExpiryDateToCorelate = aryexpirydate[0] + " 17:00";

          // The re-parse uses the current culture, the same one that produced the date text, so
          // the round trip holds as long as the culture's default format puts a space between date
          // and time.
          dtExDate = Convert.ToDateTime(strExpiryDateToCorelate);

          //Get the remaining Expirations                                         
          nDays = GetDaysUntilExpiration(dtDayEnd, dtExDate);

          //Now lets round it to 4 points for the calculations
          Math.Round(nDays, 4);

          // The remaining days are turned into years on a 365-day basis and rounded to 8 places:
          // 73 days gives 0.2 and 36.5 days gives 0.1.
          nYears = nDays / 365;
          nYears = Math.Round(nYears, 8);

          //If the expiration time for the respective months are not expired then only calculate
          if (bNegativeFlag == false)
          {
            // Implied volatility is solved from the option's close price, the spot, the scaled
            // strike value, the years left and the Black-Scholes method name. nPriceDifference and
            // nRiskFreeInterestRatePer are still 0 when passed.
            nVolatility = CalculateImpliedVolatility(m_nSpotPriceNCX, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nOptionClosePrice, sScript, sMethod);
            nVolatility = Math.Round(nVolatility, 8);
            // nSigma starts at 0 and nothing sets it before this check, so it takes the computed
            // volatility whenever the contract is not expired. For an expired contract it stays 0.
            if (nSigma == 0)
              nSigma = nVolatility;
          }

          // With a zero spot the three Greeks keep their initial 0. In that case nSigma is written
          // with the 8-place rounding from above, or as 0 when expired.
          if (m_nSpotPriceNCX != 0)
          {
            // The Greeks are computed with nSigma as the volatility input, so for an expired
            // contract with a non-zero spot they are evaluated with zero volatility.
            nDelta = CalculateDelta(m_nSpotPriceNCX, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nDelta = Math.Round(nDelta, 4);
            nGamma = CalculateGamma(m_nSpotPriceNCX, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nGamma = Math.Round(nGamma, 4);
            nTheta = CalculateTheta(m_nSpotPriceNCX, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nTheta = Math.Round(nTheta, 4);
            // nSigma is rounded to 4 places only after the three Greek calls, so they used the
            // 8-place value: 0.23456789 feeds the Greeks, and 0.2346 is shown.
            nSigma = Math.Round(nSigma, 4);
          }

          // The values are stored as text made by ToString under the current culture, not as
          // numbers.
          dr[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = nSigma.ToString();
          dr[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString();
          dr[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString();
          dr[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString();

          string sOptionType = sScript;

          // Only an exact match with the put constant goes to the put table. Every other option
          // type, including an empty one, lands in the call table.
          if (sOptionType == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
          {
            // The row is added to the staging table first because Merge copies from a table, not
            // from a single DataRow.
            m_dtOptionChain.Rows.Add(dr);
            // DataTable.Merge copies the staged row into the put table. If that table has a
            // primary key, a row with the same key is updated instead of added.
            m_dtOptionChainmergPut.Merge(m_dtOptionChain);
            // The counter goes up once per merged row, whichever table received it.
            m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
            // Clearing the staging table keeps it empty for the next quote. Without this, the next
            // Merge would copy this row again along with the new one.
            m_dtOptionChain.Rows.Clear();
          }
          else
          {
            m_dtOptionChain.Rows.Add(dr);
            m_dtOptionChainmergCall.Merge(m_dtOptionChain);
            m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
            m_dtOptionChain.Rows.Clear();
          }
        }
        catch (Exception)
        {
          // Any exception in the steps above, such as a bad cast, a short depth array or an
          // unparsable date, ends here with no partial result returned.
          return -1;
        }
      }
      else if ((m_bUnderLyingPriceTextBoxValue == true) && (m_bApplyButton == true))
      {
        // Typed-price mode: the same steps as the spot branch, but every calculation uses
        // m_nUnderLyingPriceTextBoxValue instead of m_nSpotPriceNCX.
        try
        {
          CMarketWatchDataInfo objMarketWatchDataInfo = new CMarketWatchDataInfo();
          // The same cast as in the spot branch, and a message of another type again ends in -1.
          CTickerPlantNCXFAOTouchline objTickerPlantNCXFAOTouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;

          string sScript = "";

          double nCalTime = 0, nCalExpiry = 0, nEntryTime = 0, nDays = 0, nYears = 0, nSigma = 0,
                 nRiskFreeInterestRatePer = 0, nStrikePrice = 0, nDelta = 0, nGamma = 0, nTheta = 0,
                 nVolatility = 0, nSpotPrice = 0, nOptionClosePrice = 0, nPriceDifference = 0;
          bool bNegativeFlag = false;
          string sMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;

          DataRow dr = m_dtOptionChain.NewRow();

          dr[CConstants.TERMINAL_COLUMN_NSTRIKE_PRICE] = objTickerPlantNCXFAOTouchline.m_nStrikePrice.ToString();
          sScript = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCXFAOTouchline.m_btOptionType);
          dr["sOptionType"] = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCXFAOTouchline.m_btOptionType);
          double nClosePrice = objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice;
          // Strike price / 10000 here, as in the spot-price branch.
          double nTimeToExpiration = objTickerPlantNCXFAOTouchline.m_nStrikePrice / 10000.0;

          //AR_1620 Starts

          string strikeprice = objTickerPlantNCXFAOTouchline.m_nStrikePrice.ToString();
          int instrementtype = Convert.ToInt32(m_objStrikepriceKeyValue[strikeprice]);

          // The same two-entry requirement applies to the depth arrays as in the spot branch.
          double d1 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[1].m_nBestBuyOrderQty);
          double d2 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[1].m_nBestSellOrderQty);
          double d3 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice) / 100;
          double d4 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice) / 100;
          double d5 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 100;
          double d6 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nTotalTradedQty);
          double d7 = objTickerPlantNCXFAOTouchline.m_nLastTradedPrice / 100;
          double d8 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nStrikePrice);
          double d9 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nStrikePrice);
          double d10 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nStrikePrice);
          double d11 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nPreviousOI);
          double d12 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[1].m_nBestBuyOrderQty);
          double d13 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[1].m_nBestSellOrderQty);
          double d14 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice) / 100;
          double d15 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice) / 100;
          double d16 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 100;
          // The close price scaled by 100 is again the price the volatility is solved from.
          nOptionClosePrice = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 100;
          double d18 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nTotalTradedQty);
          double d19 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nStrikePrice);
          string strStrikePrice = objTickerPlantNCXFAOTouchline.m_nStrikePrice.ToString();
          int nInstrumentType = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);
          double d20 = Convert.ToDouble(objTickerPlantNCXFAOTouchline.m_nPrevVolume);

          //AR_1620 Ends

          DateTime dtNETimeStart = new DateTime(1980, 01, 01);

          // An empty date string makes nCalTime the current local time.
          string strCurrentDate = ConvertToDate(objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
          if (strCurrentDate == "")
            nCalTime = (DateTime.Now - dtNETimeStart).TotalSeconds;
          else
          {
            // A non-empty timestamp string that the current culture cannot parse throws here, and
            // the quote is dropped with -1.
            DateTime dtCurrentDate = Convert.ToDateTime(strCurrentDate);
            TimeSpan tsCurrentDate = dtCurrentDate - dtNETimeStart;
            nCalTime = tsCurrentDate.TotalSeconds;
          }

          // The expiry conversion has no fallback, so an unusable expiry date drops the quote with
          // -1.
          DateTime dtExDate = Convert.ToDateTime(ConvertToDate(objTickerPlantNCXFAOTouchline.m_nExpiryDate));
          nEntryTime = objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

          TimeSpan tsCommonTime = dtExDate - dtNETimeStart;
          double dblCommonExDt = tsCommonTime.TotalSeconds;
          //Find the remaining time before expiration, from the start of the quote's day, so a
          //contract stays live through its expiry day
          double dblRegainTime = dblCommonExDt - (nCalTime - nCalTime % 86400);

          //If the expiration date is less to the relevant current date or time then

          if (dblRegainTime < 0)
            bNegativeFlag = true;
          else
            bNegativeFlag = false;

          // nCalExpiry remains 0, so nEntryTime takes the quote time, as in the spot branch.
          if (nCalTime > nCalExpiry)
            nEntryTime = nCalTime;
          else
            nEntryTime = nCalExpiry;

          DateTime dtCurrentDate1 = dtNETimeStart.AddSeconds(nEntryTime);
          DateTime dtDayEnd = dtCurrentDate1;
          string strTradeTime = dtDayEnd.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();
          string strCalExpiry = dtExDate.ToString();
          string[] aryexpirydate = strCalExpiry.Split(' ');

          // The same 17:00 cut-off as in the spot branch, so both modes measure the same remaining
          // time for a given quote.
          string strExpiryDateToCorelate = aryexpirydate[0] + " 17:00";

          dtExDate = Convert.ToDateTime(strExpiryDateToCorelate);

          //Get the remaining Expirations                                         
          nDays = GetDaysUntilExpiration(dtDayEnd, dtExDate);

          //Now lets round it to 4 points for the calculations
          Math.Round(nDays, 4);

          // Years are days / 365, rounded to 8 places.
          nYears = nDays / 365;
          nYears = Math.Round(nYears, 8);

          //If the expiration time for the respective months are not expired then only calculate
          if (bNegativeFlag == false)
          {
            // Volatility here is solved against the typed underlying value, so changing that value
            // changes both implied volatility and the Greeks for every later quote.
            nVolatility = CalculateImpliedVolatility(m_nUnderLyingPriceTextBoxValue, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nOptionClosePrice, sScript, sMethod);
            nVolatility = Math.Round(nVolatility, 8);
            if (nSigma == 0)
              nSigma = nVolatility;
          }

          // If the typed value is 0 the Greeks stay 0, while nSigma keeps its 8-place value.
          if (m_nUnderLyingPriceTextBoxValue != 0)
          {
            nDelta = CalculateDelta(m_nUnderLyingPriceTextBoxValue, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nDelta = Math.Round(nDelta, 4);
            nGamma = CalculateGamma(m_nUnderLyingPriceTextBoxValue, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nGamma = Math.Round(nGamma, 4);
            nTheta = CalculateTheta(m_nUnderLyingPriceTextBoxValue, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nTheta = Math.Round(nTheta, 4);
            nSigma = Math.Round(nSigma, 4);
          }

          // Only typed-price mode fills the spot-price column. Rows from the spot branch leave it
          // at whatever default the staging table gives.
          dr[CConstants.TERMINAL_COLUMN_COMMODITY_SPOT_PRICE] = m_nUnderLyingPriceTextBoxValue.ToString();

          dr[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = nSigma.ToString();
          dr[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString();
          dr[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString();
          dr[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString();

          string sOptionType = sScript;

          // Put rows go to the put table, and all other option types go to the call table.
          if (sOptionType == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
          {
            m_dtOptionChain.Rows.Add(dr);
            m_dtOptionChainmergPut.Merge(m_dtOptionChain);
            m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
            m_dtOptionChain.Rows.Clear();
          }
          else
          {
            m_dtOptionChain.Rows.Add(dr);
            m_dtOptionChainmergCall.Merge(m_dtOptionChain);
            m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
            m_dtOptionChain.Rows.Clear();
          }
          // Typed-price mode returns 0 here. The spot branch instead falls through to the final
          // return.
          return 0;
        }
        catch (Exception)
        {
          // Any failure in typed-price mode returns -1.
          return -1;
        }
      }
      // Reached after a successful spot-branch row, or when m_bApplyButton is false and nothing
      // was done, so 0 alone does not tell the caller whether a row was added.
      return 0;
    }
    /// <summary>
    /// Commodity-feed counterpart of the method above. It reads CTickerPlantMCXTouchline fields,
    /// scales the strike by 100 instead of 10000, and converts the expiry through CCommonFunctions.
    /// It returns -1 on any exception and 0 otherwise.
    /// </summary>
    private short AddValuesInGridForMCX(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
    {
      // Spot mode for the commodity feed, where the underlying price comes from m_nSpotPriceMCX.
      if ((m_bUnderLyingPriceTextBoxValue == false) && (m_bApplyButton == true))
      {
        try
        {
          CMarketWatchDataInfo objMarketWatchDataInfo = new CMarketWatchDataInfo();
          // A non-commodity message throws on this cast and the method returns -1.
          CTickerPlantMCXTouchline objTickerPlantMCXTouchline = (CTickerPlantMCXTouchline)f_objGeneralMessage;

          string sScript = "";

          double nCalTime = 0, nCalExpiry = 0, nEntryTime = 0, nDays = 0, nYears = 0, nSigma = 0,
                 nRiskFreeInterestRatePer = 0, nStrikePrice = 0, nDelta = 0, nGamma = 0 , nTheta = 0,
                 nVolatility = 0, nSpotPrice = 0, nOptionClosePrice = 0, nPriceDifference = 0;
          bool bNegativeFlag = false;
          string sMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;

          DataRow dr = m_dtOptionChain.NewRow();

          // As in the other feed, the strike column receives the unscaled integer, and only the
          // calculation input is divided by 100.
          dr[CConstants.TERMINAL_COLUMN_NSTRIKE_PRICE] = objTickerPlantMCXTouchline.m_nMCXStrikePrice.ToString();
          sScript = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btMCXOptionType);
          dr["sOptionType"] = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btMCXOptionType);
          double nClosePrice = objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;
          // Strike price / 100 in the spot branch, as in the typed-price branch below.
          double nTimeToExpiration = objTickerPlantMCXTouchline.m_nMCXStrikePrice / 100.0;
          //AR_1620 Starts
          string strikeprice = objTickerPlantMCXTouchline.m_nMCXStrikePrice.ToString();
          int instrementtype = Convert.ToInt32(m_objStrikepriceKeyValue[strikeprice]);
          // The best-bid and best-ask arrays are read at indexes 0 and 1, so each needs at least
          // two entries or the quote is dropped with -1.
          double d1 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[1].m_nBestBidVolume);
          double d2 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[1].m_nBestAskVolume);
          double d3 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[0].m_nBestBidRate) / 100;
          double d4 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate) / 100;
          double d5 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate) / 100;
          double d6 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded);
          double d7 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXOpenInterest);
          double d8 = objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate / 100;
          double d9 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXStrikePrice);
          double d10 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXStrikePrice);
          double d11 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXStrikePrice);
          double d12 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXStrikePrice);
          double d13 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nPreviousOI);
          double d14 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[1].m_nBestBidVolume);
          double d15 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[1].m_nBestAskVolume);
          double d16 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[0].m_nBestBidRate)/100;
          double d17 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate) / 100;
          double d18 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate) / 100;
          // The close rate divided by 100 is the option price used for the implied-volatility
          // solve: 1250 gives 12.5.
          nOptionClosePrice = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate) / 100;
          double d19 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded);
          double d20 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXStrikePrice);
          string strStrikePrice = objTickerPlantMCXTouchline.m_nMCXStrikePrice.ToString();
          int nInstrumentType = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);
          double d21 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nPrevVolume);
          //AR_1620 Ends

          DateTime dtNETimeStart = new DateTime(1980, 01, 01);

          // As in the other feed, an empty converted timestamp falls back to the current local
          // time, measured in seconds since the 1980 base.
          string strCurrentDate = ConvertToDate(objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
          if (strCurrentDate == "")
            nCalTime = (DateTime.Now - dtNETimeStart).TotalSeconds;
          else
          {
            DateTime dtCurrentDate = Convert.ToDateTime(strCurrentDate);
            TimeSpan tsCurrentDate = dtCurrentDate - dtNETimeStart;
            nCalTime = tsCurrentDate.TotalSeconds;
          }

          // The contract expiry goes through CCommonFunctions.ConvertToDateTime with the argument
          // "2" and is then parsed with the current culture. A result that does not parse throws
          // and leads to -1.
          DateTime dtExDate = Convert.ToDateTime(CCommonFunctions.ConvertToDateTime(objTickerPlantMCXTouchline.m_nMCXContractExpiry, "2"));
          nEntryTime = objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

          TimeSpan tsCommonTime = dtExDate - dtNETimeStart;
          double dblCommonExDt = tsCommonTime.TotalSeconds;
          //Find the remaining time before expiration, from the start of the quote's day, so a
          //contract stays live through its expiry day
          double dblRegainTime = dblCommonExDt - (nCalTime - nCalTime % 86400);

          //If the expiration date is less to the relevant current date or time then

          if (dblRegainTime < 0)
            bNegativeFlag = true;
          else
            bNegativeFlag = false;

          // With nCalExpiry still 0, nEntryTime becomes the quote time.
          if (nCalTime > nCalExpiry)
            nEntryTime = nCalTime;
          else
            nEntryTime = nCalExpiry;

          DateTime dtCurrentDate1 = dtNETimeStart.AddSeconds(nEntryTime);
          DateTime dtDayEnd = dtCurrentDate1;
          string strTradeTime = dtDayEnd.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();
          string strCalExpiry = dtExDate.ToString();
          string[] aryexpirydate = strCalExpiry.Split(' ');

          // The spot branch here pins expiry at 16:30, while the typed-price commodity branch and
          // both currency branches use 17:00. For the same quote the end point is therefore 30
          // minutes (about 0.0208 days) earlier in this branch.
          string strExpiryDateToCorelate = aryexpirydate[0] + " 16:30";

          dtExDate = Convert.ToDateTime(strExpiryDateToCorelate);

          //Get the remaining Expirations                                         
          nDays = GetDaysUntilExpiration(dtDayEnd, dtExDate);

          //Now lets round it to 4 points for the calculations
          Math.Round(nDays, 4);

          // Days become years on a 365-day basis, rounded to 8 places. 18.25 days gives 0.05.
          nYears = nDays / 365;
          nYears = Math.Round(nYears, 8);

          //If the expiration time for the respective months are not expired then only calculate
          if (bNegativeFlag == false)
          {
            // Volatility is solved against m_nSpotPriceMCX only if the contract is not already
            // past its expiry date.
            nVolatility = CalculateImpliedVolatility( m_nSpotPriceMCX, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nOptionClosePrice, sScript, sMethod);
            nVolatility = Math.Round(nVolatility, 8);
            if (nSigma == 0)
              nSigma = nVolatility;
          }

          // A zero commodity spot leaves delta, gamma and theta at 0 and nSigma unrounded beyond 8
          // places.
          if(m_nSpotPriceMCX != 0)
          {
            nDelta = CalculateDelta(m_nSpotPriceMCX, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nDelta = Math.Round(nDelta, 4);
            nGamma = CalculateGamma(m_nSpotPriceMCX, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nGamma = Math.Round(nGamma, 4);
            nTheta = CalculateTheta(m_nSpotPriceMCX, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nTheta = Math.Round(nTheta, 4);
            nSigma = Math.Round(nSigma, 4);
          }
        

          // These four columns are written in both modes. The spot-price column is not written in
          // this branch.
          dr[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = nSigma.ToString();
          dr[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString();
          dr[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString();
          dr[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString();

          string sOptionType = sScript;

            // An exact put match goes to the put table. Anything else, including an empty option
            // type, goes to the call table.
            if (sOptionType == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
            {
              m_dtOptionChain.Rows.Add(dr);
              // The merge is followed by a count increment and a clear, so m_dtOptionChain is
              // empty again before the next quote arrives.
              m_dtOptionChainmergPut.Merge(m_dtOptionChain);
              m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
              m_dtOptionChain.Rows.Clear();
            }
            else
            {
              m_dtOptionChain.Rows.Add(dr);
              m_dtOptionChainmergCall.Merge(m_dtOptionChain);
              m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
              m_dtOptionChain.Rows.Clear();
            }
        }
        catch (Exception)
        {
          // Any exception in the spot branch returns -1. A failure before Rows.Add leaves the put
          // and call tables unchanged.
          return -1;
        }
      }
      else if ((m_bUnderLyingPriceTextBoxValue == true) && (m_bApplyButton == true))
      {
        // Typed-price mode for the commodity feed. It mirrors the spot branch but uses
        // m_nUnderLyingPriceTextBoxValue and a 17:00 expiry cut-off.
        try
        {
          CMarketWatchDataInfo objMarketWatchDataInfo = new CMarketWatchDataInfo();
          // The same cast as in the spot branch, and a wrong message type returns -1.
          CTickerPlantMCXTouchline objTickerPlantMCXTouchline = (CTickerPlantMCXTouchline)f_objGeneralMessage;

          string sScript = "";

          double nCalTime = 0, nCalExpiry = 0, nEntryTime = 0, nDays = 0, nYears = 0, nSigma = 0,
                 nRiskFreeInterestRatePer = 0, nStrikePrice = 0, nDelta = 0, nGamma = 0, nTheta = 0,
                 nVolatility = 0, nSpotPrice = 0, nOptionClosePrice = 0, nPriceDifference = 0;
          bool bNegativeFlag = false;
          string sMethod = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;

          DataRow dr = m_dtOptionChain.NewRow();

          dr[CConstants.TERMINAL_COLUMN_NSTRIKE_PRICE] = objTickerPlantMCXTouchline.m_nMCXStrikePrice.ToString();
          sScript = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btMCXOptionType);
          dr["sOptionType"] = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btMCXOptionType);
          double nClosePrice = objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;
          // Strike price / 100 here, as in the MCX spot branch.
          double nTimeToExpiration = objTickerPlantMCXTouchline.m_nMCXStrikePrice / 100.0;
  
          //AR_1620 Starts
          string strikeprice = objTickerPlantMCXTouchline.m_nMCXStrikePrice.ToString();
          int instrementtype = Convert.ToInt32(m_objStrikepriceKeyValue[strikeprice]);
          double d1 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[1].m_nBestBidVolume);
          double d2 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[1].m_nBestAskVolume);
          double d3 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[0].m_nBestBidRate) / 100;
          double d4 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate) / 100;
          double d5 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate) / 100;
          double d6 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded);
          double d7 = objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate / 100;
          double d8 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXStrikePrice);
          double d9 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXStrikePrice);
          double d10 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXStrikePrice);
          double d11 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nPreviousOI);
          double d12 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[1].m_nBestBidVolume);
          double d13 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[1].m_nBestAskVolume);
          double d14 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[0].m_nBestBidRate) / 100;
          double d15 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate) / 100;
          double d16 = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate) / 100;
          // The option price for the volatility solve is the close rate divided by 100.
          nOptionClosePrice = Convert.ToDouble(objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate) / 100;
          double d18 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded);
          double d19 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nMCXStrikePrice);
          string strStrikePrice = objTickerPlantMCXTouchline.m_nMCXStrikePrice.ToString();
          int nInstrumentType = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);
          double d20 = Convert.ToDouble(objTickerPlantMCXTouchline.m_nPrevVolume);
          //AR_1620 Ends

          DateTime dtNETimeStart = new DateTime(1980, 01, 01);

          string strCurrentDate = ConvertToDate(objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);
          if (strCurrentDate == "")
            nCalTime = (DateTime.Now - dtNETimeStart).TotalSeconds;
          else
          {
            DateTime dtCurrentDate = Convert.ToDateTime(strCurrentDate);
            TimeSpan tsCurrentDate = dtCurrentDate - dtNETimeStart;
            nCalTime = tsCurrentDate.TotalSeconds;
          }

          // The expiry is converted exactly as in the commodity spot branch, and an unparsable
          // result drops the quote.
          DateTime dtExDate = Convert.ToDateTime(CCommonFunctions.ConvertToDateTime(objTickerPlantMCXTouchline.m_nMCXContractExpiry, "2"));
          nEntryTime = objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

          TimeSpan tsCommonTime = dtExDate - dtNETimeStart;
          double dblCommonExDt = tsCommonTime.TotalSeconds;
          //Find the remaining time before expiration, from the start of the quote's day, so a
          //contract stays live through its expiry day
          double dblRegainTime = dblCommonExDt - (nCalTime - nCalTime % 86400);

          //If the expiration date is less to the relevant current date or time then

          if (dblRegainTime < 0)
            bNegativeFlag = true;
          else
            bNegativeFlag = false;

          if (nCalTime > nCalExpiry)
            nEntryTime = nCalTime;
          else
            nEntryTime = nCalExpiry;

          DateTime dtCurrentDate1 = dtNETimeStart.AddSeconds(nEntryTime);
          DateTime dtDayEnd = dtCurrentDate1;
          string strTradeTime = dtDayEnd.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();
          string strCalExpiry = dtExDate.ToString();
          string[] aryexpirydate = strCalExpiry.Split(' ');

          // This branch uses 17:00, the same cut-off as the currency branches, rather than the
          // 16:30 of the commodity spot branch.
          string strExpiryDateToCorelate = aryexpirydate[0] + " 17:00";

          dtExDate = Convert.ToDateTime(strExpiryDateToCorelate);

          //Get the remaining Expirations                                         
          nDays = GetDaysUntilExpiration(dtDayEnd, dtExDate);

          //Now lets round it to 4 points for the calculations
          Math.Round(nDays, 4);

          nYears = nDays / 365;
          nYears = Math.Round(nYears, 8);

          //If the expiration time for the respective months are not expired then only calculate
          if (bNegativeFlag == false)
          {
            // The typed underlying value replaces the feed spot as the first argument of every
            // calculation in this branch.
            nVolatility = CalculateImpliedVolatility(m_nUnderLyingPriceTextBoxValue, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nOptionClosePrice, sScript, sMethod);
            nVolatility = Math.Round(nVolatility, 8);
            if (nSigma == 0)
              nSigma = nVolatility;
          }

          // A typed value of 0 skips the Greeks, leaving them at 0.
          if (m_nUnderLyingPriceTextBoxValue != 0)
          {
            nDelta = CalculateDelta(m_nUnderLyingPriceTextBoxValue, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nDelta = Math.Round(nDelta, 4);
            nGamma = CalculateGamma(m_nUnderLyingPriceTextBoxValue, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nGamma = Math.Round(nGamma, 4);
            nTheta = CalculateTheta(m_nUnderLyingPriceTextBoxValue, nTimeToExpiration, nPriceDifference, nYears, nRiskFreeInterestRatePer, nSigma, sScript);
            nTheta = Math.Round(nTheta, 4);
            nSigma = Math.Round(nSigma, 4);
          }

          // The typed underlying value is shown in the spot-price column of each row built in this
          // mode.
          dr[CConstants.TERMINAL_COLUMN_COMMODITY_SPOT_PRICE] = m_nUnderLyingPriceTextBoxValue.ToString();

          dr[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = nSigma.ToString();
          dr[TERMINAL_COLUMN_NAME_NTHETA] = nTheta.ToString();
          dr[TERMINAL_COLUMN_NAME_NGAMMA] = nGamma.ToString();
          dr[TERMINAL_COLUMN_NAME_NDELTA] = nDelta.ToString();

          string sOptionType = sScript;
          
            // The same put-or-call routing as in the other branches.
            if (sOptionType == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
            {
              m_dtOptionChain.Rows.Add(dr);
              m_dtOptionChainmergPut.Merge(m_dtOptionChain);
              m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
              m_dtOptionChain.Rows.Clear();
            }
            else
            {
              m_dtOptionChain.Rows.Add(dr);
              m_dtOptionChainmergCall.Merge(m_dtOptionChain);
              m_nGlobalCountToVerify = m_nGlobalCountToVerify + 1;
              m_dtOptionChain.Rows.Clear();
            }
          // An explicit 0 after the row is merged and the staging table cleared.
          return 0;
        }
        catch (Exception)
        {
          // Any failure in typed-price mode returns -1.
          return -1;
        }
      }
      // Reached after a successful spot-branch row, or with no work done when m_bApplyButton is
      // false.
      return 0;
    }

  }
}
