using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NMCE
{
	/// <summary>
	/// Summary description for CNMCESpotTouchlineDetail.
	/// </summary>
	public class CNMCESpotTouchlineDetail
	{
		/// <summary>
		/// Inner table keyed by every identifying field of a spot contract, each mapping to one
		/// CNMCESpotTouchline snapshot.
		/// </summary>
		private Hashtable m_objNMCESpotTouchlineDetailHashtable;
		public CNMCESpotTouchlineDetail()
		{
			m_objNMCESpotTouchlineDetailHashtable = new Hashtable();
		}

		/// <summary>
		/// Adds or refreshes one spot snapshot under its full key; returns -1 only when key
		/// creation fails.
		/// </summary>
		private short AddOrUpdateNMCESpotTouchlineDetail(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{		
			string l_strNMCESpotTouchlineDetailKey = "";

			// The key is built from the record's own fields, so the caller must set them before
			// the update.
			if(CreateKey((int)CCommonConstants.SEGMENT_ID.NMCE,(int)CCommonConstants.INSTRUMENT_TYPE_AGRI.SPOT,
				f_objTickerPlantNMCETouchline.m_nFTCode,f_objTickerPlantNMCETouchline.m_nInstrumentIdentifier,
				f_objTickerPlantNMCETouchline.m_nIdentifierOfTheUnderlying,f_objTickerPlantNMCETouchline.m_btSymbol,
				f_objTickerPlantNMCETouchline.m_nContractExpiry,f_objTickerPlantNMCETouchline.m_nStrikePrice,
				f_objTickerPlantNMCETouchline.m_btOptionType,f_objTickerPlantNMCETouchline.m_btMarketType,
				ref l_strNMCESpotTouchlineDetailKey) == -1)
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs"," AddOrUpdateNMCEFAOTouchlineDetail()",
					"CreateKey() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}

			CNMCESpotTouchline l_objNMCETouchlineDetail;

			//Checking whether key exist in NMCE Spot TouchlineDetail Hashtable.
			if((int)CCommonConstants.RESULT.EXIST == IsKeyExist(l_strNMCESpotTouchlineDetailKey)) 
			{
				//If NMCE Spot TouchlineDetail already contain specified NMCESpotTouchlineDetailKey 
				//then go for update existing record of NMCE Spot TouchlineDetail HashTable.

				//Get Existing NMCESpotTouchline record.
				l_objNMCETouchlineDetail =(CNMCESpotTouchline)
					m_objNMCESpotTouchlineDetailHashtable[l_strNMCESpotTouchlineDetailKey];

				//Call update Detail method to update existing Detail details.
				if(l_objNMCETouchlineDetail != null)
				{
					// An existing snapshot is overwritten in place rather than replaced in the
					// table.
					l_objNMCETouchlineDetail.UpdateNMCESpotTouchline(f_objTickerPlantNMCETouchline);
				}              
			} 
			else
			{	
				//If NMCE Spot TouchlineDetail HashTable NOT contain specified NMCESpotTouchlineDetailKey 
				//then go for craete new record of NMCE Spot TouchlineDetail HashTable.

				//Create CNMCESpotTouchline object.
				l_objNMCETouchlineDetail = new CNMCESpotTouchline();

				//Update all Detail detail.
				if(l_objNMCETouchlineDetail != null)
				{
					//Call update Detail.
					l_objNMCETouchlineDetail.UpdateNMCESpotTouchline(f_objTickerPlantNMCETouchline);

					//Add new Detail detail in Detail HashTable.
					m_objNMCESpotTouchlineDetailHashtable.Add(l_strNMCESpotTouchlineDetailKey,
													          l_objNMCETouchlineDetail);
				}
			}

			return 0;
		}

		/// <summary>
		/// Joins ten fields with '|', trimming trailing nulls from the byte fields so padded feed
		/// buffers map to the same key; for example segment 5, type 2, FTCode 10, identifier 7,
		/// underlying 3, symbol "ABC", expiry 0, strike 0, an empty option type and market type
		/// gives "5|2|10|7|3|ABC|0|0||" followed by the market type text.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,int f_nInstrumentIdentifier,
			int f_nIdentifierOfUnderLyings,Byte []l_btSymbol,int f_nContractExpiry,int f_nStrikePrice,byte []f_btOptionType,
			byte f_btMarketType,ref string f_strNMCESpotScripKey)
		{		
			f_strNMCESpotScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + 
									f_nFTCode.ToString() + '|' + f_nInstrumentIdentifier.ToString() + '|' +
									f_nIdentifierOfUnderLyings.ToString() + '|' + 
									CCommonFunctions.RemoveTrailingNullChar(l_btSymbol) + '|' + 
									f_nContractExpiry.ToString() + '|'+ f_nStrikePrice.ToString() + '|' + 
									CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' + 
									CCommonFunctions.RemoveTrailingNullChar(f_btMarketType);
			// Always returns 0, so callers' -1 checks never trigger.
			return 0;
		}

		/// <summary>
		/// Returns RESULT.EXIST or RESULT.NOT_EXIST as an int code.
		/// </summary>
		private short IsKeyExist(string f_strNMCESpotTouchlineKey)
		{
			//If NMCE Spot TouchlineDetail already contain specified key 
			if(true == m_objNMCESpotTouchlineDetailHashtable.ContainsKey(f_strNMCESpotTouchlineKey))
			{
				//Return '1' to notify key exist.
				return (int)CCommonConstants.RESULT.EXIST;			
			}
			else
			{
				//Return '0' to notify key not exist.
				return (int)CCommonConstants.RESULT.NOT_EXIST;
			}
		}

		/// <summary>
		/// Clears every spot snapshot held by this bucket.
		/// </summary>
		public short CleanUp()
		{
			m_objNMCESpotTouchlineDetailHashtable.Clear();
			return 0;
		}

		/// <summary>
		/// The key comes from the fields already set on the caller's object, not from the FTCode
		/// and identifier arguments, so those fields must be filled before the call.
		/// </summary>
		public short GetNMCESpotTouchlineDetail(int f_nFTCode,int f_nInstrumentIdentifier,CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			//NMCE Spot TouchlineInfoKey for NMCE Spot TouchlineDetail Hashtable.
			string l_strNMCESpotTouchlineInfoKey = "";

			//NMCE Spot Touchline object.
			CNMCESpotTouchline l_objNMCETouchlineDetail = new CNMCESpotTouchline();

			if(CreateKey((int)CCommonConstants.SEGMENT_ID.NMCE,(int)CCommonConstants.INSTRUMENT_TYPE_AGRI.SPOT,
				f_objTickerPlantNMCETouchline.m_nFTCode,f_objTickerPlantNMCETouchline.m_nInstrumentIdentifier,
				f_objTickerPlantNMCETouchline.m_nIdentifierOfTheUnderlying,f_objTickerPlantNMCETouchline.m_btSymbol,
				f_objTickerPlantNMCETouchline.m_nContractExpiry,f_objTickerPlantNMCETouchline.m_nStrikePrice,
				f_objTickerPlantNMCETouchline.m_btOptionType,f_objTickerPlantNMCETouchline.m_btMarketType,
				ref l_strNMCESpotTouchlineInfoKey) == -1)
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs"," GetNMCESpotTouchlineDetail()",
					"CreateKey() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}

			//Checking whether key exist in NMCE Spot TouchlineDetail Hashtable.
			if((int)CCommonConstants.RESULT.EXIST == IsKeyExist(l_strNMCESpotTouchlineInfoKey))
			{
				//If NMCE Spot TouchlineDetail contain record for that specified NMCESpotTouchlineInfoKey then get the record.
				l_objNMCETouchlineDetail = (CNMCESpotTouchline)
					m_objNMCESpotTouchlineDetailHashtable[l_strNMCESpotTouchlineInfoKey];
				
				// A null entry under a present key returns 0 without filling the caller's object.
				if(l_objNMCETouchlineDetail != null)
				{
					//Get touchline detail.
					if(-1 == l_objNMCETouchlineDetail.GetNMCESpotTouchline(f_objTickerPlantNMCETouchline))
					{
						return -1;
					}                                      
				}
			}
			else
			{
				//If NMCE Spot TouchlineDetail not contain record of specified key.
				return -1;
			}

			return 0;
		}

		public short UpdateNMCESpotTouchlineDetail(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{	
			//Call AddOrUpdate method to update level NMCESpotTouchlineDetail HashTable.
			if(-1 == AddOrUpdateNMCESpotTouchlineDetail(f_objTickerPlantNMCETouchline))
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs"," UpdateNMCESpotTouchlineDetail()",
					"AddOrUpdateNMCESpotTouchlineDetail() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Removes one snapshot by full key; returns -1 when the key is absent.
		/// </summary>
		public short DeleteNMCESpotTouchlineDetail(int f_nFTCode,int f_nInstrumentIdentifier,int f_nIdentifierOfTheUnderlying,
			byte[] f_btSymbol,int f_nContractExpiry,int f_nStrikePrice,byte[] f_btOptionType,byte f_btMarketType)
		{
			//NMCE Spot TouchlineInfoKey for NMCE Spot TouchlineDetail Hashtable.
			string l_strNMCESpotTouchlineInfoKey = "";

			if(CreateKey((int)CCommonConstants.SEGMENT_ID.NMCE,(int)CCommonConstants.INSTRUMENT_TYPE_AGRI.SPOT,
				f_nFTCode,f_nInstrumentIdentifier,f_nIdentifierOfTheUnderlying,f_btSymbol,f_nContractExpiry,
				f_nStrikePrice,f_btOptionType,f_btMarketType,ref l_strNMCESpotTouchlineInfoKey) == -1)
			{
				CErrorLog.WriteLog("NMCETouchlineInfo.cs"," DeleteNMCESpotTouchlineDetail()",
					"CreateKey() Failed.",(short)CErrorLog.LOG_TYPE.ERROR_LOG); 
				return -1;
			}

			//Checking whether key exist in NMCE Spot TouchlineDetail Hashtable.
			if(IsKeyExist(l_strNMCESpotTouchlineInfoKey) == (int)CCommonConstants.RESULT.EXIST)
			{
				//Delete record from Detail hashtable.
				m_objNMCESpotTouchlineDetailHashtable.Remove(l_strNMCESpotTouchlineInfoKey);
			}
			else
			{
				//record not found for specified key
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Used by the outer table to decide when an FTCode bucket is empty and can be removed.
		/// </summary>
		public int GetDetailHashCount()
		{
			return m_objNMCESpotTouchlineDetailHashtable.Count;
		}
	}
}
