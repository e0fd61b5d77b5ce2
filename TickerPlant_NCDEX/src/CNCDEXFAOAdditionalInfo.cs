using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
	/// <summary>
	/// Summary description for CNCDEXFAOAdditionalInfo.
	/// </summary>
	class CNCDEXFAOAdditionalInfo
	{
		/// <summary>
		/// Maps a pipe-joined contract key to its CTickerPlantNCDEXFAOAdditional record; the stored
		/// object is the caller's own instance, not a copy.
		/// </summary>
		private Hashtable m_objNCDEXFAOAdditionalInfoHashtable = new Hashtable();

		public CNCDEXFAOAdditionalInfo()
		{
		}	

		/// <summary>
		/// Function Name : AddOrUpdateNCDEXFAOAdditionalDetail
		/// Parameters    : Object of CTickerPlantNCDEXFAOAdditional Class
		/// Return Value  : 0 on success, -1 on failure
		/// Description   : This function will add or update the Additional Information packet in the Hashtable 
		///                 which consists of static information for the instruments of NCDEX FAO
		/// Creation Date : 12-Jan-2003.
		/// </summary>
		public short AddOrUpdateNCDEXFAOAdditionalDetail(CTickerPlantNCDEXFAOAdditional f_objTickerPlantNCDEXFAOAdditional)
		{
			// Left empty when the instrument type is neither 1 nor 2, so such records are filed
			// under the empty key and each one replaces the last.
			string key = "";

			// Both cases build the key with segment 9; the instrument type itself goes into the
			// key unchanged.
			switch (f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType)
			{
				// Type 1 keys on instrument and option type; the touchline overload builds its key
				// this way too, so only these records get high/low updates.
				case 1:
				{
					if(-1==CreateKey(9, f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType,
						f_objTickerPlantNCDEXFAOAdditional.m_nFTCode ,f_objTickerPlantNCDEXFAOAdditional.m_btInstrument,
						f_objTickerPlantNCDEXFAOAdditional.m_nExpiryDate, 
						f_objTickerPlantNCDEXFAOAdditional.m_nStrikePrice ,
						f_objTickerPlantNCDEXFAOAdditional.m_btOptionType ,f_objTickerPlantNCDEXFAOAdditional.m_btMarketType ,
						f_objTickerPlantNCDEXFAOAdditional.m_btSymbol, ref key))
					{
						CErrorLog.WriteLog("NCDEXAdditionalInfo.cs","AddOrUpdateNCDEXFAOAdditionalDetail()",
							"CreateKey() Failed.",7);

						return -1;
					}			
					break;
				}
				// Type 2 passes null for instrument and option type, so those key fields depend on
				// what RemoveTrailingNullChar returns for null.
				case 2:
				{
					if(-1==CreateKey(9, f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType,
						f_objTickerPlantNCDEXFAOAdditional.m_nFTCode ,null,
						f_objTickerPlantNCDEXFAOAdditional.m_nExpiryDate, 
						f_objTickerPlantNCDEXFAOAdditional.m_nStrikePrice ,
						null ,f_objTickerPlantNCDEXFAOAdditional.m_btMarketType ,
						f_objTickerPlantNCDEXFAOAdditional.m_btSymbol, ref key))
					{
						CErrorLog.WriteLog("NCDEXAdditionalInfo.cs","AddOrUpdateNCDEXFAOAdditionalDetail()",
							"CreateKey() Failed.",7);

						return -1;
					}			
					break;
				}
			}

			// Indexer assignment replaces the whole stored object, dropping any highs and lows
			// raised since the last static packet.
			if (1 == IsKeyExist(key))	// key already exist then update
				m_objNCDEXFAOAdditionalInfoHashtable[key] = f_objTickerPlantNCDEXFAOAdditional;
			else	//key not exist then add
				m_objNCDEXFAOAdditionalInfoHashtable.Add(key,f_objTickerPlantNCDEXFAOAdditional);

			return 0;
		}

		/// <summary>
		/// Function Name : AddOrUpdateNCDEXFAOAdditionalDetail
		/// Parameters    : NCDEX FAO Touchline structure
		/// Return Value  : 0 on success, -1 on failure
		/// Description   : This function will update the 52 week and life time high and low prices of the
		///                 Additional Information in the Hashtable from the touchline high and low prices
		/// Creation Date : 12-Jan-2003.
		/// </summary>	
		public short AddOrUpdateNCDEXFAOAdditionalDetail(tagInfoFeedNCDEXFAOTouchline f_stInfoFeedNCDEXFAOTouchline)
		{
			// The key is built as segment 9, type 1, so touchlines only reach records stored
			// through the type 1 branch.
			string key = "";

			if(-1==CreateKey(9, 1,
				f_stInfoFeedNCDEXFAOTouchline.FTCode ,f_stInfoFeedNCDEXFAOTouchline.Instrument,
				f_stInfoFeedNCDEXFAOTouchline.ExpiryDate, 
				f_stInfoFeedNCDEXFAOTouchline.StrikePrice ,
				f_stInfoFeedNCDEXFAOTouchline.OptionType ,f_stInfoFeedNCDEXFAOTouchline.MarketType ,
				f_stInfoFeedNCDEXFAOTouchline.Symbol, ref key))
			{
				CErrorLog.WriteLog("NCDEXAdditionalInfo.cs","AddOrUpdateNCDEXFAOAdditionalDetail()",
					"CreateKey() Failed.",7);

				return -1;
			}			

			// An unknown contract is not added here; the method returns -1 and the touchline is
			// ignored.
			if (1 == IsKeyExist(key))
			{
				// The cast yields the stored reference, so changes below take effect in the table
				// without reassigning the entry.
				CTickerPlantNCDEXFAOAdditional objTickerPlantNCDEXFAOAdditional = (CTickerPlantNCDEXFAOAdditional)m_objNCDEXFAOAdditionalInfoHashtable[key];

				//Compare High Price with 52 week high high price and life time high price
				if(f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.HighPrice > 0)
				{
					// A stored zero is left at zero: an extreme that was never set stays unset
					// rather than taking the first live price.
					if(objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice != 0 )
					{
						// The stored high only ever rises; for example a stored 5000 with a
						// touchline high of 5120 becomes 5120, and a high of 4980 leaves it at
						// 5000.
						if ( objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice < f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.HighPrice)
							objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.HighPrice;	
					}

					if(objTickerPlantNCDEXFAOAdditional.m_nLifeTimeHighPrice != 0 )
					{
						if(objTickerPlantNCDEXFAOAdditional.m_nLifeTimeHighPrice < f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.HighPrice)
							objTickerPlantNCDEXFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.HighPrice;	
					}
				}

				//Compare Low Price with 52 week low and life time low
				if(f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.LowPrice > 0)
				{
					if(objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice != 0 )
					{
						// The stored low only ever falls; for example a stored 4200 with a
						// touchline low of 4150 becomes 4150.
						if(objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice > f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.LowPrice)
							objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.LowPrice;
					}

					if(objTickerPlantNCDEXFAOAdditional.m_nLifeTimeLowPrice != 0 )
					{
						if(objTickerPlantNCDEXFAOAdditional.m_nLifeTimeLowPrice > f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.LowPrice)
							objTickerPlantNCDEXFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.LowPrice;
					}
				}
				return 0;
			}

			// Also returned when the contract has no static record yet; callers cannot tell this
			// from a key failure by the return value alone.
			return -1;
		}

		/// <summary>
		/// Function Name : DeleteNCDEXFAOAdditionalInfo
		/// Parameters    : 
		/// Return Value  : 0 on success, -1 on failure
		/// Description   : This function will delete the Additional Information from the Hashtable which consists of static information 
		///                 for the instruments of NCDEX FAO
		/// Creation Date : 12-Jan-2003.
		/// </summary>
		public short DeleteNCDEXFAOAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
			byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice ,byte[] f_btOptionType ,
			byte f_btMarketType ,byte[] f_btSymbol)
		{
			string strKey = "";
			// This instance is replaced by the table lookup or left unused.
			CTickerPlantNCDEXFAOAdditional objTickerPlantNCDEXFAOAdditional = new CTickerPlantNCDEXFAOAdditional();
			
			if(-1==CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btInstrument,
				f_nExpiryDate, f_nStrikePrice ,f_btOptionType ,f_btMarketType, f_btSymbol, ref strKey))
			{
				CErrorLog.WriteLog("NCDEXAdditionalInfo.cs"," DeleteNCDEXFAOAdditionalInfo()",
					" CreateKey() Failed.",7);

				return -1;
			}			
			// Deleting a key that is not present returns -1 rather than succeeding silently.
			if (1 == IsKeyExist(strKey))
			{
				objTickerPlantNCDEXFAOAdditional = (CTickerPlantNCDEXFAOAdditional)m_objNCDEXFAOAdditionalInfoHashtable[strKey];

				// A key mapped to null stays in the table and still returns 0.
				if( null != objTickerPlantNCDEXFAOAdditional)
				{
					// if key found then delete
					m_objNCDEXFAOAdditionalInfoHashtable.Remove(strKey);
				}
			}
			else
				return -1;

			return 0;
		}

		/// <summary>
		/// Function Name : CreateKey
		/// Parameters    : 
		/// Return Value  : 0 on success, -1 on failure
		/// Description   : This function will create the key for a particular record.
		///					ie the combination of the Segment Id, Instrument Type, FT Code, Instrument, Expiry Date, Strike Price, Optiontype,
		///				    Market Type, Symbol
		/// Creation Date : 12-Jan-2003.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode, byte[] f_btInstrument,
			int f_nExpiryDate,int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, byte[] f_btSymbol, ref string f_strNCDEXFAOTouchlineKey)
		{	
			// Key layout is
			// segment|type|FTCode|instrument|expiry|strike|optiontype|markettype|symbol; for
			// example 9|1|17|FUTCOM|...|F|SYMBOL. Trailing nulls are stripped from the byte fields
			// so padded and unpadded names match. The market type is added as a character, not a
			// number.
			f_strNCDEXFAOTouchlineKey = (f_nSegmentId).ToString() + '|' + (f_nInstrumentType).ToString() + '|' +
				(f_nFTCode).ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' +
				 (f_nExpiryDate).ToString() + '|' + (f_nStrikePrice).ToString() + '|' + 
				CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' + (System.Convert.ToChar(f_btMarketType)) + '|'+
				CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);

			// Never fails, so every caller's -1 check on CreateKey never runs.
			return 0;
		}

		/// <summary>
		/// Function Name : IsKeyExist
		/// Parameters    : NCDEXFAOAdditionalKey
		/// Return Value  : 0 on failure, 1 on success
		/// Description   : This function will check whether a key is already existing or not in the Hashtable which will contain the Additional Information
		///                 about the instrument type.
		/// Creation Date : 12-Jan-2003.
		/// </summary>
		private short IsKeyExist(string f_strNCDEXFAOAdditionalKey)
		{
			// Hashtable.ContainsKey throws on a null key; CreateKey always returns a string, so
			// that cannot arise from the callers here.
			if (false == m_objNCDEXFAOAdditionalInfoHashtable.ContainsKey(f_strNCDEXFAOAdditionalKey))
				return 0;		// not exist.

			return 1;			// already exist.
		}			

		/// <summary>
		/// Function Name : CleanUp
		/// Parameters    : 
		/// Return Value  : 0 on success
		/// Description   : This function will clear the Hashtable which will contain the Additional Information for NCDEX FAO.
		/// Creation Date : 12-Jan-2003.
		/// </summary>
		public short CleanUp()
		{
			m_objNCDEXFAOAdditionalInfoHashtable.Clear();

			return 0;
		}

		/// <summary>
		/// Function Name : GetNCDEXFAOAdditionalDetail
		/// Parameters    : 
		/// Return Value  : 0 on success, -1 on failure
		/// Description   : This function will get the Additional Information for NCDEX FAO.
		/// Creation Date : 12-Jan-2003.
		/// </summary>
		public short GetNCDEXFAOAdditionalDetail(int f_nSegmentId, int f_nInstrumentType,int f_nFTCode, byte[] f_btInstrument,
			int f_nExpiryDate,int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, byte[] f_btSymbol,
			ref CTickerPlantNCDEXFAOAdditional f_objTickerPlantNCDEXFAOAdditional)
		{
			// On a miss the ref argument is left as the caller passed it.
			string strKey = "";

			if(-1==CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btInstrument,
				f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_btMarketType, f_btSymbol, ref strKey))
			{
				CErrorLog.WriteLog("NCDEXAdditionalInfo.cs"," GetNCDEXFAOAdditionalDetail()",
					" CreateKey() Failed.",7);

				return -1;
			}			
			if (1 == IsKeyExist(strKey))
			{
				// Hands back the stored reference, so the caller's changes alter the table.
				f_objTickerPlantNCDEXFAOAdditional = (CTickerPlantNCDEXFAOAdditional)m_objNCDEXFAOAdditionalInfoHashtable[strKey];
			}
			else 
				return -1;

			return 0;
		}

		/// <summary>
		/// Number of contracts currently held.
		/// </summary>
		public int GetDetailHashCount()
		{
			return m_objNCDEXFAOAdditionalInfoHashtable.Count;
		}

		/// <summary>
		/// Function Name : ConvertStructToClassInfo
		/// Parameters    : tagInfoFeedNCDEXFAOAdditionalInfo and CTickerPlantNCDEXFAOAdditionalInfo
		/// Return Value  : 0 on success
		/// Description   : This Function will do the specific structure to class information 
		///					conversion and return that class
		/// Creation Date : 9-Jan-2003.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNCDEXFAOAdditionalInfo f_stInfoFeedNCDEXFAOAdditionalInfo, 
			CTickerPlantNCDEXFAOAdditional f_objTickerPlantNCDEXFAOAdditional)
		{
			//Convert Message Header Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCDEXFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
			// The instrument type copied here later picks the key branch in
			// AddOrUpdateNCDEXFAOAdditionalDetail.
			f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCDEXFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCDEXFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
			// The message code is always set to 90007 whatever the feed header carries.
			f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90007;
			f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCDEXFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
			// Fixed byte counts are copied; the source and destination arrays must each hold at
			// least that many bytes, or BlockCopy throws ArgumentException.
			Buffer.BlockCopy(f_stInfoFeedNCDEXFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNCDEXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0 , 12);
			//END

			// Convert FT Code Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nFTCode = f_stInfoFeedNCDEXFAOAdditionalInfo.FTCode;
			// END
			
			// Convert Symbol Struct to Class Object
			Buffer.BlockCopy(f_stInfoFeedNCDEXFAOAdditionalInfo.Symbol, 0, f_objTickerPlantNCDEXFAOAdditional.m_btSymbol, 0 , 16);
			//  END

			// Convert the Market Type Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_btMarketType = f_stInfoFeedNCDEXFAOAdditionalInfo.MarketType;
			// END

			// Convert the Instrument Struct to Class Object.
			Buffer.BlockCopy(f_stInfoFeedNCDEXFAOAdditionalInfo.Instrument, 0, f_objTickerPlantNCDEXFAOAdditional.m_btInstrument, 0 , 7);
			//END

			// Convert the Expiry Date Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nExpiryDate = f_stInfoFeedNCDEXFAOAdditionalInfo.ExpiryDate;
			//END

			// Convert Strike Price Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nStrikePrice =  f_stInfoFeedNCDEXFAOAdditionalInfo.StrikePrice;
			//END

			// Convert OptionType Struct to Class Object
			Buffer.BlockCopy(f_stInfoFeedNCDEXFAOAdditionalInfo.OptionType, 0, f_objTickerPlantNCDEXFAOAdditional.m_btOptionType, 0 , 3);
			//END

			// Convert the 52 Week Low Price and 52 Week High Price Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nWeek52HighPrice =  f_stInfoFeedNCDEXFAOAdditionalInfo.Week52HighPrice;
			f_objTickerPlantNCDEXFAOAdditional.m_nWeek52LowPrice =  f_stInfoFeedNCDEXFAOAdditionalInfo.Week52LowPrice;
			//END

			// Convert the LifeTime High Value and LifeTIme LowValue Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nLifeTimeHighPrice =  f_stInfoFeedNCDEXFAOAdditionalInfo.LifeTimeHighPrice;
			f_objTickerPlantNCDEXFAOAdditional.m_nLifeTimeLowPrice =  f_stInfoFeedNCDEXFAOAdditionalInfo.LifeTimeLowPrice;
			//END

			// Convert the Previous OpenInterest Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenInterest =  f_stInfoFeedNCDEXFAOAdditionalInfo.PrevOpenInterest;
			//END

			// Convert the Previous Open Price, Previous High And Previous Low Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nPrevHighPrice =  f_stInfoFeedNCDEXFAOAdditionalInfo.PrevHighPrice;		
			f_objTickerPlantNCDEXFAOAdditional.m_nPrevLowPrice =  f_stInfoFeedNCDEXFAOAdditionalInfo.PrevLowPrice;
			f_objTickerPlantNCDEXFAOAdditional.m_nPrevOpenPrice =  f_stInfoFeedNCDEXFAOAdditionalInfo.PrevOpenPrice;
			//END

			// Convert the Previous Total Traded Quantity and Previous Total Traded Value Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradedQty =  f_stInfoFeedNCDEXFAOAdditionalInfo.PrevTotalTradedQty;
			f_objTickerPlantNCDEXFAOAdditional.m_nPrevTotalTradeValue =  f_stInfoFeedNCDEXFAOAdditionalInfo.PrevTotalTradeValue;
			//END

			// Convert the Delivery Unit Struct to Class Object
			Buffer.BlockCopy(f_stInfoFeedNCDEXFAOAdditionalInfo.DeliveryUnit, 0, f_objTickerPlantNCDEXFAOAdditional.m_btDeliveryUnit, 0 , 11);
			//END

			// Convert the Price Unit Struct to Class Object
			Buffer.BlockCopy(f_stInfoFeedNCDEXFAOAdditionalInfo.PriceUnit, 0, f_objTickerPlantNCDEXFAOAdditional.m_btPriceUnit, 0 , 21);
			//END

			// Convert the QTY Unit Struct to Class Object
			Buffer.BlockCopy(f_stInfoFeedNCDEXFAOAdditionalInfo.QtyUnit, 0, f_objTickerPlantNCDEXFAOAdditional.m_btQtyUnit, 0 , 21);
			//END

			// Convert the MinimumLotQuantity Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nMinimumLotQuantity =  f_stInfoFeedNCDEXFAOAdditionalInfo.MinimumLotQuantity;
			//END

			// Convert the TickSize Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nTickSize =  f_stInfoFeedNCDEXFAOAdditionalInfo.TickSize;
			//END

			// Convert the IssueStart Date and IssueMaturity Date Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nIssueStartDate =  f_stInfoFeedNCDEXFAOAdditionalInfo.IssueStartDate;
			f_objTickerPlantNCDEXFAOAdditional.m_nIssueMaturityDate =  f_stInfoFeedNCDEXFAOAdditionalInfo.IssueMaturityDate;
			//END
		
			// Convert the Exercise Start Date and Exercise End Date Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nExcerciseStartDate =  f_stInfoFeedNCDEXFAOAdditionalInfo.ExcerciseStartDate;
			f_objTickerPlantNCDEXFAOAdditional.m_nExcerciseEndDate =  f_stInfoFeedNCDEXFAOAdditionalInfo.ExcerciseEndDate;
			//END
			
			// Convert the No Delivery Start Date And No Delivery End Date Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nNoDeliveryStartDate =  f_stInfoFeedNCDEXFAOAdditionalInfo.FirstDeliveryDate;
			f_objTickerPlantNCDEXFAOAdditional.m_nNoDeliveryEndDate =  f_stInfoFeedNCDEXFAOAdditionalInfo.LastDeliveryDate;
			//END
		
			// Convert AssetToken Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nAssetToken =  f_stInfoFeedNCDEXFAOAdditionalInfo.AssetToken;
			//END

			// Convert Token Struct to Class Object
			f_objTickerPlantNCDEXFAOAdditional.m_nToken =  f_stInfoFeedNCDEXFAOAdditionalInfo.Token;
			//END

			// Convert NCDEX FAO Calculating Parameters
			f_objTickerPlantNCDEXFAOAdditional.m_nPrevATP = f_stInfoFeedNCDEXFAOAdditionalInfo.PrevATP ;
			f_objTickerPlantNCDEXFAOAdditional.m_nPreviousToPreviousDayOI = f_stInfoFeedNCDEXFAOAdditionalInfo.PreviousToPreviousDayOI;
			f_objTickerPlantNCDEXFAOAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedNCDEXFAOAdditionalInfo.PreviousToPreviousDayClose;
			f_objTickerPlantNCDEXFAOAdditional.m_nSumOf19Days = f_stInfoFeedNCDEXFAOAdditionalInfo.SumOf19Days;
			f_objTickerPlantNCDEXFAOAdditional.m_nSumOf49Days = f_stInfoFeedNCDEXFAOAdditionalInfo.SumOf49Days;
			f_objTickerPlantNCDEXFAOAdditional.m_nSumOf99Days = f_stInfoFeedNCDEXFAOAdditionalInfo.SumOf99Days;
			f_objTickerPlantNCDEXFAOAdditional.m_nSumOf199Days = f_stInfoFeedNCDEXFAOAdditionalInfo.SumOf199Days;
			f_objTickerPlantNCDEXFAOAdditional.m_nPrevAverageGain = f_stInfoFeedNCDEXFAOAdditionalInfo.PrevAverageGain;
			f_objTickerPlantNCDEXFAOAdditional.m_nPrevAverageLoss = f_stInfoFeedNCDEXFAOAdditionalInfo.PrevAverageLoss;
			f_objTickerPlantNCDEXFAOAdditional.m_nRSI13Sum = f_stInfoFeedNCDEXFAOAdditionalInfo.RSI13Sum; 
			//END

			return 0;
		}
	}
}
