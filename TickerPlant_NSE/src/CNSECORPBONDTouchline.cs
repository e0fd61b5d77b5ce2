using System.Data.SqlClient;
using System.Net.Sockets;

namespace TickerPlant_NSE
{
    //=========================================================================
    // @Class: CNSECORPBONDTouchline
    //
    /// <PURPOSE>
    ///     For CORPBOND 
    /// </PURPOSE>
    //=========================================================================
    ///===========================================================================
    public class CNSECORPBONDTouchline
    {
                //Member Variable Declaration for TickerPlantNSECORPBONDTouchline
        private CTickerPlantNSECORPBONDTouchline m_objTickerPlantNSECORPBONDTouchline;
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CNSECORPBONDTouchline()
        {
            // Owns a private touchline copy; update and get go through CopyFrom, so no reference
            // is shared with callers.
            m_objTickerPlantNSECORPBONDTouchline = new CTickerPlantNSECORPBONDTouchline();
        }
        /// <summary>
        /// Function to Set  the CORPBONDTouchline
        /// </summary>
        /// <param name="f_objTickerPlantNSECORPBONDTouchline"></param>
        public void UpdateNSECORPBONDTouchline(CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSECORPBONDTouchline)
        {
            //Update the information
            m_objTickerPlantNSECORPBONDTouchline.CopyFrom(f_objTickerPlantNSECORPBONDTouchline);
        }

        /// <summary>
        /// Function to Get  the CORPBONDTouchline
        /// </summary>
        /// <param name="f_objTickerPlantNSECORPBONDTouchline"></param>
        /// <returns></returns>
        public short GetNSECORPBONDTouchline(CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSECORPBONDTouchline)
        {
            //Update the information
            f_objTickerPlantNSECORPBONDTouchline.CopyFrom(m_objTickerPlantNSECORPBONDTouchline);
            // Always returns 0, so the caller's -1 check never triggers.
            return 0;
        }
    }
}
