/*
 * Holds one index snapshot in its own CTickerPlantBFXIndex, created in the constructor. Updates
 * copy into that instance and reads copy out of it through CopyFrom, so the caller's objects are
 * never kept.
 */
namespace TickerPlant_BFX
{
    class CBFXIndex
    {

        private CTickerPlantBFXIndex m_objTickerPlantBFXIndex;

        public CBFXIndex()
        {
            m_objTickerPlantBFXIndex = new CTickerPlantBFXIndex();
        }

        public void UpdateBFXIndex(CTickerPlantBFXIndex f_objTickerPlantBFXIndexMaster)
        {

            m_objTickerPlantBFXIndex.CopyFrom(f_objTickerPlantBFXIndexMaster);

        }

        public short GetBFXIndex(CTickerPlantBFXIndex f_objTickerPlantBFXIndexMaster)
        {
            f_objTickerPlantBFXIndexMaster.CopyFrom(m_objTickerPlantBFXIndex);
            return 0;
        }
    }
}
