/*
 * Wraps one stored index record so the table never holds the caller's object: updates copy into
 * the holder's own instance, and reads copy back out into the caller's object.
 */
using System;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
    class CNSEEQMultipleIndicesBcastInfo
    {
        /// <summary>
        /// Created once per holder and reused by every update.
        /// </summary>
        private CTickerPlantNSEEQMultipleIndicesBcast m_objTickerPlantNSEEQMultipleIndicesBcast;
        public CNSEEQMultipleIndicesBcastInfo()
        {
            m_objTickerPlantNSEEQMultipleIndicesBcast = new CTickerPlantNSEEQMultipleIndicesBcast();
        }
        public void UpdateNSEEQIndex(CTickerPlantNSEEQMultipleIndicesBcast f_objTickerPlantNSEEQMultipleIndicesBcast)
        {
            m_objTickerPlantNSEEQMultipleIndicesBcast.CopyFrom(f_objTickerPlantNSEEQMultipleIndicesBcast);
        }
        public Int16 GetNSEEQIndex(CTickerPlantNSEEQMultipleIndicesBcast f_objTickerPlantNSEEQMultipleIndicesBcast)       
        {
            f_objTickerPlantNSEEQMultipleIndicesBcast.CopyFrom(m_objTickerPlantNSEEQMultipleIndicesBcast);
            return (0);
        }
    }
}
