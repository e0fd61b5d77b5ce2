/*
 * Keeps an in-memory table of MCXSE IRD touchline records, keyed by a pipe-joined string of the
 * contract's identifying fields. UpdateMCXSEIRDScripDetail stores the first tick seen for a
 * contract and updates that stored object on later ticks. GetMCXSEIRDTouchlineDetail copies a
 * stored record into a caller's object, DeleteMCXSEIRDTouchlineDetail removes one, and CleanUp
 * empties the table. Every method rebuilds the key with CreateKey, so writes, reads and deletes
 * must pass the same field values to reach the same entry. Results are 0 for success and -1 for
 * failure.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
	/// <summary>
	/// Summary description for MCXSEIRDTouchlineDetail.
	/// </summary>
	public class CMCXSEIRDTouchlineDetail
	{
		  public CMCXSEIRDTouchlineDetail()
		  {
		  }

		/// <summary>
		/// Maps each key built by CreateKey to the single CMCXSEIRDTouchline object holding that
		/// contract's data.
		/// </summary>
		Hashtable m_objMCXSEIRDTouchlineDetailHashtable = new Hashtable();	

		public short UpdateMCXSEIRDScripDetail(CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
		{
			// Logs the failure and passes -1 up when the add-or-update step reports -1; otherwise
			// reports 0.
			if(-1 == AddOrUpdateMCXSEIRDScripDetail(f_objTickerPlantMCXSEIRDTouchline))
			{
				CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " UpdateMCXSEIRDScripDetail()", "AddOrUpdateMCXSEIRDScripDetail() Failed.", 17);
				return -1;
			}

			return 0;
		}

		private short AddOrUpdateMCXSEIRDScripDetail(CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
		{		  	
	  
			string	strKey			= "";

			// Segment 34 and instrument type 2 are passed as fixed values here and in the get and
			// delete paths, so every key in this table starts with "34|2|".
			if(-1 == CreateKey(34, 2, f_objTickerPlantMCXSEIRDTouchline.m_nFTCode, f_objTickerPlantMCXSEIRDTouchline.m_nIdentifierOfTheUnderlying, f_objTickerPlantMCXSEIRDTouchline.m_btMCXSEOptionType, f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEContractExpiry, f_objTickerPlantMCXSEIRDTouchline.m_nMCXSEStrikePrice, ref strKey))
			{	
				CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " AddOrUpdateMCXSEIRDScripDetail()", "CreateKey() Failed.", 17);
				return -1;
			}
			
			CMCXSEIRDTouchline		objMCXSEIRDTouchline;	

			// chk if the Key exist in the Hastable or not
			if(1 == IsKeyExist(strKey))
			{										
				// An existing entry is updated in place rather than replaced, so any other holder
				// of this object sees the new values.
				objMCXSEIRDTouchline			= (CMCXSEIRDTouchline) m_objMCXSEIRDTouchlineDetailHashtable[strKey];
				if(objMCXSEIRDTouchline != null)
				{
					objMCXSEIRDTouchline.UpdateMCXSEIRDTouchline(f_objTickerPlantMCXSEIRDTouchline);						
				}
			}
			else		// key does not exist
			{			
				// A contract seen for the first time is filled from the tick before it is added,
				// so the table does not gain an unfilled record.
				objMCXSEIRDTouchline			= new CMCXSEIRDTouchline();
				if(objMCXSEIRDTouchline != null)
				{
					// update the touchline detail
					objMCXSEIRDTouchline.UpdateMCXSEIRDTouchline(f_objTickerPlantMCXSEIRDTouchline);			
			  
					// store this updated touchline detail into the Hashtable
					m_objMCXSEIRDTouchlineDetailHashtable.Add(strKey, objMCXSEIRDTouchline);			
				}
			}
			return 0;
		}

		/// <summary>
		/// Fields are joined in a fixed order with "|". For example, FT code 5, underlying 7,
		/// expiry 100 and strike 2500 give "34|2|5|7|X|100|2500", where X is the text
		/// RemoveTrailingNullChar returns for the option-type bytes.
		/// </summary>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice, ref string f_strMCXSEIRDTouchlineKey)
		{			
			f_strMCXSEIRDTouchlineKey = f_nSegmentId + "|"
										+ f_nInstrumentType + "|" 
										+ f_nFTCode + "|" 
										+ f_nIdentifierOfTheUnderlying + "|" 
										+ CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + "|" 
										+ f_nExpiryDate + "|" 
										+ f_nStrikePrice;
			return 0;
		}

		private short IsKeyExist(string f_strKey)
		{			
			// Returns 1 or 0 rather than a bool, and callers compare against those two values.
			if(m_objMCXSEIRDTouchlineDetailHashtable.ContainsKey(f_strKey))
			{				
				return 1;
			}					
			else
			{		
				return 0;
			}
		}

		public short GetMCXSEIRDTouchlineDetail(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType, int f_nContractExpiry, int f_nStrikePrice, CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
		{
			string	strKey				= "";
			CMCXSEIRDTouchline objMCXSEIRDTouchline		 = new CMCXSEIRDTouchline();

			if(-1 == CreateKey(34, 2, f_nFTCode, f_nUnderlyingUniqueIdentifier, f_btOptionType, f_nContractExpiry, f_nStrikePrice, ref strKey))
			{
				CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", "GetMCXSEIRDTouchlineDetail()", "CreateKey() Failed.", 6);
				return -1;
			}

			if(1 == IsKeyExist(strKey))
			{		
				// key exist in the Hastable
				objMCXSEIRDTouchline = (CMCXSEIRDTouchline) m_objMCXSEIRDTouchlineDetailHashtable[strKey];
				if(objMCXSEIRDTouchline != null)
				{
					if(-1 == objMCXSEIRDTouchline.GetMCXSEIRDTouchline(f_objTickerPlantMCXSEIRDTouchline))
					{						
						return -1;
					}
				}
			}					
			else
			{		
				// key does not exist
				return -1;
			}		
					
			return 0;
		}			
		
		/// <summary>
		/// Returns -1 for a key that is not present, so a second delete of the same contract
		/// reports failure.
		/// </summary>
		public short DeleteMCXSEIRDTouchlineDetail(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType, int f_nContractExpiry, int f_nStrikePrice)
		{					
			string		strKey	= "";
	  
			if(-1 == CreateKey(34, 2, f_nFTCode, f_nUnderlyingUniqueIdentifier, f_btOptionType, f_nContractExpiry, f_nStrikePrice, ref strKey))
			{
				CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", "DeleteMCXSEIRDTouchlineDetail()", "CreateKey() Failed.", 17);
				return -1;
			}
	 
			// chk if the Key exist in the Hastable or not
			if(0 == IsKeyExist(strKey))
			{
				// deleting of non existing key
				return -1;
			}
			else
			{
				m_objMCXSEIRDTouchlineDetailHashtable.Remove(strKey);
				return 0;
			}	
		}											

		/// <summary>
		/// Counts distinct keys, which means one per contract stored.
		/// </summary>
		public int GetHashCount()
		{
			return m_objMCXSEIRDTouchlineDetailHashtable.Count;
		}
		
		/// <summary>
		/// Removes all entries from the table; objects already handed out are left as they are.
		/// </summary>
		public short CleanUp()
		{
						
			this.m_objMCXSEIRDTouchlineDetailHashtable.Clear();
			return 0;
		}
	}
}
