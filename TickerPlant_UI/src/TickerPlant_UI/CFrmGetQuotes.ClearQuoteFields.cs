/*
 * Resets the quote form's cached field values to empty strings in a single private Clear method of
 * the partial CFrmGetQuotes class. Identification, equity and commodity price fields, yield and
 * bond fields each get the same empty value, with no branching on exchange or instrument type.
 */
#region [CFrmMarketWatch - Namespaces]
using System.Windows.Forms;
using FennoRel;


using TickerPlant_MCX_SE;
using TickerPlant_NCX;




using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_DCE;

#endregion

namespace TickerPlant_UI{
    public partial class CFrmGetQuotes : TickerPlant_UI.frmUIBaseAsync, IGeneralUIWindow {

        /// <summary>
        /// Assigns "" rather than null, so code that reads these fields after a reset gets an
        /// empty, non-null string; fields not named here keep whatever value they held.
        /// </summary>
        private void Clear() {
            m_strFaceValue = "";
            m_strPrickTick = "";
            m_strIssuedCapital = "";
            m_strFreezeQty = "";
            m_strATP = "";
            m_strOpenInterest = "";

            // Instrument identification fields are reset together with the price fields, so after
            // Clear no leftover exchange or symbol can be paired with blank prices.
            m_strExchange = "";
            m_strSymbol = "";
            m_strInstrument = "";
            m_strTradingType = "";
            m_strOptionType = "";

            #region Equity MD
            // Equity and commodity variants of each price field are cleared side by side in pairs,
            // so neither asset type's previous values survive a reset.
            m_strEqBidPrice = "";
            m_strCmdtyBuyPrice = "";

            m_strEqBidQty = "";
            m_strCmdtyBuyQty = "";

            m_strEqAskPrice = "";
            m_strCmdtySellPrice = "";

            m_strEqAskQty = "";
            m_strCmdtySellQty = "";

            m_strEqLTP = "";
            m_strCmdtyLTP = "";

            m_strEqNetChange = "";
            m_strCmdtyNetChange = "";

            m_strEqPrevClose = "";
            m_strCmdtyPrevClose = "";

            // This previous-close field is separate from both the equity and commodity variants
            // above and needs its own reset.
            m_strPrevClose = "";

            m_strEqPercentChange = "";
            m_strCmdtyPercentChange = "";

            m_strEqOpen = "";
            m_strCmdtyOpenPrice = "";

            m_strEqHigh = "";
            m_strCmdtyHighPrice = "";

            m_strEqLow = "";
            m_strCmdtyLowPrice = "";

            // The 52-week and lifetime extremes listed here are equity fields only; the commodity
            // 52-week fields are reset further down.
            m_strEqWeek52LowPrice = "";
            m_strEqWeek52HighPrice = "";
            m_strEqLifeTimeLowPrice = "";
            m_strEqLifeTimeHighPrice = "";

            m_strCmdtyExpiryDate = "";
            m_strCmdtyStrikePrice = "";
            m_strVolume = "";
            m_strTurnOver = "";
            m_strCmdtyUnderLying = "";
            m_strCmdtyMarketLot = "";
            m_strMarketLot = "";
            m_strCmdtyPriceQuoteUnit = "";
            m_strCmdtyTradingUnit = "";
            m_strCmdtyDeliveryUnit = "";
            m_strCmdtyTenderStartDate = "";
            m_strCmdtyTenderEndDate = "";
            m_strCmdtyDeliveryStartDate = "";
            m_strCmdtyDeliveryEndDate = "";
            m_strCmdtyUnderLyingName = "";
            m_strCmdtyContractStartDate = "";
            m_strCmdtyContractEndDate = "";
            m_strCmdyTotalTradedAmount = "";
            m_strCmdyWeightedAveragePrice = "";
            m_strCmdyLastTradeYieldRate = "";
            m_strChangeInOI = "";
            m_strOIPercentChange = "";
            m_strScripCode = "";
            m_strGroupName = "";
            m_strLTQ = "";
            m_strTOValue = "";
            m_strCmdyWeek52LowPrice = "";
            m_strCmdyWeek52HighPrice = "";
            // The Tullett-prefixed fields, settlement values and yield fields below are all
            // cleared unconditionally, whatever instrument was last shown.
            m_strTullettISIN = "";
            m_strTullettMaturityDate = "";
            m_strTullettListingDate = "";
            m_strTullettCouponRate = "";
            m_strSettlementDate = "";
            m_strSettlementPrice = "";
            m_strCmdtyYieldNetChange = "";
            m_strCmdtyYieldPercentChange = "";
            m_strCmdtyYieldOpen = "";
            m_strCmdtyYieldHigh = "";
            m_strCmdtyYieldLow = "";
            m_strCmdtyYieldClose = "";
            m_strCmdtyYieldBid = "";
            m_strCmdtyYieldAsk = "";
            m_strCmdtyLTY = "";
            m_strCmdtyMidPrice = "";
            m_strCmdtyMidYield = "";
            // The final fields in the Equity MD region are cleared the same way as every field
            // above.
            m_strWAP = "";
            m_strWAY = "";
            m_strResDaysToMaturity = "";
            m_strSpreadOverGS = "";
            m_strGSBaseYield = "";
            #endregion
        }
    }
}
