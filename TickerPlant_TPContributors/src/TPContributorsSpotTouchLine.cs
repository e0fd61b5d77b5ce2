/*
 * Caches the latest spot FOREX touchline per instrument in two Hashtable levels.
 * CTPContributorSpotTouchlineInfo maps a segment|type|FTCode key to a
 * CTPContributorSpotTouchlineDetail. That detail maps a segment|type|FTCode|symbol key to a
 * CTPContributorsSpotTouchline holding one touchline object. An update flows down through
 * UpdateTPContributorSpotTouchlineInfo and creates missing levels on the way; a read walks the
 * same path and ends in CopyFrom on the caller's object. A delete removes the symbol entry, then
 * drops the FTCode entry once it has no symbols left.
 */
using System;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_TPContributors
{
	#region Touchline Class
	/// <summary>
	/// Wraps one touchline object created in the constructor. Updates and reads go through CopyFrom
	/// in opposite directions, so the stored object is never replaced by the caller's.
	/// </summary>
	public class CTPContributorsSpotTouchline
	{
		private CLorvaDexTPContributorsFOREXTouchline m_objTickerPlantTPContributorsFOREXTouchline;
		public CTPContributorsSpotTouchline()
		{
			m_objTickerPlantTPContributorsFOREXTouchline = new CLorvaDexTPContributorsFOREXTouchline();
		}
		public void UpdateTPContributorTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			m_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(f_objTickerPlantTPContributorsFOREXTouchline);
		}
		/// <summary>
		/// Fills the caller's object from the stored one, so the caller must pass a non-null
		/// object; it returns 0 in every case.
		/// </summary>
		public short GetTPContributorTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			f_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(m_objTickerPlantTPContributorsFOREXTouchline);
			return 0;
		}
	}
	#endregion
	/// <summary>
	/// Second level of the cache: one instance per FTCode, with one entry per composite symbol
	/// under it.
	/// </summary>
	public class CTPContributorSpotTouchlineDetail
	{
        // The instrument type this class keys its lines under, as FrmForexQuote (TickerPlant_UI) matches it.
        public const int m_nTPCONTRIBUTOR_INSTRUMENT_TYPE = (int)INSTRUMENTTYPE.FOREX_SPOT;
		#region private data memebers
		/// <summary>
		/// Maps the four-field CreateKey string to its CTPContributorsSpotTouchline holder.
		/// </summary>
		private Hashtable m_objTPContributorSpotTouchlineDetailHashTable = new Hashtable();
		#endregion
		/// <summary>
		/// Reached through UpdateTPContributorSpotTouchlineDetail. A known key updates the existing
		/// holder in place. A new key gets a holder that receives the data before it is added, so
		/// no empty holder enters the table here.
		/// </summary>
		private short AddOrUpdateTPContributorTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsSpotFOREXTouchline)
		{
			string l_strTPContributorsSpotTouchlineKey="";
			// Segment and type are fixed to FOREX and FOREX_SPOT here and in every lookup below,
			// so all keys in this table share that prefix.
			if(-1 == CreateKey((int)SEGMENT.SEGMENT_FOREX,(int)INSTRUMENTTYPE.FOREX_SPOT,f_objTPContributorsSpotFOREXTouchline.m_nFTCode,f_objTPContributorsSpotFOREXTouchline.m_btCompositeSymbol,ref l_strTPContributorsSpotTouchlineKey))
			{
				CErrorLog.WriteLog(@"TPContributorsTouchlineInfo.cs","AddOrUpdateTPContributorTouchlineDetail()","CreateKey() Failed.",(short)LOGLEVEL.MAX);
				return -1;
			}
			CTPContributorsSpotTouchline l_objTPContributorSpotTouchline =null;
			if(1==IsKeyExist(l_strTPContributorsSpotTouchlineKey))
			{
				l_objTPContributorSpotTouchline = (CTPContributorsSpotTouchline) m_objTPContributorSpotTouchlineDetailHashTable[l_strTPContributorsSpotTouchlineKey];
				if(null != l_objTPContributorSpotTouchline)
					l_objTPContributorSpotTouchline.UpdateTPContributorTouchline(f_objTPContributorsSpotFOREXTouchline);
			}
			else
			{
				l_objTPContributorSpotTouchline = new CTPContributorsSpotTouchline();
				if(null != l_objTPContributorSpotTouchline)
				{
					l_objTPContributorSpotTouchline.UpdateTPContributorTouchline(f_objTPContributorsSpotFOREXTouchline);
					m_objTPContributorSpotTouchlineDetailHashTable.Add(l_strTPContributorsSpotTouchlineKey,l_objTPContributorSpotTouchline);
				}

			}
			return 0;
		}
		/// <summary>
		/// Uses the same layout as the additional-info key; for example, segment 3, type 4, FTCode
		/// 101 and symbol ABC give "3|4|101|ABC". The symbol text tells apart the entries under one
		/// FTCode.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btCompositeSymbol,ref string f_strTPContributorTouchlineKey)
		{
			f_strTPContributorTouchlineKey = ((Int32)f_nSegmentId).ToString()+'|'+((Int32)f_nInstrumentType).ToString()+'|'+((Int32)f_nFTCode).ToString()+'|'+CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
			return 0;
		}
		/// <summary>
		/// For Broadcast purpose we have different key
		/// </summary>
		public static short CreateBroadcastKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[]f_btCompositeSymbol,ref string f_strTPContributorTouchlineKey)
		{
			// Inserts the REALTIME interval code as a third field, giving five fields instead of
			// four; with the inputs above and the code written R, the result is "3|4|R|101|ABC".
			// No table here stores entries under this form.
			f_strTPContributorTouchlineKey = ((Int32)f_nSegmentId).ToString()+'|'+((Int32)f_nInstrumentType).ToString()+'|'+((Int32)INFOFEEDINTERVALCODES.REALTIME).ToString()+'|'+((Int32)f_nFTCode).ToString()+'|'+CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
			return 0;
		}
		private short IsKeyExist(string f_strTPContributorTouchlineKey)
		{
			if(false == m_objTPContributorSpotTouchlineDetailHashTable.ContainsKey(f_strTPContributorTouchlineKey))
			{
				return 0;
			}
			return 1;
		}
		/// <summary>
		/// Looks up by FTCode and symbol and fills a caller-allocated object, returning -1 when the
		/// key is absent. The holder created at the start is replaced by the table's entry before
		/// it is used.
		/// </summary>
		public short GetTPContributorTouchlineDetail(int f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsSpotFOREXTouchline)
		{
			string l_strTPContributorsTouchlineKey="";
			CTPContributorsSpotTouchline l_objTPContributorSpotTouchline = new CTPContributorsSpotTouchline();
			if(-1 == CreateKey((int)SEGMENT.SEGMENT_FOREX,(int)INSTRUMENTTYPE.FOREX_SPOT,f_nFTCode,f_btCompositeSymbol,ref l_strTPContributorsTouchlineKey))
			{
				CErrorLog.WriteLog(@"TPContributorsTouchlineInfo.cs","GetTPContributorTouchlineDetail()","CreateKey() Failed.",(short)LOGLEVEL.MAX);
				return -1;
			}
			if(1==IsKeyExist(l_strTPContributorsTouchlineKey))
			{
				l_objTPContributorSpotTouchline = (CTPContributorsSpotTouchline) m_objTPContributorSpotTouchlineDetailHashTable[l_strTPContributorsTouchlineKey];
				// A key mapped to null falls through and returns 0 without filling the caller's
				// object.
				if(null != l_objTPContributorSpotTouchline)
				{
					if(-1 == l_objTPContributorSpotTouchline.GetTPContributorTouchline(f_objTPContributorsSpotFOREXTouchline))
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
		public short UpdateTPContributorSpotTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			if(-1 == AddOrUpdateTPContributorTouchlineDetail(f_objTickerPlantTPContributorsFOREXTouchline))
			{
				CErrorLog.WriteLog(@"TPContributorsTouchlineInfo.cs","UpdateTPContributorSpotTouchlineDetail()","AddOrUpdateTPContributorTouchlineDetail() Failed.",(short)LOGLEVEL.MAX);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Removes one symbol's holder and returns -1 when it is absent; that lets the outer delete
		/// stop before it checks whether this table is empty.
		/// </summary>
		public short DeleteTPContributorSpotTouchlineDetail(int f_nFTCode,byte[] f_btCompositeSymbol)
		{
			string l_strTPContributorsSpotTouchlineKey="";
			if(-1 == CreateKey((int)SEGMENT.SEGMENT_FOREX,(int)INSTRUMENTTYPE.FOREX_SPOT,f_nFTCode,f_btCompositeSymbol,ref l_strTPContributorsSpotTouchlineKey))
			{
				CErrorLog.WriteLog(@"TPContributorsTouchlineInfo.cs","DeleteTPContributorSpotTouchlineDetail()","CreateKey() Failed.",(short)LOGLEVEL.MAX);
				return -1;
			}
			if(0 != IsKeyExist(l_strTPContributorsSpotTouchlineKey))
			{
				m_objTPContributorSpotTouchlineDetailHashTable.Remove(l_strTPContributorsSpotTouchlineKey);
			}
			else
			{
				return -1;
			}
			return 0;
		}
		public short CleanUp()
		{
			m_objTPContributorSpotTouchlineDetailHashTable.Clear();
			return 0;
		}
		public int GetDetailHashCount()
		{
			return m_objTPContributorSpotTouchlineDetailHashTable.Count;
		}
	}


	/// <summary>
	/// Top level of the cache: maps segment|type|FTCode to the detail table for that FTCode, so all
	/// symbols sharing an FTCode sit under one entry.
	/// </summary>
	public class CTPContributorSpotTouchlineInfo
	{
		#region private data member
		private Hashtable m_objTPContributorSpotTouchlineInfoHashTable = new Hashtable();
		#endregion
		/// <summary>
		/// Updates go through the detail table. A new FTCode gets a fresh detail table that is
		/// filled before it is added.
		/// </summary>
		private short AddOrUpdateTPConributorSpotTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsSpotFOREXTouchline)
		{
			string l_strTPContributorsSpotTouchlineKey="";
			if(-1 == CreateKey((int)SEGMENT.SEGMENT_FOREX,(int)INSTRUMENTTYPE.FOREX_SPOT,f_objTPContributorsSpotFOREXTouchline.m_nFTCode,ref l_strTPContributorsSpotTouchlineKey))
			{
				CErrorLog.WriteLog(@"TPContributorsTouchlineInfo.cs","AddOrUpdateTPConributorSpotTouchlineInfo()","CreateKey() Failed.",(short)LOGLEVEL.MAX);
				return -1;
			}
			CTPContributorSpotTouchlineDetail l_objTPContributorSpotTouchlineDetail =null;
			if(1==IsKeyExist(l_strTPContributorsSpotTouchlineKey))
			{
				l_objTPContributorSpotTouchlineDetail = (CTPContributorSpotTouchlineDetail ) m_objTPContributorSpotTouchlineInfoHashTable[l_strTPContributorsSpotTouchlineKey];
				if(null != l_objTPContributorSpotTouchlineDetail)
				{
					l_objTPContributorSpotTouchlineDetail.UpdateTPContributorSpotTouchlineDetail(f_objTPContributorsSpotFOREXTouchline);
				}
			}
			else
			{
				l_objTPContributorSpotTouchlineDetail = new CTPContributorSpotTouchlineDetail();
				if(null != l_objTPContributorSpotTouchlineDetail)
				{
					l_objTPContributorSpotTouchlineDetail.UpdateTPContributorSpotTouchlineDetail(f_objTPContributorsSpotFOREXTouchline);
					m_objTPContributorSpotTouchlineInfoHashTable.Add (l_strTPContributorsSpotTouchlineKey,l_objTPContributorSpotTouchlineDetail);
				}
			}
			return 0;
		}
		/// <summary>
		/// Builds a three-field key without the symbol; for example, segment 3, type 4 and FTCode
		/// 101 give "3|4|101". Every symbol of FTCode 101 shares this key and is told apart in the
		/// detail table.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strTPContributorSpotTouchlineKey)
		{
			f_strTPContributorSpotTouchlineKey = ((Int32)f_nSegmentId).ToString()+'|'+((Int32)f_nInstrumentType).ToString()+'|'+((Int32)f_nFTCode).ToString();
			return 0;
		}
		private short IsKeyExist(string f_strTPContributorSpotTouchlineKey)
		{
			if(false == m_objTPContributorSpotTouchlineInfoHashTable.ContainsKey(f_strTPContributorSpotTouchlineKey))
			{
				return 0;
			}
			return 1;
		}
		/// <summary>
		/// Does two lookups: the FTCode key here, then the full key in the detail table. Returns -1
		/// if either is missing; on success the caller's object has been filled by CopyFrom.
		/// </summary>
		public short GetTPContributorSpotTouchlineInfo(int f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsSpotFOREXTouchline)
		{
			string l_strTPContributorsSpotTouchlineKey="";
			CTPContributorSpotTouchlineDetail l_objTPContributorSpotTouchlineDetail = new CTPContributorSpotTouchlineDetail();
			if(-1 == CreateKey((int)SEGMENT.SEGMENT_FOREX,(int)INSTRUMENTTYPE.FOREX_SPOT,f_nFTCode,ref l_strTPContributorsSpotTouchlineKey))
			{
				CErrorLog.WriteLog(@"TPContributorsTouchlineInfo.cs","GetTPContributorSpotTouchlineInfo()","CreateKey() Failed.",(short)LOGLEVEL.MAX);
				return -1;
			}
			if(1==IsKeyExist(l_strTPContributorsSpotTouchlineKey))
			{
				l_objTPContributorSpotTouchlineDetail = (CTPContributorSpotTouchlineDetail ) m_objTPContributorSpotTouchlineInfoHashTable[l_strTPContributorsSpotTouchlineKey];
				if(null != l_objTPContributorSpotTouchlineDetail)
				{
					if(-1 == l_objTPContributorSpotTouchlineDetail.GetTPContributorTouchlineDetail(f_nFTCode,f_btCompositeSymbol,f_objTPContributorsSpotFOREXTouchline))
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
		public short UpdateTPContributorSpotTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			if(-1 == AddOrUpdateTPConributorSpotTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
			{
				CErrorLog.WriteLog(@"TPContributorsTouchlineInfo.cs","UpdateTPContributorSpotTouchlineInfo()","AddOrUpdateTPConributorSpotTouchlineInfo() Failed.",(short)LOGLEVEL.MAX);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Deletes the symbol from its detail table, then removes the FTCode entry once
		/// GetDetailHashCount reaches 0. Example: with FTCode 101 holding ABC and XYZ, deleting ABC
		/// keeps "3|4|101", and deleting XYZ then removes it; a later update rebuilds it.
		/// </summary>
		public short DeleteTPContributorSpotTouchlineInfo(int f_nFTCode,byte[] f_btCompositeSymbol)
		{
			string l_strTPContributorsSpotTouchlineKey="";
			if(-1 == CreateKey((int)SEGMENT.SEGMENT_FOREX,(int)INSTRUMENTTYPE.FOREX_SPOT,f_nFTCode,ref l_strTPContributorsSpotTouchlineKey))
			{
				CErrorLog.WriteLog(@"TPContributorsTouchlineInfo.cs", "DeleteTPContributorSpotTouchlineInfo()", "CreateKey() Failed.",(short)LOGLEVEL.MAX);
				return -1;
			}
			if(1==IsKeyExist(l_strTPContributorsSpotTouchlineKey))
			{
				CTPContributorSpotTouchlineDetail l_objTPContributorSpotTouchlineDetail = (CTPContributorSpotTouchlineDetail ) m_objTPContributorSpotTouchlineInfoHashTable[l_strTPContributorsSpotTouchlineKey];
				if(null != l_objTPContributorSpotTouchlineDetail)
				{
					// A failed inner delete returns -1 before the emptiness check, so the outer
					// entry stays as it was.
					if(-1 == l_objTPContributorSpotTouchlineDetail. DeleteTPContributorSpotTouchlineDetail(f_nFTCode,f_btCompositeSymbol))
					{
						return -1;
					}
					if(0 == l_objTPContributorSpotTouchlineDetail.GetDetailHashCount())
					{
						m_objTPContributorSpotTouchlineInfoHashTable.Remove(l_strTPContributorsSpotTouchlineKey);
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
		/// Empties every detail table and then the outer table. Clear runs after the loop because
		/// changing a Hashtable while enumerating it makes MoveNext throw.
		/// </summary>
		public short CleanUp()
		{
			IDictionaryEnumerator l_enumSpotTouchLineInfoHashTable = m_objTPContributorSpotTouchlineInfoHashTable.GetEnumerator();
			CTPContributorSpotTouchlineDetail l_objTPContributorsSpotTouchLineDetail;
			while (l_enumSpotTouchLineInfoHashTable.MoveNext())
			{
				// The cast holds for every value, because AddOrUpdateTPConributorSpotTouchlineInfo
				// is the only method that adds entries and it adds only detail tables.
				l_objTPContributorsSpotTouchLineDetail = (CTPContributorSpotTouchlineDetail)l_enumSpotTouchLineInfoHashTable.Value;
				l_objTPContributorsSpotTouchLineDetail.CleanUp();
			}
			m_objTPContributorSpotTouchlineInfoHashTable.Clear();
			return 0;
		}
	}
}
