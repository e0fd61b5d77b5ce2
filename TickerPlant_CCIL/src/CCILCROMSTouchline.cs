using System;
namespace TickerPlant_CCIL
{
    /// <summary>
    /// Wraps one CROMS touchline copy so the stored data is independent of the object passed in.
    /// </summary>
    public class CCILCROMSTouchline
    {
        //Holds the Touchline info for this Key
        CTickerPlantCCILCROMSTouchline m_objTickerPlantCCILCROMSTouchline = null;

        //Constructor
        public CCILCROMSTouchline()
        {
            // Created here so the first update has a target to copy into.
            m_objTickerPlantCCILCROMSTouchline = new CTickerPlantCCILCROMSTouchline();
        }//End of Constructor


        //This function updates the CROMSTouchline Info
        public void UpdateCCILCROMSTouchline(CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline)
        {
            // Copies values in, so the caller may reuse its object afterwards.
            m_objTickerPlantCCILCROMSTouchline.CopyFrom(f_objTickerPlantCCILCROMSTouchline);
        }//End of UpdateCCILCROMSTouchline


        //This Function Gets the CROMSTouchline Info
        public Int16 GetCCILCROMSTouchline(CTickerPlantCCILCROMSTouchline f_objTickerPlantCCILCROMSTouchline)
        {
            // Copies out into the caller's object, which must be non-null; always returns success.
            f_objTickerPlantCCILCROMSTouchline.CopyFrom(m_objTickerPlantCCILCROMSTouchline);
            return (Int16)TickerPlant_Common.CConstants.SUCCESS; ;
        }//End of GetCCILCROMSTouchline
    }//End of CCILCROMSTouchline
}
