/*
 * Holds one CTickerPlantICEFuturesTouchline that is created in the constructor and never
 * reassigned. UpdateICEEUROPEFAOTouchline fills it from the caller's record through CopyFrom, and
 * GetICEEUROPEFAOTouchline copies it back into the caller's object, always returning 0.
 */
using TickerPlant_Common;


namespace TickerPlant_ICE
{
    public class CICEEUROPEFAOTouchline
    {
        private CTickerPlantICEFuturesTouchline m_objTickerPlantICEFuturesTouchline;

        public CICEEUROPEFAOTouchline()
        {
            m_objTickerPlantICEFuturesTouchline = new CTickerPlantICEFuturesTouchline();
        }

        public void UpdateICEEUROPEFAOTouchline(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            m_objTickerPlantICEFuturesTouchline.CopyFrom(f_objTickerPlantICEFuturesTouchline);
        }

        public short GetICEEUROPEFAOTouchline(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            f_objTickerPlantICEFuturesTouchline.CopyFrom(m_objTickerPlantICEFuturesTouchline);

            return 0;
        }
    }
}
