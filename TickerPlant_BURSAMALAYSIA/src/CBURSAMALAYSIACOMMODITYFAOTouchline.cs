using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// Holds one stored touchline snapshot for a single contract; callers only ever see copies made
    /// through CopyFrom.
    /// </summary>
    public class CBURSAMALAYSIACOMMODITYFAOTouchline
    {
        CTickerPlantBURSAMALAYSIATouchline m_objTickerPlantBURSAMALAYSIAFAOTouchline;

        //Constructor.
        public CBURSAMALAYSIACOMMODITYFAOTouchline()
        {
            // Created empty so that the first update can always copy into it.
            m_objTickerPlantBURSAMALAYSIAFAOTouchline = new CTickerPlantBURSAMALAYSIATouchline();
        }

        //This method will call the Copy Function of CtickerPlantBURSAMALAYSIAFAOTouchline class,
        //to copy the data of the updated object which is passed by argument,to the old component.
        public void UpdateBURSAMALAYSIAFAOTouchline(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFAOTouchline)
        {
            // The incoming object is copied in, not kept, so the caller may reuse its buffer for
            // the next record.
            m_objTickerPlantBURSAMALAYSIAFAOTouchline.CopyFrom(f_objTickerPlantBURSAMALAYSIAFAOTouchline);
        }


        //This method will call the Copy Function of CtickerPlantBURSAMALAYSIAFAOTouchline class,
        //to copy the data of the old component to the passed object by reference.
        public short GetBURSAMALAYSIAFAOTouchline(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFAOTouchline)
        {
            // Always returns 0; the caller's object is overwritten with the stored values.
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.CopyFrom(m_objTickerPlantBURSAMALAYSIAFAOTouchline);
            return 0;
        }
    }
}
