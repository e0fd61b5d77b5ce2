/*
 * Holds one scrip's record number in the master file. UpdateICEEUROPECommodityScrip stores the
 * number taken from an info object. GetICEEUROPECommodityScrip reads that record through the
 * shared file singleton into the caller's object and writes the number back into it.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_ICE
{
    public class CICEEUROPECommodityScrip
    {
        public Int64 m_longPositionInFile = 0;

        public CICEEUROPECommodityScrip()
        {
        }

        public void UpdateICEEUROPECommodityScrip ( CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPEFutureScripInfo )
        {
            m_longPositionInFile = f_objTickerPlantICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo;
        }

        public Int16 GetICEEUROPECommodityScrip ( CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPEFutureScripInfo )
        {
            CGetICEEUROPECommodityScripFromFile.GetObj_CGetICEEUROPECommodityScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantICEEUROPEFutureScripInfo);
            f_objTickerPlantICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = ( int )m_longPositionInFile;

            return 0;
        }
    }
}
