/*
 * Contract for objects that take chart toolbar messages as ChartToolbarMsgArgs.
 */
namespace TickerPlant_Common
{
    public interface IChartToolbar
    {
        void ProcessChartToolbarMsg(ChartToolbarMsgArgs args);
    }
}
