using System;
using TickerPlant_Common;

namespace TickerPlant_DCE
{
    /// <summary>
    /// Holds one quote per contract and symbol; the stored object is owned here and only ever
    /// copied in or out, never handed to callers.
    /// </summary>
    public class CDCEFAOTouchline
    {

        #region variable

        /// <summary>
        /// Stores DCE Touchline Information
        /// </summary>
        CTickerPlantDCETouchline m_objTickerPlantDCETouchline;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor initializes DCE Touchline Object
        /// </summary>
        public CDCEFAOTouchline()
        {
            //Creates New DCE Touchline Object
            m_objTickerPlantDCETouchline = new CTickerPlantDCETouchline();
        }

        #endregion

        #region public methods
        /// <summary>
        /// Updates DCE Touchline structure in information object
        /// </summary>
            /// <param name="f_objTickerPlantDCETouchline">DCE Touchline Object</param>
            public void UpdateDCEFAOTouchline(CTickerPlantDCETouchline f_objTickerPlantDCETouchline)
        {
            // Copies field values rather than keeping the caller's reference, so later reuse of
            // the caller's object cannot alter the stored quote.
            m_objTickerPlantDCETouchline.CopyFrom(f_objTickerPlantDCETouchline);
        }

        /// <summary>
        /// Gets DCE Touchline
        /// </summary>
        /// <param name="f_objTickerPlantDCETouchline">DCE Touchline Information </param>
        /// <returns>Returns 0 = success</returns>
        public short GetDCEFAOTouchline(CTickerPlantDCETouchline f_objTickerPlantDCETouchline)
        {
            // Fills the caller's object from the stored copy; nothing here can fail, so the result
            // is always 0.
            f_objTickerPlantDCETouchline.CopyFrom(m_objTickerPlantDCETouchline);
            return 0;
        }

        #endregion
    }
}
