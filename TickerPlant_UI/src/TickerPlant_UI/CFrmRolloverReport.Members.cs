using System;

namespace TickerPlant_UI
{
    /// <summary>
    /// Members the rollover report uses and none declares.
    /// </summary>
    public partial class CFrmRolloverReport
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        // Set once the window has loaded (as the stock screener's flag of the same name).
        private bool m_bIsFormLoad;

        /// <summary>
        /// The export right: group 19, item 21, the pair the other windows check their export under
        /// (CUIFunctions.IsUserPrivilegesAllowed(19, 21)).
        /// </summary>
        private enum ENUM_MODULE_ID
        {
            REPORTING_MODULE = 19
        }

        private enum ENUM_PAGES_ID
        {
            REPORTING_WAREHOUSE_PAGE = 21
        }
    }
}
