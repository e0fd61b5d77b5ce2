namespace TickerPlant_UI
{
    public partial class CFrmFAOBulkDeal
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles (under its Name) before the first window
        /// reads them in SetAttributes: no file gives this window's profile; its deals grid shows the same columns as the
        /// online bulk deal window's (CFrmOnlineBulkDeal.BulkDealDefaultColumns).
        /// </summary>
        static CFrmFAOBulkDeal()
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmFAOBulkDeal"))
                {
                    m_objDefaultColumnProfiles["CFrmFAOBulkDeal"] = CFrmOnlineBulkDeal.BulkDealDefaultColumns();
                }
            }
        }
    }
}
