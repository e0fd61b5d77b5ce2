// The most active and benchmark rates windows' (005) column ids, in the namespace they name.
namespace TickerPlant_Global
{
    /// <summary>
    /// Column ids (CUIColumnInfo.m_nColoumnId) of the most active window's profiles. No file gives the numbers: 1 up in
    /// the order the window first names them.
    /// </summary>
    public enum EnumTerminal
    {
        Col_InstrumentDescription = 1, Col_MaturityDateValue, Col_CCIL_BestBuyQty, Col_CCIL_BestBuyYield, Col_CCIL_BestSellYield,
        Col_Key, Col_SymbolForChart, Col_SeriesForChart, Col_CCIL_BestBuyPrice, Col_CCIL_BestSellPrice, Col_CCIL_BestSellQty,
        Col_CCIL_LastTradedPrice, Col_CCIL_LastTradedYield, Col_CCIL_SpreadLTY, Col_CCIL_SpreadBidYield, Col_CCIL_SpreadASKYield,
        Col_CCIL_TradedVolume, Col_CCIL_OpenPrice, Col_CCIL_HighPrice, Col_CCIL_LowPrice, Col_CCIL_WAP, Col_CCIL_WAY,
        Col_CCIL_NetChangeYield, Col_CCIL_InstrumentIdentifier, Col_SettlementDateValue, Col_TenorIdentifier,
        Col_CCIL_TradedValue, Col_ISIN_No, Col_CCIL_NetChange, Col_CCIL_PercentChange, Col_CCIL_TotalTrades, Col_ScripID,
        Col_Coupon, Col_Symbol, Col_WYTM, FIMMDA_ISIN, FIMMDA_ISINDescription, FIMMDA_ResidualDaysToMaturity,
        FIMMDA_WeightedAvgPrice, FIMMDA_WeightedAvgYield, FIMMDA_NoOfTrades, FIMMDA_TradedValue, FIMMDA_LastTradedPrice,
        FIMMDA_LastTradedYield
    }
}
