namespace TickerPlant_UI
{
    /// <summary>
    /// Groups and sub-groups of the privilege checks (CUIFunctions.IsUserPrivilegesAllowed) that the technicals
    /// window (CFrmTechnical) makes: the search group and its technical / index-scrip items, and each equity
    /// segment's group (its feed segment id: NSE 4, BSE 3, MCX-SX 34) with its equity item. No file gives the
    /// search numbers: each is the first of its list.
    /// </summary>
    public static class PrivilegeConstants
    {
        public enum PrivilegeGroupId
        {
            PRIVILEGE_SEARCH = 1,
            PRIVILEGE_SEGMENT_BSE = 3,
            PRIVILEGE_SEGMENT_NSE = 4,
            PRIVILEGE_SEGMENT_MCXSE = 34
        }

        public enum PrivilegeSearchSubGroupId
        {
            PRIVILEGE_SEARCH_GROUP_TECHNICAL = 1,
            PRIVILEGE_SEARCH_GROUP_INDEX_SCRIPT = 2
        }

        public enum PrivilegeSegmentSubGroupId
        {
            PRIVILEGE_SEGMENT_GROUP_EQ = 1,
            PRIVILEGE_SEGMENT_GROUP_MCXSE_EQ = 1
        }
    }
}
