using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NMCE
{
	/// <summary>
	/// Summary description for CNMCESpotTouchlineInfo.
	/// </summary>
	public class CNMCESpotTouchlineInfo
	{
		/// <summary>
		/// Outer spot table keyed by segment|SPOT type|FTCode, each mapping to a
		/// CNMCESpotTouchlineDetail bucket.
		/// </summary>
		private Hashtable m_objNMCESpotTouchlineInfoHashtable;
		public CNMCESpotTouchlineInfo()
		{
			m_objNMCESpotTouchlineInfoHashtable = new Hashtable();
		}

		/// <summary>
		/// Routes the record into the bucket for its FTCode, creating the bucket on first sight;
		/// returns -1 only when key creation fails.
		/// </summary>
		public short AddOrUpdateNMCESpotTouchlineInfo(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{		
			string l_strNMCESpotTouchlineInfoKey = "";

			// CreateKey always returns 0, so the failure branch below is not reached.
			if(CreateKey((int)CCommonConstants.SEGMENT_ID.NMCE,
				(int)CCommonConstants.INSTRUMENT_TYPE_AGRI.SPOT,f_objTickerPlantNMCETouchline.m_nFTCode,
				ref l_strNMCESpotTouchlineInfoKey) == -1)
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs"," DeleteNMCESpotTouchlineDetail()",
					"CreateKey() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}

			CNMCESpotTouchlineDetail l_objNMCESpotTouchlineDetail;

			//Checking whether key exist in NMCE Spot TouchlineInfo Hashtable.
			if((int)CCommonConstants.RESULT.EXIST == IsKeyExist(l_strNMCESpotTouchlineInfoKey)) 
			{
				//If NMCE Spot TouchlineInfo already contain specified l_strNMCESpotTouchlineInfoKey 
				//then go for update existing record of NMCE Spot TouchlineInfo HashTable.

				//Get Existing NMCESpotTouchlineInfo record.
				l_objNMCESpotTouchlineDetail =(CNMCESpotTouchlineDetail)
					m_objNMCESpotTouchlineInfoHashtable[l_strNMCESpotTouchlineInfoKey];

				//Call update Detail method to update existing Detail details.
				if(l_objNMCESpotTouchlineDetail != null)
				{
					// The inner update's result is ignored, so this still returns 0 if the inner
					// update fails.
					l_objNMCESpotTouchlineDetail.UpdateNMCESpotTouchlineDetail(f_objTickerPlantNMCETouchline);
				}              
			} 
			else
			{	
				//If NMCE Spot TouchlineInfo HashTable NOT contain specified NMCESpotTouchlineInfoKey 
				//then go for craete new record of NMCE Spot TouchlineInfo HashTable.

				//Create CNMCESpotTouchlineDetail object.
				l_objNMCESpotTouchlineDetail = new CNMCESpotTouchlineDetail();

				//Update all Detail detail.
				if(l_objNMCESpotTouchlineDetail != null)
				{
					//Call update Detail.
					l_objNMCESpotTouchlineDetail.UpdateNMCESpotTouchlineDetail(f_objTickerPlantNMCETouchline);

					//Add new Detail detail in Detail HashTable.
					m_objNMCESpotTouchlineInfoHashtable.Add(l_strNMCESpotTouchlineInfoKey,l_objNMCESpotTouchlineDetail);					                   
				}
			}

			return 0;
		}

		/// <summary>
		/// Same three-part key form as the FAO table but with the SPOT instrument type, so spot and
		/// FAO keys for one FTCode differ.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,
			int f_nInstrumentType,int f_nFTCode,
			ref string f_strNMCESpotTouchlineKey)
		{
			f_strNMCESpotTouchlineKey = f_nSegmentId.ToString() + '|' 
				+ f_nInstrumentType.ToString() + '|' + 
				f_nFTCode.ToString();
			return 0;
		}

		private short IsKeyExist(string f_strNMCESpotTouchlineKey)
		{
			//If NMCE Spot TouchlineInfo already contain specified key 
			if(true == m_objNMCESpotTouchlineInfoHashtable.ContainsKey(f_strNMCESpotTouchlineKey))
			{
				//Return EXIST to notify key exist.
				return (int)CCommonConstants.RESULT.EXIST;			
			}
			else
			{
				//Return NOT_EXIST to notify key not exist.
				return (int)CCommonConstants.RESULT.NOT_EXIST;
			}
		}

		/// <summary>
		/// Fills the caller's object from the matching spot snapshot; the inner lookup keys on the
		/// caller's object fields, not on these arguments alone.
		/// </summary>
		public short GetNMCESpotTouchlineInfo(int f_nFTCode,int f_nInstrumentIdentifier,CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			//NMCE Spot TouchlineInfoKey for NMCE Spot TouchlineInfo Hashtable.
			string l_strNMCESpotTouchlineInfoKey = "";

			//NMCE Spot Touchline Detail object.
			CNMCESpotTouchlineDetail l_objNMCESpotTouchline = new CNMCESpotTouchlineDetail();

			if(CreateKey((int)CCommonConstants.SEGMENT_ID.NMCE,
				(int)CCommonConstants.INSTRUMENT_TYPE_AGRI.SPOT,
				f_nFTCode,ref l_strNMCESpotTouchlineInfoKey) == -1)
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs"," GetNMCESpotTouchlineInfo()",
					"CreateKey() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}

			//Checking whether key exist in NMCE Spot TouchlineInfo Hashtable.
			if((int)CCommonConstants.RESULT.EXIST == IsKeyExist(l_strNMCESpotTouchlineInfoKey))
			{
				//If NMCE Spot TouchlineInfo contain record for that specified FTCode then get the record.
				l_objNMCESpotTouchline = (CNMCESpotTouchlineDetail)
					m_objNMCESpotTouchlineInfoHashtable[l_strNMCESpotTouchlineInfoKey];
				
				// A null entry under a present key falls through to return 0.
				if(l_objNMCESpotTouchline != null)
				{
					//Get touchline detail.
					if(-1 == l_objNMCESpotTouchline.GetNMCESpotTouchlineDetail(f_nFTCode,
						f_nInstrumentIdentifier,f_objTickerPlantNMCETouchline))
					{
						return -1;
					}                                      
				}
			}
			else
			{
				//If NMCE Spot TouchlineInfo not contain record of specified FTCode.
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Deletes one spot snapshot and removes its FTCode bucket once the bucket holds no
		/// entries.
		/// </summary>
		public short DeleteNMCESpotTouchlineInfo(int f_nFTCode,int f_nInstrumentIdentifier,int f_nIdentifierOfTheUnderlying,
			byte[] f_btSymbol,int f_nContractExpiry,int f_nStrikePrice,byte[] f_btOptionType,byte f_btMarketType)
		{
			//NMCE Spot TouchlineInfoKey for NMCE Spot TouchlineInfo Hashtable.
			string l_strNMCESpotTouchlineInfoKey = "";

			if(CreateKey((int)CCommonConstants.SEGMENT_ID.NMCE,
				(int)CCommonConstants.INSTRUMENT_TYPE_AGRI.SPOT,
				f_nFTCode,ref l_strNMCESpotTouchlineInfoKey) == -1)
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs"," DeleteNMCESpotTouchlineInfo()",
					"CreateKey() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}

			//Checking whether key exist in NMCE Spot TouchlineInfo Hashtable.
			if(IsKeyExist(l_strNMCESpotTouchlineInfoKey) == (int)CCommonConstants.RESULT.EXIST)
			{
				//If key found, get the detail for that key.
				CNMCESpotTouchlineDetail l_objNMCESpotTouchlineDetail = (CNMCESpotTouchlineDetail)
					m_objNMCESpotTouchlineInfoHashtable[l_strNMCESpotTouchlineInfoKey];
				
				// The outer key is removed only after a successful inner delete leaves zero
				// entries; a failed inner delete keeps the bucket and returns -1.
				if(l_objNMCESpotTouchlineDetail != null)
				{
					//Delete record from Detail hashtable.
					if( -1 == l_objNMCESpotTouchlineDetail.DeleteNMCESpotTouchlineDetail(
						f_nFTCode,
						f_nInstrumentIdentifier,
						f_nIdentifierOfTheUnderlying,
						f_btSymbol,
						f_nContractExpiry,
						f_nStrikePrice,
						f_btOptionType,
						f_btMarketType))
					{
						return -1;
					}
					else
					{
						//If no record of Detail detail found for that FTCode remove key from  Hashtable
						if(l_objNMCESpotTouchlineDetail.GetDetailHashCount() == 0)
						{
							//No record left in Detail, remove the key from Hashtable.
							m_objNMCESpotTouchlineInfoHashtable.Remove(l_strNMCESpotTouchlineInfoKey);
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
		/// Same field-by-field conversion as the FAO version, but stamps message code 2 on the
		/// header.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNMCETouchline f_stInfoFeedNMCETouchline,
			CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 
				f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.InstrumentType;

			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = 
				f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.MsgCategory;

			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 2;

			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = 
				f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.MsgLength;

			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 
				f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.MsgTimeStamp;

			f_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 
				f_stInfoFeedNMCETouchline.InfoFeedMsgHeader.SegmentId;

			// MsgVersion is copied only when present; BlockCopy needs both arrays at least 11
			// bytes long.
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

			// Fixed byte counts mean every destination array must be at least as long as the count
			// copied.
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

		public short UpdateNMCESpotTouchlineInfo(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{	
			//Call AddOrUpdate method to update level NMCE Spot TouchlineInfo HashTable.
			if(-1 == AddOrUpdateNMCESpotTouchlineInfo(f_objTickerPlantNMCETouchline))
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs","UpdateNMCESpotTouchlineInfo()",
					"AddOrUpdateNMCESpotTouchlineInfo() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Clears each bucket's snapshots before clearing the outer table; a non-detail value would
		/// throw on the cast.
		/// </summary>
		public short CleanUpNMCESpot()
		{
			CNMCESpotTouchlineDetail l_objNMCESpotTouchlineDetail=null;
			foreach(object item in m_objNMCESpotTouchlineInfoHashtable.Values)
			{
				l_objNMCESpotTouchlineDetail = ((CNMCESpotTouchlineDetail)(item));
				l_objNMCESpotTouchlineDetail.CleanUp();
			}
			m_objNMCESpotTouchlineInfoHashtable.Clear();		
			return 0;
		}
	}
}
