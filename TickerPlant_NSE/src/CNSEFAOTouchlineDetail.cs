/*
 * Keeps one CNSEFAOTouchline per F&O contract in a hashtable keyed by a pipe-joined string from
 * CreateKey. Updates either refresh the stored entry or create and insert a new one. Reads hand
 * the caller's CTickerPlantNSEFAOTouchline to the stored entry. Deletes remove the entry by key.
 * Every public path builds its key with segment 4 and instrument type 2, so entries can be found
 * again only through this class's own methods.
 */
using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_NSE
{
	public class CNSEFAOTouchlineDetail
	{
        /// <summary>
        /// Each distinct key holds one entry, so repeated updates for the same contract reuse one
        /// object instead of adding new ones.
        /// </summary>
        private Hashtable m_objNSEFAOTouchlineDetailHashtable = new Hashtable();

		private short AddOrUpdateNSEFAOTouchlineDetail(CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
		{	
			string strKey = "";
            // The hardcoded 4 and 2 must match those used in GetNSEFAOTouchlineDetail and
            // DeleteNSEFAOouchlineDetail, or lookups miss entries added here.
            if (-1 == CreateKey(4, 2, f_objTickerPlantNSEFAOTouchline.m_nFTCode, f_objTickerPlantNSEFAOTouchline.m_btInstrument, f_objTickerPlantNSEFAOTouchline.m_nExpiryDate, f_objTickerPlantNSEFAOTouchline.m_nStrikePrice, f_objTickerPlantNSEFAOTouchline.m_btOptionType, ref strKey))
			{
				CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " AddOrUpdateNSEFAOTouchlineDetail()", " CreateKey() Failed.", (short) 10);
				return -1;
			}
			else
			{
				CNSEFAOTouchline l_objNSEFAOTouchline;
				// Checking existence first keeps Hashtable.Add from throwing on a duplicate key;
				// an existing entry is updated in place.
				if(1 == IsKeyExist(strKey))
				{
				
					l_objNSEFAOTouchline = (CNSEFAOTouchline)m_objNSEFAOTouchlineDetailHashtable[strKey];

					if(null != l_objNSEFAOTouchline)
					{
						l_objNSEFAOTouchline.UpdateNSEFAOTouchline(f_objTickerPlantNSEFAOTouchline);
					}
				}
				else
				{
					l_objNSEFAOTouchline = new CNSEFAOTouchline();

					if(null !=  l_objNSEFAOTouchline)
					{
						l_objNSEFAOTouchline.UpdateNSEFAOTouchline(f_objTickerPlantNSEFAOTouchline);
						m_objNSEFAOTouchlineDetailHashtable.Add(strKey, l_objNSEFAOTouchline);
					}
				}

				return 0;
			}
		}

		// Creating Unique Key By clubbing 7 attributes
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, ref string f_strNSEFAOScripKey)
		{
			// For FTCode 35, expiry 100 and strike 2500, the key is "4|2|35|" + instrument +
			// "|100|2500|" + option type, with both byte arrays passed through
			// RemoveTrailingNullChar first.
			f_strNSEFAOScripKey = (f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btoptionType));
			
			return 0;
		}
		
		/// <summary>
		/// Returns 1 when the key is present and 0 otherwise; callers compare against these
		/// numbers.
		/// </summary>
		private short IsKeyExist(string f_strNSEFAOTouchlineKey)
		{
			if(false == m_objNSEFAOTouchlineDetailHashtable.ContainsKey(f_strNSEFAOTouchlineKey))
			{
				return 0;
			}
			else
			{
				return 1;
			}
		}

		public short CleanUp()
		{
			m_objNSEFAOTouchlineDetailHashtable.Clear();
			return 0;
		}

		public short GetNSEFAOTouchlineDetail( int f_nFTCode, byte[] f_btInstrument,int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
		{
			string l_strKey = "";
			CNSEFAOTouchline l_objNSEFAOTouchlineInfo = new CNSEFAOTouchline();
			
			// Create NSEFAO Scrip Key
            if (-1 == CreateKey(4, 2, f_nFTCode, f_btInstrument,f_nExpiryDate, f_nStrikePrice, f_btoptionType,  ref l_strKey))
			{
				CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " GetNSEFAOTouchlineDetail()", " CreateKey() Failed.", (short) 10);
				return -1;
			}

			// If Key Exists
			if(1 == IsKeyExist(l_strKey))
			{
				// Indexed Touchline
				l_objNSEFAOTouchlineInfo = (CNSEFAOTouchline)m_objNSEFAOTouchlineDetailHashtable[l_strKey];
				if(null != l_objNSEFAOTouchlineInfo)
				{
					// A -1 from the stored entry is passed back; if the stored value is null, the
					// method returns 0 without touching the caller's object.
					if(-1 == l_objNSEFAOTouchlineInfo.GetNSEFAOTouchline(f_objTickerPlantNSEFAOTouchline))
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
		
		public short UpdateNSEFAOTouchlineDetail(CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
		{	
			if(-1 == AddOrUpdateNSEFAOTouchlineDetail(f_objTickerPlantNSEFAOTouchline))
			{
				CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " UpdateNSEFAOTouchlineDetail()", " AddOrUpdateNSEFAOTouchlineDetail() Failed.", (short) 10);
				return -1;
			}
			
			return 0;
		}

		public short DeleteNSEFAOouchlineDetail(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
		{
			string l_strKey = "";
			
			// Create NSEFAO Scrip Key
            if (-1 == CreateKey(4, 2, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_strKey))
			{
				CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " DeleteNSEFAOouchlineDetail()", " CreateKey() Failed.", (short) 10);
				return -1;
			}

			//Check If Key Exists
			if(0 == IsKeyExist(l_strKey))
			{
				// Deleting an unknown contract reports -1 rather than succeeding silently.
				return -1;
			}
						
			// Remove the Instrument from the hashtable
			m_objNSEFAOTouchlineDetailHashtable.Remove(l_strKey);
			
			return 0;
		}

		public int GetDetailHashCount()
		{
			// Counts distinct contract keys, not the number of updates received.
			return m_objNSEFAOTouchlineDetailHashtable.Count;
		}
	}
}
