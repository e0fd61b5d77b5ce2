using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmOptionOIAnalysis
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those
        /// of its grid's DataTable, in that order (the constructor's AddRange; the change-in-OI window builds the same
        /// table and shows the same columns), with captions from the window's title. No file gives their ids: they are
        /// numbered from 1601.
        /// </summary>
        static CFrmOptionOIAnalysis()
        {
            RegisterOIColumnProfile(m_strFormTitle);
        }

        internal static void RegisterOIColumnProfile(string f_strWindowName)
        {
            object[][] arrColumns = new object[][]
            {
                new object[] { TERMINAL_COLUMN_NFTCODE, 1601, "FTCode", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { TERMINAL_COLUMN_SINSTRUMENT_NAME, 1602, "Instrument", DataGridViewContentAlignment.MiddleLeft, 70 },
                new object[] { "sSymbol", 1603, "Symbol", DataGridViewContentAlignment.MiddleLeft, 90 },
                new object[] { TERMINAL_COLUMN_NEXPIRYDATE, 1604, "Expiry Date", DataGridViewContentAlignment.MiddleCenter, 90 },
                new object[] { TERMINAL_COLUMN_COMMODITY_SPOT_PRICE, 1605, "Underlying Price", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE, 1606, "CE Highest OI Strike", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE, 1607, "CE Second Highest OI Strike", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE, 1608, "PE Highest OI Strike", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE, 1609, "PE Second Highest OI Strike", DataGridViewContentAlignment.MiddleRight, 90 },
                new object[] { TERMINAL_COLUMN_CE_KEY, 1610, "CE Key", DataGridViewContentAlignment.MiddleLeft, 50 },
                new object[] { TERMINAL_COLUMN_PE_KEY, 1611, "PE Key", DataGridViewContentAlignment.MiddleLeft, 50 }
            };
            RegisterDefaultProfile(f_strWindowName, arrColumns);
        }
    }

    public partial class CFrmOptionChgInOIAnalysis
    {
        static CFrmOptionChgInOIAnalysis()
        {
            CFrmOptionOIAnalysis.RegisterOIColumnProfile("CFrmOptionChgInOIAnalysis");
        }
    }
}
