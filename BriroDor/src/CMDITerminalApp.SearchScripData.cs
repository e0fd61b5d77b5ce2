/*
 * Picks an exchange-specific scrip search from a portfolio entry's segment id and instrument type,
 * and collects the matching scrip details into a list the caller supplies. SearchData reads the
 * segment, the instrument type and the NUL-trimmed series from the portfolio message, then
 * dispatches to one helper. SearchBSEData walks the company catalogue list, fetches the BSE equity
 * scrip for each catalogue code, and keeps those that pass the index and series checks. Any helper
 * result of -1 is logged and passed back as -1. A segment or instrument type with no matching case
 * returns 0 and adds nothing to the list.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_BSE;



namespace BriroDor
{
	public partial class CMDITerminalApp :  System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns 0 on success, and also when no branch applies; returns -1 only when the chosen
		/// helper reports failure. The output list is filled by the helpers, never directly here.
		/// </summary>
		private short SearchData(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, CLINKLIST f_objLinkListCompanyCatalogMaster,CLINKLIST f_objLinkListScripDetail)
		{
			int             nSegmentId          =   f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			int             nInstrumentType     =   f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			// The series bytes are decoded with trailing NUL padding removed, matching the
			// trimming applied to the catalogue side in the BSE group comparison.
			String          strGroupSeries      =   CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries); 

			// Only the segment 3 branch uses the group series; the other branches pass the expiry
			// date instead, and segment 8 also passes the option type.
			switch(nSegmentId)
			{
				case 3:
					if ( -1 == this.SearchBSEData(     
						nSegmentId,	
						nInstrumentType,
						strGroupSeries,
						f_objLinkListCompanyCatalogMaster,
						f_objLinkListScripDetail
						       ))
					{
          
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,
							"SearchData()",
							"SearchBSEData() Failed .",
							TickerPlant_Global.FOCommonDefines.LEVEL_ONE 
							);

						return(-1);
					}  
					break;

				case 8:
					// Only EQUITY_CASH triggers a search here; any other instrument type for this
					// segment falls through and ends in a return of 0 with nothing added.
					switch(nInstrumentType) 
					{
						case TickerPlant_Global.FOCommonDefines.EQUITY_CASH:
							if ( -1 == this.SearchNYMEXData(
								nSegmentId,	
								nInstrumentType,
								f_objLorvaDexPortFolioInfo.m_btOptionType,
								f_objLorvaDexPortFolioInfo.m_nExpiryDate,
								f_objLinkListCompanyCatalogMaster,
								f_objLinkListScripDetail ))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,
									"SearchData()",
									"SearchNYMEXData() Failed .",
									TickerPlant_Global.FOCommonDefines.LEVEL_ONE 
									);	
         	
								return(-1);
							}
							break;
					}
					break;

				case 9:
				switch(nInstrumentType) 
                {
					case TickerPlant_Global.FOCommonDefines.EQUITY_CASH:
						if ( -1 == this.SearchNCDEXData(
							nSegmentId,	
							nInstrumentType,
							f_objLorvaDexPortFolioInfo.m_nExpiryDate,
							f_objLinkListCompanyCatalogMaster,
							f_objLinkListScripDetail))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,
								"SearchData()",
								"SearchNCDEXData() Failed .",
								TickerPlant_Global.FOCommonDefines.LEVEL_ONE 
								);	
         	
							return(-1);
						}
						break;

					// FUTURE_CASH is matched explicitly but runs no search, so it behaves like an
					// unmatched type: the result is 0 and the list is unchanged.
					case TickerPlant_Global.FOCommonDefines.FUTURE_CASH:
						break;
				}
				break;

				case 2:
					switch(nInstrumentType) 
					{
						case TickerPlant_Global.FOCommonDefines.EQUITY_CASH:
							if ( -1 == this.SearchMCXData(
								nSegmentId,	
								nInstrumentType,
								f_objLorvaDexPortFolioInfo.m_nExpiryDate,
								f_objLinkListCompanyCatalogMaster,
								f_objLinkListScripDetail ))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,
									"SearchData()",
									"SearchMCXData() Failed .",
									TickerPlant_Global.FOCommonDefines.LEVEL_ONE 
									);				
								return(-1); 
							}
							break;
					}
					break;
				case 60:
					switch(nInstrumentType) 
					{
						case TickerPlant_Global.FOCommonDefines.EQUITY_CASH:
							// The header fields are read again here; they hold the same values as
							// the nSegmentId and nInstrumentType locals.
							if ( -1 == this.SearchACEData(
								f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,	
								f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,	
								f_objLorvaDexPortFolioInfo.m_nExpiryDate,
								f_objLinkListCompanyCatalogMaster,
								f_objLinkListScripDetail ))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,
									"SearchData()",
									"SearchACEData() Failed .",
									TickerPlant_Global.FOCommonDefines.LEVEL_ONE 
									);	
								return(-1); 
							}
							break;
					}
					break;
				case 40:
					switch(nInstrumentType) 
					{
						case TickerPlant_Global.FOCommonDefines.EQUITY_CASH:
							if ( -1 == this.SearchNSELData(
								f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,	
								f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,		
								f_objLinkListCompanyCatalogMaster,
								f_objLinkListScripDetail ))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,
									"SearchData()",
									"SearchNSELData() Failed .",
									TickerPlant_Global.FOCommonDefines.LEVEL_ONE 
									);	
								return(-1); 
							}
							break;
					}
					break;
			}
			return(0);
		}

		/// <summary>
		/// Appends matching scrip objects to f_objLinkListBSEScripDetail. On the first failed
		/// lookup it returns -1, and any nodes added for earlier catalogue entries stay in the
		/// list.
		/// </summary>
		private short SearchBSEData(
			int          f_nSegmentId, 
			int          f_nInstrumentType, 
			String       f_strGroupSeries, 	
			CLINKLIST	 f_objLinkListCompanyCatalogMaster,
			CLINKLIST	 f_objLinkListBSEScripDetail)
		{ 
			
			CTickerPlantBSEEQScripInfo  objLorvaDexBSEEQScripInfo	    =    null;
			CTickerPlantFTMasterRecord	objLorvaDexFTMasterRecord        =    null;
			short                       nIndexStatus					    =    0;


			for(int i=0;i < f_objLinkListCompanyCatalogMaster.GetNoOfNodes();i++)
			{
				// The explicit cast throws InvalidCastException if a catalogue node is not a
				// CTickerPlantFTMasterRecord.
				objLorvaDexFTMasterRecord    =     (CTickerPlantFTMasterRecord)f_objLinkListCompanyCatalogMaster.GetNode(i);
				objLorvaDexBSEEQScripInfo     =     new    CTickerPlantBSEEQScripInfo();

				if ( -1 == this.m_objBSEDataInfo.GetBSEEQScrip(
					objLorvaDexFTMasterRecord.m_nFTCode, 
                    ref nIndexStatus,
                    ref objLorvaDexBSEEQScripInfo ))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,
						"SearchBSEData()",
						"GetBSEEQScrip() Failed .",
						TickerPlant_Global.FOCommonDefines.LEVEL_ONE 
						);				
					return(-1); 								    
				} 

				// A scrip is kept only when the lookup sets the index status to ON and the
				// returned detail carries a nonzero code.
				if ( TickerPlant_Global.FOCommonDefines.ON == nIndexStatus )
				{
					if ( objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode !=0 )
					{
						// An empty series turns the filter off. For example, with series "" every
						// indexed scrip is added, while with series "A" only scrips whose
						// NUL-trimmed group name equals "A" exactly are added, since string ==
						// here is a case-sensitive ordinal comparison.
						if ( "" != f_strGroupSeries )
						{
							if ( f_strGroupSeries == CCommonFunctions.RemoveTrailingNullChar(objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName) )
							{
								f_objLinkListBSEScripDetail.AddNode(objLorvaDexBSEEQScripInfo);
							}
						}
						else
						{
							f_objLinkListBSEScripDetail.AddNode(objLorvaDexBSEEQScripInfo);
						}
					}  
				} 
			}
			// Returns 0 even when no scrip matched, so callers must check the list's node count to
			// detect an empty result.
			return(0);
		}
	}
}
