/*
 * Holds one market-watch window's settings: its column profile name, portfolio name, two change
 * flags and three display toggles. Each property is a plain get/set over its field, with no
 * validation or change notification.
 */
namespace TickerPlant_UI
{
    public class CMarketWatchAttribute
    {

        #region member Variables

        private string m_strColumnProfileName   ;
        private string m_strPortFolioName       ;
        /// <summary>
        /// Neither change flag is cleared by this class after construction; callers set and reset
        /// them.
        /// </summary>
        private bool m_bColumnSettingsChanged   ;
        private bool m_bPortfolioChanged        ;
        private bool m_bAllowSizeColumn         ;
        private bool m_bShowGrid                ;
        private bool m_bIsSortApply             ;

        #endregion member Variables


        #region properties

        public string ColumnProfileName
        {
            get
            {
                return m_strColumnProfileName;
            }
            set
            {
                m_strColumnProfileName = value;
            }
        }
    

        public string PortFolioName
        {
            get
            {
                return m_strPortFolioName;
            }
            set
            {
                m_strPortFolioName = value;
            }
        }
    

        public bool ColumnSettingsChanged
        {
            get
            {
                return m_bColumnSettingsChanged;
            }
            set
            {
                m_bColumnSettingsChanged = value;
            }
        }
    

        public bool PortfolioChanged
        {
            get
            {
                return m_bPortfolioChanged;
            }
            set
            {
                m_bPortfolioChanged = value;
            }
        }
    

        public bool AllowSizeColumn
        {
            get
            {
                return m_bAllowSizeColumn;
            }
            set
            {
                m_bAllowSizeColumn = value;
            }
        }
    

        public bool ShowGrid
        {
            get
            {
                return m_bShowGrid;
            }
            set
            {
                m_bShowGrid = value;
            }
        }
    

        public bool IsSortApply
        {
            get
            {
                return m_bIsSortApply;
            }
            set
            {
                m_bIsSortApply = value;
            }
        }

        #endregion properties

        #region constructor


        /// <summary>
        /// Sets ColumnSettingsChanged to false, which is the default the bool field already has.
        /// The other flags are left at their default of false.
        /// </summary>
        public CMarketWatchAttribute()
        {
            m_bColumnSettingsChanged = false;
        }

        #endregion constructor
    }
}
