/*
 * Keeps the latest open-interest record per contract in a two-level table. CBSEINXOpenInterestInfo
 * turns a broadcast struct into a CTickerPlantBSEINXOpenInterestInfo with ConvertStructToClass,
 * then files it in an outer Hashtable whose values are CBSEINXOpenInterestDetail objects. Each of
 * those holds an inner Hashtable whose values are CBSEINXOpenInterest wrappers, and each wrapper
 * keeps one record of its own. Both levels build pipe-separated string keys from the contract
 * fields, and reads and deletes walk the outer lookup and then the inner one. Records move in and
 * out through CopyFrom on the wrapper's private record, and that object is never handed to
 * callers.
 */
namespace TickerPlant_BSEINX
{
using System;
using System.Collections;
using TickerPlant_Common;
    
	/// <summary>
	/// Wraps one record; the constructor allocates it once and every later update overwrites it
	/// through CopyFrom.
	/// </summary>
	public class CBSEINXOpenInterest
	{
		CTickerPlantBSEINXOpenInterestInfo m_objTickerPlantBSEINXOpenInterestInfo;

		public CBSEINXOpenInterest()
		{
			m_objTickerPlantBSEINXOpenInterestInfo = new CTickerPlantBSEINXOpenInterestInfo();
		}

		public void UpdateBSEINXOpenInterest(CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{
			m_objTickerPlantBSEINXOpenInterestInfo.CopyFrom(f_objTickerPlantBSEINXOpenInterestInfo);
		}

		/// <summary>
		/// Fills the caller's object from the stored record and always returns 0.
		/// </summary>
		public short GetBSEINXOpenInterest(CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{
			f_objTickerPlantBSEINXOpenInterestInfo.CopyFrom(m_objTickerPlantBSEINXOpenInterestInfo);
			return 0;
		}	
	}
}

namespace TickerPlant_BSEINX
{
using System;
using System.Collections;
using TickerPlant_Common;
    
	/// <summary>
	/// Maps inner keys to CBSEINXOpenInterest wrappers; one instance sits under each outer key.
	/// </summary>
	public class CBSEINXOpenInterestDetail
	{
		private Hashtable m_objBSEINXOpenInterestDetailHashTable = new Hashtable();

		public short AddOrUpdateBSEINXOpenInterestDetail(CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{
			string strKey = "";
			CBSEINXOpenInterest objIndicesInfo;
			// The inner key always uses segment 64 and instrument type 1, whatever the record's
			// header says, so Get and Delete called with the same contract fields build the same
			// key.
			if(-1 == CreateKey(64,1,f_objTickerPlantBSEINXOpenInterestInfo.m_nFTCode,f_objTickerPlantBSEINXOpenInterestInfo.m_nAssetCode,f_objTickerPlantBSEINXOpenInterestInfo.m_btOptionType,f_objTickerPlantBSEINXOpenInterestInfo.m_btInstrumentName,f_objTickerPlantBSEINXOpenInterestInfo.m_btAssetSymbol,f_objTickerPlantBSEINXOpenInterestInfo.m_nExpiryDate,f_objTickerPlantBSEINXOpenInterestInfo.m_nStrikePrice,ref strKey))
			{
				CErrorLog.WriteLog("BSEINXOpenInterestInfo.cs"," AddOrUpdateBSEINXOpenInterestDetail()"," CreateKey() Failed.",CErrorTypes.eServerErrorFatal);
				return -1;
			}
			// An existing entry is overwritten in place; if the stored value is null it is left
			// alone and the call still returns 0.
			if(1 ==  IsKeyExist(strKey))
			{	
				objIndicesInfo = (CBSEINXOpenInterest)m_objBSEINXOpenInterestDetailHashTable[strKey];
				if(null != objIndicesInfo)
				{
					objIndicesInfo.UpdateBSEINXOpenInterest(f_objTickerPlantBSEINXOpenInterestInfo);
				}
			}		
			else
			{
				objIndicesInfo = new CBSEINXOpenInterest();
				if(null != objIndicesInfo)
				{
					objIndicesInfo.UpdateBSEINXOpenInterest(f_objTickerPlantBSEINXOpenInterestInfo);
					// Hashtable.Add throws on a duplicate key, and the IsKeyExist check above
					// keeps this branch to new keys.
					m_objBSEINXOpenInterestDetailHashTable.Add(strKey,objIndicesInfo);
				}
			}	
			return 0;
		}

		/// <summary>
		/// Joins the fields with '|' in the order segment, instrument type, FTCode, asset token,
		/// instrument name, symbol, expiry, strike, option type, turning each byte array into text
		/// with CCommonFunctions.RemoveTrailingNullChar; the option type goes last although it is
		/// the fifth parameter. For FTCode 5, asset 12, instrument ABC, symbol XYZ, expiry 900,
		/// strike 1500 and option PE, if the helper yields those texts, the key is
		/// 64|1|5|12|ABC|XYZ|900|1500|PE. It always returns 0.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,short f_nInstrumentType,int f_nFTCode,int f_nAssetToken,byte[] f_btOptionType,byte[] f_btInstrumentType,byte[] f_btSymbol,int f_nExpiryDate,int f_nStrikePrice,ref string f_strBSEINXOpenInterestScripKey)
		{
			f_strBSEINXOpenInterestScripKey = 
				f_nSegmentId.ToString()        + 
				'|'     +
				f_nInstrumentType.ToString()   +
				'|'     +
				f_nFTCode.ToString()           +  
				'|'     + 
				f_nAssetToken.ToString() 	  +
				'|'     +
				/*//btInstrumentType convert to String*/
				CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentType) +
				'|'     +
				/*//btSymbol convert to String*/
				CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) +
				'|'     +
				f_nExpiryDate.ToString() 	  +
				'|'     +
				f_nStrikePrice.ToString() 	  +
				'|'     +
				/*//btOptionType convert to String*/
				CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) ;

			return 0;
		}
	
		/// <summary>
		/// Returns 1 when the key is present and 0 otherwise, matching the 1 and 0 checks in the
		/// callers.
		/// </summary>
		private short IsKeyExist(string f_strBSEINXOpenInterestKey)
		{	
			if(!m_objBSEINXOpenInterestDetailHashTable.ContainsKey(f_strBSEINXOpenInterestKey))
				return 0;
			return 1;
		}	

		/// <summary>
		/// Empties only this inner table; the wrappers are dropped with it.
		/// </summary>
		public short CleanUp()
		{
			m_objBSEINXOpenInterestDetailHashTable.Clear();
			return 0;
		}

		/// <summary>
		/// Returns -1 when the key is missing and leaves the caller's object untouched; otherwise
		/// copies the stored record into it and returns 0.
		/// </summary>
		public short GetBSEINXOpenInterestDetail(int f_nFTCode,int f_nAssetToken,byte[] f_btOptionType,byte[] f_btInstrumentType,byte[] f_btSymbol,int f_nExpiryDate,int f_nStrikePrice,CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{
			string strKey = "";
			CBSEINXOpenInterest objIndicesInfo = new CBSEINXOpenInterest();
			if(-1 == CreateKey(64,1,f_nFTCode,f_nAssetToken,f_btOptionType,f_btInstrumentType,f_btSymbol,f_nExpiryDate,f_nStrikePrice,ref strKey))
			{
				CErrorLog.WriteLog("BSEINXOpenInterestInfo.cs"," GetBCXFAOBSEINXOpenInterestDetail()"," CreateKey() Failed.",CErrorTypes.eServerErrorFatal);
				return -1;
			}
			if(1 == IsKeyExist(strKey))
			{	
				objIndicesInfo = (CBSEINXOpenInterest)m_objBSEINXOpenInterestDetailHashTable[strKey];				
				if(null != objIndicesInfo)
				{
					if(-1 == objIndicesInfo.GetBSEINXOpenInterest(f_objTickerPlantBSEINXOpenInterestInfo))
					{
						return -1;
					}
				}
			}		
			else
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Logs a failure from AddOrUpdateBSEINXOpenInterestDetail but returns 0 in every case, so
		/// the outer class sees no error from it.
		/// </summary>
		public short UpdateBSEINXOpenInterestDetail(CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{
			if(-1 == AddOrUpdateBSEINXOpenInterestDetail(f_objTickerPlantBSEINXOpenInterestInfo))
				CErrorLog.WriteLog("BSEINXOpenInterestInfo.cs","UpdateBSEINXOpenInterestDetail()","AddOrUpdateBSEINXOpenInterestDetail() Failed",CErrorTypes.eServerErrorFatal);
			return 0;
		}

		/// <summary>
		/// Returns -1 if the key is absent, otherwise removes it and returns 0; the outer class
		/// uses this result, then GetDetailHashCount, to decide whether to drop its own entry.
		/// </summary>
		public short DeleteBSEINXOpenInterestDetail(int f_nFTCode,int f_nAssetToken,byte[] f_btOptionType,byte[] f_btInstrumentType,byte[] f_btSymbol,int f_nExpiryDate,int f_nStrikePrice)
		{
			string strKey = "";
			if(-1 == CreateKey(64,1,f_nFTCode,f_nAssetToken,f_btOptionType,f_btInstrumentType,f_btSymbol,f_nExpiryDate,f_nStrikePrice,ref strKey))
			{
				CErrorLog.WriteLog("BSEINXOpenInterestInfo.cs"," DeleteBSEINXOpenInterestDetail()"," CreateKey() Failed.",CErrorTypes.eServerErrorFatal);
				return -1;
			}
			if(0 == IsKeyExist(strKey))
			{	
				return -1;
			}		
			else
			{
				m_objBSEINXOpenInterestDetailHashTable.Remove(strKey);
			}
			return 0;
		}

		public int GetDetailHashCount()
		{
			return m_objBSEINXOpenInterestDetailHashTable.Count;
		}
	}
}

namespace TickerPlant_BSEINX
{
using System;
using System.Collections;
using TickerPlant_Common;

	/// <summary>
	/// Outer table mapping outer keys to CBSEINXOpenInterestDetail instances, and the entry point
	/// for converting, storing, reading and deleting records.
	/// </summary>
	public class CBSEINXOpenInterestInfo
	{
		private Hashtable m_objBSEINXOpenInterestInfoHashTable = new Hashtable();

		/// <summary>
		/// Copies the broadcast struct field by field into the caller's record, setting the message
		/// code to 8 rather than taking it from the header.
		/// </summary>
		public short ConvertStructToClass(tagInfoFeedBSEINXOpenInterestBroadCastInfo f_stInfoFeedBSEINXOpenInterestBroadCastInfo,CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{
			f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType      =  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCategory			=  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode			   =  8;
			f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength			=  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp		   =  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId			=  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.InfoFeedMsgHeader.SegmentId;
			if(null != f_stInfoFeedBSEINXOpenInterestBroadCastInfo.InfoFeedMsgHeader.MsgVersion )
			{
				// Copies 12 bytes, so both the header's MsgVersion and m_btMsgVersion must hold at
				// least 12; when MsgVersion is null the target keeps its old bytes.
				Buffer.BlockCopy(f_stInfoFeedBSEINXOpenInterestBroadCastInfo.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
			}

			f_objTickerPlantBSEINXOpenInterestInfo.m_nFTCode              =  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.OpenInterestBroadCast.FTCode;
			f_objTickerPlantBSEINXOpenInterestInfo.m_nAssetCode           =  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.OpenInterestBroadCast.AssetCode;
			f_objTickerPlantBSEINXOpenInterestInfo.m_nContractTokenNo     =  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.OpenInterestBroadCast.ContractTokenNo;
			f_objTickerPlantBSEINXOpenInterestInfo.m_nExpiryDate          =  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.OpenInterestBroadCast.ExpiryDate;
			f_objTickerPlantBSEINXOpenInterestInfo.m_nOpenInterestValue   =  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.OpenInterestBroadCast.OpenInterestValue;
			f_objTickerPlantBSEINXOpenInterestInfo.m_nOpenInterestQty     =  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.OpenInterestBroadCast.OpenInterestQty;
			f_objTickerPlantBSEINXOpenInterestInfo.m_nOpenInterestChg     =  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.OpenInterestBroadCast.OpenInterestchg;		
			f_objTickerPlantBSEINXOpenInterestInfo.m_nStrikePrice		  =  f_stInfoFeedBSEINXOpenInterestBroadCastInfo.OpenInterestBroadCast.StrikePrice;

			// Fixed counts of 3, 13 and 7 bytes: the target arrays must already be allocated, and
			// Buffer.BlockCopy throws if a source or target is shorter than its count.
			Buffer.BlockCopy(f_stInfoFeedBSEINXOpenInterestBroadCastInfo.OpenInterestBroadCast.OptionType ,0,f_objTickerPlantBSEINXOpenInterestInfo.m_btOptionType   ,0,3);
			Buffer.BlockCopy(f_stInfoFeedBSEINXOpenInterestBroadCastInfo.OpenInterestBroadCast.AssetSymbol ,0,f_objTickerPlantBSEINXOpenInterestInfo.m_btAssetSymbol,0,13);
			Buffer.BlockCopy(f_stInfoFeedBSEINXOpenInterestBroadCastInfo.OpenInterestBroadCast.InstrumentName ,0,f_objTickerPlantBSEINXOpenInterestInfo.m_btInstrumentName,0,7);
			return 0;

		}

		public short AddOrUpdateBSEINXOpenInterestInfo(CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{
			string strKey = "";
			CBSEINXOpenInterestDetail objIndicesInfo;
			// Unlike Get and Delete, this key takes segment and instrument type from the message
			// header, so a record whose header is not segment 64, type 1 is stored under a key
			// those methods never build.
			if(-1 == CreateKey(f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,f_objTickerPlantBSEINXOpenInterestInfo.m_nFTCode,f_objTickerPlantBSEINXOpenInterestInfo.m_nAssetCode,f_objTickerPlantBSEINXOpenInterestInfo.m_btInstrumentName,f_objTickerPlantBSEINXOpenInterestInfo.m_btAssetSymbol,f_objTickerPlantBSEINXOpenInterestInfo.m_nExpiryDate,f_objTickerPlantBSEINXOpenInterestInfo.m_nStrikePrice,f_objTickerPlantBSEINXOpenInterestInfo.m_btOptionType,ref strKey))
			{
				CErrorLog.WriteLog("BSEINXOpenInterestInfo.cs"," AddOrUpdateBSEINXOpenInterestInfo()"," CreateKey() Failed.",CErrorTypes.eServerErrorFatal);
				return -1;
			}
			// The outer key contains every field of the inner key, so each
			// CBSEINXOpenInterestDetail here ends up holding at most one entry.
			if(1 ==  IsKeyExist(strKey))
			{	
				objIndicesInfo = (CBSEINXOpenInterestDetail)m_objBSEINXOpenInterestInfoHashTable[strKey];
				if(null != objIndicesInfo)
				{
					objIndicesInfo.UpdateBSEINXOpenInterestDetail(f_objTickerPlantBSEINXOpenInterestInfo);
				}
			}		
			else
			{
				objIndicesInfo = new CBSEINXOpenInterestDetail();
				if(null != objIndicesInfo)
				{
					objIndicesInfo.UpdateBSEINXOpenInterestDetail(f_objTickerPlantBSEINXOpenInterestInfo);
					m_objBSEINXOpenInterestInfoHashTable.Add(strKey,objIndicesInfo);
				}
			}	
			return 0;
		}

		/// <summary>
		/// Builds the same pipe layout as CBSEINXOpenInterestDetail.CreateKey but takes the option
		/// type as its ninth parameter and the instrument type as an int; it always returns 0.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,int f_nAssetToken,byte[] f_btInstrumentType,byte[] f_btSymbol,int f_nExpiryDate,int f_nStrikePrice,byte[] f_btOptionType,ref string f_strBSEINXOpenInterestInfoKey)
		{
			f_strBSEINXOpenInterestInfoKey = 
				f_nSegmentId.ToString()			+ 
				'|'     +
				f_nInstrumentType.ToString()   +
				'|'     +
				f_nFTCode.ToString()			+  
				'|'     + 
				f_nAssetToken.ToString()       +
				'|'     +
				/*//btInstrumentType convert to String*/
				CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentType) +
				'|'     +
				/*//btSymbol convert to String*/
				CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) +
				'|'     +
				f_nExpiryDate.ToString()       +
				'|'     +
				f_nStrikePrice.ToString()      +
				'|'     +
				/*//btOptionType convert to String*/
				CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) ;
			return 0;
		}
	
		private short IsKeyExist(string f_strBSEINXOpenInterestInfoKey)
		{	
			if(!m_objBSEINXOpenInterestInfoHashTable.ContainsKey(f_strBSEINXOpenInterestInfoKey))
				return 0;
			return 1;
		}	

		public short CleanUp()
		{
			m_objBSEINXOpenInterestInfoHashTable.Clear();
			return 0;
		}

		/// <summary>
		/// Both lookups must succeed: a missing outer key or a -1 from the inner Get yields -1, and
		/// on 0 the caller's object holds the stored record, except that a null outer value returns
		/// 0 without filling it.
		/// </summary>
		public short GetBSEINXOpenInterestInfo(int f_nFTCode,int f_nAssetToken,byte[] f_btOptionType,byte[] f_btInstrumentType,byte[] f_btSymbol,int f_nExpiryDate,int f_nStrikePrice,CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{
			string strKey = "";
			CBSEINXOpenInterestDetail objIndicesInfo = new CBSEINXOpenInterestDetail();			
			if(-1 == CreateKey(64,1,f_nFTCode,f_nAssetToken,f_btInstrumentType,f_btSymbol,f_nExpiryDate,f_nStrikePrice,f_btOptionType,ref strKey))
			{
				CErrorLog.WriteLog("BSEINXOpenInterestInfo.cs"," GetBSEINXOpenInterestInfo()"," CreateKey() Failed.",CErrorTypes.eServerErrorFatal);
				return -1;
			}
			if(1 == IsKeyExist(strKey))
			{	
				objIndicesInfo = (CBSEINXOpenInterestDetail)m_objBSEINXOpenInterestInfoHashTable[strKey];				
				if(null != objIndicesInfo)
				{
					if(-1 == objIndicesInfo.GetBSEINXOpenInterestDetail(f_nFTCode,f_nAssetToken,f_btOptionType,f_btInstrumentType,f_btSymbol,f_nExpiryDate,f_nStrikePrice,f_objTickerPlantBSEINXOpenInterestInfo))
					{
						return -1;
					}
				}
			}		
			else
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Logs and returns -1 when AddOrUpdateBSEINXOpenInterestInfo returns -1, else returns 0.
		/// </summary>
		public short UpdateBSEINXOpenInterestInfo(CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{
			if(-1 == AddOrUpdateBSEINXOpenInterestInfo(f_objTickerPlantBSEINXOpenInterestInfo))
			{
				CErrorLog.WriteLog("BSEINXOpenInterestInfo.cs","UpdateBSEINXOpenInterestInfo()","AddOrUpdateBSEINXOpenInterestInfo() Failed.",CErrorTypes.eServerErrorFatal);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// A missing outer key returns 0, while a missing inner key or a null stored value returns
		/// -1.
		/// </summary>
		public short DeleteBSEINXOpenInterestInfo(int f_nFTCode,int f_nAssetToken,byte[] f_btOptionType,byte[] f_btInstrumentType,byte[] f_btSymbol,int f_nExpiryDate,int f_nStrikePrice)
		{
			string strKey = "";
			CBSEINXOpenInterestDetail objIndicesInfo = new CBSEINXOpenInterestDetail();			
			if(-1 == CreateKey(64,1,f_nFTCode,f_nAssetToken,f_btInstrumentType,f_btSymbol,f_nExpiryDate,f_nStrikePrice,f_btOptionType,ref strKey))
			{
				CErrorLog.WriteLog("BSEINXOpenInterestInfo.cs","DeleteBSEINXOpenInterestInfo()","DeleteBSEINXOpenInterestInfo() Failed.",CErrorTypes.eServerErrorFatal);
				return -1;
			}
			if(1 == IsKeyExist(strKey))
			{	
				objIndicesInfo = (CBSEINXOpenInterestDetail)m_objBSEINXOpenInterestInfoHashTable[strKey];
				if(null != objIndicesInfo)
				{
					if(-1 == objIndicesInfo.DeleteBSEINXOpenInterestDetail(f_nFTCode,f_nAssetToken,f_btOptionType,f_btInstrumentType,f_btSymbol,f_nExpiryDate,f_nStrikePrice))
					{
						return -1;
					}
					// Drops the outer entry once its inner table is empty, so outer keys without
					// records are removed.
					if(0 == objIndicesInfo.GetDetailHashCount())
					{
						m_objBSEINXOpenInterestInfoHashTable.Remove(strKey);
					}
				}		
				else
				{
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Clears each inner table but keeps the outer entries, so a later
		/// GetBSEINXOpenInterestInfo finds the outer key and then gets -1 from the inner lookup;
		/// CleanUp instead clears the outer table itself.
		/// </summary>
		public short Cleanup()
		{
			CBSEINXOpenInterestDetail objIndicesInfo;
			IDictionaryEnumerator hashListEnum;
			hashListEnum = m_objBSEINXOpenInterestInfoHashTable.GetEnumerator();
			// The loop changes only the inner tables, never the outer Hashtable, so its enumerator
			// stays valid throughout.
			while(hashListEnum.MoveNext())
			{
				objIndicesInfo = (CBSEINXOpenInterestDetail)hashListEnum.Value;
				objIndicesInfo.CleanUp();
			}
			return 0;
		}
	}
}
