namespace TickerPlant_Global
{
    // Segment and instrument numbers of the keys the bond calculator takes from quick watch ("segment|instrument|
    // token|symbol|…"): the feed's segment ids (BSE 3, NSE 4, CCIL 24, whose debt keys carry the ISIN in field 3 and
    // the symbol in field 6) and its instrument types (equity 1; CCIL bonds 1). No file gives UD (entries skipped)
    // or ETF: 0 and 2.
    public enum SegmentTypes
    {
        UD = 0,
        BSE = 3,
        NSE = 4,
        DEBT_DOM = 24
    }

    public enum EBseInstrumentType
    {
        EQ = 1,
        ETF = 2
    }

    public enum ENSEInstrumentTypes
    {
        EQ = 1,
        DEBT = 1
    }
}
