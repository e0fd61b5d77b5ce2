using System;
using System.IO;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CME
{
	//This class is for updation and retrieval of Scrip file.
	public class CCMEDataInfo
	{
		/// <summary>
		/// This is the object for CMEScripInfo class can be use to Get,Set and Delete Scrip Master.
		/// </summary>
		private CCMECURFAOScripInfo m_objCMECURFAOScripInfo = null;
		
		/// <summary>
		/// This is the temporary object used while FTP of scrip master to load the temporary master file.
		/// </summary>
		private CCMECURFAOScripInfo m_objTempCMECURFAOScripInfo = null;

		/// <summary>
		/// This is the object for CMEIRDSripInfo class can be use to Get,Set and Delete Scrip Master. CMEIRD 
		/// </summary>
		private CCMECURIRDScripInfo m_objCMECURIRDScripInfo = null;

		/// <summary>
		/// This is the temporary object used while FTP of scrip master to load the temporary master file.
		/// </summary>
		private CCMECURIRDScripInfo m_objTempCMECURIRDScripInfo = null;

		/// <summary>
		/// This list is for storing difference records while loading FTP data to temporary hash.
		/// </summary>
		private CLINKLIST m_objLinkListForTempRecord = null;

		/// <summary>
		/// This is the object for TouchlineInfo Class. It is used for Get,Set,Delete of CMECURFAO
		/// and CMECURIRD Touchline.
		/// </summary>
		private CCMETouchlineInfo m_objCMETouchlineInfo = null;
		/// <summary>
		/// This holds per-symbol additional detail, which is merged into touchline records during
		/// feed conversion.
		/// </summary>
		private CMEAdditionalInfo m_objCMEAdditionalInfo =null;

		/// <summary>
		/// All stores are created up front, so every member is non-null for the life of the object.
		/// The main and temporary masters are separate instances, so FTP parsing never touches live
		/// data.
		/// </summary>
		public CCMEDataInfo()
		{
			m_objCMECURFAOScripInfo = new CCMECURFAOScripInfo();
			m_objTempCMECURFAOScripInfo = new CCMECURFAOScripInfo();
			m_objCMECURIRDScripInfo = new CCMECURIRDScripInfo();
			m_objTempCMECURIRDScripInfo = new CCMECURIRDScripInfo();
			m_objCMETouchlineInfo = new CCMETouchlineInfo();
			m_objLinkListForTempRecord = new CLINKLIST();
			m_objCMEAdditionalInfo = new CMEAdditionalInfo();
		}

		//This function reads the CMECURFAO ScripMaster file and loads it.
		//Argument
		//f_strFileName :: File Name.
		public short InitialiseCMECURFAOScripMasterFileInfo(string f_strFileName)
		{
			// This list is local and holds the parsed file records only until they are loaded.
			// CLEAN_DATA below marks the call as a full initial load rather than an incremental
			// merge.
			CLINKLIST objLinkList =new CLINKLIST();

			if(-1 == m_objCMECURFAOScripInfo.GetCMECURFAOScripMasterFileInfo(f_strFileName, objLinkList))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," InitialiseCMECURFAOScripMasterFileInfo()","GetCMECURFAOScripMasterFileInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			
			if(-1 == m_objCMECURFAOScripInfo.LoadCMECURFAOScripMasterFileInfo(objLinkList, TickerPlant_Common.TransferType.CLEAN_DATA))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," InitialiseCMECURFAOScripMasterFileInfo()","LoadCMECURFAOScripMasterFileInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
				
			// The nodes are released only on success. On an early return the list is simply
			// dropped.
			objLinkList.DeleteAllNodes();

			return 0;
		}


		/// <summary>
		/// This is the function to Get CMECURFAO Scrip information based on TickerPlant_CME PortFolio
		/// saved to class object.
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Input TickerPlant_CME PortFolio class object</param>
		/// <returns>
		/// short
		/// 0 on Success.
		/// -1 on Failure
		/// </returns>
		public short GetCMECURFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCMECURFAOScripMaster)
		{
			// A negative contract type means no specific contract, so the whole portfolio is
			// returned. Zero or above selects the contract-filtered lookup.
			if(f_objTickerPlantPortFolioInfo.m_nContractType<0)
			{
				if(-1 == m_objCMECURFAOScripInfo.GetCMECURFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCMECURFAOScripMaster))
				{
					CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURFAOScripInfo()","GetCMECURFAOScripInfo() Failed.",(short)LogLevel.ERROR);

					return -1;
				}
			}
			else //To get the records of the specified contract
			{
				if(-1 == m_objCMECURFAOScripInfo.GetCMECURFAOContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCMECURFAOScripMaster))
				{
					CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURFAOScripInfo()"," GetCMECURFAOContractScripInfo() Failed.",(short)LogLevel.ERROR);

					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// This is done to get Expiry Date with the given exchange symbol.
		/// </summary>
		public short GetCMECURFAOExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
		{
			// Failure is returned without logging, unlike most lookups here, so a missing symbol
			// produces no log entry.
			if(-1 == m_objCMECURFAOScripInfo.GetCMECURFAOExpiryDate(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate))
			{
				return -1;
			}

			return 0;
		}
		

		public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objCMECURFAOScripInfo.GetExpiryDates( f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
			{
				return -1;
			}

			return 0;
		}


		public short GetCMECURFAOExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList  f_nSortedlistExpiryDates)
		{
			if(-1 == m_objCMECURFAOScripInfo.GetCMECURFAOExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedlistExpiryDates))
			{
				return -1;
			}
			
			return 0;
		}



		public short GetCMECURFAOExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objCMECURFAOScripInfo.GetCMECURFAOExpiryDateForStrikePrice( f_strSymbol, f_strOptionType, f_nSessionIndicator, f_strStrikePrice, ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURFAOExpiryDateForStrikePrice()","GetCMECURFAOExpiryDateForStrikePrice() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			
			return 0;
		}


		public short GetCMECURFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCMEScripInfo f_objTickerPlantCMECURFAOScripInfo)
		{
            if (-1 == m_objCMECURFAOScripInfo.GetCMECURFAOScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCMECURFAOScripInfo))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURFAOScripInfo()","GetCMECURFAOScripInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// This is the public function to Delete a specified Touchline record from TouchlineHash.
		/// </summary>
		public short DeleteCMECURFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			if(-1 == m_objCMETouchlineInfo.DeleteCMECURFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," DeleteCMECURFAOTouchlineRecord()","DeleteCMECURFAOTouchlineRecord() Failed.",(short)LogLevel.ERROR);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// This is the public function to Delete a specified Additioanl info record from AdditionalInfoHash.
		/// </summary>
		public short DeleteCMEAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			// Failure is reported without logging.
			if(-1 == m_objCMEAdditionalInfo.DeleteCMEAdditionalInfo(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol))
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// This is the function to Get CMECURFAO Touchline based on FTCode and exchange symbol
		/// </summary>
		/// <returns>
		/// short
		///  0 on Success.
		/// -1 on Failure
		/// </returns>
		public short GetCMECURFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
		{
			// A missing touchline is returned as -1 without logging, because a lookup can fail for
			// a symbol that simply has no quote yet.
			if(-1 == m_objCMETouchlineInfo.GetCMECURFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCMECURFAOTouchline))
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// This is the cleanup method for CMECURFAO. It cleans up the touchline info,
		/// the CMECURFAOScripInfo and the temporary CMECURFAOScripInfo.
		/// </summary>
		/// <returns>
		/// short
		///  0 On Success
		/// </returns>
		public short CleanupCMECURFAO()
		{
			m_objCMETouchlineInfo.CleanUp();
			m_objCMECURFAOScripInfo.Cleanup();

			// The temporary master is cleaned as well, so any FTP data already parsed but not yet
			// merged no longer exists in the temporary object. The shared pending list is not
			// cleared here.
			m_objTempCMECURFAOScripInfo.Cleanup();
			return 0;
		}

		/// <summary>
		/// This is the function to get all symbol based on PortFolio.
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">PortFolio for which record is to be retrieved</param>
		/// <param name="f_strArrayListSymbol">Will hold the return value</param>
		/// <returns>
		/// 0 on Success
		/// -1 on Failure
		/// </returns>
		public short GetCMECURFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
		{
			if(-1 == m_objCMECURFAOScripInfo.GetCMECURFAOSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURFAOSymbol()","GetCMECURFAOSymbol() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
		
			return 0;
		}


		/// <summary>
		/// This is the function to get Scrip record based on Instrument,Symbol OptionType, strike
		/// price and expiry date.
		/// </summary>
		/// <param name="f_strInstrument">Instrument name for which the record is to be searched.</param>
		/// <param name="f_strSymbol">Symbol for which record is to be searched.</param>
		/// <param name="f_strOptionType">Type of the option.</param>
		/// <param name="f_strStrikePrice">Strike Price.</param>
		/// <param name="f_nExpiryDate">Expiry date.</param>
		/// <param name="f_objTickerPlantCMEScripInfo">Ouput is put into this class object</param>
		/// <returns>
		/// 0 on Success
		/// -1 on Failure
		/// </returns>
		public short GetCMECURFAOQuickWatch(string f_strInstrument, string f_strSymbol, 
			                                                          string f_strOptionType, 
							                                          string f_strStrikePrice, 
							                                          int f_nExpiryDate,
			                                                          int f_nSessionIndicator,
							                                          ref CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo)
		{
			if(-1 == m_objCMECURFAOScripInfo.GetCMECURFAOQuickWatch(f_strInstrument, 
				                                                              f_strSymbol, 
					                                                          f_strOptionType, 
					                                                          f_strStrikePrice,  
					                                                          f_nExpiryDate,
					                                                          f_nSessionIndicator,
					                                                          ref f_objTickerPlantCMEScripInfo))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURFAOQuickWatch()","GetCMECURFAOQuickWatch() Failed.",(short)LogLevel.ERROR);

				return -1;
			}
			return 0;
		}


		/// <summary>
		/// This is the function to get Strike prices based on Instrument,Symbol OptionType and expiry date.
		/// </summary>
		/// <param name="f_strSymbol">Symbol for which record is to be searched.</param>
		/// <param name="f_strInstrument">Instrument name for which the record is to be searched.</param>
		/// <param name="f_strOptionType">Type of the option.</param>
		/// <param name="f_nExpiryDate">Expiry date.</param>
		/// <param name="f_nArrayStrikePrices">Ouput is put into this class object</param>
		/// <returns>
		/// 0 on Success
		/// -1 on Failure
		/// </returns>
		public short GetCMECURFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
		{
			if(-1 == m_objCMECURFAOScripInfo.GetCMECURFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nSessionIndicator ,f_nExpiryDate, ref f_nArrayStrikePrices))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURFAOStrikePrice()","GetCMECURFAOStrikePrice() Failed.",(short)LogLevel.ERROR);
				
				return -1;
			}

			return 0;
		}
		//This function checks the datatable for maximum last update timestamp.
		//Return Value.
		//Success Maximum Last update Timestamp.
		//Failure 0
		public int GetCMECURFAOMaxLastUpdateTime()
		{
			return m_objCMECURFAOScripInfo.GetCMECURFAOMaxLastUpdateTime();
		}

		/// <summary>
		/// This reads the temporary FTP master, so it is meaningful only after
		/// InitialiseCMECURFAOScripMasterFTPFileInfo has loaded it.
		/// </summary>
		public int GetCMECURFAOTempMaxLastUpdateTime()
		{
			return m_objTempCMECURFAOScripInfo.GetCMECURFAOMaxLastUpdateTime();
		}

		public int GetCMECURFAOTempMinLastUpdateTime()
		{
			return m_objTempCMECURFAOScripInfo.GetCMECURFAOMinLastUpdateTime();
		}

		public int GetCMECURFAOMinLastUpdateTime()
		{
			return m_objCMECURFAOScripInfo.GetCMECURFAOMinLastUpdateTime();
		}

		/// <summary>
		/// This returns the callee's result unchanged, with no logging at this level.
		/// </summary>
		public short CheckFileSizeIntegrityCMECURFAO(long f_nFileSize)
		{
			return m_objCMECURFAOScripInfo.CheckFileSizeIntegrityCMECURFAO(f_nFileSize);
		}

		//This function is to initialize the data for CMECURFAO.
		//Tasks.
		//1.Read records from file specified.
		//2.Store the contents of the file in temporary datatable.
		//3.Store the contents of the file in temporary hash based on help of flag.
		//Argument
		//f_strFileName :: Complete TickerPlant_CME File received through FTP.
		//Return Value.
		//0 on Success.
		//-1 on Failure.
		public short InitialiseCMECURFAOScripMasterFTPFileInfo(string f_strFileName)
		{
			// The FTP file is read into the temporary scrip object, not the main one, so live
			// lookups keep working against the old master while the new file is parsed.
			CLINKLIST objLinkList = new CLINKLIST();
			
			if(-1 == m_objTempCMECURFAOScripInfo.GetCMECURFAOScripMasterFileInfo(f_strFileName, objLinkList))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," InitialiseCMECURFAOScripMasterFTPFileInfo()","GetCMECURFAOScripMasterFileInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			// The parsed records are copied into the shared pending list before the local list is
			// cleared below. AddOrUpdateTempToMainCMECURFAOScripFileInfo later merges only what
			// this list holds, so that merge must run after this method has succeeded.
			m_objLinkListForTempRecord.CopyList(objLinkList);


			// REPEAT_DATA is passed here, whereas the initial load uses CLEAN_DATA and the merge
			// uses ADD_UPDATE_DELETE. The transfer type selects how the callee treats the records.
			if(-1 == m_objTempCMECURFAOScripInfo.ModifyTimeParameterForCMECURFAOScripMasterFileInfo(objLinkList, TickerPlant_Common.TransferType.REPEAT_DATA))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," InitialiseCMECURFAOScripMasterFTPFileInfo()","ModifyTimeParameterForCMECURFAOScripMasterFileInfo() Failed.",(short)LogLevel.ERROR);
				m_objLinkListForTempRecord.DeleteAllNodes();
				return -1;
			}
				
			// Only the local list is emptied here. The copy in m_objLinkListForTempRecord stays in
			// place until the merge step clears it.
			objLinkList.DeleteAllNodes();
			
			return 0;
		}

		//This is the function to Add/Modify TempCMECURFAOMaster table to CMECURFAOMaster Table
		//The function is used for FTP of CMECURFAO Scrip Master.
		//Return Value.
		//Success 0
		//Failure -1
		public short AddOrUpdateTempToMainCMECURFAOScripFileInfo()
		{
			if(-1 == m_objCMECURFAOScripInfo.AddInChangeRecordsHash(m_objLinkListForTempRecord))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," AddOrUpdateTempToMainCMECURFAOScripFileInfo()","AddInChangeRecordsHash() Failed.",(short)LogLevel.ERROR);
				return -1;
			}

			if(-1 == m_objCMECURFAOScripInfo.LoadCMECURFAOScripMasterFileInfo(m_objLinkListForTempRecord, TickerPlant_Common.TransferType.ADD_UPDATE_DELETE) )
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," AddOrUpdateTempToMainCMECURFAOScripFileInfo()","LoadCMECURFAOScripMasterFileInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			
			// The pending list is cleared only after both steps succeed. On failure the records
			// remain, so a retry would see the same records, and any records added by a later FTP
			// load would be appended to them.
			m_objLinkListForTempRecord.DeleteAllNodes();
			
			return 0;
		}

		//This function is used to write data to file which was downloaded from the FTP
		public short WriteCMECURFAOScrip()
		{
			if(-1 == m_objCMECURFAOScripInfo.WriteCMECURFAOScrip())
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," WriteCMECURFAOScrip()","WriteCMECURFAOScrip() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// This is the function to Initialise the CMECURIRDScripMaster from the given file.
		/// </summary>
		/// <param name="f_strFileName">File from which record needs to b Loaded.</param>
		/// <returns>
		/// 0 on Success
		/// -1 on Failure
		/// </returns>
		public short InitializeCMECURIRDScripMasterFileInfo(string f_strFileName)
		{
			CLINKLIST objLinkList =new CLINKLIST();

			if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDScripMasterFileInfo(f_strFileName, objLinkList))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," InitializeCMECURIRDScripMasterFileInfo()","GetCMECURIRDScripMasterFileInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			
			if(-1 == m_objCMECURIRDScripInfo.LoadCMECURIRDScripMasterFileInfo(objLinkList, TickerPlant_Common.TransferType.CLEAN_DATA))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," InitializeCMECURIRDScripMasterFileInfo()","LoadCMECURIRDScripMasterFileInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
				
			objLinkList.DeleteAllNodes();

			return 0;
		}


		/// <summary>
		/// This is the function to Get CMECURIRD Scrip information based on PortFolio saved to class object.
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Input CMEIRD PortFolio class object</param>
		/// <returns>
		/// short
		/// 0 on Success.
		/// -1 on Failure
		/// </returns>
		public short GetCMECURIRDScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCMECURIRDScripMaster)
		{
			// The rule is the same as for CMECURFAO: a negative contract type fetches the whole
			// portfolio, while zero or above restricts the result to that contract.
			if(f_objTickerPlantPortFolioInfo.m_nContractType<0)
			{
				if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCMECURIRDScripMaster))
				{
					CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURIRDScripInfo()","GetCMECURIRDScripInfo() Failed.",(short)LogLevel.ERROR);
					return -1;
				}
			}
			else //To get the records of the specified contract
			{
				if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCMECURIRDScripMaster))
				{
					CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURIRDScripInfo()"," GetCMECURIRDContractScripInfo() Failed.",(short)LogLevel.ERROR);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// This is done to get Expiry Date with the given exchange symbol
		/// </summary>
		public short GetCMECURIRDExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
		{
			if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDExpiryDate(f_nFTCode, f_btExchangeSymbol , ref f_nExpiryDate))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURIRDExpiryDate()","GetCMECURIRDExpiryDate() Failed.",(short)LogLevel.ERROR);
				return -1;
			}

			return 0;
		}

		public short GetCMECURIRDExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDExpiryDates( f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURIRDExpiryDate()","GetCMECURIRDExpiryDates() Failed.",(short)LogLevel.ERROR);

				return -1;
			}

			return 0;
		}


		public short GetCMECURIRDExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList  f_nSortedlistExpiryDates)
		{
			if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedlistExpiryDates))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURIRDExpiryDates()","GetCMECURIRDExpiryDates() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			
			return 0;
		}

		public short GetCMECURIRDExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDExpiryDateForStrikePrice( f_strSymbol, f_strOptionType, f_nSessionIndicator, f_strStrikePrice, ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURIRDExpiryDateForStrikePrice()","GetCMECURIRDExpiryDateForStrikePrice() Failed.",(short)LogLevel.ERROR);

				return -1;
			}
			
			return 0;
		}


		/// <summary>
		/// This is done to get Scrip information with the given FTCode and exchange symbol
		/// </summary>
		public short GetCMECURIRDScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCMEScripInfo f_objTickerPlantCMECURIRDScripInfo)
		{
			if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDScripInfo(f_nFTCode, f_btExchangeSymbol , f_objTickerPlantCMECURIRDScripInfo))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURIRDScripInfo()","GetCMECURIRDScripInfo() Failed.",(short)LogLevel.ERROR);

				return -1;
			}

			return 0;
		}

		/// <summary>
		/// This is the public function to Delete a specified Touchline record from TouchlineHash.
		/// </summary>
		public short DeleteCMECURIRDTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			if(-1 == m_objCMETouchlineInfo.DeleteCMECURIRDTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURIRDScripInfo()","GetCMECURIRDScripInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// This is the function to Get CMECURIRD Touchline based on FTCode and exchange symbol
		/// </summary>
		/// <returns>
		/// short
		///  0 on Success.
		/// -1 on Failure
		/// </returns>
		public short GetCMECURIRDTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCMETouchline f_objTickerPlantCMECURIRDTouchline)
		{
			if(-1 == m_objCMETouchlineInfo.GetCMECURIRDTouchlineRecord(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCMECURIRDTouchline))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// This is the cleanup method for CMECURIRD. It cleans up the touchline info,
		/// the CMECURIRDScripInfo and the temporary CMECURIRDScripInfo.
		/// </summary>
		/// <returns>
		/// short
		///  0 On Success
		/// </returns>
		public short CleanUpCURIRD()
		{
			m_objCMETouchlineInfo.CleanUp();
			m_objCMECURIRDScripInfo.Cleanup();

			m_objTempCMECURIRDScripInfo.Cleanup();

			return 0;
		}

		/// <summary>
		/// This is the function to get all symbol based on PortFolio.
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">PortFolio for which record is to be retrieved</param>
		/// <param name="f_strArrayListSymbol">Will hold the return value</param>
		/// <returns>
		/// 0 on Success
		/// -1 on Failure
		/// </returns>
		public short GetCMECURIRDSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
		{
			if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURIRDSymbol()","GetCMECURIRDSymbol() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
		
			return 0;
		}


		/// <summary>
		/// This is the function to get Scrip record based on Instrument,Symbol OptionType, strike
		/// price and expiry date.
		/// </summary>
		/// <param name="f_strInstrument">Instrument name for which the record is to be searched.</param>
		/// <param name="f_strSymbol">Symbol for which record is to be searched.</param>
		/// <param name="f_strOptionType">Type of the option.</param>
		/// <param name="f_strStrikePrice">Strike Price.</param>
		/// <param name="f_nExpiryDate">Expiry date.</param>
		/// <param name="f_objTickerPlantCMEScripInfo">Ouput is put into this class object</param>
		/// <returns>
		/// 0 on Success
		/// -1 on Failure
		/// </returns>
		public short GetCMECURIRDQuickWatch(string f_strInstrument, string f_strSymbol, 
			string f_strOptionType, 
			string f_strStrikePrice, 
			int f_nExpiryDate,
			int f_nSessionIndicator,
			ref CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo)
		{
			if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDQuickWatch(f_strInstrument, 
				f_strSymbol, 
				f_strOptionType, 
				f_strStrikePrice,  
				f_nExpiryDate,
				f_nSessionIndicator,
				ref f_objTickerPlantCMEScripInfo))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURIRDQuickWatch()","GetCMECURIRDQuickWatch() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// This is the function to get Strike prices based on Instrument,Symbol OptionType and expiry date.
		/// </summary>
		/// <param name="f_strSymbol">Symbol for which record is to be searched.</param>
		/// <param name="f_strInstrument">Instrument name for which the record is to be searched.</param>
		/// <param name="f_strOptionType">Type of the option.</param>
		/// <param name="f_nExpiryDate">Expiry date.</param>
		/// <param name="f_nArrayStrikePrices">Ouput is put into this class object</param>
		/// <returns>
		/// 0 on Success
		/// -1 on Failure
		/// </returns>
		public short GetCMECURIRDStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
		{
			if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nSessionIndicator ,f_nExpiryDate, ref f_nArrayStrikePrices))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," GetCMECURIRDStrikePrice()","GetCMECURIRDStrikePrice() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// This function checks the datatable for maximum last update timestamp.
		/// </summary>
		/// <returns>
		/// int
		/// maximum last update timestamp for success 
		/// 0 for Failure.
		/// </returns>
		public int GetCMECURIRDMaxLastUpdateTime()
		{
			return m_objCMECURIRDScripInfo.GetCMECURIRDMaxLastUpdateTime();
		}

		/// <summary>
		/// This reads the temporary IRD master and reflects only the last FTP load into it.
		/// </summary>
		public int GetCMECURIRDTempMaxLastUpdateTime()
		{
			return m_objTempCMECURIRDScripInfo.GetCMECURIRDMaxLastUpdateTime();
		}

		public int GetCMECURIRDTempMinLastUpdateTime()
		{
			return m_objTempCMECURIRDScripInfo.GetCMECURIRDMinLastUpdateTime();
		}

		public int GetCMECURIRDMinLastUpdateTime()
		{
			return m_objCMECURIRDScripInfo.GetCMECURIRDMinLastUpdateTime();
		}

		public short CheckFileSizeIntegrityCMECURIRD(long f_nFileSize)
		{


			return m_objCMECURIRDScripInfo.CheckFileSizeIntegrityCMECURIRD(f_nFileSize);
		}

		//This function is to initialize the data for CMECURIRD.
		//Tasks.
		//1.Read records from file specified.
		//2.Store the contents of the file in temporary datatable.
		//3.Store the contents of the file in temporary hash based on help of flag.
		//Argument
		//f_strFileName :: Complete TickerPlant_CME File received through FTP.
		//Return Value.
		//0 on Success.
		//-1 on Failure.
		public short InitialiseCMECURIRDScripMasterFTPFileInfo(string f_strFileName)
		{
			// This follows the same temporary-then-merge pattern as the CMECURFAO FTP load. It
			// writes into the single m_objLinkListForTempRecord, which both segments share.
			CLINKLIST objLinkList = new CLINKLIST();
			
			if(-1 == m_objTempCMECURIRDScripInfo.GetCMECURIRDScripMasterFileInfo(f_strFileName, objLinkList))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," InitialiseCMECURIRDScripMasterFTPFileInfo()","GetCMECURIRDScripMasterFileInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			// Both segments copy into one shared pending list. An IRD load and a FAO load should
			// not be interleaved before their merges, or the next merge would consume the other
			// segment's records.
			m_objLinkListForTempRecord.CopyList(objLinkList);


			if(-1 == m_objTempCMECURIRDScripInfo.ModifyTimeParameterForCMECURIRDScripMasterFileInfo(objLinkList, TickerPlant_Common.TransferType.REPEAT_DATA))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," InitialiseCMECURIRDScripMasterFTPFileInfo()","ModifyTimeParameterForCMECURIRDScripMasterFileInfo() Failed.",(short)LogLevel.ERROR);
				m_objLinkListForTempRecord.DeleteAllNodes();
				return -1;
			}
				
			objLinkList.DeleteAllNodes();			


			return 0;
		}

		//This is the function to Add/Modify TempCMECURIRDMaster table to CMECURIRDMaster Table
		//The function is used for FTP of CMECURIRD Scrip Master.
		//Return Value.
		//Success 0
		//Failure -1
		public short AddOrUpdateTempToMainCMECURIRDScripFileInfo()
		{
			if(-1 == m_objCMECURIRDScripInfo.AddInChangeCMECURIRDRecordsHash(m_objLinkListForTempRecord))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," AddOrUpdateTempToMainCMECURIRDScripFileInfo()","AddInChangeCMECURIRDRecordsHash() Failed.",(short)LogLevel.ERROR);
				return -1;
			}

			if(-1 == m_objCMECURIRDScripInfo.LoadCMECURIRDScripMasterFileInfo(m_objLinkListForTempRecord, TickerPlant_Common.TransferType.ADD_UPDATE_DELETE) )
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," AddOrUpdateTempToMainCMECURIRDScripFileInfo()","LoadCMECURIRDScripMasterFileInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			
			m_objLinkListForTempRecord.DeleteAllNodes();
			
			return 0;

		}

		/// <summary>
		/// This adds a new detail or replaces an existing one. Failure is returned without logging.
		/// </summary>
		public short AddCMEAdditionalInfo(CTickerPlantCMEAdditional f_objTickerPlantCMEAdditional)
		{
			if(-1 == m_objCMEAdditionalInfo.AddOrUpdateCMEAdditionalDetail(f_objTickerPlantCMEAdditional))
			{
				return -1;
			}
			return 0;
		}


		//This function is used to write data to file which was downloaded from the FTP
		public short WriteCMECURIRDScrip()
		{
			if(-1 == m_objCMECURIRDScripInfo.WriteCMECURIRDScrip())
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," WriteCMECURIRDScrip()","WriteCMECURIRDScrip() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			return 0;
		}

		public short AddOrUpdateCMETouchlineInfo(CTickerPlantCMETouchline f_objTickerPlantCMETouchline)
		{
			if(-1 == m_objCMETouchlineInfo.AddOrUpdateCMETouchlineInfo(f_objTickerPlantCMETouchline))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," AddOrUpdateCMETouchlineInfo()","AddOrUpdateCMETouchlineInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// The instrument type picks the segment: 1 is CMECURFAO and 2 is CMECURIRD. Any other
		/// value does no lookup, leaves the list untouched, and still returns 0.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol, int f_nInstrumentType, string f_strOptionType, string f_strInstrument, int f_nSesssionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
		{
			switch(f_nInstrumentType)
			{
				case 1: //CMECURFAO
				{
					if(-1 == m_objCMECURFAOScripInfo.GetCMECURFAOExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSesssionIndicator ,  f_bExactmatch, ref f_nArrayExpiryDates))
					{
						CErrorLog.WriteLog ("CMEDataInfo.cs"," GetExpiryDates()","GetCMECURFAOExpiryDates() Failed.",(short)LogLevel.ERROR);

						return -1;
					}
				}
					break;

				case 2: //CMECURIRD
				{
					if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDExpiryDates( f_strSymbol, f_strOptionType, f_strInstrument, f_nSesssionIndicator ,f_bExactmatch, ref f_nArrayExpiryDates))
					{
						CErrorLog.WriteLog ("CMEDataInfo.cs"," GetExpiryDates()","GetCMECURIRDExpiryDates() Failed.",(short)LogLevel.ERROR);

						return -1;
					}
				}
					break;

				default:
					break;
			}
			return 0;
		}

	
		public short ConvertStructToClassInfo(tagInfoFeedCMEAdditionalInfo f_stInfoFeedCMEAdditionalInfo,CTickerPlantCMEAdditional f_objTickerPlantCMEAdditional)
		{
			if(-1 == m_objCMEAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedCMEAdditionalInfo,f_objTickerPlantCMEAdditional))
			{
				CErrorLog.WriteLog ("CMEAdditionalInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			
			return 0;
		}
		/// <summary>
		/// Looks up the extra detail for this segment, instrument type, code and symbol before
		/// converting the feed message. The return value of the lookup is not checked, so when no
		/// detail is stored the conversion still runs with the freshly constructed, unfilled object
		/// created above.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedCMETouchline f_stInfoFeedCMEouchline,CTickerPlantCMETouchline f_objTickerPlantCMETouchline)
		{
			
			CTickerPlantCMEAdditional objTickerPlantCMEAdditionalInfo = new CTickerPlantCMEAdditional();
			
			m_objCMEAdditionalInfo.GetCMEAdditionalDetail(f_stInfoFeedCMEouchline.InfoFeedMsgHeader.SegmentId,
								f_stInfoFeedCMEouchline.InfoFeedMsgHeader.InstrumentType,
								                     f_stInfoFeedCMEouchline.FTCode, 
				                                     f_stInfoFeedCMEouchline.ExchangeSymbol, 
				                                     ref objTickerPlantCMEAdditionalInfo);
			
			
			// The touchline conversion receives the additional detail as a third input, so the
			// detail must be fetched first. Only a failed conversion is logged and reported as -1.
			if(-1 == m_objCMETouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedCMEouchline,f_objTickerPlantCMETouchline,objTickerPlantCMEAdditionalInfo))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
								
			return 0;
		}
		
		public short GetCMECURFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCMECURFAOScripMaster)
		{
			if(-1 == m_objCMECURFAOScripInfo.GetCMECURFAOContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCMECURFAOScripMaster))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			
			return 0;

		}



		/// <summary>
		/// The list is filled from the IRD master, even though the parameter name mentions
		/// CMECURFAO.
		/// </summary>
		public short GetCMECURIRDContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCMECURFAOScripMaster)
		{
			if(-1 == m_objCMECURIRDScripInfo.GetCMECURIRDContractScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListCMECURFAOScripMaster))
			{
				CErrorLog.WriteLog ("CMEDataInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.",(short)LogLevel.ERROR);
				return -1;
			}
			
			return 0;

		}
       

        /// <summary>
        /// This queries only the CMECURFAO master. IRD symbols go through
        /// GetCMEIRDGetQuoteScripInfo.
        /// </summary>
        public short GetCMEGetQuoteScripInfo(int l_nFTCode,byte[] l_btExchangeSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if(-1 == m_objCMECURFAOScripInfo.GetCMEGetQuoteScripInfo(l_nFTCode,l_btExchangeSymbol,ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog ("CMEScripInfo.cs"," GetCMEGetQuoteScripInfo()"," GetCMEGetQuoteScripInfo () Failed.",(short)LogLevel.ERROR);
                return -1;
            }
			return 0;
        }

        /// <summary>
        /// This queries only the CMECURIRD master.
        /// </summary>
        public short GetCMEIRDGetQuoteScripInfo(int l_nFTCode,byte[] l_btExchangeSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if(-1 == m_objCMECURIRDScripInfo.GetCMEIRDGetQuoteScripInfo(l_nFTCode,l_btExchangeSymbol,ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog ("CMEScripInfo.cs"," GetCMEGetQuoteScripInfo()"," GetCMEGetQuoteScripInfo () Failed.",(short)LogLevel.ERROR);
                return -1;
            }
			return 0;
        }
	}
}
