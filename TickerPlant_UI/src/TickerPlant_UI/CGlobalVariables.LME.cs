namespace TickerPlant_UI
{
    /// <summary>
    /// What the LME 24-hours interoffice composite window reads from CGlobalVariables: the LME segment (7), the
    /// metal instrument type (1) and the place of the segment id in a selected metal's symbol parts (the first,
    /// as the stores' keys put it).
    /// </summary>
    public partial class CGlobalVariables
    {
        public enum enumSegments { LME = 7 }
        public enum enumInstrumentType
        {
            METAL = 1,
            // The market watch's metal rows of the CMS and contributors' feeds (its time and sales is blocked for them):
            // the same metal instrument type.
            METALS = 1
        }
        public enum enumMetalSymbolParts { SEGMENTID = 0 }
    }
}
