// ticker feed structure
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// Summary description for CACEFAOTouchLine.
    /// </summary>
    public class CACEFAOTouchline
    {
        /// <summary>
        /// Holds the snapshot, allocated in the constructor so the CopyFrom calls below always have
        /// a non-null target.
        /// </summary>
        CTickerPlantACETouchline m_objTickerPlantACETouchline;

        public CACEFAOTouchline()
        {
            m_objTickerPlantACETouchline = new CTickerPlantACETouchline();
        }

        #region Public Method

        /// <summary>
        /// Overwrites the held snapshot through CopyFrom; the argument must be non-null.
        /// </summary>
        public void UpdateACEFAOTouchline(CTickerPlantACETouchline f_objTickerPlantACETouchline)
        {
            m_objTickerPlantACETouchline.CopyFrom(f_objTickerPlantACETouchline);
        }

        /// <summary>
        /// Fills the caller's object from the held snapshot through CopyFrom and always returns 0.
        /// </summary>
        public short GetACEFAOTouchline(CTickerPlantACETouchline f_objTickerPlantACETouchline)
        {
            f_objTickerPlantACETouchline.CopyFrom(m_objTickerPlantACETouchline);
            return 0;
        }
        #endregion Public Method
    }
}
