/*
 * Remembers one scrip's record number in the master file and reads that record on request through
 * the shared file reader.
 */
using TickerPlant_Common;

namespace TickerPlant_ICE
{
	public class CICEEUROPEFAOScrip
	{
		public long		 m_longPositionInFile;

		public CICEEUROPEFAOScrip()
		{
		}

		public void UpdateICEEUROPEFAOScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
		{
			this.m_longPositionInFile				=	f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo;	
		}
		
		public short GetICEEUROPEFAOScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
		{
			CGetICEEUROPEFAOScripFromFile.GetObj_CGetICEEUROPEFAOScripFromFile().GetStructureFromFileStream(this.m_longPositionInFile, ref f_objTickerPlantICEFutureScripInfo);
			// The file conversion leaves the record number unset, so it is restored from the
			// stored position.
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = (int)this.m_longPositionInFile;
			return 0;
		}	
	}
}
