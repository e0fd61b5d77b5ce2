using TickerPlant_Common;



namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// Holds one stored spread touchline snapshot, with the same copy-in and copy-out rules as the
    /// FAO holder.
    /// </summary>
    public class CBURSAMALAYSIACOMMODITYSPREADTouchline
    {
        CTickerPlantBURSAMALAYSIATouchline m_objTickerPlantBURSAMALAYSIASPREADTouchline;

        //Constructor.
        public CBURSAMALAYSIACOMMODITYSPREADTouchline()
        {
            m_objTickerPlantBURSAMALAYSIASPREADTouchline = new CTickerPlantBURSAMALAYSIATouchline();
        }

        //This method will call the Copy Function of CtickerPlantBURSAMALAYSIAFAOTouchline class,
        //to copy the data of the updated object which is passed by argument,to the old component.
        public void UpdateBURSAMALAYSIASPREADTouchline(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIASPREADTouchline)
        {
            // The incoming object is copied in, not kept, so the caller may reuse it.
            m_objTickerPlantBURSAMALAYSIASPREADTouchline.CopyFrom(f_objTickerPlantBURSAMALAYSIASPREADTouchline);
        }


        //This method will call the Copy Function of CtickerPlantBURSAMALAYSIAFAOTouchline class,
        //to copy the data of the old component to the passed object by reference.
        public short GetBURSAMALAYSIASPREADTouchline(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIASPREADTouchline)
        {
            // Always returns 0; the caller's object is overwritten with the stored values.
            f_objTickerPlantBURSAMALAYSIASPREADTouchline.CopyFrom(m_objTickerPlantBURSAMALAYSIASPREADTouchline);
            return 0;
        }
    }
}
