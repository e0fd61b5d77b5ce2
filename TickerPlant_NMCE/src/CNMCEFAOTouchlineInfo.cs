using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NMCE
{
	/// <summary>
	/// Summary description for CNMCEFAOTouchlineInfo.
	/// </summary>
	public class CNMCEFAOTouchlineInfo
	{
		/// <summary>
		/// Outer table keyed by segment|instrument type|FTCode, so every contract sharing an FTCode
		/// lands in one CNMCEFAOTouchlineDetail bucket.
		/// </summary>
		private Hashtable m_objNMCEFAOTouchlineInfoHashtable;
		public CNMCEFAOTouchlineInfo()
		{
			m_objNMCEFAOTouchlineInfoHashtable = new Hashtable();
		}

		/// <summary>
		/// Adds or refreshes the quote for the record's FTCode; returns 0 on success and -1 only
		/// when key creation fails.
		/// </summary>
		public short AddOrUpdateNMCEFAOTouchlineInfo(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{		
			string l_strNMCETouchlineInfoKey = "";

			// CreateKey always returns 0, so this failure branch cannot be reached with the shown
			// key builder.
			if(CreateKey((int)CCommonConstants.SEGMENT_ID.NMCE,(int)CCommonConstants.INSTRUMENT_TYPE_AGRI.FUTURES,
				f_objTickerPlantNMCETouchline.m_nFTCode,ref l_strNMCETouchlineInfoKey) == -1)
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs"," AddOrUpdateNMCEFAOTouchlineInfo()",
					"CreateKey() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}

			CNMCEFAOTouchlineDetail l_objNMCETouchlineDetail;

			//Checking whether key exist in NMCE FAO TouchlineInfo Hashtable.
			if(IsKeyExist(l_strNMCETouchlineInfoKey) == 1) 
			{
				//If NMCE FAO TouchlineInfo already contain specified NMCEFAOTouchlineInfoKey 
				//then go for update existing record of NMCE FAO TouchlineInfo HashTable.

				//Get Existing NMCEFAOTouchlineInfo record.
				l_objNMCETouchlineDetail =(CNMCEFAOTouchlineDetail)
					m_objNMCEFAOTouchlineInfoHashtable[l_strNMCETouchlineInfoKey];

				//Call update Detail method to update existing Detail details.
				if(l_objNMCETouchlineDetail != null)
				{
					// The return value of the detail update is ignored, so this method still
					// reports 0 if the inner update fails.
					l_objNMCETouchlineDetail.UpdateNMCEFAOTouchlineDetail(f_objTickerPlantNMCETouchline);
				}              
			} 
			else
			{	
				//If NMCE FAO TouchlineInfo HashTable NOT contain specified NMCEFAOTouchlineInfoKey 
				//then go for craete new record of NMCE FAO TouchlineInfo HashTable.

				//Create CNMCEFAOTouchlineDetail object.
				l_objNMCETouchlineDetail = new CNMCEFAOTouchlineDetail();

				//Update all Detail detail.
				if(l_objNMCETouchlineDetail != null)
				{
					//Call update Detail.
					l_objNMCETouchlineDetail.UpdateNMCEFAOTouchlineDetail(f_objTickerPlantNMCETouchline);

					//Add new Detail detail in Detail HashTable.
					m_objNMCEFAOTouchlineInfoHashtable.Add(l_strNMCETouchlineInfoKey,l_objNMCETouchlineDetail);					                   
				}
			}
			
			// A null entry under an existing key is left as is and still counts as success.
			return 0;
		}

		/// <summary>
		/// Builds the outer key from three integers joined by '|'; for example segment 5, type 1,
		/// FTCode 1234 gives "5|1|1234". The separator keeps "1|23" distinct from "12|3".
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strNMCEFAOTouchlineKey)
		{
			f_strNMCEFAOTouchlineKey = f_nSegmentId.ToString() + '|' +	f_nInstrumentType.ToString() + '|' +
										f_nFTCode.ToString();
			return 0;
		}

		/// <summary>
		/// Returns 1 when the key is present and 0 otherwise; callers compare against the literal
		/// 1.
		/// </summary>
		private short IsKeyExist(string f_strNMCEFAOTouchlineKey)
		{
			//If NMCE FAO TouchlineInfo already contain specified NMCEFAOTouchlineInfoKey 
			if(true == m_objNMCEFAOTouchlineInfoHashtable.ContainsKey(f_strNMCEFAOTouchlineKey))
			{
				//Return '1' to notify key exist.
				return 1;			
			}
			else
			{
				//Return '0' to notify key not exist.
				return 0;
			}
		}

		/// <summary>
		/// Fills the caller's touchline object from the cached detail; returns -1 when the FTCode
		/// has no bucket or the detail lookup fails.
		/// </summary>
		public short GetNMCEFAOTouchlineInfo(int f_nFTCode,int f_nInstrumentIdentifier,int f_nIdentifierOfUnderlyings,byte[] f_btSymbol,
			int f_nContractExpiry,int f_nStrikePrice,byte[] f_btOptiontype,byte f_btMarketType,CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			//NMCE FAO TouchlineInfoKey for NMCE FAO TouchlineInfo Hashtable.
			string l_strNMCETouchlineInfoKey = "";

			//NMCE FAO Touchline Detail object.
			CNMCEFAOTouchlineDetail l_objNMCETouchlineDetail = new CNMCEFAOTouchlineDetail();

			// Only FTCode feeds the outer key; the remaining arguments are passed on to the detail
			// lookup.
			if(CreateKey((int)CCommonConstants.SEGMENT_ID.NMCE,(int)CCommonConstants.INSTRUMENT_TYPE_AGRI.FUTURES,
				f_nFTCode,ref l_strNMCETouchlineInfoKey) == -1)
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs"," GetNMCEFAOTouchlineInfo()",
					"CreateKey() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}

			//Checking whether key exist in NMCE FAO TouchlineInfo Hashtable.
			if(IsKeyExist(l_strNMCETouchlineInfoKey) == 1)
			{
				//If NMCE FAO TouchlineInfo contain record for that specified FTCode then get the record.
				l_objNMCETouchlineDetail = (CNMCEFAOTouchlineDetail)
					m_objNMCEFAOTouchlineInfoHashtable[l_strNMCETouchlineInfoKey];
				
				// A null entry under a present key falls through and returns 0 with the caller's
				// object untouched.
				if(l_objNMCETouchlineDetail != null)
				{
					//Get touchline detail.
					if(-1 == l_objNMCETouchlineDetail.GetNMCEFAOTouchlineDetail(f_nFTCode,f_nInstrumentIdentifier,
						f_nIdentifierOfUnderlyings,f_btSymbol,f_nContractExpiry,f_nStrikePrice,
						f_btOptiontype,f_btMarketType,f_objTickerPlantNMCETouchline))
					{
						return -1;
					}                                      
				}
			}
			else
			{
				//If NMCE FAO TouchlineInfo not contain record of specified FTCode.
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Removes one contract from its FTCode bucket and drops the bucket once it is empty, so
		/// lookups by FTCode stop finding stale buckets.
		/// </summary>
		public short DeleteNMCEFAOTouchlineInfo(int f_nFTCode,int f_nInstrumentIdentifier,int f_nIdentifierOfTheUnderlying,
			byte[] f_btSymbol,int f_nContractExpiry,int f_nStrikePrice,byte[] f_btOptionType,byte f_btMarketType)
		{
			//NMCE FAO TouchlineInfoKey for NMCE FAO TouchlineInfo Hashtable.
			string l_strNMCETouchlineInfoKey = "";

			if(CreateKey((int)CCommonConstants.SEGMENT_ID.NMCE,(int)CCommonConstants.INSTRUMENT_TYPE_AGRI.FUTURES,
				f_nFTCode,ref l_strNMCETouchlineInfoKey) == -1)
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs"," DeleteNMCEFAOTouchlineInfo()",
					"CreateKey() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}

			//Checking whether key exist in NMCE FAO TouchlineInfo Hashtable.
			if(IsKeyExist(l_strNMCETouchlineInfoKey) == 1)
			{
				//If key found, get the detail for that key.
				CNMCEFAOTouchlineDetail l_NMCETouchlineDetail = (CNMCEFAOTouchlineDetail)
					m_objNMCEFAOTouchlineInfoHashtable[l_strNMCETouchlineInfoKey];
				
				// Returns -1 when the FTCode bucket is missing or the detail delete fails; the
				// outer key is removed only after a successful inner delete leaves zero entries.
				if(l_NMCETouchlineDetail != null)
				{
					//Delete record from Detail hashtable.
					if(-1 == l_NMCETouchlineDetail.DeleteNMCEFAOTouchlineDetail(f_nFTCode,f_nInstrumentIdentifier,
						f_nIdentifierOfTheUnderlying,f_btSymbol,f_nContractExpiry,f_nStrikePrice,f_btOptionType,f_btMarketType))
					{
						return -1;
					}
					else
					{
						//If no record of Detail detail found for that FTCode remove key from  Hashtable
						if(l_NMCETouchlineDetail.GetDetailHashCount() == 0)
						{
							//No record left in Detail, remove the key from Hashtable.
							m_objNMCEFAOTouchlineInfoHashtable.Remove(l_strNMCETouchlineInfoKey);
						}
					}
				}				
			}
			else
			{
				//record not found for specified key
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Copies a raw feed record into the caller's touchline object field by field and stamps
		/// message code 1 on the header.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNMCETouchline f_stInfoFeedNMCETouchline,
			CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 
				f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.InstrumentType;

			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = 
				f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.MsgCategory;

			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;

			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = 
				f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.MsgLength;

			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 
				f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.MsgTimeStamp;

			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 
				f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.SegmentId;

			// MsgVersion is copied only when present; Buffer.BlockCopy throws if either array is
			// null or shorter than 11 bytes.
			if(f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.MsgVersion != null)
			{
				Buffer.BlockCopy(f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.MsgVersion,0,
					f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,0,11);
			}

			f_objTickerPlantNMCETouchline.m_nBuyPrice = 
				f_stInfoFeedNMCETouchline.BuyPrice;

			f_objTickerPlantNMCETouchline.m_nBuyQty = 
				f_stInfoFeedNMCETouchline.BuyQty;
	
			f_objTickerPlantNMCETouchline.m_nContractExpiry = 
				f_stInfoFeedNMCETouchline.ContractExpiry;

			f_objTickerPlantNMCETouchline.m_nFTCode = 
				f_stInfoFeedNMCETouchline.FTCode;
		
			f_objTickerPlantNMCETouchline.m_nIdentifierOfTheUnderlying = 
				f_stInfoFeedNMCETouchline.IdentifierOfTheUnderlying;

			f_objTickerPlantNMCETouchline.m_nInstrumentIdentifier = 
				f_stInfoFeedNMCETouchline.InstrumentIdentifier;

			f_objTickerPlantNMCETouchline.m_nLastTradedPrice = 
				f_stInfoFeedNMCETouchline.LastTradedPrice;

			f_objTickerPlantNMCETouchline.m_nLastTradedQty = 
				f_stInfoFeedNMCETouchline.LastTradedQty;

			f_objTickerPlantNMCETouchline.m_nLifeTimeHighPrice = 
				f_stInfoFeedNMCETouchline.LifeTimeHighPrice;

			f_objTickerPlantNMCETouchline.m_nLifeTimeLowPrice = 
				f_stInfoFeedNMCETouchline.LifeTimeLowPrice;

			f_objTickerPlantNMCETouchline.m_nMultipleFactor = 
				f_stInfoFeedNMCETouchline.MultipleFactor;

			f_objTickerPlantNMCETouchline.m_nOpenInterest = 
				f_stInfoFeedNMCETouchline.OpenInterest;

			f_objTickerPlantNMCETouchline.m_nPreviousClosePrice = 
				f_stInfoFeedNMCETouchline.PreviousClosePrice;

			f_objTickerPlantNMCETouchline.m_nPreviousDayOpenInterest = 
				f_stInfoFeedNMCETouchline.PreviousDayOpenInterest;

			f_objTickerPlantNMCETouchline.m_nSellPrice = 
				f_stInfoFeedNMCETouchline.SellPrice;

			f_objTickerPlantNMCETouchline.m_nSellQty = 
				f_stInfoFeedNMCETouchline.SellQty;

			f_objTickerPlantNMCETouchline.m_nStrikePrice = 
				f_stInfoFeedNMCETouchline.StrikePrice;

			f_objTickerPlantNMCETouchline.m_nTotalQtyTraded = 
				f_stInfoFeedNMCETouchline.TotalQtyTraded;

			f_objTickerPlantNMCETouchline.m_nTotalTradedValue = 
				f_stInfoFeedNMCETouchline.TotalTradedValue;	

/*---Copy OHLC Structure---*/
			f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nCloseRate = 
				f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.CloseRate;

			f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nHighRate = 
				f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.HighRate;

			f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nLowRate = 
				f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.LowRate;

			f_objTickerPlantNMCETouchline.m_objTickerPlantNMCEOHLC.m_nOpenRate = 
				f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.OpenRate;		

/*---Copy MarketType----*/
			f_objTickerPlantNMCETouchline.m_btMarketType = f_stInfoFeedNMCETouchline.MarketType;

/*---Copy Array Values---*/

			Buffer.BlockCopy(f_stInfoFeedNMCETouchline.Symbol,0,f_objTickerPlantNMCETouchline.m_btSymbol,0,
				21);

			// Each array copy uses a fixed byte count, so the source and destination arrays must
			// be at least that long or BlockCopy throws.
			Buffer.BlockCopy(f_stInfoFeedNMCETouchline.OptionType,0,f_objTickerPlantNMCETouchline.m_btOptionType,0,
				3);

			Buffer.BlockCopy(f_stInfoFeedNMCETouchline.PriceQuotationUnit,0,f_objTickerPlantNMCETouchline.m_btPriceQuotationUnit,0,
				11);

			// Symbol is copied a second time with the same arguments; the result is identical to
			// the first copy.
			Buffer.BlockCopy(f_stInfoFeedNMCETouchline.Symbol,0,f_objTickerPlantNMCETouchline.m_btSymbol,0,
				21);

			Buffer.BlockCopy(f_stInfoFeedNMCETouchline.TradingUnit,0,f_objTickerPlantNMCETouchline.m_btTradingUnit,0,
				11);

			return 0;
		}

		/// <summary>
		/// Thin wrapper that logs and returns -1 when AddOrUpdate fails.
		/// </summary>
		public short UpdateNMCEFAOTouchlineInfo(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{	
			//Call AddOrUpdate method to update level NMCE FAO TouchlineInfo HashTable.
			if(-1 == AddOrUpdateNMCEFAOTouchlineInfo(f_objTickerPlantNMCETouchline))
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs","UpdateNMCEFAOTouchlineInfo()",
					"AddOrUpdateNMCEFAOTouchlineInfo() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Cleans every bucket before clearing the outer table so no inner table keeps its entries;
		/// a non-detail value would throw on the cast.
		/// </summary>
		public short CleanUp()
		{
			CNMCEFAOTouchlineDetail l_NMCEFAOTouchlineDetail ;
			
			foreach(object item in m_objNMCEFAOTouchlineInfoHashtable.Values)
			{
				l_NMCEFAOTouchlineDetail = ((CNMCEFAOTouchlineDetail)(item));
				l_NMCEFAOTouchlineDetail.CleanUp();
			}
			
			m_objNMCEFAOTouchlineInfoHashtable.Clear();		
			return 0;
		}
	}
}
