using System.Data;

namespace TickerPlant_QueryModule
{
    // Members of the relation dialog, written from their callers.
    public partial class CFrmStrategyRelation
    {
        // A builder kept (hidden) for the descriptions of the report's conditions.
        private CFrmStrategyBuilder m_objConditionNamesBuilder;

        // The description of a saved report condition, by which the dialog lists it: the builder's (the builder and
        // the report list and name the report's conditions by it).
        private void GetReportConditionName(DataTable f_Table, ref string f_strConditionName)
        {
            if (null == m_objConditionNamesBuilder || m_objConditionNamesBuilder.IsDisposed)
            {
                m_objConditionNamesBuilder = new CFrmStrategyBuilder(m_strUserId, "", false, true, false);
            }
            m_objConditionNamesBuilder.GetReportConditionName(f_Table, ref f_strConditionName);
        }
    }
}
