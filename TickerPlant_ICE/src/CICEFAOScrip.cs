using TickerPlant_Common;

namespace TickerPlant_ICE
{
    /*
    //-------------------------------
    // typdef Structure for ICEFAOScrip 
    //-------------------------------
    // This Structure Contain Information About ICEFAOScrip  

     */
    public class CICEFAOScrip
    {
        /* Member Variables For CICEFAOScrip Class */
        public long m_longPositionInFile = 0;   

        public CICEFAOScrip()
        {
        }
        /* Function to Update the Record Position of ICEFAOScrip */
        public void UpdateICEFAOScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            // Only the 1-based record number is kept in memory; the record itself stays in the
            // file and is read again on each lookup.
            m_longPositionInFile = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo;
        }
        /* Function to Extract future ICEFAO ScripStructure And Packet No */
        public short GetICEFAOScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            CGetICEFAOScripFromFile.GetObj_CGetICEFAOScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantICEFutureScripInfo);
            // The record number is overwritten with this index position, so the caller always sees
            // where the record sits in the file, whatever number the stored bytes hold.
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = (int)m_longPositionInFile;
            return 0;
        }
    }
}
