/*
 * Holds one touchline record for a single scrip. Updates pass the incoming object to CopyFrom on a
 * private instance made in the constructor, and reads call CopyFrom on the caller's object from
 * that instance.
 */
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    public class CICEEUROPECommodityTouchline
    {
        CTickerPlantICEFuturesTouchline m_objTickerPlantICEFuturesTouchline;
                       
        public CICEEUROPECommodityTouchline()
        {
            m_objTickerPlantICEFuturesTouchline = new CTickerPlantICEFuturesTouchline();
        }
        public void UpdateICEEUROPECommodityTouchline(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            m_objTickerPlantICEFuturesTouchline.CopyFrom(f_objTickerPlantICEFuturesTouchline);
        }
        public short GetICEEUROPECommodityTouchline(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            // The caller's object is the output, and the return value here is always 0.
            f_objTickerPlantICEFuturesTouchline.CopyFrom(m_objTickerPlantICEFuturesTouchline);
            return 0;
        }
    }
}
