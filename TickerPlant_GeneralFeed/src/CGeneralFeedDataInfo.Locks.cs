namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// The locks that the main program takes while it swaps a downloaded general feed master file into place
    /// (ReplaceFile), one a master, as the other exchanges' DataInfo stores give theirs (m_objMREBSEScrip, m_objMRECOMEXScrip).
    /// </summary>
    public partial class CGeneralFeedDataInfo
    {
        public static readonly object m_objMREGeneralFeedRBIRefRate = new object();
        public static readonly object m_objMREGeneralFeedMM = new object();
        public static readonly object m_objMREMandiSpot = new object();
        public static readonly object m_objMREGeneralFeedCommodity = new object();
    }
}
