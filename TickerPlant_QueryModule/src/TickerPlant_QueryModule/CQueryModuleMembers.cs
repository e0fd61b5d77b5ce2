using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    // Members the query module's windows use and none declares (059's and 032's windows declare the same for themselves).
    public partial class CFrmStrategyManager
    {
        // The logged-on user's folder name under the startup path, under which the strategies are kept (<user id>\Strategy).
        private string m_strUserId
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }
    }
}
