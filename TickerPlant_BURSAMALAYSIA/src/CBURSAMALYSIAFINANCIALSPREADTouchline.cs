/*
 * Holds one SPREAD touchline as a private CTickerPlantBURSAMALAYSIATouchline created in the
 * constructor; updates copy into it and reads copy out of it through CopyFrom.
 */
namespace TickerPlant_BURSAMALAYSIA
{
    public class CBURSAMALYSIAFINANCIALSPREADTouchline
    {
        private CTickerPlantBURSAMALAYSIATouchline m_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline;

        public CBURSAMALYSIAFINANCIALSPREADTouchline()
        {
            m_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline = new CTickerPlantBURSAMALAYSIATouchline();
        }
        public void UpdateBURSAMALAYSIAFINANCIALSPREADTouchline(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline)
        {
            // The held object is never replaced, only overwritten through CopyFrom, so the
            // caller's reference is not stored.
            this.m_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.CopyFrom(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline);
        }

        public short GetBURSAMALAYSIAFINANCIALSPREADTouchline(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline)
        {
            // Fills the caller's object from the held one and always returns 0.
            f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.CopyFrom(this.m_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline);
            return 0;
        }
    }
}
