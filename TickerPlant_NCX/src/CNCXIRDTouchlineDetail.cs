/*
 * Holds one touchline record per contract in a Hashtable keyed by a pipe-joined string of segment,
 * instrument type, FT code, instrument, expiry, strike and option type. Public updates go through
 * AddOrUpdateNCXIRDTouchlineDetail, which builds the key with CreateKey and then either refreshes
 * the stored CNCXIRDTouchline or creates and inserts a new one. Lookups and deletes rebuild the
 * same key from their arguments. Every caller here passes 35 and 2 for the first two key parts, so
 * only the other five fields tell contracts apart. Methods return 0 on success and -1 on failure.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
	public class CNCXIRDTouchlineDetail
	{
		/// <summary>
		/// Maps each full contract key string to its CNCXIRDTouchline, so a contract never has more
		/// than one entry.
		/// </summary>
		private Hashtable m_objNCXIRDTouchlineDetailHashtable = new Hashtable();
		
		private short AddOrUpdateNCXIRDTouchlineDetail(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
		{
			string str = "";

			if(-1 == CreateKey(35,
				2,
				f_objTickerPlantNCXIRDTouchline.m_nFTCode,
				f_objTickerPlantNCXIRDTouchline.m_btInstrument,
				f_objTickerPlantNCXIRDTouchline.m_nExpiryDate,
				f_objTickerPlantNCXIRDTouchline.m_nStrikePrice,
				f_objTickerPlantNCXIRDTouchline.m_btOptionType,
				ref str))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs", " AddOrUpdateNCXIRDTouchlineDetail()", 
					" CreateKey() Failed.", 16);
				return -1;
			}

			CNCXIRDTouchline objNCXIRDTouchline;

			// Checking first keeps Hashtable.Add below from throwing on a duplicate key; a
			// contract that is already present is updated in place instead.
			if(1 == IsKeyExist(str))
			{
				objNCXIRDTouchline = (CNCXIRDTouchline)m_objNCXIRDTouchlineDetailHashtable[str];
				if(null != objNCXIRDTouchline)
				{
					objNCXIRDTouchline.UpdateNCXIRDTouchline(f_objTickerPlantNCXIRDTouchline);
				}
			}
			else
			{
				objNCXIRDTouchline = new CNCXIRDTouchline();
				if(null != objNCXIRDTouchline)
				{
					objNCXIRDTouchline.UpdateNCXIRDTouchline(f_objTickerPlantNCXIRDTouchline);
					m_objNCXIRDTouchlineDetailHashtable.Add(str, objNCXIRDTouchline);
				}
			}
			return 0;
		}

		public static short CreateKey(
			int f_nSegmentId,
			int f_nInstrumentType, 
			int f_nFTCode,
			byte[] f_btInstrument,
			int f_nExpiryDate, 
			int f_nStrikePrice, 
			byte[] f_btoptionType,  
			ref string f_strNCXIRDScripKey)
		{
			// The byte arrays pass through CCommonFunctions.RemoveTrailingNullChar before joining.
			// For example, 35, 2, FT code 1234, instrument text XYZ, expiry 987654, strike 500 and
			// option text XX give "35|2|1234|XYZ|987654|500|XX".
			f_strNCXIRDScripKey = f_nSegmentId.ToString() + '|' +
				f_nInstrumentType.ToString() + '|' + 
				f_nFTCode.ToString() + '|' + 
				CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' +
				f_nExpiryDate.ToString() + '|' +
				f_nStrikePrice.ToString() + '|' +
				CCommonFunctions.RemoveTrailingNullChar(f_btoptionType);
			return 0;
		}
		
		private short IsKeyExist(string f_strNCXIRDTouchlineKey)
		{
			if(false == m_objNCXIRDTouchlineDetailHashtable.ContainsKey(f_strNCXIRDTouchlineKey))
			{
				return 0;
			}
			return 1;
		}

		public short CleanUp()
		{
			m_objNCXIRDTouchlineDetailHashtable.Clear();
			return 0;
		}

		public short GetNCXIRDTouchlineDetail(int f_nFTCode,
			byte[] f_btInstrument, int f_nExpiryDate, 
			int f_nStrikePrice, byte[] f_btoptionType, 
			CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
		{
			string str = "";
			
			CNCXIRDTouchline objNCXIRDTouchline = new CNCXIRDTouchline();

			if(-1 == CreateKey(35,
				2,
				f_nFTCode,
				f_btInstrument,
				f_nExpiryDate,
				f_nStrikePrice,
				f_btoptionType,  
				ref str))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs", " GetNCXIRDTouchlineDetail()", 
					" CreateKey() Failed.", 16);
				return -1;
			}

			if(1 == IsKeyExist(str))
			{
				objNCXIRDTouchline = (CNCXIRDTouchline)m_objNCXIRDTouchlineDetailHashtable[str];
				if(null != objNCXIRDTouchline)
				{
					// Copies the stored values into the caller's object; a missing key returns -1
					// and leaves that object untouched.
					if(-1 == objNCXIRDTouchline.GetNCXIRDTouchline(f_objTickerPlantNCXIRDTouchline))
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

		public short UpdateNCXIRDTouchlineDetail(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
		{
			if(-1 == AddOrUpdateNCXIRDTouchlineDetail(f_objTickerPlantNCXIRDTouchline))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs", " UpdateNCXIRDTouchlineDetail()", 
					" AddOrUpdateNCXIRDTouchlineDetail() Failed.", 16);
				return -1;
			}
			return 0;
		}

		public short DeleteNCXIRDouchlineDetail(int f_nFTCode,
			byte[] f_btInstrument, int f_nExpiryDate,
			int f_nStrikePrice, byte[] f_btoptionType)
		{
			string str = "";

			if(-1 == CreateKey(35,
				2,
				f_nFTCode,
				f_btInstrument,
				f_nExpiryDate,
				f_nStrikePrice,
				f_btoptionType,  
				ref str))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs", " DeleteNCXIRDouchlineDetail()", 
					" CreateKey() Failed.", 16);
				return -1;
			}

			
			// Deleting an absent key reports -1, so the caller can tell that nothing was removed.
			if(0 == IsKeyExist(str))
			{
				return -1;
			}
			m_objNCXIRDTouchlineDetailHashtable.Remove(str);
			return 0;
		}

		/// <summary>
		/// The owning table uses this count to decide when the group has become empty.
		/// </summary>
		public int GetDetailHashCount()
		{
			return m_objNCXIRDTouchlineDetailHashtable.Count;
		}
	}
}
