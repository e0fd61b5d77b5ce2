/*
 * Holds one scrip's 1-based slot in the commodity master file and reloads that record through the
 * shared file reader into a caller's info object.
 */
namespace TickerPlant_ICE
{
    public class CICECommodityScrip
    {
        public long m_longPositionInFile;

        public CICECommodityScrip()
        {
        }

        public void UpdateICECommodityScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            m_longPositionInFile = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo;
        }

        public short GetICECommodityScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            CICEGetICECommodityScripFromFile.GetObj_CGetICECommodityScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantICEFutureScripInfo);
            // The file conversion leaves the record number alone, so it is set here from the
            // stored slot.
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = (int)m_longPositionInFile;

            return 0;
        }
    }
}
