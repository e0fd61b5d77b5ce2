/*
 * Keeps one contract's latest touchline in a CTickerPlantNCXFAOTouchline that the constructor
 * creates once and the object keeps for its whole life.
 */
namespace TickerPlant_NCX
{
    public class CNCXFAOTouchline
    {
        #region Private Members

        private CTickerPlantNCXFAOTouchline m_objTickerPlantNCXFAOTouchline = null;

        #endregion 

        #region Public
        public CNCXFAOTouchline()
        {
            m_objTickerPlantNCXFAOTouchline = new CTickerPlantNCXFAOTouchline();
        }

        public void UpdateNCXFAOTouchline(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
        {
            m_objTickerPlantNCXFAOTouchline.CopyFrom(f_objTickerPlantNCXFAOTouchline);
        }

        /// <summary>
        /// Fills the caller's object from the stored one through CopyFrom and returns 0 on every
        /// path.
        /// </summary>
        public short GetNCXFAOTouchline(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
        {
            f_objTickerPlantNCXFAOTouchline.CopyFrom(m_objTickerPlantNCXFAOTouchline);

            return 0;
        }

        #endregion
    }
}
