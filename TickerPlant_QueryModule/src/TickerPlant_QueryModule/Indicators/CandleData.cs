/*
 * Value type grouping one candle's open, high, low, close, open-interest and volume figures as
 * doubles, with a flag and two integer fields.
 */
namespace TickerPlant_QueryModule.Indicators
{
    public struct CandleData
    {
        public double l_nOpenPrice;
        public double l_nHighPrice;
        public double l_nLowPrice;
        public double l_nClosingPrice;
        public double l_nOpenInterest;
        public double l_nVolume;
        public double l_nTotalVolume;
        public bool	l_bIsColumnChanged;
        public int data1;
        public int data2;
    }
}
