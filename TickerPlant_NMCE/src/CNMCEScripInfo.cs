/************************************************************************
*	File Name	:	NMCEScripInfo.cs			
*	Description:
*			This file defines CNMCEScripInfo class. Following are the methods of this class.
*				1.GetNMCEFAOScripInfo(int,int,int,byte[],int,int,byte[],byte,ref CTickerPlantNMCEScripInfo)
*				2.GetNMCEFAOScripInfo(CTickerPlantPortFolioInfo,ref CLINKLIST)
*				3.GetNMCEFAOScripInfo(ref ArrayList)
*				4.short GetExpiryDates(string , bool , ref ArrayList)
*				5.short GetExpiryDate(string , bool , ref SortedList)
*				6.GetNMCEFAOQuickWatch(string,int,ref CTickerPlantNMCEScripInfo)
*				7.CheckFileSizeIntegrity(Int64)
*				8.GetNMCEFAOMaxLastUpdateTime()
*				9.UpdateScripMasterIncrementalFileInfo(string)
*				10.GetContractTypeRecords(ref CLINKLIST)
*				11.GetContractTypeRecordsWithSymbol(string,bool,ref CLINKLIST)
*				12.GetNMCEFAOGetQuoteScripDataInfo(int,int,int,byte[],int,int,byte[],byte,ref CGetQuoteScripDataInfo)
*				13.GetNMCEFAOTempMaxLastUpdateTime()
*				14.GetNMCEFAOTempMinLastUpdateTime()
**************************************************************************/ 

using System;
using System.Collections;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;
//*************************************** CNMCEScripInfo Class Begins Here  ***********************
//
// Class Name		: CNMCEScripInfo	
// Description		: This file contains methods to get the NMCE scrip related details.
//
//*************************************************************************************************
namespace TickerPlant_NMCE
{
	/// <summary>
	/// Front end for NMCE futures and options contract master data. Every lookup is handed on to
	/// CNMCEFAOScripInfo. Only the incremental file load runs here, and it works directly against
	/// the NMCEScripMaster table.
	/// </summary>
	public class CNMCEScripInfo
	{
		/************************************************************
		*
		*	Function Name	:	CNMCEScripInfo()
		*	Description		:	CNMCEScripInfo constructor. 
		*
		**************************************************************/
		public CNMCEScripInfo()
		{
            // Every wrapper below calls through this object, so it has to exist before any of them
            // is called.
            m_objNMCEFAOScripInfo = new CNMCEFAOScripInfo();
		}

		//////////////////////////////////////////////////////////////////////
		///         START NMCE_FAO FUNCTIONS
		//////////////////////////////////////////////////////////////////////

		/************************************************************
		*
		*	Function Name	:	GetNMCEFAOScripInfo(int f_nFTCode, int f_nSeriesId,int f_nAssertId,byte[] f_btSymbol,
		*                                           int f_nSeriesExpiryDate,int f_nStrikePrice, byte[] f_btOptionType,
		*                                           byte f_btSeriesType ,ref CTickerPlantNMCEScripInfo)
		*	Description		:	To get Scrip details 
		*				
		*						
		**************************************************************/
		public short GetNMCEFAOScripInfo(int f_nFTCode, int f_nSeriesId, int f_nAssertId,
			byte[] f_btSymbol,int f_nSeriesExpiryDate,int f_nStrikePrice, byte[] f_btOptionType,
			byte f_btSeriesType , ref CTickerPlantNMCEScripInfo f_objTickerPlantNMCEScripInfo)
		{//1
			// The result is passed on as -1 only when the data layer reports exactly -1. Any other
			// value counts as success, and 0 is returned.
			if(-1 == m_objNMCEFAOScripInfo.GetNMCEFAOScripInfo(f_nFTCode,f_nSeriesId,f_nAssertId,
				f_btSymbol,f_nSeriesExpiryDate,f_nStrikePrice,f_btOptionType,
				f_btSeriesType, ref f_objTickerPlantNMCEScripInfo))
			{//2
				return -1;
			}//2
			return 0;

		} //1
	
		/************************************************************
		*
		*	Function Name	:	GetNMCEFAOScripInfo(CTickerPlantPortFolioInfo ,
		*											ref CLINKLIST)
		*	Description		:	To get Scrip details 
		*				
		*						
		**************************************************************/
		public short GetNMCEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
			ref CLINKLIST f_objLinkListNMCEFAOScripMaster)
		{
			// The matching contracts are written into the caller's list through the ref parameter.
			// Unlike the other wrappers, this one writes nothing to the error log on failure.
			if(-1 == m_objNMCEFAOScripInfo.GetNMCEFAOScripInfo(f_objTickerPlantPortFolioInfo,
				ref f_objLinkListNMCEFAOScripMaster))
			{
				return -1;
			}
			return 0;
		
		} 

		/************************************************************
		*
		*	Function Name	:	GetNMCEFAOScripInfo(ref ArrayList)
		*	Description		:	To get Symbol for autocomplete combo 
		*				
		*						
		**************************************************************/
		public short GetNMCEFAOScripInfo(ref ArrayList f_strArrayListSymbol)
		{
			// Fills the caller's list with symbols for an autocomplete combo. On failure the
			// contents of the list depend on the data layer.
			if(-1 == m_objNMCEFAOScripInfo.GetNMCEFAOSymbol(ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("NMCEScripInfo.cs" ,"GetNMCEFAOScripInfo()",
					"GetNMCEFAOSymbol() Failed.",32);
				return -1;
			}
			return 0;
		
		} //1

		/************************************************************
		*
		*	Function Name	:	GetExpiryDates(string f_strSymbol, 
		*										  bool f_bExactmatch,
		*										  ref ArrayList f_nArrayExpiryDates
		*	Description		:	To get expiry dates based on the symbol.
		*						
		**************************************************************/
		public short GetExpiryDates(string f_strSymbol, 
			bool f_bExactmatch,
			ref ArrayList f_nArrayExpiryDates)
		{//1
			// f_bExactmatch is passed through without change. Whether it means an exact or a
			// prefix match is decided by the data layer.
			if(-1 == m_objNMCEFAOScripInfo.GetExpiryDates(f_strSymbol,f_bExactmatch,
				ref f_nArrayExpiryDates))
			{
				CErrorLog.WriteLog("NMCEScripInfo.cs" ,"GetExpiryDates()",
					"GetExpiryDates() Failed. for NMCE FAO",32);
				return -1;
			}

			return 0;

		} //1


		/************************************************************
		*
		*	Function Name	:	GetExpiryDate(string f_strSymbol, 
		*										  bool f_bExactmatch,
		*										  SortedList GetExpiryDate	)
		*	Description		:	To get expiry dates based on the symbol.
		*						
		**************************************************************/
		public short GetExpiryDate(string f_strSymbol, 
			bool f_bExactmatch,
			ref SortedList f_nSortledListExpiryDates)
		{//1
			// The log text names GetExpiryDates even though this is the SortedList overload, so
			// the two failures cannot be told apart in the log.
			if(-1 == m_objNMCEFAOScripInfo.GetExpiryDate(f_strSymbol, f_bExactmatch,
				ref f_nSortledListExpiryDates))
			{
				CErrorLog.WriteLog("NMCEScripInfo.cs" ,"GetExpiryDates()",
					"GetExpiryDates() Failed. for NMCE FAO",32);
				return -1;
			}

			return 0;

		} //1


		/************************************************************
		*
		*	Function Name	:	GetNMCEFAOQuickWatch(string f_strSymbol, 
		*												int f_nExpiryDate, 
		*                                                                     ref CTickerPlantScripInfo)
		*	Description		:	To get scrip info
		*				
		*						
		**************************************************************/
		public short GetNMCEFAOQuickWatch(string f_strSymbol, int f_nExpiryDate,
			ref CTickerPlantNMCEScripInfo f_objTickerPlantScripInfo)
		{//1
			// Looks up a single contract by symbol and expiry. On failure the caller's object is
			// left in whatever state the data layer left it.
			if(-1 == m_objNMCEFAOScripInfo.GetNMCEFAOQuickWatch(f_strSymbol,f_nExpiryDate,
				ref f_objTickerPlantScripInfo))
			{
				return -1;
			}
			return 0;

		} //1
	
		/************************************************************
		*
		*	Function Name	:	CheckFileSizeIntegrity(Int64)
		*	Description		:	To check that the file size is a multiple
		*						of the scrip record size
		*				
		*						
		**************************************************************/
		public short CheckFileSizeIntegrity(Int64 f_nFileSize)
		{//1
			// A file that is a whole number of records can be parsed cleanly. For example, with a
			// 400-byte record, 1200 bytes passes and 1250 bytes fails. A zero-length file also
			// passes, because 0 % n == 0.
			if(0 == (f_nFileSize % Marshal.SizeOf(new tagInfoFeedNMCEScripInfo())))
			{//2
				return 0;
			}//2
			return -1;

		} //1
	
		/************************************************************
		*
		*	Function Name	:	GetNMCEFAOMaxLastUpdateTime()
		*	Description		:	To get Max LastUpdateTime of 
		*						ScripMaster
		*				
		*						
		**************************************************************/
		public int GetNMCEFAOMaxLastUpdateTime()
		{//1
			// Reads the maximum from the data layer's copy of the scrip master. The Temp getters
			// below cover only the last file that was loaded.
			return m_objNMCEFAOScripInfo.GetMaxLastUpdateTime();

		} //1


		/************************************************************
		*
		*	Function Name	:	GetNMCEFAOTempMaxLastUpdateTime()
		*	Description		:	To get Max LastUpdateTime of 
		*						the last incremental file
		*				
		*						
		**************************************************************/
		public int GetNMCEFAOTempMaxLastUpdateTime()
		{//1
			// Only meaningful after UpdateScripMasterIncrementalFileInfo has run. Before that it
			// is 0.
			return m_nMaxFAOTempLastUpdatetime;
		} //1

		/************************************************************
		*
		*	Function Name	:	GetNMCEFAOTempMinLastUpdateTime()
		*	Description		:	To get Min LastUpdateTime of 
		*						the last incremental file
		*				
		*						
		**************************************************************/
		public int GetNMCEFAOTempMinLastUpdateTime()
		{//1
			// Also 0 until a file has been loaded, or when the last file held no FAO records.
			return m_nMinFAOTempLastUpdatetime;
		} //1


		/************************************************************
		*
		*	Function Name	:	UpdateScripMasterIncrementalFileInfo(string)
		*	Description		:	To Update ScripMaster with last file feed
		*				
		*						
		**************************************************************/
		public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
		{	//1
			// Both bounds are reset on every load, so the Temp getters always describe the most
			// recent file only.
			m_nMaxFAOTempLastUpdatetime		= 0;
			m_nMinFAOTempLastUpdatetime		= 0;
			bool bDataFound		= false;
			m_strQueryString = "";
			//Defining TickerPlt File  object to read from MarketView File.
			FileStream fStream ;
			
			// Get the MarketViewTerminalMaster directory name
			string strDirectory			= "MarketViewTerminalMasters";

			// The path is relative to the process working directory, so its location depends on
			// how the service is started.
			if((null != strDirectory) && !(Directory.Exists(strDirectory)))
				Directory.CreateDirectory(strDirectory);

			// Check for '\' at the end of the directory name
			if(!strDirectory.EndsWith("\\"))
				strDirectory		= strDirectory + "\\";

			// f_strFileName is appended as given. Any directory parts in it are resolved under
			// MarketViewTerminalMasters.
			string strPathandFileName = strDirectory + f_strFileName;
			// If File not found create the file.
			if(!File.Exists(strPathandFileName))
			{ //2
				// A missing file is created empty so that the open below cannot fail. The load
				// then reads zero records and returns 0.
				fStream = new FileStream(strPathandFileName, FileMode.CreateNew);
				fStream.Close();
			} //2

			// The file is opened read-only. If anything below throws, the stream stays open,
			// because there is no finally block.
			fStream = new FileStream(strPathandFileName, FileMode.Open, FileAccess.Read);

			// Read each tagInfoFeedNMCEScripInfo structure from file and 
			// insert into Database if not present previously. Else Update.
			byte[] btData = new byte[Marshal.SizeOf(new tagInfoFeedNMCEScripInfo())];
			tagInfoFeedNMCEScripInfo tagInfoFeedNMCEScripInfoPtr ;
			object tmpObj;

			// Read can return fewer than a full record at end of file. The rest of btData then
			// still holds bytes from the previous record, so a file should pass
			// CheckFileSizeIntegrity first.
			while(fStream.Read(btData, 0, btData.Length) > 0)
			{ //2
				// Reset for each record, so the delete decision depends only on this record's own
				// lookup.
				bDataFound = false;

				// Parse the Buffer as tagInfoFeedNMCEScripInfo details.
				tagInfoFeedNMCEScripInfoPtr = new tagInfoFeedNMCEScripInfo();

				// The raw bytes are copied into unmanaged memory so PtrToStructure can lay them
				// out according to the struct's marshalling attributes.
				IntPtr tmpPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(tagInfoFeedNMCEScripInfoPtr));
				Marshal.Copy(btData, 0,tmpPtr, 
					Marshal.SizeOf(tagInfoFeedNMCEScripInfoPtr));

				// This relies on the struct's declared layout matching the feed's record format
				// byte for byte.
				tmpObj = Marshal.PtrToStructure(tmpPtr,tagInfoFeedNMCEScripInfoPtr.GetType());
				tagInfoFeedNMCEScripInfoPtr = (tagInfoFeedNMCEScripInfo)tmpObj;

				// Releases any unmanaged data held by the marshalled fields. The block itself is
				// released only by FreeCoTaskMem further down.
				Marshal.DestroyStructure(tmpPtr, tagInfoFeedNMCEScripInfoPtr.GetType());

				// Only FAO records update the time bounds and build a lookup query. For any other
				// instrument type, m_strQueryString keeps its previous value.
				if((int)CNMCEConstants.InfoFeedNMCEInstrumentTypes.INFOFEED_NMCE_FAO_INST == 
					tagInfoFeedNMCEScripInfoPtr.InfoFeedMsgHeader.InstrumentType)
				{
					// 0 means "not set yet", so the first FAO record seeds the minimum. A record
					// whose time really is 0 will be overwritten by the next record.
					if(0 ==  m_nMinFAOTempLastUpdatetime )
					{
						m_nMinFAOTempLastUpdatetime = 
							tagInfoFeedNMCEScripInfoPtr.ScripDetail.LastUpdateTime;
					}

					// Tracks the newest LastUpdateTime in this file. Example: for times 500, 300
					// and 700, the maximum ends at 700.
					if(tagInfoFeedNMCEScripInfoPtr.ScripDetail.LastUpdateTime > m_nMaxFAOTempLastUpdatetime )
					{
						m_nMaxFAOTempLastUpdatetime = 
							tagInfoFeedNMCEScripInfoPtr.ScripDetail.LastUpdateTime;

					}

					// In the same example the minimum goes from 500 to 300, because it was seeded
					// from the first record.
					if(tagInfoFeedNMCEScripInfoPtr.ScripDetail.LastUpdateTime < m_nMinFAOTempLastUpdatetime )
					{
						m_nMinFAOTempLastUpdatetime= 
							tagInfoFeedNMCEScripInfoPtr.ScripDetail.LastUpdateTime;

					}

					// Nine key columns identify one contract. Text values go through the
					// quote-doubling helpers because they are concatenated into the SQL.
					m_strQueryString = "select * from NMCEScripMaster where nFTCode = " + 
							tagInfoFeedNMCEScripInfoPtr.ScripDetail.FTCode +
						" and sSymbol = '" +CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.Symbol) +
						"' AND nseriesid = " + tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesId +
						" AND nassertid = "  + tagInfoFeedNMCEScripInfoPtr.ScripDetail.AssertId +
						" AND nserexpdt = "  + tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesExpiryDate +
						" AND nstkprice = "  + tagInfoFeedNMCEScripInfoPtr.ScripDetail.StrikePrice +
						" AND sopttype = '"  + 
					CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.OptionType) +
						"' AND cseriestyp = '" + SeriesTypeToSqlText(tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesType) + "'";		
				}

				
				// For a record that is not FAO, this runs the previous record's query again. On
				// the first record it runs an empty string.
				m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);

				if(null != m_objDataReader)
				{   //3 
					// The reader is drained only to learn whether any row matched. The row data is
					// not used.
					while(m_objDataReader.Read())
					{ //4
						bDataFound = true;
					} //4
					if (bDataFound)
					{//4
						// Existing matches are deleted so the insert below can replace them. This
						// gives update-by-replace rather than a column-wise update.
						m_strQueryString = "delete from NMCEScripMaster where nFTCode = " + 
								tagInfoFeedNMCEScripInfoPtr.ScripDetail.FTCode +
							" and sSymbol = '" +CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.Symbol) +
							"' AND nseriesid = " + tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesId +
							" AND nassertid = "  + tagInfoFeedNMCEScripInfoPtr.ScripDetail.AssertId +
							" AND nserexpdt = "  + tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesExpiryDate +
							" AND nstkprice = "  + tagInfoFeedNMCEScripInfoPtr.ScripDetail.StrikePrice +
							" AND sopttype = '"  + 
							CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.OptionType) +
							"' AND cseriestyp = '" + SeriesTypeToSqlText(tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesType) + "'";
						m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
					} //4
					// The values must follow the column order of NMCEScripMaster, because the
					// insert lists no column names. The instrument type is prepended as the first
					// column.
					string strScripMasterSchema = (tagInfoFeedNMCEScripInfoPtr.ScripDetail.FTCode 				+ ",") +
											(tagInfoFeedNMCEScripInfoPtr.ScripDetail.ProductId				+ ",'") +
											(CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.ProductType)
																									+ "'," ) +
											(tagInfoFeedNMCEScripInfoPtr.ScripDetail.AssertId				+ ",'") +
											(CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.ProductCode)
																													+ "','") +
											(CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesName)
																													+ "','") +
											(CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesCode)
																													+ "',") +
											(tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesId				+ ",'") +
											(SeriesTypeToSqlText(tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesType)	+ "',") +
											(tagInfoFeedNMCEScripInfoPtr.ScripDetail.PriceMultiplier		+ ",") +
											(tagInfoFeedNMCEScripInfoPtr.ScripDetail.DecimalLocator			+ ",") +
																							tagInfoFeedNMCEScripInfoPtr.ScripDetail.MarketLot
																												+ "," +
											tagInfoFeedNMCEScripInfoPtr.ScripDetail.CeilingDepth				+ ",'" +
											CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.OptionType)
											+ "'," +
											tagInfoFeedNMCEScripInfoPtr.ScripDetail.StrikePrice			+ "," +
											tagInfoFeedNMCEScripInfoPtr.ScripDetail.NearSeriesId			+ "," +
											tagInfoFeedNMCEScripInfoPtr.ScripDetail.FarSeriesId			+ "," +
											tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesStartDate		+ ","+
											tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesExpiryDate		+ ",'"+
								CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.ContractMonth)+"','"+
											CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.SeriesCodeWithStrikePrice)+"'," +
											tagInfoFeedNMCEScripInfoPtr.ScripDetail.LastUpdateTime		+ ","+
											tagInfoFeedNMCEScripInfoPtr.ScripDetail.CreationTime		+ ","+
											tagInfoFeedNMCEScripInfoPtr.ScripDetail.LastModifiedTime		+ ",'"+
											CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tagInfoFeedNMCEScripInfoPtr.ScripDetail.Symbol)+"'";
									
					// The INSERT is built only for FAO records. Otherwise the previous SQL
					// statement runs again.
					if((int)CNMCEConstants.InfoFeedNMCEInstrumentTypes.INFOFEED_NMCE_FAO_INST ==
						tagInfoFeedNMCEScripInfoPtr.InfoFeedMsgHeader.InstrumentType)
					{		
						
						m_strQueryString = "insert into NMCEScripMaster values(" + 
														(int)CNMCEConstants.InfoFeedNMCEInstrumentTypes.INFOFEED_NMCE_FAO_INST + "," +
														strScripMasterSchema + ")";
						
					}

					// This runs for every record once a reader was returned, so the
					// delete-then-insert pairs must stay in this order.
					m_objDataReader	= (OleDbDataReader) m_objDataLayer.ExecuteQuery (m_strQueryString);
				} //3
				// Freed only here, after the database work. The block is leaked if any statement
				// above throws.
				Marshal.FreeCoTaskMem(tmpPtr);
			} //2
			
			fStream.Close();
			return 0;

		} //1


		/************************************************************
		*
		*	Function Name	:	GetContractTypeRecords(ref 
		*											   CLINKLIST f_objLinkListNMCEFAOScripMaster)
		*	Description		:	To Get Contract Records
		*				
		*						
		**************************************************************/
		public short GetContractTypeRecords(ref CLINKLIST f_objLinkListNMCEFAOScripMaster)
		{ //1 
			if(-1 == m_objNMCEFAOScripInfo.GetContractTypeRecords(ref f_objLinkListNMCEFAOScripMaster))
			{
				CErrorLog.WriteLog("NMCEScripInfo.cs" ,"GetContractTypeRecords()",
					"GetContractTypeRecords() Failed.",32);
				return -1;
			}
			return 0;
	
		} //1

		/************************************************************************/
		/* To Get Contract records base on symbol.								*/
		/************************************************************************/
		public short GetContractTypeRecordsWithSymbol(string f_strSymbol,
					bool f_bExactmatch,
					ref CLINKLIST f_objLinkListNMCEFAOScripMaster)
		{ //1 
			// Same as GetContractTypeRecords, but the results are filtered by symbol.
			// f_bExactmatch is interpreted by the data layer.
			if(-1 == m_objNMCEFAOScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol,
				f_bExactmatch,ref f_objLinkListNMCEFAOScripMaster))
			{
				CErrorLog.WriteLog("NMCEScripInfo.cs" ,"GetContractTypeRecordsWithSymbol()",
					"GetContractTypeRecordsWithSymbol() Failed.",32);
				return -1;
			}
			return 0;

		} //1

		/************************************************************
		*
		*	Function Name	:	GetNMCEFAOGetQuoteScripDataInfo(
		*					int f_nFTCode, 
		*					int f_nInstrumentIdentifier,
		*					int f_nIdentifierOfTheUnderlying,
		*					byte[] f_btSymbol,
		*                   int f_nContractExpiry,
		*					int f_nStrikePrice, 
		*					byte[] f_btOptionType,
		*                   byte f_btMarketType, 
		*					ref f_objGetQuoteScripInfo)
		*	Description		:	To get scrip detail for quote request.
		*				
		*						
		**************************************************************/
		public short GetNMCEFAOGetQuoteScripDataInfo (int f_nFTCode, int f_nInstrumentIdentifier,
			int f_nIdentifierOfTheUnderlying,
			byte[] f_btSymbol, int f_nContractExpiry,
			int f_nStrikePrice, byte[] f_btOptionType,
			byte f_btMarketType, 
			ref CGetQuoteScripDataInfo f_objGetQuoteInfo)
		{//1
			// The parameter names differ from the GetNMCEFAOScripInfo overloads, but they are
			// passed positionally in the same order.
			if (-1 == m_objNMCEFAOScripInfo.GetNMCEFAOGetQuoteScripDataInfo(f_nFTCode,f_nInstrumentIdentifier,
				f_nIdentifierOfTheUnderlying,f_btSymbol,f_nContractExpiry,f_nStrikePrice,
				f_btOptionType,f_btMarketType, ref f_objGetQuoteInfo))
			{//2
				CErrorLog.WriteLog("NMCEScripInfo.cs" ,"GetNMCEFAOGetQuoteScripDataInfo()",
					"GetNMCEFAOGetQuoteScripDataInfo() Failed.",32);
				return -1;
			}//2
			return 0;

		}//1

		//////////////////////////////////////////////////////////////////////
		///         END NMCE_FAO FUNCTIONS
		//////////////////////////////////////////////////////////////////////


		// Returns the series type character as SQL string literal text,
		// doubling a single quote.
		private static string SeriesTypeToSqlText(byte f_btSeriesType)
		{
			// A byte converts to a char in the range 0 to 255, so this is a one-character string.
			char chSeriesType = Convert.ToChar(f_btSeriesType);
			// A single quote is doubled so it can sit inside a SQL string literal. All other
			// characters pass through unchanged.
			return ('\'' == chSeriesType) ? "''" : chSeriesType.ToString();
		}

		//Member variables of CNMCEScripInfo class
		//---Start
		CNMCEFAOScripInfo	m_objNMCEFAOScripInfo;
		/// <summary>
		/// Shared across calls, so calls that use it must not run at the same time on one instance.
		/// </summary>
		OleDbDataReader		m_objDataReader;
		
		/// <summary>
		/// Set only by UpdateScripMasterIncrementalFileInfo.
		/// </summary>
		int					m_nMaxFAOTempLastUpdatetime; // FAO MaxLastUpdateTime
		int					m_nMinFAOTempLastUpdatetime; // FAO MinLastUpdateTime

		
		/// <summary>
		/// Also shared state. Non-FAO records in a file reuse whatever statement was left here.
		/// </summary>
		string				m_strQueryString	= "";
		/// <summary>
		/// Taken once per instance from the DataLayer member of CDataLayer.
		/// </summary>
		CDataLayer			m_objDataLayer		= CDataLayer.DataLayer;
		//---End
	}
}
//end of namespace TickerPlant_NMCE
