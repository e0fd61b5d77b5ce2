/*
 * Groups the open, high, low and close rates of a touchline snapshot.
 */
namespace TickerPlant_ICEX
{
    public class CTickerPlantICEXOHLC
    {
        public int m_nICEXOpenRate;
        public int m_nICEXHighRate;
        public int m_nICEXLowRate;
        public int m_nICEXCloseRate;
    }
}
