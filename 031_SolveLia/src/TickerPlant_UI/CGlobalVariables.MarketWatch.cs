namespace TickerPlant_UI
{
    public partial class CGlobalVariables
    {
        /// <summary>
        /// User columns Col1 to Col10 of the market watch, as its custom chart (CfrmMarketWatch.Designer.cs
        /// customChartForLink) switches on the id of the column clicked and names it "Col1" ... "Col10". No file declares
        /// them: each value is the market watch column id of that column (GlobalDefines.RD_EXTERNALCOLUMN1-5 130-134,
        /// RD_EXTERNALCOLUMN6-10 296-300), the ids the column headers carry.
        /// </summary>
        public enum enumColumnId
        {
            COL_10576 = 130,
            COL_10577 = 131,
            COL_10578 = 132,
            COL_10579 = 133,
            COL_10580 = 134,
            COL_10709 = 296,
            COL_10710 = 297,
            COL_10711 = 298,
            COL_10712 = 299,
            COL_10713 = 300
        }

        /// <summary>
        /// The kind of a market watch row as the first field of its Tag gives it: 1 for the ordinary (non-index) rows, as
        /// ProcessItemDeleteOperation sends the rows whose Tag starts with 1 to the ordinary broadcast delete; 2 for the
        /// others (no file gives it).
        /// </summary>
        public enum enumListViewType
        {
            NORMAL = 1,
            COMPACT = 2
        }
    }
}
