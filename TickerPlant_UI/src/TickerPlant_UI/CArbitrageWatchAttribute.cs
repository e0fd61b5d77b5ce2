/*
 * Holds the settings of one arbitrage watch window: the column profile and portfolio names it
 * uses, two flags that record whether either of them has changed, and switches for column sizing
 * and the grid. Each field is read and written only through its own plain property, which does no
 * checking.
 */
using System;

namespace TickerPlant_UI
{
    public class CArbitrageWatchAttribute
    {
        private string m_strColumnProfileName;
        private string m_strPortFolioName;
        private bool m_bColumnSettingsChanged;
        private bool m_bPortfolioChanged;
        private bool m_bAllowSizeColumn;
        private bool m_bShowGrid;

        public string ColumnProfileName
        {
            get { return (m_strColumnProfileName); }
            set { m_strColumnProfileName = value; }
        }

        public string PortFolioName
        {
            get { return (m_strPortFolioName); }
            set { m_strPortFolioName = value; }
        }

        public bool ColumnSettingsChanged
        {
            get { return (m_bColumnSettingsChanged); }
            set { m_bColumnSettingsChanged = value; }
        }

        public bool PortfolioChanged
        {
            get { return (m_bPortfolioChanged); }
            set { m_bPortfolioChanged = value; }
        }

        public bool AllowSizeColumn
        {
            get { return (m_bAllowSizeColumn); }
            set { m_bAllowSizeColumn = value; }
        }

        public bool ShowGrid
        {
            get { return (m_bShowGrid); }
            set { m_bShowGrid = value; }
        }
        /// <summary>
        /// Only the column-settings flag is set here, to false. The other flags also start false
        /// and the two names start null, because those are the language defaults.
        /// </summary>
        public CArbitrageWatchAttribute()
        {
            m_bColumnSettingsChanged = false;

        }
    }
}
