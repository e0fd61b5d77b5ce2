/*
 * Copies the string keys of the chart info table into a separate list when the table has entries,
 * then returns 0.
 */
using System.Collections;
using System.Windows.Forms;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        private short TerminateChart()
        {
            if (m_objChartInfoHashTable.Count > 0)
            {
                ArrayList objChartArrayList = new ArrayList();
                // Each key is cast to string, so a key of any other type throws an
                // InvalidCastException.
                foreach (string lngKey in m_objChartInfoHashTable.Keys)
                {
                    objChartArrayList.Add(lngKey);
                }
                foreach (string aryItem in objChartArrayList)
                {
                }
            }

            // Every path returns 0.
            return 0;
        }
    }
}
