using System;
namespace TickerPlant_CCIL
{
    /// <summary>
    /// Wraps one spot touchline copy so each table entry owns its own data independent of the feed
    /// object.
    /// </summary>
    public class CCILFOREXSpotTouchline
    {
        CTickerPlantCCILFOREXSpotTouchline m_objTickerPlantCCILFOREXSpotTouchline = null;

        //Constructor
        public CCILFOREXSpotTouchline()
        {
            // The inner object is created up front so the first update can copy into it.
            m_objTickerPlantCCILFOREXSpotTouchline = new CTickerPlantCCILFOREXSpotTouchline();
        }//End of Constructor


        //This function updates the FOREXSpotTouchline Info
        public void UpdateCCILFOREXSpotTouchline(CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {
            // Copies values in, so the caller may reuse its object for the next message.
            m_objTickerPlantCCILFOREXSpotTouchline.CopyFrom(f_objTickerPlantCCILFOREXSpotTouchline);
        }//End of UpdateCCILFOREXSpotTouchline


        //This Function Gets the FOREXSpotTouchline Info
        public Int16 GetCCILFOREXSpotTouchline(CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {
            // Copies out into the caller's object, which must be non-null.
            f_objTickerPlantCCILFOREXSpotTouchline.CopyFrom(m_objTickerPlantCCILFOREXSpotTouchline);
            return (Int16)TickerPlant_Common.CConstants.SUCCESS;
        }//End of GetCCILFOREXSpotTouchline


    }//End of CCILFOREXSpotTouchline
}
