namespace TickerPlant_Common
{
    /// <summary>
    /// The commodity instrument types the LME 24-hours interoffice composite window of TickerPlant_UI switches on
    /// (TickerPlant_Common.CGlobalVariables.enumInstrumentType.X): metal 1 and plastics 2 as the LME feed
    /// (CFeedEnums), agriculture a third kind (3). No file gives them.
    /// </summary>
    public class CGlobalVariables
    {
        public enum enumInstrumentType
        {
            METAL = 1,
            PLASTICS = 2,
            AGRICULTURE = 3
        }
    }
}
