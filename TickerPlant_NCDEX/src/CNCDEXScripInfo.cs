/*
 * Acts as the front end for NCDEX scrip data. It owns one CNCDEXFAOScripInfo and one
 * CNCDEXSpotScripInfo and forwards most lookups to them, turning their -1 into its own -1 and
 * logging many of those failures. It also applies incremental scrip master files to the
 * NCDEXFAOScripMaster and NCDEXSpotScripMaster tables, replacing each record's row by a delete
 * followed by an insert. Its two symbol-search passes add entries for those tables to the shared
 * commodity symbol list. The FAO pass also collects per-symbol expiry dates, which
 * GetNCDEXFAOExpiryPositionForMktEye later ranks.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Data;
using System.Collections;
using System.IO;
using System.Data.OleDb;  

using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
	public class CNCDEXScripInfo
	{
		/// <summary>
		/// Both helpers are created in the constructor, so the forwarding methods call them without
		/// null checks.
		/// </summary>
		private CNCDEXFAOScripInfo m_objNCDEXFAOScripInfo;
		private CNCDEXSpotScripInfo m_objNCDEXSpotScripInfo;

	    /// <summary>
	    /// Shared data layer instance; the queries run in this class go through it, and each reader
	    /// it returns is stored in m_objDataReader.
	    /// </summary>
	    private CDataLayer		 m_objDataLayer = CDataLayer.DataLayer;
	    private OleDbDataReader  m_objDataReader;	
		
		/// <summary>
		/// Maps a symbol string to an ArrayList of int expiry dates. AddUpdateExpiryHashForMktEye
		/// fills it during the FAO symbol-search pass, and GetNCDEXFAOExpiryPositionForMktEye reads
		/// it.
		/// </summary>
		private Hashtable m_objNCDEXFAOMktEyeExpirtHashTable   = new Hashtable();

		/// <summary>
		/// The four update-time fields are reset to 0 at the start of each
		/// UpdateScripMasterIncrementalFileInfo call and are read through the getters below.
		/// </summary>
		private int m_nMaxFAOTempLastUpdatetime = 0;
		private int m_nMinFAOTempLastUpdatetime = 0;
		private int m_nMaxSpotTempLastUpdatetime = 0;
		private int m_nMinSpotTempLastUpdatetime = 0;
		public int GetFAOTempMaxLastUpdateTime()
		{
		    return m_nMaxFAOTempLastUpdatetime;
		}	
		public int GetFAOTempMinLastUpdateTime()
		{
			return m_nMinFAOTempLastUpdatetime;
		}
		public int GetSpotTempMaxLastUpdateTime()
		{
			return m_nMaxSpotTempLastUpdatetime;
		}
		public int GetSpotTempMinLastUpdateTime()
		{
			return m_nMinSpotTempLastUpdatetime;
		}
		/// <summary>
		/// Creating the helpers here gives every forwarding method below a live target for the life
		/// of the object.
		/// </summary>
		public CNCDEXScripInfo()
		{
			m_objNCDEXFAOScripInfo  = new CNCDEXFAOScripInfo();
			m_objNCDEXSpotScripInfo = new CNCDEXSpotScripInfo();
		}

		/// <summary>
		/// Applies an incremental scrip master file to the database. The file is looked for under a
		/// MarketViewTerminalMasters folder relative to the working directory. The folder and an
		/// empty file are created if missing, so a first run reads nothing. Each fixed-size record
		/// is unmarshalled and, by the header's instrument type, its FAO or spot row is deleted and
		/// reinserted, while other types are skipped. Returns 0 once the file has been read.
		/// </summary>
		public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
		{
			string strQuery = "";
			string strFileName;

			string strFAOTableName  = "NCDEXFAOScripMaster";
			string strSpotTableName = "NCDEXSpotScripMaster";

			m_nMaxFAOTempLastUpdatetime = 0;
			m_nMinFAOTempLastUpdatetime = 0;
			m_nMaxSpotTempLastUpdatetime = 0;
			m_nMinSpotTempLastUpdatetime = 0;

			strQuery = "";

			string szMarketViewTerminalPath;

			szMarketViewTerminalPath = "MarketViewTerminalMasters";
			if (szMarketViewTerminalPath != "")
			{
				if (!Directory.Exists(szMarketViewTerminalPath))
				{
					Directory.CreateDirectory(szMarketViewTerminalPath);
				}
			}
			// The backslash lets the file name be appended directly, giving
			// "MarketViewTerminalMasters\" followed by the name.
			if(szMarketViewTerminalPath.EndsWith("\\") == false)
			{
				szMarketViewTerminalPath = szMarketViewTerminalPath + '\\';
			}
			strFileName = szMarketViewTerminalPath + f_strFileName;
			
			if (File.Exists(strFileName) == false)
			{
				// Creating an empty file lets the open below succeed; the read loop then gets 0
				// bytes at once and ends.
				FileStream objFileStream =  new FileStream(strFileName, FileMode.CreateNew);
				objFileStream.Close();
			}

			FileStream objFileStreamforRead =  new FileStream(strFileName, FileMode.Open, FileAccess.Read);

			// The buffer holds exactly one marshalled tagInfoFeedNCDEXScripInfo, and each Read
			// fills it for one record.
			byte[] bReadBuffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedNCDEXScripInfo))];

			// The loop stops when Read returns 0 at the end of the file.
			while(objFileStreamforRead.Read(bReadBuffer, 0 , bReadBuffer.Length) > 0)
			{
				object objTagInfoFeedIPOData;
				tagInfoFeedNCDEXScripInfo objTagInfoFeedNCDEXScripInfo = new tagInfoFeedNCDEXScripInfo();

				// The bytes are copied to unmanaged memory so PtrToStructure can build the struct,
				// with its fixed-size arrays, from that block.
				IntPtr bReadBufferPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(objTagInfoFeedNCDEXScripInfo));
				Marshal.Copy(bReadBuffer, 0, bReadBufferPointer, Marshal.SizeOf(objTagInfoFeedNCDEXScripInfo));
				objTagInfoFeedIPOData = Marshal.PtrToStructure(bReadBufferPointer, objTagInfoFeedNCDEXScripInfo.GetType());
				objTagInfoFeedNCDEXScripInfo = (tagInfoFeedNCDEXScripInfo)objTagInfoFeedIPOData;
				// DestroyStructure frees memory owned by marshalled fields inside the block. The
				// block itself is freed by FreeCoTaskMem in the skip branch or at the end of the
				// iteration.
				Marshal.DestroyStructure(bReadBufferPointer, objTagInfoFeedNCDEXScripInfo.GetType());						


				// The FAO delete matches FTCode, instrument name, expiry, strike, option type and
				// symbol, and the spot delete matches FTCode and symbol. Text fields go through
				// RemoveTrailingNullCharAndHandleSingleQoute before being quoted.
				if(Constants.FUTURE == objTagInfoFeedNCDEXScripInfo.InfoFeedMsgHeader.InstrumentType )
					strQuery = "delete from "+ strFAOTableName 
						+ "  where nFTCode  = " + objTagInfoFeedNCDEXScripInfo.ScripDetail.FTCode 
						+ " and sInstName = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.InstrumentName)
						+ "' and nExpryDate = " + objTagInfoFeedNCDEXScripInfo.ScripDetail.ExpiryDate 
						+ " and nStrkPrice = " + objTagInfoFeedNCDEXScripInfo.ScripDetail.StrikePrice
						+ " and sOptType = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.OptionType)
						+ "' and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Symbol) 
						+ "'";
				else if(Constants.SPOT == objTagInfoFeedNCDEXScripInfo.InfoFeedMsgHeader.InstrumentType )
					strQuery = "delete from "+ strSpotTableName 
						+ "  where nFTCode = " + objTagInfoFeedNCDEXScripInfo.ScripDetail.FTCode 
						+ " and sSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Symbol) 
						+ "'";
				else
				{
					// Records of any other instrument type are skipped. Their unmanaged block is
					// freed here because the free at the end of the loop is not reached after
					// continue.
					Marshal.FreeCoTaskMem(bReadBufferPointer);
					continue;
				}
				// The delete runs through ExecuteQuery, and any reader it returns is closed at
				// once since no rows are read.
				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

				if(m_objDataReader != null)
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}

				
				// Builds the column values that follow the seven leading columns, in table column
				// order, and ends them with ')'. Numbers go in as they are, and text fields go in
				// single quotes. The branches below prefix "insert into <table> values(" and the
				// leading columns.
				strQuery = "" + objTagInfoFeedNCDEXScripInfo.ScripDetail.FTCode + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.Token + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.AssetToken + ",'" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.InstrumentName)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Symbol)  + "','"
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Series) + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Reserved)  + "'," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.ExpiryDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.StrikePrice + ",'" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.OptionType)  + "','"
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Reserved1)  + "'," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.CALevel + ",'"  
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Reserved2)  + "'," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.PermittedToTrade + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.IssueRate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.NormalSecurityStatus + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.NormalMarketAllowed + ",'"
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Reserved33)  + "'," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.OddLotSecurityStatus + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.OddLotMarketAllowed + ",'"
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Reserved331)  + "'," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.SpotSecurityStatus + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.SpotMarketAllowed + ",'"
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Reserved332)  + "'," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.AuctionSecurityStatus + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.AuctionMarketAllowed + ",'"
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Reserved333)  + "'," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.IssueStartDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.InterestPaymentDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.IssueMaturityDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.MarginPercentage + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.MinimumLotQuantity + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.BoardLotQuantity + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.TickSize + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.IssuedCapital + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.FreezeQuantity + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.WarningQuantity + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.ListingDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.ExpulsionDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.ReadmissionDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.RecordDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.NoDeliveryStartDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.NoDeliveryEndDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.LowPriceRange + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.HighPriceRange + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.ExDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.BookClosureStartDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.BookClosureEndDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.LocalDBUpdateDateTime + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.ExcerciseStartDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.ExcerciseEndDate + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.TickerSelection + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.OldTokenNumber + ",'"
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.CreditRating)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Name)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.AGMEGM)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.InterestDividend)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.RightsBonus)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.MFAON)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.Remarks)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.ExStyle)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.ExAllowed)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.ExRejectionAllowed)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.PlAllowed)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.CheckSum)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.IsCorporateAdjusted)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.SymbolForAsset)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.InstrumentOfAsset)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.PriceUnit)  + "','" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.QtyUnit)  + "'," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.PriceNum + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.PriceDen + "," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.DeliveryLotQty + ",'" 
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.DeliveryUnit)  + "'," 
					+ objTagInfoFeedNCDEXScripInfo.ScripDetail.BasePrice + ",'"  
					+ CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objTagInfoFeedNCDEXScripInfo.ScripDetail.DeleteFlag)  
					+ "')";


				// The seven leading values are EXCHANGE, MCAST, the instrument type constant, 0,
				// the header's message timestamp, a single space and 0. FAO and spot rows differ
				// only in the table name and the type constant.
				if(Constants.FUTURE == objTagInfoFeedNCDEXScripInfo.InfoFeedMsgHeader.InstrumentType  )
					strQuery = "insert into "+ strFAOTableName
						+" values("+ Constants.EXCHANGE + ","+ Constants.MCAST + ","+ Constants.FUTURE + ","
						+ "0" + "," + objTagInfoFeedNCDEXScripInfo.InfoFeedMsgHeader.MsgTimeStamp + ",' ',"+ "0" + ","
						+ strQuery;
				else if(Constants.SPOT == objTagInfoFeedNCDEXScripInfo.InfoFeedMsgHeader.InstrumentType )
					strQuery = "insert into "+ strSpotTableName
						+" values("+ Constants.EXCHANGE + ","+ Constants.MCAST + ","+ Constants.SPOT + ","
						+ "0" + "," + objTagInfoFeedNCDEXScripInfo.InfoFeedMsgHeader.MsgTimeStamp + ",' ',"+ "0" + ","
						+ strQuery;

				// Only FUTURE and SPOT records reach this point, since other types were skipped
				// above, so strQuery is always a full insert here.
				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
				if(m_objDataReader != null)
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}

				// Frees the unmanaged copy of this record before the next one is read.
				Marshal.FreeCoTaskMem(bReadBufferPointer);


			}
			objFileStreamforRead.Close();

			return 0;

		}



		/// <summary>
		/// Adds near, next and far month entries to the commodity symbol list for FUTCOM contracts
		/// in NCDEXFAOScripMaster, and records each contract's expiry under its symbol. The file is
		/// only checked for existence, and the rows come from the database. Returns -1 if the file
		/// is missing or a key cannot be built, and 0 otherwise.
		/// </summary>
		public short InitializeFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
		{
			string strQuery = "";

			if(-1 == CCommonFunctions.CheckFileExists(f_strFileName))
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs"," InitializeScripMasterFileInfoForSymbolSearch : CheckFileExists()","File doesn't exists.",(short)Constants.CRITICAL);
				return -1;
			}

			string strKey = "";
			string strDescriptor = "";;

			
			// The loop reads only FTCode, instrument name, expiry, strike, option type, symbol and
			// the two no-delivery dates from this selection.
			strQuery = "select nFTCode, nBokClSDat,nIsueSDate, nIMatDate,nExerSDate, nExerEDate, nBokCLEDat,nMinLotQty, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize,sDelUnit,sPriceUnit,sQtyUnit from NCDEXFAOScripMaster  ";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{
					CTickerPlantNCDEXScripInfo objCTickerPlantNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();

					objCTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId      = Constants.EXCHANGE;
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = Constants.FUTURE;
					
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					// Each text column is trimmed, ASCII-encoded and copied to the start of its
					// byte buffer.
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()),0,objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate  =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice  =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()),0,objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0,objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate  =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate  =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));

					// Market type 'N' is passed to CreateKey as a byte, so every key built in this
					// pass carries that market type.
					byte btMarketType = 0;
					btMarketType = Convert.ToByte('N');

					// The key combines segment, FUTURE type, FTCode, instrument name, expiry,
					// strike, option type, market type and symbol. These are the fields the FAO
					// delete matches, plus segment and market type.
					if(-1 == CNCDEXFAOScripInfo.CreateKey(Constants.EXCHANGE,Constants.FUTURE,
						objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode,
						objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 
						objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate,
						objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice,
						objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType,
						btMarketType,
						objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, ref strKey))  
					{
						CErrorLog.WriteLog("NCDEXScripInfo.cs"," InitializeScripMasterFileInfoForSymbolSearch()","CNCDEXFAOTouchlineDetail.CreateKey() Failed.",(short)Constants.CRITICAL);
						m_objDataReader.Close();
						m_objDataReader.Dispose();
						return -1;
					}
	
					// nExpiry starts at 1 and is passed by ref to CheckForExpiry; only a contract
					// still at 1 afterwards gets entries.
					short nExpiry = 1;

					CCommonFunctions.CheckForExpiry(objCTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate,ref nExpiry);
					if(1 == nExpiry)
					{
						string strInstrumentName = CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName);
						// Only FUTCOM instruments get entries; rows with any other instrument name
						// are read but add nothing.
						if(strInstrumentName == "FUTCOM")
						{
							if(CCommonFunctions.m_objSymbolDescrAllCommodity != null)
							{
								// For symbol "abc" the three descriptors are "ABC NEAR.NCDEX",
								// "ABC NEXT.NCDEX" and "ABC FAR.NCDEX". Each is stored as the key
								// + "@@1:" + the month constant. All three point at the same
								// contract key, and the number after ':' tells which month is
								// meant.
								strDescriptor = CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol) + " NEAR.NCDEX";
								CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strDescriptor.ToUpper(),strKey +"@@" + 1 +':' + (short)Constants.NEAR_MONTH);
								strDescriptor = CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol) + " NEXT.NCDEX";
								CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strDescriptor.ToUpper(),strKey +"@@" + 1 +':' + (short)Constants.NEXT_MONTH);
								strDescriptor = CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol) + " FAR.NCDEX";
								CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strDescriptor.ToUpper(),strKey +"@@" + 1 +':' + (short)Constants.FAR_MONTH);
								
								// The expiry is recorded only when the shared symbol list exists.
								// Each contract of a symbol adds one date, and repeated dates are
								// not filtered out.
								AddUpdateExpiryHashForMktEye(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol),
									objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate);

							}
						}
					}								
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}

		/// <summary>
		/// Creates the symbol's list the first time the symbol is seen and appends to it
		/// afterwards. The symbol string is used as given, so keys differing only in case are
		/// separate entries.
		/// </summary>
		private void AddUpdateExpiryHashForMktEye(string f_strSymbol,
			int f_nExpiryDate)
		{
			ArrayList objExpiryList;
			if(!m_objNCDEXFAOMktEyeExpirtHashTable.Contains(f_strSymbol))
			{
				objExpiryList = new ArrayList();
				objExpiryList.Add(f_nExpiryDate);
				m_objNCDEXFAOMktEyeExpirtHashTable.Add(f_strSymbol,objExpiryList);
			}
			else
			{
				ArrayList objExpiryDatesList = (ArrayList)m_objNCDEXFAOMktEyeExpirtHashTable[f_strSymbol];

				objExpiryDatesList.Add(f_nExpiryDate);
			}
		}

		
		/// <summary>
		/// Adds one ".NCDEX" entry per non-empty spot symbol in NCDEXSpotScripMaster. Unlike the
		/// FAO pass, a missing file returns 0, not -1; a key failure still returns -1.
		/// </summary>
		public short InitializeSpotScripMasterFileInfoForSymbolSearch(string f_strFileName)
		{

			string strQuery = "";

			if(-1 == CCommonFunctions.CheckFileExists(f_strFileName))
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs"," InitializeSpotScripMasterFileInfoForSymbolSearch : CheckFileExists()","File doesn't exists.",(short)Constants.CRITICAL);
				return 0;
			}

			string strKey = "";
			string strDescriptor = "";;

			strQuery = "select nFTCode, nBokClSDat,nIsueSDate, nIMatDate,nExerSDate, nExerEDate, nBokCLEDat,nMinLotQty, sInstName,nExpryDate,nStrkPrice, sOptType, sSymbol,nNoDelSDat,nNoDelEDat,nTickSize,sDelUnit,sPriceUnit,sQtyUnit from NCDEXSpotScripMaster  ";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

			if(m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{
					CTickerPlantNCDEXScripInfo objCTickerPlantNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();

					objCTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId      = Constants.EXCHANGE;
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = Constants.FUTURE;
					
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim()),0,objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim().Length);
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate  =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice  =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()),0,objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
					System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()),0,objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0,m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate  =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelSDat"));
					objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate  =  m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNoDelEDat"));


					// The spot key is built from segment, SPOT type, FTCode and symbol only.
					if(-1 == CNCDEXSpotScripInfo.CreateKey(Constants.EXCHANGE,Constants.SPOT,
						objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode,
						objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol,
						ref strKey))
					{
						CErrorLog.WriteLog("NCDEXScripInfo.cs","InitializeSpotScripMasterFileInfoForSymbolSearch()"," CreateKey() Failed.",(short)Constants.CRITICAL);
						m_objDataReader.Close();
						m_objDataReader.Dispose();
						return -1;
					}

				    // Rows with an empty symbol are skipped, so no bare ".NCDEX" descriptor is
				    // added.
				    if(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol) != "")
					{
						if(CCommonFunctions.m_objSymbolDescrAllCommodity != null)
						{
							strDescriptor = CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol) + ".NCDEX";
							// For symbol "abc" the descriptor is "ABC.NCDEX" and the value is the
							// key + "@@1".
							CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strDescriptor.ToUpper(),strKey + "@@" + 1);
						}
					}
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		/// <summary>
		/// Returns the zero-based position of an expiry among the symbol's recorded expiries after
		/// sorting them in ascending order. With recorded values 30, 10 and 20, the list sorts to
		/// 10, 20, 30, and asking for 20 gives 1. An unknown symbol or expiry gives -1.
		/// </summary>
		public int GetNCDEXFAOExpiryPositionForMktEye(string f_strSymbol,
			int f_nExpirydate)
		{
			ArrayList objExpiryDatesList = (ArrayList)m_objNCDEXFAOMktEyeExpirtHashTable[f_strSymbol];

			if(objExpiryDatesList == null)
				return -1;
			// Sort reorders the stored list in place, so dates appended later stay unsorted until
			// the next call sorts again.
			objExpiryDatesList.Sort();
			// IndexOf compares boxed ints by value and returns the first match when a date was
			// recorded more than once.
			return objExpiryDatesList.IndexOf(f_nExpirydate);
		}

		/// <summary>
		/// Forwards to the FAO helper. A -1 from it becomes -1, and any other result becomes 0.
		/// </summary>
		public short GetNCDEXFAOScripInfo(int f_nFTCode,
			byte[] f_btInstrumentName,
			int f_nExpiryDate,
			int f_nStrikePrice,
			byte[] f_btOptionType,
			byte[] f_btSymbol,
			ref CTickerPlantNCDEXScripInfo f_objTickerPlantNCDEXScripInfo)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetNCDEXFAOScripInfo(f_nFTCode,f_btInstrumentName,f_nExpiryDate,f_nStrikePrice,f_btOptionType,f_btSymbol,ref f_objTickerPlantNCDEXScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Same forwarding pattern, to the spot helper, keyed by FTCode and symbol.
		/// </summary>
		public short GetNCDEXSpotScripInfo(int f_nFTCode,
			byte[] f_btSymbol,
			ref CTickerPlantNCDEXScripInfo f_objTickerPlantNCDEXScripInfo)
		{
			if(-1 == m_objNCDEXSpotScripInfo.GetNCDEXSpotScripInfo(f_nFTCode,f_btSymbol,ref f_objTickerPlantNCDEXScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Passes the portfolio and the caller's list by ref to the FAO helper, which may fill or
		/// replace the list.
		/// </summary>
		public short GetNCDEXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, 
					ref CLINKLIST f_objLinkListNCDEXFAOScripMaster)
					
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetNCDEXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListNCDEXFAOScripMaster))
			{
				return -1;
			}
			return 0;

		}
		
		/// <summary>
		/// Forwards the option quick-watch lookup, with the strike still as text, to the FAO
		/// helper.
		/// </summary>
		public short GetNCDEXOptionQuickWatch(string f_strSymbol,
											  int f_nExpiryDate,
											  string f_strStrikePrice,
											  string f_sOptionType,
											  ref CTickerPlantNCDEXScripInfo f_objTickerPlantScripInfo)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetNCDEXOptionQuickWatch(f_strSymbol, f_nExpiryDate,f_strStrikePrice,f_sOptionType, ref f_objTickerPlantScripInfo))
			{
				return -1;
			}
			return 0;

		}	
		
		/// <summary>
		/// Spot counterpart of the portfolio overload above; it also passes the list by ref.
		/// </summary>
		public short GetNCDEXSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, 
			ref CLINKLIST f_objLinkListNCDEXSpotScripMaster)
			
		{
			if(-1 == m_objNCDEXSpotScripInfo.GetNCDEXSpotScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListNCDEXSpotScripMaster))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// On a -1 from the FAO helper, writes a CRITICAL log entry before returning -1.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol, 
										bool f_bExactmatch,
										 ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetExpiryDates(f_strSymbol,f_bExactmatch, ref f_nArrayExpiryDates) )
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs"," GetExpiryDates()"," GetExpiryDates() Failed.",(short)Constants.CRITICAL);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// The overload with instrument name and option type passes both through, along with the
		/// exact-match flag.
		/// </summary>
		public short GetExpiryDates(string f_strInstumentName,
									string f_strOptionType,
									string f_strSymbol, 
									bool              f_bExactmatch,
									ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetExpiryDates(f_strInstumentName,f_strOptionType, f_strSymbol,f_bExactmatch, ref f_nArrayExpiryDates) )
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs"," GetExpiryDates()"," GetExpiryDates() Failed.",(short)Constants.CRITICAL);
				return -1;
			}
			return 0;
		}
		
		/// <summary>
		/// Failures here are logged at MAJOR level rather than CRITICAL.
		/// </summary>
		public short GetNCDEXFAOStrikePrice(string f_strSymbol, 
												string f_strInstrument,
												string f_strOptionType,
												int f_nExpiryDate,
												ref ArrayList f_nArrayStrikePrices)	
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetNCDEXFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType,f_nExpiryDate,ref f_nArrayStrikePrices))
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs","GetNCDEXFAOScripInfo()","GetNCDEXFAOStrikePrice() Failed.",(short)Constants.MAJOR);
				return -1;
			}
			return 0;
		}
		
		/// <summary>
		/// Same forwarding as GetNCDEXFAOStrikePrice but to the helper's per-expiry method; its log
		/// text names the other method.
		/// </summary>
		public short GetNCDEXFAOStrikePriceForExpiryDate(string f_strSymbol, 
			string f_strInstrument,
			string f_strOptionType,
			int f_nExpiryDate,
			ref ArrayList f_nArrayStrikePrices)	
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetNCDEXFAOStrikePriceForExpiryDate(f_strSymbol, f_strInstrument, f_strOptionType,f_nExpiryDate,ref f_nArrayStrikePrices))
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs","GetNCDEXFAOScripInfo()","GetNCDEXFAOStrikePrice() Failed.",(short)Constants.MAJOR);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// The quick-watch overloads differ only in whether an expiry date is passed to the FAO
		/// helper.
		/// </summary>
		public short GetNCDEXFAOQuickWatch(string f_strSymbol,
											int f_nExpiryDate,
											ref CTickerPlantNCDEXScripInfo f_objTickerPlantScripInfo)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetNCDEXFAOQuickWatch(f_strSymbol,f_nExpiryDate,ref f_objTickerPlantScripInfo))
			{
				return -1;
			}
			return 0;
		}
		public short GetNCDEXFAOQuickWatch(string f_strSymbol,
			ref CTickerPlantNCDEXScripInfo f_objTickerPlantScripInfo)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetNCDEXFAOQuickWatch(f_strSymbol,ref f_objTickerPlantScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Spot quick watch goes to the spot helper and, like the FAO ones, is not logged on
		/// failure.
		/// </summary>
		public short GetNCDEXSpotQuickWatch(string f_strSymbol,
											ref CTickerPlantNCDEXScripInfo f_objTickerPlantScripInfo)
		{
			if(-1 == m_objNCDEXSpotScripInfo.GetNCDEXSpotQuickWatch(f_strSymbol,ref f_objTickerPlantScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// The FAO helper fills the caller's CGetQuoteScripDataInfo, and a -1 from it is logged and
		/// returned.
		/// </summary>
		public short GetNCDEXFAOGetQuoteScripDataInfo(int    f_nFTCode,
			string f_strInstrumentName, 
			int    f_nExpiryDate,
			int    f_nStrikePrice,
			string f_strtOptionType,
			string f_strSymbol,
			ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetNCDEXFAOGetQuoteScripDataInfo(f_nFTCode,f_strInstrumentName,
				f_nExpiryDate,f_nStrikePrice,
				f_strtOptionType, f_strSymbol, 
				ref f_objGetQuoteScripDataInfo))
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs"," GetNCDEXFAOGetQuoteScripDataInfo()"," GetNCDEXFAOGetQuoteScripDataInfo() Failed.",(short)Constants.CRITICAL);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Unlike the lookup overloads of the same name, this one collects FAO symbols into the
		/// caller's list through GetNCDEXFAOSymbol.
		/// </summary>
		public short GetNCDEXFAOScripInfo(ref ArrayList f_strArrayListSymbol)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetNCDEXFAOSymbol(ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs"," GetNCDEXFAOScripInfo()"," GetNCDEXFAOSymbol() Failed.",(short)Constants.CRITICAL);
				return -1;
			}
			return 0;
		}
		
		/// <summary>
		/// Passes the instrument name through to GetNCDEXFAOSymbolQuickWatch to collect matching
		/// symbols.
		/// </summary>
		public short GetNCDEXFAOScripInfoQuickWatch(string f_strinstrument,ref ArrayList f_strArrayListSymbol)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetNCDEXFAOSymbolQuickWatch(f_strinstrument,ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs"," GetNCDEXFAOScripInfo()"," GetNCDEXFAOSymbol() Failed.",(short)Constants.CRITICAL);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Collects spot symbols into the caller's list through the spot helper.
		/// </summary>
		public short GetNCDEXSpotScripInfo(ref ArrayList f_strArrayListSymbol)
		{
			if(-1 == m_objNCDEXSpotScripInfo.GetNCDEXSpotSymbol(ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs"," GetNCDEXSpotScripInfo()"," GetNCDEXSpotSymbol() Failed.",(short)Constants.CRITICAL);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Returns 0 when the size is a whole multiple of one tagInfoFeedNCDEXScripInfo, the unit
		/// that UpdateScripMasterIncrementalFileInfo reads; a size of 0 also passes.
		/// </summary>
		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			if(f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedNCDEXScripInfo)) == 0 )
				return 0;

			return -1;
		}


		/// <summary>
		/// Returns whatever the FAO helper reports, without logging.
		/// </summary>
		public int GetNCDEXFAOMaxLastUpdateTime()
		{
			return m_objNCDEXFAOScripInfo.GetMaxLastUpdateTime();
		}

		public int GetNCDEXSpotMaxLastUpdateTime()
		{
			return m_objNCDEXSpotScripInfo.GetMaxLastUpdateTime();
		}

		/// <summary>
		/// Returns the same field as GetFAOTempMaxLastUpdateTime.
		/// </summary>
		public int GetNCDEXFAOTempMaxLastUpdateTime()
		{
			return m_nMaxFAOTempLastUpdatetime;
		}
		
		/// <summary>
		/// Returns the same field as GetFAOTempMinLastUpdateTime.
		/// </summary>
		public int GetNCDEXFAOTempMinLastUpdateTime()
		{
			return m_nMinFAOTempLastUpdatetime;
		}

		public short GetNCDEXSpotTempScripInfo(CLINKLIST f_objLinkListNCDEXSpotScripMaster)

		{

			return 0;
		}

		/// <summary>
		/// Returns the same field as GetSpotTempMaxLastUpdateTime.
		/// </summary>
		public int GetNCDEXSpotTempMaxLastUpdateTime()
		{
			return m_nMaxSpotTempLastUpdatetime;
		}

		public int GetNCDEXSpotTempMinLastUpdateTime()
		{
			return m_nMinSpotTempLastUpdatetime;
		}
		/// <summary>
		/// Forwards to the FAO helper's GetContractTypeRecords; a -1 is logged and returned.
		/// </summary>
		public short GetContractTypeRecords(ref CLINKLIST f_objLinkListNCDEXFAOScripMaster)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetContractTypeRecords(ref f_objLinkListNCDEXFAOScripMaster))
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs","GetContractTypeRecords()","GetNCDEXFAOGetQuoteScripDataInfo() Failed.",(short)Constants.CRITICAL);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Adds a symbol and exact-match flag to the contract-type lookup; the FAO helper applies
		/// them.
		/// </summary>
		public short GetContractTypeRecordsWithSymbol(string f_strSymbol,
										bool   f_bExactmatch,
										ref CLINKLIST f_objLinkListNCDEXFAOScripMaster)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol,f_bExactmatch, ref f_objLinkListNCDEXFAOScripMaster))
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs","GetContractTypeRecordsWithSymbol()","GetNCDEXFAOGetQuoteScripDataInfo() Failed.",(short)Constants.CRITICAL);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Forwards the portfolio to the FAO helper's GetNCDEXRTypeRecords and returns its records
		/// in the caller's list.
		/// </summary>
		public short GetNCDEXRScripPredefinedPortFolio(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
														ref CLINKLIST f_objNCDEXScripMasterLinkList)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetNCDEXRTypeRecords(f_objTickerPlantPortFolioInfo,ref f_objNCDEXScripMasterLinkList))
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs","GetContractTypeRecordsWithSymbol()","GetNCDEXFAOGetQuoteScripDataInfo() Failed.",(short)Constants.CRITICAL);
				return -1;
			}
			return 0;

		}

		/// <summary>
		/// The two single-symbol GetExpiryDates overloads differ only in the collection: an
		/// ArrayList here and a SortedList below.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetExpiryDates(f_strSymbol, ref f_nArrayExpiryDates) )
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs","GetExpiryDates()","GetExpiryDates() Failed.",(short)Constants.CRITICAL);
				return -1;
			}
			return 0;
		}

		public short GetExpiryDates(string f_strSymbol, ref SortedList f_nSortedListExpiryDates)
		{
			if(-1 == m_objNCDEXFAOScripInfo.GetExpiryDates(f_strSymbol, ref f_nSortedListExpiryDates) )
			{
				CErrorLog.WriteLog("NCDEXScripInfo.cs","GetExpiryDates()","GetExpiryDates() Failed.",(short)Constants.CRITICAL);
				return -1;
			}
			return 0;
		}


		/// <summary>
		/// Asks only the FAO helper. It sets f_bIsExist, and the return value reports only whether
		/// the check itself failed.
		/// </summary>
		public short IsSymbolExist(int f_nFTCode, 
			string          f_strSymbol,
			ref bool f_bIsExist)
		{
			if(-1 == m_objNCDEXFAOScripInfo.IsSymbolExist(f_nFTCode,f_strSymbol,ref f_bIsExist) )
			{
				return -1;
			}
			return 0;
		}

	}
}
