using System.Data.SqlClient;
using System.Net.Sockets;

namespace TickerPlant_NSE
{
    //=========================================================================
    // @Class: CNSEEQIndex
    //
    /// <PURPOSE>
    ///     For NSEEQIndex
    /// </PURPOSE>
    //=========================================================================
    ///===========================================================================
    internal class CNSEEQIndex
    {
                //Member Variable Declaration for TickerPlantNSEEQIndexInformation
        private CTickerPlantNSEEQIndexInformation m_objTickerPlantNSEEQIndexInformation;
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CNSEEQIndex()
        {
            // Holds its own information instance; both update and get copy field by field, so
            // callers never share it with the cache.
            m_objTickerPlantNSEEQIndexInformation = new CTickerPlantNSEEQIndexInformation();
        }
        /// <summary>
        /// Function to Set  the NSEEQIndex
        /// </summary>
        /// <param name="f_objTickerPlantNSEEQIndexInformation"></param>
        public void UpdateNSEEQIndex(CTickerPlantNSEEQIndexInformation f_objTickerPlantNSEEQIndexInformation)
        {
            //Update the information
            m_objTickerPlantNSEEQIndexInformation.CopyFrom(f_objTickerPlantNSEEQIndexInformation);
        }

        /// <summary>
        /// Function to Get  the NSEEQIndex
        /// </summary>
        /// <param name="f_objTickerPlantNSEEQIndexInformation"></param>
        /// <returns></returns>
        public short GetNSEEQIndex(CTickerPlantNSEEQIndexInformation f_objTickerPlantNSEEQIndexInformation)
        {
            //Update the information
            f_objTickerPlantNSEEQIndexInformation.CopyFrom(m_objTickerPlantNSEEQIndexInformation);
            // Always returns 0; callers that check for -1 never see that value from here.
            return 0;
        }
    }
}
