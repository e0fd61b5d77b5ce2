/*
 * Keeps the latest market picture for each BSE-INX contract in a Hashtable keyed by a pipe-joined
 * string of contract fields. Updates go through UpdateBSEINXMarketPictureDetail, which builds the
 * key from the detail inside the incoming info and either refreshes the stored
 * CBSEINXMarketPicture or adds a new one. Lookups and deletes rebuild the same key from separate
 * field values passed by the caller. Every key starts with segment 64 and INFOFEED_BSE_INX_INST,
 * so a lookup matches an update only when all the remaining fields agree exactly. Methods report 0
 * on success and -1 on failure instead of throwing.
 */
namespace TickerPlant_BSEINX
{
	#region ClassStart

	using System;
	using System.Collections;
	using System.Data.SqlClient;
	using TickerPlant_Common;

	/// <summary>
	/// Each table value is a CBSEINXMarketPicture wrapper that owns its own info object and is
	/// filled through CopyFrom, so the caller's info object is never stored in the table itself.
	/// </summary>
	public class CBSEINXMarketPictureDetail
	{
		#region Variables

		/// <summary>
		/// Hash Table storing the Pairs of CBSEINXMarketPicture
		/// </summary>
		private Hashtable m_objBSEINXMarketPictureDetailHashtable = new Hashtable();

		#endregion

		#region Private Methods

		/// <summary>
		/// Add or Update BSEINXMarketPicture Detail 
		/// </summary>
		/// <param name="f_objTickerPlantBSEINXMarketPictureInfo"></param>
		/// <returns></returns>
		private short AddOrUpdateBSEINXMarketPictureDetail(CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
		{
			string l_strBSEINXMarketPictureDetailKey = "";
			CBSEINXMarketPicture l_objBSEINXMarketPicture;

			// The key is taken from the detail nested in the info object, so that detail must be
			// non-null. The fixed 64 and INFOFEED_BSE_INX_INST must match the values used by the
			// get and delete paths, or stored entries could never be found again.
			if( -1 == CreateKey(64,
				(Int32)CBSEINXConstants.InfoFeedBSEINXInstrumentTypes.INFOFEED_BSE_INX_INST,
				f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo,
				f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode,
				f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol,
				f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode,
				f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName,
				f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate,
				f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice,
				f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType,
				ref l_strBSEINXMarketPictureDetailKey) )
			{
				CErrorLog.WriteLog(CBSEINXConstants.TERMINAL_FILE_NAME_BSE_INX_MARKET_PICTURE_INFO, "AddOrUpdateBSEINXMarketPictureDetail()", "CreateKey() Failed.",(short)42);
				return -1;
			}

			// An existing entry is refreshed in place, keeping the same wrapper in the table.
			// Checking first also keeps Hashtable.Add below from throwing on a duplicate key.
			if( 1 == IsKeyExist(l_strBSEINXMarketPictureDetailKey) )
			{
				l_objBSEINXMarketPicture = (CBSEINXMarketPicture)m_objBSEINXMarketPictureDetailHashtable[l_strBSEINXMarketPictureDetailKey];//Get Object from BSEINXMarketPictureDetailHashtable

				if( null != l_objBSEINXMarketPicture )
				{
					l_objBSEINXMarketPicture.UpdateBSEINXMarketPicture(f_objTickerPlantBSEINXMarketPictureInfo);
				}
			}
			else
			{
				l_objBSEINXMarketPicture = new CBSEINXMarketPicture();

				if( null != l_objBSEINXMarketPicture )
				{
					l_objBSEINXMarketPicture.UpdateBSEINXMarketPicture(f_objTickerPlantBSEINXMarketPictureInfo);
					m_objBSEINXMarketPictureDetailHashtable.Add(l_strBSEINXMarketPictureDetailKey,l_objBSEINXMarketPicture);
				}
			}
			// Returns 0 for both the add case and the update case.
			return 0;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Create BSEINXMarketPicture Key 
		/// </summary>
		/// <param name="f_nSegmentId"></param> 
		/// <param name="f_nInstrumentType"></param> 
		/// <param name="f_nContractTokenNo"></param> 
		/// <param name="f_nAssetCode"></param> 
		/// <param name="f_btAssetSymbol"></param> 
		/// <param name="f_nFTCode"></param> 
		/// <param name="f_btInstrumentName"></param> 
		/// <param name="f_nExpiryDate"></param> 
		/// <param name="f_nStrikePrice"></param> 
		/// <param name="f_btOptionType"></param> 
		/// <param name="l_strBSEINXMarketPictureDetailKey"></param>
		/// <returns></returns> 
		public static short CreateKey(Int32 f_nSegmentId,Int32 f_nInstrumentType,Int32 f_nContractTokenNo,Int32 f_nAssetCode,byte[] f_btAssetSymbol,Int32 f_nFTCode,byte[] f_btInstrumentName,Int32 f_nExpiryDate,Int32 f_nStrikePrice,byte[] f_btOptionType, ref string l_strBSEINXMarketPictureDetailKey)
		{
                // Fields are joined with '|' in a fixed order that differs from the parameter
                // order: FTCode comes before the asset symbol. For example, with token 1001, asset
                // code 5, FTCode 7, expiry 0 and strike 0, the key reads
                // 64|1|1001|5|7|symbol|name|0|0|option. The three text parts are the byte arrays
                // after RemoveTrailingNullChar. The method returns 0 in every case.
                l_strBSEINXMarketPictureDetailKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + 
				f_nContractTokenNo.ToString() + '|' + 
				f_nAssetCode.ToString() + '|' +
				f_nFTCode.ToString() + '|' + 
				CCommonFunctions.RemoveTrailingNullChar(f_btAssetSymbol) + '|' + 
				CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentName) + '|' + 
				f_nExpiryDate.ToString() + '|' + 
				f_nStrikePrice.ToString() + '|' + 
				CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
		
			return 0;
		}

		/// <summary>
		/// Is Key Exist in BSE_INXMarketPicture Detail Hashtable
		/// </summary>
		/// <param name="f_strBSEINXMarketPictureKey"></param>     
		/// <returns></returns>
		private short IsKeyExist(string f_strBSEINXMarketPictureKey)
		{
			// Returns 1 when the key is present and 0 otherwise; callers compare against these
			// exact values.
			if(false == m_objBSEINXMarketPictureDetailHashtable.ContainsKey(f_strBSEINXMarketPictureKey))
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Get BSEINXMarketPicture Detail 
		/// </summary>
		/// <param name="f_nContractTokenNo"></param>   
		/// <param name="f_nAssetCode"></param>   
		/// <param name="f_nFTCode"></param>   
		/// <param name="f_btInstrumentName"></param>   
		/// <param name="f_nExpiryDate"></param>   
		/// <param name="f_btOptionType"></param>   
		/// <param name="f_nStrikePrice"></param>   
		/// <param name="f_objTickerPlantBSEINXMarketPictureInfo"></param>    
		/// <returns></returns>
		public short GetBSEINXMarketPictureDetail(Int32 f_nContractTokenNo,Int32 f_nAssetCode,byte[] f_btAssetSymbol,Int32 f_nFTCode,byte[] f_btInstrumentName,Int32 f_nExpiryDate,Int32 f_nStrikePrice,byte[] f_btOptionType, CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
		{
			string l_strBSEINXMarketPictureDetailKey = "";
			CBSEINXMarketPicture l_objBSEINXMarketPicture=new CBSEINXMarketPicture();

			// Rebuilds the key from the separate field values, which must equal those in the
			// stored detail, text fields included, for the lookup to match.
			if (-1 == CreateKey(64,
				(Int32)CBSEINXConstants.InfoFeedBSEINXInstrumentTypes.INFOFEED_BSE_INX_INST,
				f_nContractTokenNo,
				f_nAssetCode,
				f_btAssetSymbol,
				f_nFTCode,
				f_btInstrumentName,
				f_nExpiryDate,
				f_nStrikePrice,
				f_btOptionType, 
				ref l_strBSEINXMarketPictureDetailKey) )
			{
				CErrorLog.WriteLog(CBSEINXConstants.TERMINAL_FILE_NAME_BSE_INX_MARKET_PICTURE_INFO, "GetBSEINXMarketPictureDetail()", "CreateKey() Failed.",(short)42);
				return -1;
			}

			// A missing key returns -1 and leaves the caller's info object as it was, so callers
			// must check the result before reading it.
			if( 1 == IsKeyExist(l_strBSEINXMarketPictureDetailKey) )
			{
				l_objBSEINXMarketPicture = (CBSEINXMarketPicture)m_objBSEINXMarketPictureDetailHashtable[l_strBSEINXMarketPictureDetailKey];//Get Object from BSEINXMarketPictureDetailHashtable

				if( null != l_objBSEINXMarketPicture )
				{
					if( -1 == l_objBSEINXMarketPicture.GetBSEINXMarketPicture(f_objTickerPlantBSEINXMarketPictureInfo) )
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
		/// Update BSEINXMarketPicture Detail 
		/// </summary>
		/// <param name="f_objTickerPlantBSEINXMarketPictureInfo"></param>    
		/// <returns></returns>
		public short UpdateBSEINXMarketPictureDetail(CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
		{
			//1.UpdateBSEINXMarketPicture Detail
			if( -1 == AddOrUpdateBSEINXMarketPictureDetail(f_objTickerPlantBSEINXMarketPictureInfo) )
			{
				// The helper already logs when key creation fails, so that failure writes two log
				// entries, one from each method.
				CErrorLog.WriteLog(CBSEINXConstants.TERMINAL_FILE_NAME_BSE_INX_MARKET_PICTURE_INFO, "UpdateBSEINXMarketPictureDetail()", "AddOrUpdateBSEINXMarketPictureDetail() Failed.",(short)42);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Delete BSEINXMarketPicture Detail 
		/// </summary>
		/// <param name="f_nContractTokenNo"></param>   
		/// <param name="f_nAssetCode"></param>   
		/// <param name="f_btAssetSymbol"></param>   
		/// <param name="f_nFTCode"></param>   
		/// <param name="f_btInstrumentName"></param>   
		/// <param name="f_nExpiryDate"></param>   
		/// <param name="f_nStrikePrice"></param>   
		/// <param name="f_btOptionType"></param>   
		/// <returns></returns>
		public short DeleteBSEINXMarketPictureDetail(Int32 f_nContractTokenNo,Int32 f_nAssetCode,byte[] f_btAssetSymbol,Int32 f_nFTCode,byte[] f_btInstrumentName,Int32 f_nExpiryDate,Int32 f_nStrikePrice,byte[] f_btOptionType)
		{
			string l_strBSEINXMarketPictureDetailKey="";

			if ( -1 == CreateKey(64,
				(Int32)CBSEINXConstants.InfoFeedBSEINXInstrumentTypes.INFOFEED_BSE_INX_INST,
				f_nContractTokenNo,
				f_nAssetCode,
				f_btAssetSymbol,
				f_nFTCode,
				f_btInstrumentName,
				f_nExpiryDate,
				f_nStrikePrice,
				f_btOptionType, 
				ref l_strBSEINXMarketPictureDetailKey) )
			{
				CErrorLog.WriteLog(CBSEINXConstants.TERMINAL_FILE_NAME_BSE_INX_MARKET_PICTURE_INFO, "DeleteBSEINXMarketPictureDetail()", "CreateKey() Failed.",(short)42);
				return -1;
			}

			// Deleting a key that is not stored returns -1 here, whereas Hashtable.Remove on its
			// own would ignore the missing key without any signal.
			if( 0 == IsKeyExist(l_strBSEINXMarketPictureDetailKey) )
				return -1;

			m_objBSEINXMarketPictureDetailHashtable.Remove(l_strBSEINXMarketPictureDetailKey);
			return 0;
		}

		/// <summary>
		/// Clean up BSEINXMarketPicture Detail 
		/// </summary>
		/// <returns></returns>
		public short CleanUp()
		{
			// Removes every entry at once; later gets return -1 until updates add contracts again.
			m_objBSEINXMarketPictureDetailHashtable.Clear();
			return 0;
		}

		/// <summary>
		/// Get Detail Hash Count
		/// </summary>
		/// <returns></returns>
		public int GetDetailHashCount()
		{
			// Counts distinct keys, that is, one per field combination stored since the last
			// CleanUp, less any deleted.
			return m_objBSEINXMarketPictureDetailHashtable.Count;
		}

		#endregion
	}
	#endregion ClassEnd
}
