using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_NCDEX
{
	/// <summary>
	/// Summary description for:  NCDEXOpenInterestDetail Class
	/// </summary>
	public class CNCDEXOpenInterestDetail
	{
		/// <summary>
		/// Maps a contract key to a CNCDEXOpenInterest wrapper that keeps its own copy of the data.
		/// </summary>
		private Hashtable m_objNCDEXOpenInterestDetailHashTable = new Hashtable();		

		/// <summary>
		/// Function Name : AddOrUpdateNCDEXOpenInterestDetail
		/// Parameters    : NCDEX Open Interest class object
		/// Return Value  : 0 on success and -1 on failure.
		/// Description   : This function will add or update NCDEX FAO open interest Hashtable.
		/// Creation Date : 30-Dec-2002
		/// </summary>
		public short AddOrUpdateNCDEXOpenInterestDetail(CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest)
		{
			string strKey = "";

			// Segment 9 and type 1 are fixed, and market type is not part of this key, unlike the
			// additional info key.
			if(-1==CreateKey(9, 1,
				f_objTickerPlantNCDEXOpenInterest.m_nFTCode ,f_objTickerPlantNCDEXOpenInterest.m_btInstrument,
				f_objTickerPlantNCDEXOpenInterest.m_nExpiryDate, f_objTickerPlantNCDEXOpenInterest.m_nStrikePrice ,
				f_objTickerPlantNCDEXOpenInterest.m_btOptionType ,f_objTickerPlantNCDEXOpenInterest.m_btSymbol, ref strKey))
			{
				CErrorLog.WriteLog("NCDEXOpenInterestInfo.cs"," AddOrUpdateNCDEXOpenInterestDetail()",
					" CreateKey() Failed.",10);

				return -1;
			}
			
			CNCDEXOpenInterest objNCDEXOpenInterest;

			// An existing entry is updated in place, so references obtained earlier see the new
			// values.
			if (1 == IsKeyExist(strKey))
			{
				// key already exist then update
				objNCDEXOpenInterest = (CNCDEXOpenInterest)m_objNCDEXOpenInterestDetailHashTable[strKey];
				if(null!=objNCDEXOpenInterest)
				{
					objNCDEXOpenInterest.UpdateNCDEXOpenInterest(f_objTickerPlantNCDEXOpenInterest);
				}
			}
			else
			{
				//key not exist then add
				objNCDEXOpenInterest = new CNCDEXOpenInterest();
				// A freshly constructed object is never null, so the add always runs.
				if(null!= objNCDEXOpenInterest)
				{
					objNCDEXOpenInterest.UpdateNCDEXOpenInterest(f_objTickerPlantNCDEXOpenInterest);
					m_objNCDEXOpenInterestDetailHashTable.Add(strKey, objNCDEXOpenInterest);
				}
			}
			return 0;
		}

		/// <summary>
		/// Function Name : CreateKey
		/// Parameters    : 
		/// Return Value  : 0 on success and -1 on failure.
		/// Description   : This function will create the key for a particular record.
		///					i.e. the combination of the FT code, instrument type ,expirydate , strike price 
		///						 ,option type and symbol
		/// Creation Date : 30-Dec-2002
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,
			int f_nFTCode, byte[] f_btInstrument,
			int f_nExpiryDate,int f_nStrikePrice,
			byte[] f_btOptionType, byte[] f_btSymbol, 
			ref string f_strNCDEXOpenInterestScripKey)
		{
			// Layout is segment|type|FTCode|instrument|expiry|strike|optiontype|symbol, eight
			// fields with no market type.
			f_strNCDEXOpenInterestScripKey = (f_nSegmentId).ToString() + '|' + (f_nInstrumentType).ToString() + '|'  + 
				(f_nFTCode).ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' 
				+ (f_nExpiryDate).ToString() + '|' + (f_nStrikePrice).ToString() + '|' + 
				CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' + 
				CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);

			return 0;
		}

		/// <summary>
		/// Function Name : IsKeyExist
		/// Parameters    : NCDEXOpenInterestDetailKey
		/// Return Value  : 0 on failure, 1 on success
		/// Description   : This function will check whether a key is already existing or not
		/// Creation Date : 12-Feb-2003.
		/// </summary>
		private short IsKeyExist(string f_strNCDEXOpenInterestKey)
		{
			if (false == m_objNCDEXOpenInterestDetailHashTable.ContainsKey(f_strNCDEXOpenInterestKey))
				return 0;			// not exist.

			return 1;			// already exist.
		}
		
		/// <summary>
		/// Function Name : CleanUp
		/// Parameters    : 
		/// Return Value  : 0 on success and -1 on failure.
		/// Description   : This function will clear the Hashtable which will contain the Open Interest Details
		/// Creation Date : 30-Dec-2002.
		/// </summary>
		public short CleanUp()
		{
			m_objNCDEXOpenInterestDetailHashTable.Clear();
			return 0;
		}

		/// <summary>
		/// Function Name : GetNCDEXOpenInterestDetail
		/// Parameters    : 
		/// Return Value  : 0 on success and -1 on failure.
		/// Description   : This function will return NCDEX FAO open interest detail.
		/// Creation Date : 30-Dec-2002.
		/// </summary>
		public short GetNCDEXOpenInterestDetail(int f_nFTCode, byte[] f_btInstrument,
			int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType,
			byte[] f_btSymbol, CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest)
		{
			string strKey = "";

			// This instance is replaced by the lookup; the market type argument is not used in
			// building the key.
			CNCDEXOpenInterest objNCDEXOpenInterest = new CNCDEXOpenInterest();

			if(-1==CreateKey(9, 1,
				f_nFTCode ,f_btInstrument,
				f_nExpiryDate, f_nStrikePrice ,
				f_btOptiontype , f_btSymbol, ref strKey))
			{
				CErrorLog.WriteLog("NCDEXOpenInterestInfo.cs"," GetNCDEXOpenInterestDetail()",
					" CreateKey() Failed.",7);

				return -1;
			}			

			if (1 == IsKeyExist(strKey))
			{
				objNCDEXOpenInterest = (CNCDEXOpenInterest)m_objNCDEXOpenInterestDetailHashTable[strKey];
				if( null != objNCDEXOpenInterest)
				{
					//Get Open Interest object from the Hashtable
					if(-1 == objNCDEXOpenInterest.GetNCDEXOpenInterest(f_objTickerPlantNCDEXOpenInterest))
						return -1;
				}
			}
			else 
				return -1;

			return 0;
		}

		/// <summary>
		/// Function Name : UpdateNCDEXOpenInterestDetail
		/// Parameters    : CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest
		/// Return Value  : 0 on success & -1 on failure.
		/// Description   : This function will update NCDEX open interest detail.
		/// Creation Date : 30-Dec-2002.
		/// </summary>
		public short UpdateNCDEXOpenInterestDetail(CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest)
		{
			//update Hashtable
			if(-1 == AddOrUpdateNCDEXOpenInterestDetail(f_objTickerPlantNCDEXOpenInterest))
				CErrorLog.WriteLog("NCDEXOpenInterestInfo.cs","UpdateNCDEXOpenInterestDetail()",
					"AddOrUpdateNCDEXOpenInterestDetail() Failed",7);

			return 0;
		}

		/// <summary>
		/// Function Name : DeleteNCDEXOpenInterestDetail
		/// Parameters    : FT Code, Instrument, Expirydate, Strike Price, optiontype and symbol
		/// Return Value  : 0 on success and -1 on failure.
		/// Description   : This function will delete NCDEX open interest detail from the Hashtable.
		/// Creation Date : 30-Dec-2002.
		/// </summary>
		public short DeleteNCDEXOpenInterestDetail(int f_nFTCode, byte[] f_btInstrument, 
			int f_nExpiryDate, int f_nStrikePrice, 
			byte[] f_btOptiontype, byte[] f_btSymbol)
		{
			string strKey = "";

			if(-1==CreateKey(9, 1,
				f_nFTCode ,f_btInstrument,
				f_nExpiryDate, f_nStrikePrice ,
				f_btOptiontype , f_btSymbol, ref strKey))
			{
				CErrorLog.WriteLog("NCDEXOpenInterestInfo.cs"," DeleteNCDEXOpenInterestDetail()",
					" CreateKey() Failed.",7);

				return -1;
			}
		
			// Removing a missing key returns -1.
			if(0 == IsKeyExist(strKey))
				return -1;

			//delete the record
			m_objNCDEXOpenInterestDetailHashTable.Remove(strKey);
			return 0;
		}

		/// <summary>
		/// Number of contracts currently holding open interest.
		/// </summary>
		public int GetDetailHashCount()
		{
			return m_objNCDEXOpenInterestDetailHashTable.Count;
		}


	}

}
