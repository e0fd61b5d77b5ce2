using System.Data;
using System.Drawing;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    // Members of the optimizer, written from their callers.
    public partial class FrmStrategyOptimizer
    {
        // The filter of the optimized-values request is "|tag=value|tag=value|" (as the other windows' filters).
        private const string _L_TAG_SEPARATOR = "|";
        private const string _L_EQUALS = "=";

        // The window's size with its title bar shown, restored when the title is shown again.
        private Size m_objWindowTitleSize;

        // The visual settings dialog while it is open.
        private CFrmUIVisualSettings m_objVisualSettings;

        // The logged-on user's folder name under the startup path (<user id>\Strategy holds the strategy files).
        private string m_strUserId
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }

        // A builder kept (hidden) for the descriptions of the strategy's conditions.
        private CFrmStrategyBuilder m_objConditionNamesBuilder;

        // The description of a saved condition, by which the optimizer lists it: the builder's (the builder lists and
        // names the strategy's conditions by it, so the names match the builder's table names).
        private void GetConditionName(DataTable f_Table, ref string f_strConditionName)
        {
            if (null == m_objConditionNamesBuilder || m_objConditionNamesBuilder.IsDisposed)
            {
                m_objConditionNamesBuilder = new CFrmStrategyBuilder(m_strUserId, "", false, false, false);
            }
            m_objConditionNamesBuilder.GetConditionName(f_Table, ref f_strConditionName);
        }

        // The log flags the optimizer's pieces hand CErrorLog.WriteLog, under the names each piece uses: the UI log (3).
        private enum EnumAlertType : short { Error_Alert = 3 }
        private enum ErrLog : short { DATABASE_LOG = 3 }
        private enum E_SEVERITY : short { ERROR = 3, EXCEPTION = 3 }
    }
}
