/*
 * Holds one message creator reference, which stays null until a caller assigns it through the
 * GetMessageCreator property, because the empty constructor sets nothing.
 */
using Utility;
using System.Data.SqlClient;
using System.Net.Sockets;

namespace TickerPlant_NSE
{
    public class CTickerPlantNSECORPBOND
    {
        CTickerPlantNSEMessageCreator m_objNSEMessageCreator;


        public CTickerPlantNSECORPBOND()
        {
        }

        public CTickerPlantNSEMessageCreator GetMessageCreator
        {
            get { return m_objNSEMessageCreator; }
            set { m_objNSEMessageCreator = value; }
        }


    }
}
