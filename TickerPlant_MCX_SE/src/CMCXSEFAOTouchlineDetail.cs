/*
 * Keeps the latest touchline for each MCX SE futures-and-options contract in a Hashtable of
 * CMCXSEFAOTouchline entries, keyed by a string from CreateKey. UpdateMCXSEScripDetail adds or
 * overwrites the entry for an incoming touchline. GetMCXSETouchlineDetail copies a stored entry
 * into a caller object, and DeleteMCXSETouchlineDetail removes one. Add, get and delete all build
 * the key with the same fixed segment 34 and instrument type 1, so they agree on it. Methods
 * return 0 for success and -1 for failure.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
	public class CMCXSEFAOTouchlineDetail
	{
		#region Variable Declaration
		
		private Hashtable		m_objMCXSEFAOTouchlineDetailHashtable = new Hashtable();
	
		#endregion
		
		#region Public Function
		
		public Int16 UpdateMCXSEScripDetail(CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
		{
			if(AddOrUpdateMCXSEScripDetail(f_objTickerPlantMCXSETouchline) == -1)
			{
				// The add-or-update failure is logged here and passed up as -1.
				CErrorLog.WriteLog(@"MCXSE_TouchlineInfo.cs"," UpdateMCXSETouchline()","AddOrUpdateMCXFAOTouchline() Failed.", 17);
				return -1;
			}
			return 0;
		}
		#endregion
		
		#region Private Function

		private Int16 AddOrUpdateMCXSEScripDetail(CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
		{
			string l_strMCXSEFAOTouchlineKey = "";
			if( -1 == CreateKey(34, 1, f_objTickerPlantMCXSETouchline.m_nFTCode, f_objTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying, f_objTickerPlantMCXSETouchline.m_btMCXSEOptionType, f_objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry, f_objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice, ref l_strMCXSEFAOTouchlineKey))
			{
				CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs"," AddOrUpdateMCXSEScrip()","CreateKey() Failed.", 17);
				return -1;
			}
			
			// An existing key keeps its stored object, which is overwritten in place.
			if(1 == IsKeyExist(l_strMCXSEFAOTouchlineKey))
			{
				CMCXSEFAOTouchline l_objMCXSEFAOTouchline = (CMCXSEFAOTouchline)m_objMCXSEFAOTouchlineDetailHashtable[l_strMCXSEFAOTouchlineKey];
				if(null != l_objMCXSEFAOTouchline)
				{
					l_objMCXSEFAOTouchline.UpdateMCXSEFAOTouchline(f_objTickerPlantMCXSETouchline);
				}
			}
			else
			{
				// A new entry is filled before Add, so no empty entry is ever stored; Add would
				// throw on a duplicate key, which the IsKeyExist check above rules out.
				CMCXSEFAOTouchline l_objMCXSEFAOTouchline = new CMCXSEFAOTouchline();
				if(null != l_objMCXSEFAOTouchline)
				{
					l_objMCXSEFAOTouchline.UpdateMCXSEFAOTouchline(f_objTickerPlantMCXSETouchline);
					m_objMCXSEFAOTouchlineDetailHashtable.Add(l_strMCXSEFAOTouchlineKey,l_objMCXSEFAOTouchline);
				}
			}
			return 0;
		}
		/// <summary>
		/// Joins the fields with '|'; for example, FT code 5, underlying 200, option text CE (as
		/// returned by RemoveTrailingNullChar), expiry 1000 and strike 5000 give
		/// "34|1|5|200|CE|1000|5000".
		/// </summary>
		public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Int32 f_nIdentifierOfTheUnderlying, byte[] f_btOptionType, Int32 f_nExpiryDate, Int32 f_nStrikePrice, ref string f_strMCXSEFAOTouchlineKey)
		{
			f_strMCXSEFAOTouchlineKey = (f_nSegmentId).ToString() + '|' + (f_nInstrumentType).ToString() + '|' + (f_nFTCode).ToString() + '|' +(f_nIdentifierOfTheUnderlying).ToString()+ '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' + (f_nExpiryDate).ToString() + '|' + (f_nStrikePrice).ToString() ;
			return 0;
		}
		/// <summary>
		/// Returns 1 when the key is present and 0 when it is not.
		/// </summary>
		private Int16 IsKeyExist(string f_strKey)
		{
			if(false == m_objMCXSEFAOTouchlineDetailHashtable.ContainsKey(f_strKey))
			{
				return 0;
			}
			return 1;
		}
		public Int16 GetMCXSETouchlineDetail(Int32 f_nFTCode, Int32 f_nUnderlyingUniqueIdentifier,byte[] f_btOptionType, Int32 f_nContractExpiry, Int32 f_nStrikePrice, CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
		{
			string l_strMCXSEFAOTouchlineKey = "";
			// This fresh object is discarded once a stored entry is found.
			CMCXSEFAOTouchline l_objMCXSEFAOTouchline = new CMCXSEFAOTouchline();
			if( -1 == CreateKey(34, 1,f_nFTCode ,f_nUnderlyingUniqueIdentifier, f_btOptionType, f_nContractExpiry, f_nStrikePrice,ref l_strMCXSEFAOTouchlineKey))
			{
				CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs","GetMCXSETouchlineDetail()","CreateKey() Failed.", 6);
				return -1;
			}
			if(1 == IsKeyExist(l_strMCXSEFAOTouchlineKey))
			{
				l_objMCXSEFAOTouchline = (CMCXSEFAOTouchline)m_objMCXSEFAOTouchlineDetailHashtable[l_strMCXSEFAOTouchlineKey];
				if(null != l_objMCXSEFAOTouchline)
				{
					if(-1 == l_objMCXSEFAOTouchline.GetMCXSEFAOTouchline(f_objTickerPlantMCXSETouchline))
					{
						return -1;
					}
				}
				
			}
			else
			{
				// An unknown contract gives -1 and leaves the caller's object untouched.
				return -1;//key does not exist
			}
			return 0;
			
		}
		public Int16 DeleteMCXSETouchlineDetail(Int32 f_nFTCode, Int32 f_nUnderlyingUniqueIdentifier,byte[] f_btOptionType, Int32 f_nContractExpiry, Int32 f_nStrikePrice)
		{
			string l_strMCXSEFAOTouchlineKey = "";
			if( -1 == CreateKey(34, 1,f_nFTCode ,f_nUnderlyingUniqueIdentifier, f_btOptionType, f_nContractExpiry, f_nStrikePrice,ref l_strMCXSEFAOTouchlineKey))
			{
				CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs","DeleteMCXFAOTouchlineDetail()","CreateKey() Failed.", 17);
				return -1;
			}
			// Deleting a missing key returns -1 rather than succeeding silently.
			if(0 == IsKeyExist(l_strMCXSEFAOTouchlineKey))
			{
				return -1;//key does not exist
			}
			m_objMCXSEFAOTouchlineDetailHashtable.Remove(l_strMCXSEFAOTouchlineKey);
			return 0;
		}

		/// <summary>
		/// Number of contracts currently stored.
		/// </summary>
		public Int32 GetHashCount()
		{
			return m_objMCXSEFAOTouchlineDetailHashtable.Count;
		}

		/// <summary>
		/// Drops every stored entry; later gets return -1 until entries are added again.
		/// </summary>
		public Int16 CleanUp()
		{
			m_objMCXSEFAOTouchlineDetailHashtable.Clear();
			return 0;
		}

		#endregion
	}
}
