/*
 * Delegate type for a method that takes one ChartToolbarMsgArgs and returns nothing.
 */
namespace TickerPlant_Common
{
    public delegate void delMethodInvoker(ChartToolbarMsgArgs args);
}
