/*
 * Holds two integer values named LTP and OI as one struct.
 */
namespace TickerPlant_Common
{
    public struct tagTerminalHistoricalColInfo
    {
        public int LTP;
        public int OI;
    }
}
