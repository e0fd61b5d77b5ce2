/*
 * Searches for scrips and shows the matches in the symbol lookup form, and resolves a search-key
 * string into one scrip for the LAS report. SymbolLookupSearch builds a scrip list in one of two
 * ways. When no start-with search is requested, it takes the company catalog from the global data
 * source and filters it through SearchData. Otherwise it asks the data source for the requested
 * segment. It then pairs each scrip with an FT description and hands both to the lookup form.
 * GetLASReportProfileData parses a pipe-separated key, checks the user's privilege for the
 * segment, looks up the scrip and tells the report form which FT code to process.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region FIELDS
		/// <summary>
		/// Tag written as the file name by every CErrorLog.WriteLog call in this file.
		/// </summary>
		public const string TERMINAL_FILE_NAME_PORTFOLIO_APP = "PortfolioApp.cs";
		/// <summary>
		/// Per-segment data sources. The global one supplies both the company catalog and the
		/// per-scrip FT descriptions used by SymbolLookupSearch.
		/// </summary>
		private TickerPlant_MCX.CMCXDataInfo m_objMCXDataInfo = null;
		private TickerPlant_Global.CGlobalDataInfo m_objGlobalDataInfo = null;
		private TickerPlant_NSE.CNSEDataInfo m_objNSEDataInfo = null;
		private TickerPlant_CCIL.CCCILDataInfo m_objCCILDataInfo = null;
		private TickerPlant_ACE.CACEDataInfo m_objACEDataInfo = null;
		/// <summary>
		/// Form that receives the final scrip list and description array and is focused once they
		/// are shown.
		/// </summary>
		private TickerPlant_UI.CFrmSymbolLookUp m_objfrmSymbolLookup = null;
		#endregion FIELDS

		/// <summary>
		/// Returns 0 after the lookup form has been filled, or -1 when any data source or the form
		/// reports -1. Most of these failures are logged first. The caller's info object carries
		/// the start-with flag and the segment id in its message header, and both decide which
		/// source is queried.
		/// </summary>
		short SymbolLookupSearch(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexMarketDepthInfo, object sender)
		{
			TickerPlant_Common.CLINKLIST pobjFTMasterListOfReqSegment = new TickerPlant_Common.CLINKLIST();
			TickerPlant_Common.CLINKLIST pobjScripsInfoList = new TickerPlant_Common.CLINKLIST();

			// Without start-with, the catalog master list is fetched first because SearchData
			// needs it as input to produce the scrip list.
			if (f_objLorvaDexMarketDepthInfo.m_bStartWith == false)
			{
				if (-1 == m_objGlobalDataInfo.GetCompanyCatalogMaster(f_objLorvaDexMarketDepthInfo, pobjFTMasterListOfReqSegment, false))
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "SymbolLookupSearch()", " GetCompanyCatalogMaster() Failed .", 1);
					return -1;
				}

				if (-1 == SearchData(f_objLorvaDexMarketDepthInfo, pobjFTMasterListOfReqSegment, pobjScripsInfoList))
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "SymbolLookupSearch()", " SearchData() Failed .", 1);
					return -1;
				}

			}
			else
			{
				// A segment id outside the four cases leaves the scrip list empty, so an empty
				// result is still sent to the form and 0 is returned.
				int pnSegmentId = f_objLorvaDexMarketDepthInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				switch (pnSegmentId)
				{
						#region BSE-EQ
					case (3) :
						if (-1 == m_objBSEDataInfo.GetBSEEQScripInfo(f_objLorvaDexMarketDepthInfo, pobjScripsInfoList))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "SymbolLookupSearch()", " GetBSEEQScripInfo() Failed .", 1);
							return -1;
						}

						break;
						#endregion BSE-EQ
						#region MCX
					case (2) :

						// The list is passed by ref here and for CCIL and ACE, so the callee may
						// replace the list object itself, not only add to it.
						if (-1 == m_objMCXDataInfo.GetMCXFAOScripInfo(f_objLorvaDexMarketDepthInfo, ref pobjScripsInfoList, true))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "SymbolLookupSearch()", " GetBSEEQScripInfo() Failed .", 1);
							return -1;
						}
						break;
						#endregion MCX

						#region CCIL
					case (24) :
						if (-1 == m_objCCILDataInfo.GetCCILRBINDSOMScripInfo(f_objLorvaDexMarketDepthInfo, ref pobjScripsInfoList))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "SymbolLookupSearch()", " GetBSEEQScripInfo() Failed .", 1);
							return -1;
						}

						break;
						#endregion CCIL

						#region ACE
					case (60) :
						if (-1 == m_objACEDataInfo.GetACEFAOScripInfo(f_objLorvaDexMarketDepthInfo, ref pobjScripsInfoList, true))
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "SymbolLookupSearch()", " GetBSEEQScripInfo() Failed .", 1);
							return -1;
						}
						break;
						#endregion ACE
				}
			}

			// One description slot per scrip. A slot stays null unless a matching FT master record
			// is found at the same index below.
			byte[][] btFTDescription = new byte[pobjScripsInfoList.GetNoOfNodes()][];

			// The variable is reused with a fresh list. From here on it collects FT master records
			// fetched per scrip, not the catalog.
			pobjFTMasterListOfReqSegment = new TickerPlant_Common.CLINKLIST();
			for (int i = 0; i < pobjScripsInfoList.GetNoOfNodes(); i++)
			{
				object pobjScripInfo = (object)pobjScripsInfoList.GetNode(i);
				switch (f_objLorvaDexMarketDepthInfo.m_objTickerPlantMsgHeader.m_nSegmentId)
				{
					case (3) :
						TickerPlant_BSE.CTickerPlantBSEEQScripInfo objBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
						// The node is cast to the BSE type, so a node of any other type raises
						// InvalidCastException here.
						objBSEEQScripInfo = (TickerPlant_BSE.CTickerPlantBSEEQScripInfo)pobjScripInfo;
						//Get Company Info
						if (-1 == m_objGlobalDataInfo.GetFTDescription(objBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode, pobjFTMasterListOfReqSegment))
						{
							// A failed description lookup aborts the whole search with -1, and
							// unlike the other failures it writes no log entry.
							return -1;
						}
						break;
					// CCIL scrips fetch no description, so their slots in btFTDescription stay
					// null.
					case (24) :
						TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo objCCILRBINDSOMScripInfo = new TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo();
						objCCILRBINDSOMScripInfo = (TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo)pobjScripInfo;
						break;


				}

				// Descriptions are matched by position: with three BSE scrips, the record at node
				// 1 of the refilled list becomes btFTDescription[1] for scrip 1.
				object pObjFtMasterInfo = pobjFTMasterListOfReqSegment.GetNode(i);
				if (pObjFtMasterInfo != null)
				{
					TickerPlant_Global.CTickerPlantFTMasterRecord objScripEQFtMasterInfo = new TickerPlant_Global.CTickerPlantFTMasterRecord();
					objScripEQFtMasterInfo = (TickerPlant_Global.CTickerPlantFTMasterRecord)pObjFtMasterInfo;
					btFTDescription[i] = objScripEQFtMasterInfo.m_btFTDescription;
				}
			}
			// The form receives the scrip list and the description array as parallel arrays
			// indexed the same way.
			if (-1 == m_objfrmSymbolLookup.DisplaySymbolLookupInfo(pobjScripsInfoList, btFTDescription))
			{
				TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "SymbolLookupSearch()", " DisplaySymbolLookupInfo() Failed .", 1);
				return -1;
			}

			m_objfrmSymbolLookup.Focus();
			// The start position is set after Focus and after the data is displayed.
			m_objfrmSymbolLookup.StartPosition = FormStartPosition.CenterScreen;

			return 0;
		} //SymbolLookupSearch

		/// <summary>
		/// Walks the catalog master list node by node, casting each to an FT master record, and
		/// always returns 0.
		/// </summary>
		short SearchACEData(int f_nSegmentId, int f_nInstrumentType, int f_nExpiryDate, TickerPlant_Common.CLINKLIST f_objLinkListCompanyCatalogMaster, TickerPlant_Common.CLINKLIST f_objLinkListACEScripDetail)
		{
			{
				TickerPlant_Global.CTickerPlantFTMasterRecord objFTMasterInfo = null;
				for (int i = 0; i < f_objLinkListCompanyCatalogMaster.GetNoOfNodes(); i++)
				{
					objFTMasterInfo = (TickerPlant_Global.CTickerPlantFTMasterRecord)f_objLinkListCompanyCatalogMaster.GetNode(i);
					TickerPlant_Common.CLINKLIST objScripInfoList = new TickerPlant_Common.CLINKLIST();
					TickerPlant_ACE.CTickerPlantACEScripInfo objACEScripInfo = null;
					for (int j = 0; j < objScripInfoList.GetNoOfNodes(); j++)
					{
						objACEScripInfo = (TickerPlant_ACE.CTickerPlantACEScripInfo)objScripInfoList.GetNode(j);
						f_objLinkListACEScripDetail.AddNode((object)objACEScripInfo);
					}
				}
			}

			return 0;
		}  //End of SearchACEData

		/// <summary>
		/// Same walk as SearchACEData, with NSEL scrip types and no expiry argument.
		/// </summary>
		short SearchNSELData(int f_nSegmentId, int f_nInstrumentType, TickerPlant_Common.CLINKLIST f_objLinkListCompanyCatalogMaster, TickerPlant_Common.CLINKLIST f_objLinkListNSELScripDetail)
		{
			{
				TickerPlant_Global.CTickerPlantFTMasterRecord objFTMasterInfo = null;
				for (int i = 0; i < f_objLinkListCompanyCatalogMaster.GetNoOfNodes(); i++)
				{
					objFTMasterInfo = (TickerPlant_Global.CTickerPlantFTMasterRecord)f_objLinkListCompanyCatalogMaster.GetNode(i);
					TickerPlant_Common.CLINKLIST objScripInfoList = new TickerPlant_Common.CLINKLIST();
					TickerPlant_NSEL.CTickerPlantNSELScripInfo objNSELScripInfo = null;
					for (int j = 0; j < objScripInfoList.GetNoOfNodes(); j++)
					{
						objNSELScripInfo = (TickerPlant_NSEL.CTickerPlantNSELScripInfo)objScripInfoList.GetNode(j);
						f_objLinkListNSELScripDetail.AddNode((object)objNSELScripInfo);
					}
				}
			}

			return 0;
		}  //End of SearchNSELData

		/// <summary>
		/// Same walk as SearchACEData, with MCX scrip types.
		/// </summary>
		short SearchMCXData(int f_nSegmentId, int f_nInstrumentType, int f_nExpiryDate, TickerPlant_Common.CLINKLIST f_objLinkListCompanyCatalogMaster, TickerPlant_Common.CLINKLIST f_objLinkListMCXScripDetail)
		{
			{
				TickerPlant_Global.CTickerPlantFTMasterRecord objFTMasterInfo = null;
				for (int i = 0; i < f_objLinkListCompanyCatalogMaster.GetNoOfNodes(); i++)
				{
					objFTMasterInfo = (TickerPlant_Global.CTickerPlantFTMasterRecord)f_objLinkListCompanyCatalogMaster.GetNode(i);
					TickerPlant_Common.CLINKLIST objScripInfoList = new TickerPlant_Common.CLINKLIST();
					TickerPlant_MCX.CTickerPlantMCXScripInfo objMCXScripInfo = null;
					for (int j = 0; j < objScripInfoList.GetNoOfNodes(); j++)
					{
						objMCXScripInfo = (TickerPlant_MCX.CTickerPlantMCXScripInfo)objScripInfoList.GetNode(j);
						f_objLinkListMCXScripDetail.AddNode((object)objMCXScripInfo);
					}
				}
			}

			return 0;
		}  //End of SearchMCXData

		/// <summary>
		/// Same walk as SearchACEData, with NCDEX scrip types.
		/// </summary>
		short SearchNCDEXData(int f_nSegmentId, int f_nInstrumentType, int f_nExpiryDate, TickerPlant_Common.CLINKLIST f_objLinkListCompanyCatalogMaster, TickerPlant_Common.CLINKLIST f_objLinkListNCDEXScripDetail)
		{
			{
				TickerPlant_Global.CTickerPlantFTMasterRecord objFTMasterInfo = null;
				for (int i = 0; i < f_objLinkListCompanyCatalogMaster.GetNoOfNodes(); i++)
				{
					objFTMasterInfo = (TickerPlant_Global.CTickerPlantFTMasterRecord)f_objLinkListCompanyCatalogMaster.GetNode(i);
					TickerPlant_Common.CLINKLIST objScripInfoList = new TickerPlant_Common.CLINKLIST();
					TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo objNCDEXScripInfo = null;
					for (int j = 0; j < objScripInfoList.GetNoOfNodes(); j++)
					{
						objNCDEXScripInfo = (TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo)objScripInfoList.GetNode(j);
						f_objLinkListNCDEXScripDetail.AddNode((object)objNCDEXScripInfo);
					}
				}
			}

			return 0;
		}  //End of SearchNCDEXData

		/// <summary>
		/// Returns 0 without touching either list.
		/// </summary>
		short SearchNYMEXData(int f_nSegmentId, int f_nInstrumentType, byte[] f_btOptionType, int f_nExpiryDate, TickerPlant_Common.CLINKLIST f_objLinkListCompanyCatalogMaster, TickerPlant_Common.CLINKLIST f_objLinkListNYMEXScripDetail)
		{
			return 0;
		}  //End of SearchNYMEXData

		/// <summary>
		/// The key has the form "segment|dataType|flag|ftCode[|series]", optionally preceded by
		/// "prefix@@". The method returns -1 when the privilege check or scrip lookup fails, and 0
		/// otherwise. f_strReturnKey holds the key without its prefix only when a scrip was found.
		/// </summary>
		short GetLASReportProfileData(string f_strSearhKey, TickerPlant_UI.CFrmLASReport f_objLASReport, ref string f_strReturnKey)
		{
			short pnComputedFound = 0;
			f_strReturnKey = "";
			// An empty key returns 0 with an empty return key and touches no data source.
			if (f_strSearhKey.CompareTo("") == 0)
				return 0;

			int nSegmentId = 0;
			int pnDataTypeId = 0;
			int pnFlag = 0;

			// Only the text after the first "@@" is kept. For "7@@4|1|1|500|EQ" the parsed key
			// becomes "4|1|1|500|EQ". A non-numeric prefix throws FormatException from
			// Convert.ToInt32.
			if (f_strSearhKey.Contains("@@".ToString()))
			{
				Convert.ToInt32(f_strSearhKey.Split(new string[] {"@@"}, StringSplitOptions.None)[0]);
				f_strSearhKey = f_strSearhKey.Split(new string[] {"@@"}, StringSplitOptions.None)[1];

			}
			// At least three fields are required. Fewer raise IndexOutOfRangeException, and
			// non-numeric fields raise FormatException.
			string[] strSearchKeys = f_strSearhKey.Split('|');
			nSegmentId = Convert.ToInt32(strSearchKeys[0]);
			pnDataTypeId = Convert.ToInt32(strSearchKeys[1]);
			pnFlag = Convert.ToInt32(strSearchKeys[2]);

			switch (nSegmentId)
			{
					#region BSE-EQ
				case (3) :
					// The BSE-EQ branch selects on the flag alone. The data type field is parsed
					// but not consulted here.
					switch (pnFlag)
					{
							#region CaseOfFTCode
						case (1) :
							// A 0 from the privilege check for segment 3, right 1, rejects the
							// request with -1 before any lookup.
							if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) == 0)
							{
								return -1;
							}
							int pnFTCode = Convert.ToInt32(strSearchKeys[3]);

							TickerPlant_BSE.CTickerPlantBSEEQScripInfo pobjScripsInfoList = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
							// pnComputedFound is passed by ref and may be updated by the lookup,
							// but only its -1 return value decides failure.
							if (-1 == m_objBSEDataInfo.GetBSEEQScrip(pnFTCode, ref pnComputedFound, ref pobjScripsInfoList))
							{
								return -1;
							}
							// The return key is set only after the scrip lookup succeeds.
							f_strReturnKey = f_strSearhKey;
							if (f_objLASReport != null)
							{
								f_objLASReport.ProcessFTCodeString(pnFTCode);
							}
							break;
							#endregion CaseOfFTCode
					}
					break;

				#endregion BSE-EQ


				#region NSE-EQ
				case (4) :
					// NSE-EQ requires data type 1 and checks privilege before looking at the flag.
					switch (pnDataTypeId)
					{
						case (1) :
							if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 0)
							{
								return -1;
							}
							switch (pnFlag)
							{
									#region CaseOfFTCode
								case (1) :
									int pnFTCode = Convert.ToInt32(strSearchKeys[3]);
									// The series field is the fifth element, so an NSE key needs
									// at least five fields.
									byte[] pbtScripSeries = System.Text.Encoding.ASCII.GetBytes(strSearchKeys[4]);
									string sBtScripSeries = strSearchKeys[4];

									// For a series containing EQ, BE, DR or BZ, the series
									// actually listed for the FT code replaces the one in the key.
									// For example, "EQ" with FT code 500 becomes whatever
									// GetSeriesForFTCode returns for 500.
									if (sBtScripSeries.Contains("EQ") || sBtScripSeries.Contains("BE") || sBtScripSeries.Contains("DR") || sBtScripSeries.Contains("BZ"))
									{
										m_objNSEDataInfo.GetSeriesForFTCode(pnFTCode, ref sBtScripSeries);
										pbtScripSeries = System.Text.Encoding.ASCII.GetBytes(sBtScripSeries);
									}

									TickerPlant_NSE.CTickerPlantNSEEQScripInfo pobjNSEScripsInfoList = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
									// The FT code and series bytes select the NSE scrip, and 'N'
									// is passed as a one-byte ASCII value.
									if (-1 == m_objNSEDataInfo.GetNSEEQScrip(Convert.ToInt32(pnFTCode), pbtScripSeries, Convert.ToByte('N'), ref pobjNSEScripsInfoList))
									{
										return -1;
									}
									f_strReturnKey = f_strSearhKey;
									if (f_objLASReport != null)
									{
										f_objLASReport.ProcessFTCodeString(pnFTCode);
									}
									break;
								#endregion CaseOfFTCode
							}

							break;
					}

					break;
				#endregion NSE-EQ

			}
			// Unmatched segments, data types or flags fall through to 0 with the return key still
			// empty.
			return 0;
		}

	}
}
