/*
 * Keeps the latest NYMEX touchline snapshot for each instrument in memory and hands out copies on
 * request. CNYMEXFAOTouchlineDetail maps a composite string key built by CreateKey to a
 * CNYMEXFAOTouchline holder, and each holder owns its own CTickerPlantNYMEXTouchline instance that
 * is filled through CopyFrom. Updates insert or overwrite by key, reads copy the stored snapshot
 * into an object the caller supplies, and deletes remove by the same key. Public short-returning
 * methods return 0 on success and -1 on a failure such as a missing key.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using TickerPlant_Common;

namespace TickerPlant_NYMEX
{
	/// <summary>
	/// This class has one clas object to store
	/// the detailed NYMEX Touchline. and its
	/// set and get methods.
	/// </summary>
	public class CNYMEXFAOTouchline
	{
		#region Private variable.
		/// <summary>
		/// The holder's own snapshot. It is created once in the constructor and then overwritten in
		/// place by each update.
		/// </summary>
		private CTickerPlantNYMEXTouchline m_objTickerPlantNYMEXTouchline ;
		#endregion

		#region Constructor.
		public CNYMEXFAOTouchline()
		{
			m_objTickerPlantNYMEXTouchline = new CTickerPlantNYMEXTouchline();
		}
		#endregion
		#region Method to update the object detail.
		/// <summary>
		/// Copies the incoming touchline into the held instance through CopyFrom. The caller's
		/// object reference itself is not kept.
		/// </summary>
		public void UpdateNYMEXFAOTouchline(CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
		{
			m_objTickerPlantNYMEXTouchline.CopyFrom(f_objTickerPlantNYMEXTouchline);
		}
		#endregion
		#region Method to get the detail.
		/// <summary>
		/// Fills the caller-supplied object from the held snapshot and returns 0.
		/// </summary>
		public short GetNYMEXFAOTouchline(CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
		{
			f_objTickerPlantNYMEXTouchline.CopyFrom(m_objTickerPlantNYMEXTouchline);
			return(0);
		}
		#endregion

	}

	/// <summary>
	/// This class contains the hashtable wich stores the object 
	/// of CNYMEXFAOTouchline class. 
	/// </summary>
	public class CNYMEXFAOTouchlineDetail
	{
		#region Private variable.
		/// <summary>
		/// This hastable contain the CNYMEXFAOTouchline class object.
		/// </summary>
		private Hashtable m_objNYMEXFAOTouchlineDetailHashtable = new Hashtable();
		#endregion
		#region Private add or update method.
		/// <summary>
		/// Insert-or-overwrite: if a holder already exists for this FTCode and exchange symbol it
		/// is refreshed, otherwise a new holder is created and added. Each key therefore maps to at
		/// most one entry, and the existence check keeps Hashtable.Add from throwing on a duplicate
		/// key.
		/// </summary>
		private short AddOrUpdateNYMEXFAOTouchlineDetail(CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
		{
			string strNYMEXFAOTouchlineKey = "";
			// Segment 8 and instrument type 1 are fixed here and in the lookup and delete methods.
			// The same FTCode and symbol therefore always rebuild the same key.
			if(CNYMEXFAOTouchlineDetail.CreateKey(8 , 1, 
				                                  f_objTickerPlantNYMEXTouchline.m_nFTCode, f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol, 
				                                  ref strNYMEXFAOTouchlineKey) == -1)
			{
				CErrorLog.WriteLog("NYMEXTouchlineInfo.cs"," AddOrUpdateNYMEXFAOTouchlineDetail()",
					                                       "CreateKey() Failed.", 9);
				return (-1);
			}
			CNYMEXFAOTouchline objNYMEXFAOTouchline;
			if(IsKeyExist(strNYMEXFAOTouchlineKey) == 1)
			{
				objNYMEXFAOTouchline = (CNYMEXFAOTouchline)m_objNYMEXFAOTouchlineDetailHashtable[strNYMEXFAOTouchlineKey];
				if(objNYMEXFAOTouchline != null)
				{
					objNYMEXFAOTouchline.UpdateNYMEXFAOTouchline(f_objTickerPlantNYMEXTouchline);
				}
			}
			else
			{
				objNYMEXFAOTouchline = new CNYMEXFAOTouchline();
				if(objNYMEXFAOTouchline != null)
				{
						objNYMEXFAOTouchline.UpdateNYMEXFAOTouchline(f_objTickerPlantNYMEXTouchline);
						m_objNYMEXFAOTouchlineDetailHashtable.Add(strNYMEXFAOTouchlineKey,objNYMEXFAOTouchline);
				}
			}
			return(0);
		}
		#endregion
		#region Public create key method.
		/// <summary>
		/// Joins the four parts with '|' separators. For example, segment 8, instrument 1 and
		/// FTCode 42 give "8|1|42|" followed by the symbol text returned by
		/// CCommonFunctions.RemoveTrailingNullChar. The separators keep neighbouring numbers apart,
		/// so parts 1 and 23 ("1|23") stay distinct from 12 and 3 ("12|3").
		/// </summary>
		public static short CreateKey(	int f_nSegmentId , int f_nInstrumentType ,
			int f_nFTCode,		 byte[] f_btExchangeSymbol,
			ref string f_strNYMEXFAOScripKey)
		{

			//consturct a specific key, and return it to calling function.
			f_strNYMEXFAOScripKey = f_nSegmentId.ToString() + '|' +
				f_nInstrumentType.ToString() + '|' +
				f_nFTCode.ToString()+ '|' +
				CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol) ;
			return(0);
		}
		#endregion
		#region Private method to check key.
		/// <summary>
		/// Returns 1 when the key is present and 0 otherwise, matching the comparisons its callers
		/// make.
		/// </summary>
		private short IsKeyExist(string f_strNYMEXFAOTouchlineKey)
		{
			if(m_objNYMEXFAOTouchlineDetailHashtable.ContainsKey(f_strNYMEXFAOTouchlineKey) == false)
			{
				return(0);
			}
			return(1);
		}
		#endregion
		#region Public method to clear the hash.
		/// <summary>
		/// Empties the whole table. Later lookups and deletes return -1 until updates add entries
		/// again.
		/// </summary>
		public short CleanUp()
		{
			m_objNYMEXFAOTouchlineDetailHashtable.Clear();
			return(0);
		}
		#endregion
		#region Get Method.
		/// <summary>
		/// Rebuilds the key from the FTCode and symbol, then copies the stored snapshot into the
		/// supplied object. When no entry has this key, it returns -1 and leaves that object
		/// untouched.
		/// </summary>
		public short GetNYMEXFAOTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol,
			CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
		{
			string strNYMEXFAOTouchlineKey = "";
			CNYMEXFAOTouchline objNYMEXFAOTouchline = new CNYMEXFAOTouchline();

			if(CNYMEXFAOTouchlineDetail.CreateKey(8 , 1, 
				                                  f_nFTCode, f_btExchangeSymbol, ref strNYMEXFAOTouchlineKey) == -1)
			{
				CErrorLog.WriteLog("NYMEXTouchlineInfo.cs"," GetNYMEXFAOTouchlineDetail()",
					                                       "CreateKey() Failed.", 9);
				return (-1);
			}

			if(IsKeyExist(strNYMEXFAOTouchlineKey) == 1)
			{
				objNYMEXFAOTouchline = (CNYMEXFAOTouchline)m_objNYMEXFAOTouchlineDetailHashtable[strNYMEXFAOTouchlineKey];
				if(objNYMEXFAOTouchline !=null)
				{
					if(objNYMEXFAOTouchline.GetNYMEXFAOTouchline(f_objTickerPlantNYMEXTouchline) == -1)
					{
						return(-1);
					}
				}
			}
			else
				return(-1);

			return(0);
		}
		#endregion
		#region Update Method.
		/// <summary>
		/// Public entry point for incoming touchlines. It logs and returns -1 if the
		/// insert-or-overwrite step fails, otherwise it returns 0.
		/// </summary>
		public short UpdateNYMEXFAOTouchlineDetail(CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
		{

			if(AddOrUpdateNYMEXFAOTouchlineDetail(f_objTickerPlantNYMEXTouchline) == -1)
			{
				CErrorLog.WriteLog("NYMEXTouchlineInfo.cs"," UpdateNYMEXFAOTouchlineDetail()",
					                                       "AddOrUpdateNYMEXFAOTouchlineDetail() Failed.", 
					                                         9);
				return (-1);
			}
			return(0);
		}
		#endregion
		#region Delete Method
		/// <summary>
		/// Removes the entry for this FTCode and symbol. A missing key yields -1, so callers can
		/// tell a delete that found nothing from a real removal.
		/// </summary>
		public short DeleteNYMEXFAOTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			string strNYMEXFAOTouchlineKey = "";
			if(CNYMEXFAOTouchlineDetail.CreateKey(8 , 1, 
				                                  f_nFTCode, f_btExchangeSymbol, ref strNYMEXFAOTouchlineKey) == -1)
			{
				CErrorLog.WriteLog("NYMEXTouchlineInfo.cs"," DeleteNYMEXFAOTouchlineDetail()",
					                                       "CreateKey() Failed.", 9);
				return (-1);
			}
			if(IsKeyExist(strNYMEXFAOTouchlineKey) == 0)
			{
				return(-1);
			}
			m_objNYMEXFAOTouchlineDetailHashtable.Remove(strNYMEXFAOTouchlineKey);
			return(0);
		}
		#endregion
		#region Get total numbers of detail in the hashtable.
		/// <summary>
		/// Number of distinct keys currently stored, one for each FTCode and trimmed symbol pair.
		/// </summary>
		public int GetDetailHashCount()
		{
			return(m_objNYMEXFAOTouchlineDetailHashtable.Count);
		}
		#endregion
	}
}
