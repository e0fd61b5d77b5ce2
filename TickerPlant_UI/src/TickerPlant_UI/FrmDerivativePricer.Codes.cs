namespace TickerPlant_UI
{
    /// <summary>
    /// The segment and instrument codes the derivative pricer puts in its web service request
    /// (FrmDerivativePricer.SendRequest). No file gives the numbers: each is 1, the one value its
    /// enum lists.
    /// </summary>
    public class CBseTeleFunctionCode
    {
        public enum eSegmentDerivedValues
        {
            SEGMENT_INR_DERIVED_VALUE = 1
        }
    }

    public enum enumInstrumentType
    {
        EI_CURRENCY_DERIVATIVE_PRICER = 1,
        // The main program's (046) request headers: the feed's instrument types as Common numbers them (equities 1 and
        // the BSE index type 1, futures and options 2: TickerPlant_Common.InstrumentType; MCX-SX equities 1, as 029's
        // strategy report; Tullett forex spot 2, CConstants.TulletInstrumentType).
        INSTRUMENTTYPE_EQ = TickerPlant_Common.InstrumentType.EQUITIES,
        INSTRUMENTTYPE_INDEX = TickerPlant_Common.InstrumentType.INDEX,
        INSTRUMENTTYPE_FUTURE = TickerPlant_Common.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK,
        INSTRUMENTTYPE_FAO = TickerPlant_Common.InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK,
        INSTRUMENTTYPE_MCXSXEQ = TickerPlant_Common.InstrumentType.EQUITIES,
        INSTRUMENTTYPE_FOREXSPOT = TickerPlant_Common.CConstants.TulletInstrumentType.TULLET_FOREX_SPOT_FEED
    }
}
