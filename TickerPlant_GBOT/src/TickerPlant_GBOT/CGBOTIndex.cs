/*
 * Holds one index record privately. UpdateGBOTIndex copies data in and GetGBOTIndex copies it out,
 * so callers never share the stored instance.
 */
namespace TickerPlant_GBOT
{
    /// <summary>
    /// Summary description for CGBOTIndex.
    /// </summary>
    class CGBOTIndex
    {
        /// <summary>
        /// member variables
        /// </summary>
        private CTickerPlantGBOTIndex m_objTickerPlantGBOTIndex;

        /// <summary>
        /// constructor
        /// </summary>
        public CGBOTIndex()
        {
            m_objTickerPlantGBOTIndex = new CTickerPlantGBOTIndex();
        }

        public void UpdateGBOTIndex(CTickerPlantGBOTIndex f_objTickerPlantGBOTIndexMaster)
        {
            m_objTickerPlantGBOTIndex.CopyFrom(f_objTickerPlantGBOTIndexMaster);
        }

        public short GetGBOTIndex(CTickerPlantGBOTIndex f_objTickerPlantGBOTIndexMaster)
        {
            // The caller must pass a non-null object; the method always returns 0.
            f_objTickerPlantGBOTIndexMaster.CopyFrom(m_objTickerPlantGBOTIndex);
            return 0;
        }
    }
}
