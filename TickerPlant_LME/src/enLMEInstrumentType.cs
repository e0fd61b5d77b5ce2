using System;

namespace TickerPlant_LME
{
    /// <summary>
    /// The LME's instrument types as the LME report windows of TickerPlant_UI switch on them
    /// ((int)TickerPlant_LME.enLMEInstrumentType.X): metal 1, plastic 2, steel 3, the feed's values
    /// (TickerPlant_Common's CFeedEnums INSTRUMENT_TYPE_METAL, _PLASTIC, _STEEL).
    /// </summary>
    public enum enLMEInstrumentType
    {
        METAL = 1,
        PLASTIC = 2,
        STEEL = 3
    }
}
