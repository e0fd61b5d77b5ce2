using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmInsuranceHistoricalNAVReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them
        /// (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are the reply's NAV
        /// date and NAV. Ids from 6050.
        /// </summary>
        static CFrmInsuranceHistoricalNAVReport()
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { "NAVDate", 6050, "Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { "NAV", 6051, "NAV", DataGridViewContentAlignment.MiddleRight, 80 }
            };
            RegisterDefaultProfile("CFrmInsuranceHistoricalNAVReport", arrColumns);
        }
    }
}
