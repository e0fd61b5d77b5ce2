namespace DalvaRix
{
    // Fields this window's code uses and none of its files declares (031's report windows, e.g. CFrmStockScreener,
    // declare the same ones for themselves).
    public partial class CFrmGeneralFeedReportDetail
    {
        private TickerPlant_UI.CFrmUIVisualSettings m_objVisualSettings;

        // The segment and instrument of its detail request: the general feed (47, as the report that opens it asks under
        // CCommonConstants.InstrumentType.GENERALFEED_INSTRUMENT) and its money markets instrument (5, the one instrument
        // the report lists). The base class's InstrumentType string hides any outer type of that name.
        private enum Segment { MGS = TickerPlant_Common.CCommonConstants.InstrumentType.GENERALFEED_INSTRUMENT }
        private new enum InstrumentType { GENERAL = TickerPlant_GeneralFeed.CGeneralFeedConstants.InfoFeedGeneralFeedInstrumentTypes.INFOFEED_GENERAL_FEED_MONEY_MARKETS_INST }
    }
}
