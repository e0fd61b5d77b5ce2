/*
 * Keeps one NCDEX index snapshot per store entry: the constructor creates its own
 * CTickerPlantNCDEXIndex, UpdateNCDEXIndex fills it from the caller's object via CopyFrom, and
 * GetNCDEXIndex fills the caller's object from it and always returns 0.
 */
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    class CNCDEXIndex
    {
        private CTickerPlantNCDEXIndex m_objTickerPlantNCDEXIndex;

        public CNCDEXIndex()
        {
            m_objTickerPlantNCDEXIndex = new CTickerPlantNCDEXIndex();
        }

        public void UpdateNCDEXIndex(CTickerPlantNCDEXIndex f_objTickerPlantNCDEXIndexMaster)
        {
            m_objTickerPlantNCDEXIndex.CopyFrom(f_objTickerPlantNCDEXIndexMaster);
        }

        public short GetNCDEXIndex(CTickerPlantNCDEXIndex f_objTickerPlantNCDEXIndexMaster)
        {
            f_objTickerPlantNCDEXIndexMaster.CopyFrom(m_objTickerPlantNCDEXIndex);

            return 0;
        }

    }

}
