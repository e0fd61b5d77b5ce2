// The content viewer's compare curve (Market -> Compare Curve), the content curve
// (CFrmContentCurve) with two segments side by side, which the main program opens, feeds (m_eventGetSymbolData), hides
// and shows and restores. Its page element is "CompareCurve" (inside "Chart").
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace VelviNor
{
    public class CFrmCompareCurve : CFrmContentCurve
    {
        public CFrmCompareCurve(string f_strSegmentNames, string f_strTitle, tagInfoFeedUserLogOnResponse f_stInfoFeedLogOnResponse, tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure)
            : base(CTerminalConstants.TERMINAL_COMPARE_CURVE_WINDOW_STRING, "CompareCurve", 2, f_strSegmentNames, f_strTitle != "" ? f_strTitle : "Content Viewer - Compare Curve")
        {
        }

        // Activate Compare Curve: to the top of the main program's z-order.
        public void ActivateCompareCurve()
        {
            RaiseUIPictureChange();
        }

        /// <summary>The main program's close path calls it: the window leaves the z-order and the Window menu.</summary>
        public void CFrmCompareCurve_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseWindow();
        }
    }
}
