// The delegate type of CFrmCustomIndexChart's activation event
// (CFrmCustomIndexChart.QuickWatchKeysAndCompareCharts.cs, `event CUtilityFunctions.MyVoidDelegate ce`, raised with the form itself).
namespace VelviNor
{
    public static class CUtilityFunctions
    {
        public delegate void MyVoidDelegate(object f_objSender);
    }
}
