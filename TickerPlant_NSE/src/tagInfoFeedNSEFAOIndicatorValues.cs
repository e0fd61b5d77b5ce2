/*
 * One packed 10-byte entry: a 2-byte indicator type followed directly by an 8-byte double at
 * offset 2.
 */
using System.Runtime.InteropServices;
namespace TickerPlant_NSE
{
   [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOIndicatorValues
    {
        #region Fields
        public short IndicatorType;
        public double IndicatorValues;
        #endregion
    }
}
