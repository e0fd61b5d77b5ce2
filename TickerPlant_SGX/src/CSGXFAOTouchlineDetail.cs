/*
 * Inner level of a two-level touchline cache. It maps a string key built from segment 45,
 * instrument type 1, the FT code and the exchange symbol to a CSGXFAOTouchline. Add-or-update, get
 * and delete all build that key through CreateKey, and report 0 for success and -1 for failure.
 * CSGXFAOTouchlineInfo keeps one of these per FT code and calls GetDetailHashCount to drop it once
 * it is empty.
 */
using TickerPlant_Common;

namespace TickerPlant_SGX
{
	public class CSGXFAOTouchlineDetail
	{
		/// <summary>
		/// Maps each key string to one CSGXFAOTouchline holder.
		/// </summary>
		private System.Collections.Hashtable	m_objSGXFAOTouchlineDetailHashtable				= new System.Collections.Hashtable();
		public CSGXFAOTouchlineDetail()
		{
		}

		// Insert or Update Record.
		private short AddOrUpdateSGXFAOTouchlineDetail(CTickerPlantSGXTouchline f_objTickerPlantSGXTouchline)
		{
			string	l_strHashTableKey	=	"" ;
			
			if(-1 == CreateKey(45, 1, f_objTickerPlantSGXTouchline.m_nFTCode, f_objTickerPlantSGXTouchline.m_btExchangeSymbol, ref l_strHashTableKey) )
			{
				CErrorLog.WriteLog("SGXTouchlineInfo.cs", " AddOrUpdateSGXFAOTouchlineDetail()",
					"CreateKey() Failed.", 29);
				return -1;
			}

			// An existing holder is updated in place, so the stored object stays the same. A new
			// key gets a fresh holder that is filled before it is added.
			if(1 == IsKeyExist(l_strHashTableKey))
			{
				CSGXFAOTouchline l_objSGXTouchline;
				l_objSGXTouchline	= (CSGXFAOTouchline)m_objSGXFAOTouchlineDetailHashtable[l_strHashTableKey];
	
				if(null != l_objSGXTouchline)
				{
					l_objSGXTouchline.UpdateSGXFAOTouchline(f_objTickerPlantSGXTouchline);
				}
			}
			else
			{
				CSGXFAOTouchline l_objSGXTouchline2;
				l_objSGXTouchline2	= new CSGXFAOTouchline();
	
				if(null != l_objSGXTouchline2)
				{
					l_objSGXTouchline2.UpdateSGXFAOTouchline(f_objTickerPlantSGXTouchline);
					m_objSGXFAOTouchlineDetailHashtable.Add(l_strHashTableKey, l_objSGXTouchline2);
				}
			}
			return 0;
		}

		// Key for the Hashtable, a string built from certain fields in the record.
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType,
			int f_nFTCode, byte[] f_btExchangeSymbol,
			ref string f_strSGXFAOScripKey)
		{
			// Each '|' is a char, but it joins as text because the left operand is already a
			// string. For example, FT code 1234 gives "45|1|1234|" followed by whatever
			// RemoveTrailingNullChar returns for the symbol bytes.
			f_strSGXFAOScripKey	=	   f_nSegmentId.ToString()	+ '|' +	f_nInstrumentType.ToString()				+ '|' 
										+ f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

			return 0;
		}

		// Check the existance of Hashtable Key.
		// Return Values :	0 - Key does not exists.
		//					1	- Key Exists.
		private short IsKeyExist(string f_strSGXFAOTouchlineKey)
		{
			if(!m_objSGXFAOTouchlineDetailHashtable.ContainsKey(f_strSGXFAOTouchlineKey))
				return 0;
			return 1;
		}

		// Cleanup all the objects.
		public short CleanUp()
		{
			m_objSGXFAOTouchlineDetailHashtable.Clear();
			return 0;
		}

		// Get Record.
		public short GetSGXFAOTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol,
			CTickerPlantSGXTouchline f_objTickerPlantSGXTouchline)
		{
			string					l_strHashTableKey		=	""	;
			CSGXFAOTouchline		l_objSGXTouchline;
			l_objSGXTouchline		= new CSGXFAOTouchline();	
			
			if(-1 == CreateKey(45, 1, f_nFTCode, f_btExchangeSymbol, ref l_strHashTableKey))
			{
				CErrorLog.WriteLog("SGXTouchlineInfo.cs",
					" GetSGXFAOTouchlineDetail()",
					"CreateKey() Failed.", 29);
				return -1;
			}

			// An unknown key returns -1 and leaves the caller's object unchanged.
			if(1 == IsKeyExist(l_strHashTableKey))
			{
				l_objSGXTouchline	= (CSGXFAOTouchline)m_objSGXFAOTouchlineDetailHashtable[l_strHashTableKey];
				if(null != l_objSGXTouchline)
				{
					if(-1 == l_objSGXTouchline.GetSGXFAOTouchline(f_objTickerPlantSGXTouchline))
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

		// Update Record
		public short UpdateSGXFAOTouchlineDetail(CTickerPlantSGXTouchline f_objTickerPlantSGXTouchline)
		{
			if(-1 == AddOrUpdateSGXFAOTouchlineDetail(f_objTickerPlantSGXTouchline))
			{
				CErrorLog.WriteLog("SGXTouchlineInfo.cs",
					" UpdateSGXFAOTouchlineDetail()",
					"AddOrUpdateSGXFAOTouchlineDetail() Failed.", 29);
				return -1;
			}
			return 0;
		}

		// Delete A Record
		public short DeleteSGXFAOTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			string					l_strHashTableKey		=	""	;
			
			if(-1 == CreateKey(45, 1,
				f_nFTCode, f_btExchangeSymbol, ref l_strHashTableKey))
			{
				CErrorLog.WriteLog("SGXTouchlineInfo.cs",
					" DeleteSGXFAOTouchlineDetail()",
					"CreateKey() Failed.", 29);
				return -1;
			}
			// Returns -1 for an unknown key, so CSGXFAOTouchlineInfo reports the failure and does
			// not check whether the bucket is empty.
			if(0 == IsKeyExist(l_strHashTableKey))
				return -1;

			m_objSGXFAOTouchlineDetailHashtable.Remove(l_strHashTableKey);

			return 0;
		}

		/// <summary>
		/// The outer table reads this count after a delete and removes the bucket when the count
		/// reaches 0.
		/// </summary>
		public int GetDetailHashCount()
		{
			return m_objSGXFAOTouchlineDetailHashtable.Count;
		}
	}
}
