/*
 * Caches the latest forex touchline records in three parallel families, each split into an outer
 * index and inner per-symbol groups. MIFOR uses instrument type 4, MIOIS uses 5 and TDR uses 6,
 * and all three use segment 17. Each Info class keys its Hashtable by "17|type|FTCode" and maps
 * each key to a Detail object. Each Detail object keys its own Hashtable by
 * "17|type|FTCode|symbol" and maps that key to a holder with one stored record. Updates pass
 * through Info to Detail to holder, reads copy the stored record into a caller's object, and
 * deletes prune emptied outer groups.
 */
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_TPContributors
{
	/// <summary>
	/// Outer index for MIFOR touchlines (instrument type 4). It groups records by FTCode only and
	/// leaves the per-symbol lookup to the CTPContributorFOREXMIFORTouchlineDetail it stores for
	/// each FTCode.
	/// </summary>
	public class CTPContributorFOREXMIFORTouchlineInfo
	{
		/// <summary>
		/// Maps the "17|4|FTCode" string key to a CTPContributorFOREXMIFORTouchlineDetail. An entry
		/// is added only through the add path with a non-null detail, so CleanUp can cast every
		/// value without a null check.
		/// </summary>
		private Hashtable m_objTPContributorFOREXMIFORTouchlineInfoHashTable = new Hashtable();
		/// <summary>
		/// Builds the outer key by joining segment, instrument type and FTCode with '|'. For
		/// example, (17, 4, 101) gives "17|4|101". The string is returned through the ref
		/// parameter, and the method returns 0 in every case.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strTPContributorFOREXMIFORTouchlineKey)
		{
			f_strTPContributorFOREXMIFORTouchlineKey = f_nSegmentId.ToString()+'|'+f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString();
			return 0;
		}
		/// <summary>
		/// Returns the short value 1 when the key is present and 0 when it is absent. Callers
		/// compare the result with 1 or 0 rather than treating it as a bool.
		/// </summary>
		private short IsKeyExist(string f_strTPContributorFOREXMIFORTouchlineKey)
		{
			if(!m_objTPContributorFOREXMIFORTouchlineInfoHashTable.ContainsKey(f_strTPContributorFOREXMIFORTouchlineKey))
			return 0;
			return 1;
		}
		/// <summary>
		/// Finds or creates the detail group for the record's FTCode and passes the whole record to
		/// it. On first sight of an FTCode the new detail is filled before it goes into the table,
		/// so no empty group is ever stored.
		/// </summary>
		private short AddOrUpdateTPConributorFOREXMIFORTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXTouchline)
		{	
			string strTPContributorFOREXMIFORTouchlineKey = "";
			// Segment 17 and type 4 are fixed here. They must match the values used by Get and
			// Delete, or entries written here could not be found later.
			int nRetCode = CreateKey(17,4,f_objTPContributorsFOREXTouchline.m_nFTCode,ref strTPContributorFOREXMIFORTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","AddOrUpdateTPConributorFOREXMIFORTouchlineInfo()","CreateKey() Failed.",14);
				return -1;
			}

			CTPContributorFOREXMIFORTouchlineDetail objTPConributorFOREXMIFORTouchlineDetail;
			
			// Checking first keeps Hashtable.Add from throwing on a duplicate key. A repeat FTCode
			// therefore updates the existing group instead of replacing it.
			if(IsKeyExist(strTPContributorFOREXMIFORTouchlineKey) == 1)
			{
				objTPConributorFOREXMIFORTouchlineDetail = (CTPContributorFOREXMIFORTouchlineDetail)m_objTPContributorFOREXMIFORTouchlineInfoHashTable[strTPContributorFOREXMIFORTouchlineKey];
				if(objTPConributorFOREXMIFORTouchlineDetail != null) 
				objTPConributorFOREXMIFORTouchlineDetail.UpdateTPContributorFOREXMIFORTouchlineDetail(f_objTPContributorsFOREXTouchline);					
			}
			else
			{
				objTPConributorFOREXMIFORTouchlineDetail = new CTPContributorFOREXMIFORTouchlineDetail();
				if(objTPConributorFOREXMIFORTouchlineDetail != null)
				{
					objTPConributorFOREXMIFORTouchlineDetail.UpdateTPContributorFOREXMIFORTouchlineDetail(f_objTPContributorsFOREXTouchline);
					// The key goes in only after the detail has been updated. A reader that finds
					// the key therefore sees a group holding the record.
					m_objTPContributorFOREXMIFORTouchlineInfoHashTable.Add(strTPContributorFOREXMIFORTouchlineKey,objTPConributorFOREXMIFORTouchlineDetail);
				}																
			}			
			return 0;			
		}
		/// <summary>
		/// Public entry for inserting or refreshing a MIFOR record. It logs and returns -1 only
		/// when the add-or-update step reports -1; otherwise it returns 0.
		/// </summary>
		public short UpdateTPContributorFOREXMIFORTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			if(-1 == AddOrUpdateTPConributorFOREXMIFORTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","UpdateTPContributorFOREXMIFORTouchlineInfo()","AddOrUpdateTPConributorFOREXMIFORTouchlineInfo() Failed.",14);
				 return -1;
			}
			return 0;
		}
		/// <summary>
		/// Copies a stored MIFOR record into the caller's object. It first finds the FTCode group,
		/// then asks that group for the FTCode plus symbol entry. It returns -1 if either level is
		/// missing or the detail lookup fails.
		/// </summary>
		public short GetTPContributorFOREXMIFORTouchlineInfo(int f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXMIFORTouchline)
		{
			string strTPContributorFOREXMIFORTouchlineKey = "";
			CTPContributorFOREXMIFORTouchlineDetail objTPContributorFOREXMIFORTouchlineDetail = new CTPContributorFOREXMIFORTouchlineDetail();
			int nRetCode = CreateKey(17,4,f_nFTCode,ref strTPContributorFOREXMIFORTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","GetTPContributorFOREXMIFORTouchlineInfo()","CreateKey() Failed.",14);
				return -1;
			}

			if(IsKeyExist(strTPContributorFOREXMIFORTouchlineKey) == 1)
			{
				objTPContributorFOREXMIFORTouchlineDetail = (CTPContributorFOREXMIFORTouchlineDetail)m_objTPContributorFOREXMIFORTouchlineInfoHashTable[strTPContributorFOREXMIFORTouchlineKey];
				// If the table holds the key but the value is null, no copy happens and the method
				// still returns 0, so the caller's object is left as it was.
				if(objTPContributorFOREXMIFORTouchlineDetail != null)
				{
					if(-1 == objTPContributorFOREXMIFORTouchlineDetail.GetTPContributorFOREXMIFORTouchlineDetail(f_nFTCode,f_btCompositeSymbol,f_objTPContributorsFOREXMIFORTouchline))						
					return -1;
				}		
			}
			else
			{
				// An unknown FTCode is reported as -1 without logging. Callers cannot tell this
				// from a failed inner lookup by the return value alone.
				return -1;
			}			
			return 0;
		}
		/// <summary>
		/// Removes one symbol's record from its FTCode group. A missing group or a failed inner
		/// delete gives -1 and leaves the outer table unchanged.
		/// </summary>
		public short DeleteTPContributorFOREXMIFORTouchlineInfo(int f_nFTCode,byte[] f_btCompositeSymbol)
		{
			string strTPContributorFOREXMIFORTouchlineKey = "";
			int nRetCode = CreateKey(17,4,f_nFTCode,ref strTPContributorFOREXMIFORTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","DeleteTPContributorFOREXMIFORTouchlineInfo()","CreateKey() Failed.",14);
				return -1;
			}

			if(IsKeyExist(strTPContributorFOREXMIFORTouchlineKey) == 1)
			{
				CTPContributorFOREXMIFORTouchlineDetail objTPContributorFOREXMIFORTouchlineDetail = (CTPContributorFOREXMIFORTouchlineDetail)m_objTPContributorFOREXMIFORTouchlineInfoHashTable[strTPContributorFOREXMIFORTouchlineKey];
				if(objTPContributorFOREXMIFORTouchlineDetail != null)
				{
					if(-1 == objTPContributorFOREXMIFORTouchlineDetail.DeleteTPContributorFOREXMIFORTouchlineDetail(f_nFTCode,f_btCompositeSymbol))
						return -1;
					// Drops the outer entry once its group holds no records. This keeps the
					// invariant that every outer key has at least one symbol, which Get relies on
					// to treat a found key as meaningful.
					if(objTPContributorFOREXMIFORTouchlineDetail.GetDetailHashCount() == 0)
					m_objTPContributorFOREXMIFORTouchlineInfoHashTable.Remove(strTPContributorFOREXMIFORTouchlineKey);
				}																
			}
			else
			{
				return -1;
			}			
			return 0;
		}		
		/// <summary>
		/// Empties every detail group first and then the outer table. The loop only reads the outer
		/// table while each inner CleanUp changes its own table, so the enumerator stays valid.
		/// </summary>
		public short CleanUp()
		{
			CTPContributorFOREXMIFORTouchlineDetail objTPContributorFOREXMIFORTouchlineDetail;

			IDictionaryEnumerator enumerator = m_objTPContributorFOREXMIFORTouchlineInfoHashTable.GetEnumerator();
			
			while(enumerator.MoveNext())
			{			
				objTPContributorFOREXMIFORTouchlineDetail = (CTPContributorFOREXMIFORTouchlineDetail)enumerator.Value;
				objTPContributorFOREXMIFORTouchlineDetail.CleanUp();
			}		
			// Clearing after the loop rather than inside it is required, because changing a
			// Hashtable while it is being enumerated makes MoveNext throw.
			m_objTPContributorFOREXMIFORTouchlineInfoHashTable.Clear();				
			return 0;
		}
	}
}

namespace TickerPlant_TPContributors
{	
	/// <summary>
	/// Holds one MIOIS touchline record for a single FTCode and symbol pair. It is the leaf value
	/// stored by CTPContributorFOREXMIOISTouchlineDetail.
	/// </summary>
	public class CTPContributorFOREXMIOISTouchline
	{
		private CLorvaDexTPContributorsFOREXTouchline m_objTickerPlantTPContributorsFOREXTouchline;
		/// <summary>
		/// Allocates the stored record up front, so Update and Get can call CopyFrom on it without
		/// a null check.
		/// </summary>
		public CTPContributorFOREXMIOISTouchline()
		{
			m_objTickerPlantTPContributorsFOREXTouchline = new CLorvaDexTPContributorsFOREXTouchline();
		}
		/// <summary>
		/// Writes the incoming record into the instance this object owns through CopyFrom, rather
		/// than keeping the caller's reference.
		/// </summary>
		public void UpdateTPContributorFOREXMIOISTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			m_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(f_objTickerPlantTPContributorsFOREXTouchline);			
		}
		/// <summary>
		/// Fills the caller's object from the stored record and always returns 0. The caller must
		/// pass a non-null object.
		/// </summary>
		public short GetTPContributorFOREXMIOISTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			f_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(m_objTickerPlantTPContributorsFOREXTouchline);
			return 0;
		}
	};	
}

namespace TickerPlant_TPContributors
{
	/// <summary>
	/// Per-FTCode group for MIOIS touchlines (instrument type 5). It maps each composite symbol
	/// under one FTCode to its own record holder.
	/// </summary>
	public class CTPContributorFOREXMIOISTouchlineDetail
	{
        // The instrument type this class keys its lines under, as FrmForexQuote (TickerPlant_UI) matches it.
        public const int m_nTPCONTRIBUTOR_INSTRUMENT_TYPE = 5; // CreateKey(17, 5, …) below
		/// <summary>
		/// Maps "17|5|FTCode|symbol" to a CTPContributorFOREXMIOISTouchline. Each entry is removed
		/// on its own by Delete, and all entries are removed at once by CleanUp.
		/// </summary>
		private Hashtable m_objTPContributorFOREXMIOISTouchlineDetailHashTable = new Hashtable();
		/// <summary>
		/// Finds the holder for the record's FTCode and composite symbol, or creates and inserts
		/// one, then copies the record into it. A second update for the same symbol overwrites the
		/// first record.
		/// </summary>
		private short AddOrUpdateTPContributorFOREXMIOISTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXMIOISTouchline)
		{	
			string strTPContributorFOREXMIOISTouchlineKey = "";
			int nRetCode = CreateKey(17,5,f_objTPContributorsFOREXMIOISTouchline.m_nFTCode,f_objTPContributorsFOREXMIOISTouchline.m_btCompositeSymbol,ref strTPContributorFOREXMIOISTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","AddOrUpdateTPContributorCrossCurrencyTouchlineDetail()","CreateKey() Failed.",14);
				return -1;
			}

			CTPContributorFOREXMIOISTouchline objTPContributorFOREXMIOISTouchline;
			
			if(IsKeyExist(strTPContributorFOREXMIOISTouchlineKey) == 1)
			{
				objTPContributorFOREXMIOISTouchline = (CTPContributorFOREXMIOISTouchline)m_objTPContributorFOREXMIOISTouchlineDetailHashTable[strTPContributorFOREXMIOISTouchlineKey];
				if(objTPContributorFOREXMIOISTouchline != null) 
				objTPContributorFOREXMIOISTouchline.UpdateTPContributorFOREXMIOISTouchline(f_objTPContributorsFOREXMIOISTouchline);					
			}
			else
			{
				objTPContributorFOREXMIOISTouchline = new CTPContributorFOREXMIOISTouchline();
				if(objTPContributorFOREXMIOISTouchline != null)
				{
					objTPContributorFOREXMIOISTouchline.UpdateTPContributorFOREXMIOISTouchline(f_objTPContributorsFOREXMIOISTouchline);
					m_objTPContributorFOREXMIOISTouchlineDetailHashTable.Add(strTPContributorFOREXMIOISTouchlineKey,objTPContributorFOREXMIOISTouchline);
				}																
			}			
			return 0;			
		}
		/// <summary>
		/// Extends the outer key with the composite symbol, as returned by
		/// CCommonFunctions.RemoveTrailingNullChar, after a fourth '|'. For example, (17, 5, 101,
		/// S) gives "17|5|101|" followed by that text for S. Two byte arrays that give the same
		/// text therefore share one entry.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btCompositeSymbol,ref string f_strTPContributorFOREXMIOISTouchlineKey)
		{
			f_strTPContributorFOREXMIOISTouchlineKey = f_nSegmentId.ToString()+'|'+f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString()+'|'+CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
			return 0;
		}
		private short IsKeyExist(string f_strTPContributorFOREXMIOISTouchlineKey)
		{
			if(!m_objTPContributorFOREXMIOISTouchlineDetailHashTable.ContainsKey(f_strTPContributorFOREXMIOISTouchlineKey))
			return 0;
			return 1;
		}
		/// <summary>
		/// Copies the holder's record for this FTCode and symbol into the caller's object. It
		/// returns -1 when no such key exists. A null value stored under a found key gives 0 with
		/// no copy.
		/// </summary>
		public short GetTPContributorFOREXMIOISTouchlineDetail(int f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXMIOISTouchline)
		{
			string strTPContributorFOREXMIOISTouchlineKey = "";
			CTPContributorFOREXMIOISTouchline objTPContributorFOREXMIOISTouchline = new CTPContributorFOREXMIOISTouchline();
			int nRetCode = CreateKey(17,5,f_nFTCode,f_btCompositeSymbol,ref strTPContributorFOREXMIOISTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","GetTPContributorFOREXMIOISTouchlineDetail()","CreateKey() Failed.",14);
				return -1;
			}

			if(IsKeyExist(strTPContributorFOREXMIOISTouchlineKey) == 1)
			{
				objTPContributorFOREXMIOISTouchline = (CTPContributorFOREXMIOISTouchline)m_objTPContributorFOREXMIOISTouchlineDetailHashTable[strTPContributorFOREXMIOISTouchlineKey];
				if(objTPContributorFOREXMIOISTouchline != null)
				{
					if(-1 == objTPContributorFOREXMIOISTouchline.GetTPContributorFOREXMIOISTouchline(f_objTPContributorsFOREXMIOISTouchline))						
					return -1;
				}		
			}
			else
			{
				return -1;
			}			
			return 0;
		}	
		/// <summary>
		/// Public wrapper that logs and returns -1 when the add-or-update step fails. Otherwise it
		/// returns 0.
		/// </summary>
		public short UpdateTPContributorFOREXMIOISTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXMIOISTouchline)
		{
			if(-1 == AddOrUpdateTPContributorFOREXMIOISTouchlineDetail(f_objTickerPlantTPContributorsFOREXMIOISTouchline))
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","UpdateTPContributorFOREXMIOISTouchlineDetail()","AddOrUpdateTPContributorFOREXMIOISTouchlineDetail() Failed.",14);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Removes exactly one symbol entry and returns -1 if it is absent. The caller uses
		/// GetDetailHashCount afterwards to decide whether the whole group should go.
		/// </summary>
		public short DeleteTPContributorFOREXMIOISTouchlineDetail(int f_nFTCode,byte[] f_btCompositeSymbol)
		{
			string strTPContributorFOREXMIOISTouchlineKey = "";
			int nRetCode = CreateKey(17,5,f_nFTCode,f_btCompositeSymbol,ref strTPContributorFOREXMIOISTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","DeleteTPContributorFOREXMIOISTouchlineDetail()","CreateKey() Failed.",14);
				return -1;
			}

			if(IsKeyExist(strTPContributorFOREXMIOISTouchlineKey) == 0)
			return -1;

			m_objTPContributorFOREXMIOISTouchlineDetailHashTable.Remove(strTPContributorFOREXMIOISTouchlineKey);
			return 0;
		}
		/// <summary>
		/// Drops every symbol entry in this group. The outer Info class calls it for each group
		/// before clearing its own table.
		/// </summary>
		public short CleanUp()
		{
			m_objTPContributorFOREXMIOISTouchlineDetailHashTable.Clear();
			return 0;
		}
		/// <summary>
		/// Current number of symbol entries. A value of 0 tells the owning Info object to remove
		/// this group's outer key.
		/// </summary>
		public int GetDetailHashCount()
		{
			return m_objTPContributorFOREXMIOISTouchlineDetailHashTable.Count;
		}
	}
	
	/// <summary>
	/// Outer index for MIOIS touchlines. It groups records by "17|5|FTCode" and delegates
	/// per-symbol storage to CTPContributorFOREXMIOISTouchlineDetail.
	/// </summary>
	public class CTPContributorFOREXMIOISTouchlineInfo
	{
		/// <summary>
		/// Maps the outer key to its detail group. Values are never null because they are only
		/// added right after being constructed and filled.
		/// </summary>
		private Hashtable m_objTPContributorFOREXMIOISTouchlineInfoHashTable = new Hashtable();
		/// <summary>
		/// Creates the FTCode group on first use, updating it before insertion, or forwards the
		/// record to the existing group. In both cases the inner group builds the symbol-level key
		/// itself from the record.
		/// </summary>
		private short AddOrUpdateTPConributorFOREXMIOISTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXMIOISTouchline)
		{	
			string strTPContributorFOREXMIOISTouchlineKey = "";
			int nRetCode = CreateKey(17,5,f_objTPContributorsFOREXMIOISTouchline.m_nFTCode,ref strTPContributorFOREXMIOISTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","AddOrUpdateTPConributorFOREXMIOISTouchlineInfo()","CreateKey() Failed.",14);
				return -1;
			}

			CTPContributorFOREXMIOISTouchlineDetail objTPConributorFOREXMIOISTouchlineDetail;
			
			if(IsKeyExist(strTPContributorFOREXMIOISTouchlineKey) == 1)
			{
				objTPConributorFOREXMIOISTouchlineDetail = (CTPContributorFOREXMIOISTouchlineDetail)m_objTPContributorFOREXMIOISTouchlineInfoHashTable[strTPContributorFOREXMIOISTouchlineKey];
				if(objTPConributorFOREXMIOISTouchlineDetail != null) 
				objTPConributorFOREXMIOISTouchlineDetail.UpdateTPContributorFOREXMIOISTouchlineDetail(f_objTPContributorsFOREXMIOISTouchline);					
			}
			else
			{
				objTPConributorFOREXMIOISTouchlineDetail = new CTPContributorFOREXMIOISTouchlineDetail();
				if(objTPConributorFOREXMIOISTouchlineDetail != null)
				{
					objTPConributorFOREXMIOISTouchlineDetail.UpdateTPContributorFOREXMIOISTouchlineDetail(f_objTPContributorsFOREXMIOISTouchline);
					m_objTPContributorFOREXMIOISTouchlineInfoHashTable.Add(strTPContributorFOREXMIOISTouchlineKey,objTPConributorFOREXMIOISTouchlineDetail);
				}																
			}			
			return 0;			
		}
		/// <summary>
		/// Same three-part format as the outer MIFOR key but with type 5, so MIOIS and MIFOR keys
		/// for the same FTCode never collide, for example "17|5|101" against "17|4|101".
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strTPContributorFOREXMIOISTouchlineKey)
		{
			f_strTPContributorFOREXMIOISTouchlineKey = f_nSegmentId.ToString()+'|'+f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString();
			return 0;
		}
		private short IsKeyExist(string f_strTPContributorFOREXMIOISTouchlineKey)
		{
			if(!m_objTPContributorFOREXMIOISTouchlineInfoHashTable.ContainsKey(f_strTPContributorFOREXMIOISTouchlineKey))
			return 0;
			return 1;
		}
		/// <summary>
		/// Two-level lookup: the FTCode finds the group, then the group looks up FTCode plus symbol
		/// and copies the record out. Any miss gives -1.
		/// </summary>
		public short GetTPContributorFOREXMIOISTouchlineInfo(int f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXMIOISTouchline)
		{
			string strTPContributorFOREXMIOISTouchlineKey = "";
			CTPContributorFOREXMIOISTouchlineDetail objTPContributorFOREXMIOISTouchlineDetail = new CTPContributorFOREXMIOISTouchlineDetail();
			int nRetCode = CreateKey(17,5,f_nFTCode,ref strTPContributorFOREXMIOISTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","GetTPContributorFOREXMIOISTouchlineInfo()","CreateKey() Failed.",14);
				return -1;
			}

			if(IsKeyExist(strTPContributorFOREXMIOISTouchlineKey) == 1)
			{
				objTPContributorFOREXMIOISTouchlineDetail = (CTPContributorFOREXMIOISTouchlineDetail)m_objTPContributorFOREXMIOISTouchlineInfoHashTable[strTPContributorFOREXMIOISTouchlineKey];
				if(objTPContributorFOREXMIOISTouchlineDetail != null)
				{
					if(-1 == objTPContributorFOREXMIOISTouchlineDetail.GetTPContributorFOREXMIOISTouchlineDetail(f_nFTCode,f_btCompositeSymbol,f_objTPContributorsFOREXMIOISTouchline))						
					return -1;
				}		
			}
			else
			{
				return -1;
			}			
			return 0;
		}
		/// <summary>
		/// Public wrapper around the add-or-update path. It logs and returns -1 only on a reported
		/// failure, otherwise 0.
		/// </summary>
		public short UpdateTPContributorFOREXMIOISTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXMIOISTouchline)
		{
			if(-1 == AddOrUpdateTPConributorFOREXMIOISTouchlineInfo(f_objTickerPlantTPContributorsFOREXMIOISTouchline))
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","UpdateTPContributorFOREXMIOISTouchlineInfo()","AddOrUpdateTPConributorFOREXMIOISTouchlineInfo() Failed.",14);
				 return -1;
			}
			return 0;
		}
		/// <summary>
		/// Deletes the symbol entry inside its FTCode group and returns -1 if the group or the
		/// entry is missing.
		/// </summary>
		public short DeleteTPContributorFOREXMIOISTouchlineInfo(int f_nFTCode,byte[] f_btCompositeSymbol)
		{
			string strTPContributorFOREXMIOISTouchlineKey = "";
			int nRetCode = CreateKey(17,5,f_nFTCode,ref strTPContributorFOREXMIOISTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","DeleteTPContributorFOREXMIOISTouchlineInfo()","CreateKey() Failed.",14);
				return -1;
			}

			if(IsKeyExist(strTPContributorFOREXMIOISTouchlineKey) == 1)
			{
				CTPContributorFOREXMIOISTouchlineDetail objTPContributorFOREXMIOISTouchlineDetail = (CTPContributorFOREXMIOISTouchlineDetail)m_objTPContributorFOREXMIOISTouchlineInfoHashTable[strTPContributorFOREXMIOISTouchlineKey];
				if(objTPContributorFOREXMIOISTouchlineDetail != null)
				{
					if(-1 == objTPContributorFOREXMIOISTouchlineDetail.DeleteTPContributorFOREXMIOISTouchlineDetail(f_nFTCode,f_btCompositeSymbol))
						return -1;
					// Removes the outer key once the group is empty, so a later update for this
					// FTCode creates a fresh group.
					if(objTPContributorFOREXMIOISTouchlineDetail.GetDetailHashCount() == 0)
					m_objTPContributorFOREXMIOISTouchlineInfoHashTable.Remove(strTPContributorFOREXMIOISTouchlineKey);
				}																
			}
			else
			{
				return -1;
			}			
			return 0;
		}		
		/// <summary>
		/// Resets the whole MIOIS cache, inner groups first and then the outer table, for the same
		/// enumeration reason as the MIFOR CleanUp.
		/// </summary>
		public short CleanUp()
		{
			CTPContributorFOREXMIOISTouchlineDetail objTPContributorFOREXMIOISTouchlineDetail;

			IDictionaryEnumerator enumerator = m_objTPContributorFOREXMIOISTouchlineInfoHashTable.GetEnumerator();
			
			while(enumerator.MoveNext())
			{			
				objTPContributorFOREXMIOISTouchlineDetail = (CTPContributorFOREXMIOISTouchlineDetail)enumerator.Value;
				objTPContributorFOREXMIOISTouchlineDetail.CleanUp();
			}		
			m_objTPContributorFOREXMIOISTouchlineInfoHashTable.Clear();				
			return 0;
		}
	}
}


namespace TickerPlant_TPContributors
{
	/// <summary>
	/// Holds one TDR touchline record for a single FTCode and symbol pair. It is the leaf value
	/// stored by CTPContributorFOREXTDRTouchlineDetail.
	/// </summary>
	public class CTPContributorFOREXTDRTouchline
	{
		private CLorvaDexTPContributorsFOREXTouchline m_objTickerPlantTPContributorsFOREXTouchline;
		/// <summary>
		/// Creating the record here means the holder is always ready for CopyFrom in either
		/// direction.
		/// </summary>
		public CTPContributorFOREXTDRTouchline()
		{
			m_objTickerPlantTPContributorsFOREXTouchline = new CLorvaDexTPContributorsFOREXTouchline();
		}
		public void UpdateTPContributorFOREXTDRTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			m_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(f_objTickerPlantTPContributorsFOREXTouchline);			
		}
		/// <summary>
		/// Copies the stored record into the caller's object and always returns 0.
		/// </summary>
		public short GetTPContributorFOREXTDRTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
		{
			f_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(m_objTickerPlantTPContributorsFOREXTouchline);
			return 0;
		}
	};	
}

namespace TickerPlant_TPContributors
{
	/// <summary>
	/// Per-FTCode group for TDR touchlines (instrument type 6), mapping each composite symbol to
	/// its record holder.
	/// </summary>
	public class CTPContributorFOREXTDRTouchlineDetail
	{
		private Hashtable m_objTPContributorFOREXTDRTouchlineDetailHashTable = new Hashtable();
		private short AddOrUpdateTPContributorFOREXTDRTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXTDRTouchline)
		{	
			string strTPContributorFOREXTDRTouchlineKey = "";
			// Type 6 is fixed here and must match the Get and Delete calls in this class, or
			// stored entries would be unreachable.
			int nRetCode = CreateKey(17,6,f_objTPContributorsFOREXTDRTouchline.m_nFTCode,f_objTPContributorsFOREXTDRTouchline.m_btCompositeSymbol,ref strTPContributorFOREXTDRTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","AddOrUpdateTPContributorCrossCurrencyTouchlineDetail()","CreateKey() Failed.",14);
				return -1;
			}

			CTPContributorFOREXTDRTouchline objTPContributorFOREXTDRTouchline;
			
			if(IsKeyExist(strTPContributorFOREXTDRTouchlineKey) == 1)
			{
				objTPContributorFOREXTDRTouchline = (CTPContributorFOREXTDRTouchline)m_objTPContributorFOREXTDRTouchlineDetailHashTable[strTPContributorFOREXTDRTouchlineKey];
				if(objTPContributorFOREXTDRTouchline != null) 
				objTPContributorFOREXTDRTouchline.UpdateTPContributorFOREXTDRTouchline(f_objTPContributorsFOREXTDRTouchline);					
			}
			else
			{
				objTPContributorFOREXTDRTouchline = new CTPContributorFOREXTDRTouchline();
				if(objTPContributorFOREXTDRTouchline != null)
				{
					objTPContributorFOREXTDRTouchline.UpdateTPContributorFOREXTDRTouchline(f_objTPContributorsFOREXTDRTouchline);
					m_objTPContributorFOREXTDRTouchlineDetailHashTable.Add(strTPContributorFOREXTDRTouchlineKey,objTPContributorFOREXTDRTouchline);
				}																
			}			
			return 0;			
		}
		/// <summary>
		/// Builds the four-part symbol key "17|6|FTCode|symbol", in the same format as the MIOIS
		/// detail key but with type 6.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btCompositeSymbol,ref string f_strTPContributorFOREXTDRTouchlineKey)
		{
			f_strTPContributorFOREXTDRTouchlineKey = f_nSegmentId.ToString()+'|'+f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString()+'|'+CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
			return 0;
		}
		/// <summary>
		/// Builds a five-part key with a literal 1 between the instrument type and the FTCode. For
		/// example, (17, 6, 101, S) gives "17|6|1|101|" followed by the symbol text. Because the
		/// left operand is already a string, the int 1 is concatenated as text and not added as a
		/// number. The result never equals a CreateKey result, which has four parts.
		/// </summary>
		public static short CreateBroadcastKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btCompositeSymbol,ref string f_strTPContributorFOREXTDRTouchlineKey)
		{
			f_strTPContributorFOREXTDRTouchlineKey = f_nSegmentId.ToString()+'|'+f_nInstrumentType.ToString()+'|'+1+'|'+f_nFTCode.ToString()+'|'+CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
			return 0;
		}
		private short IsKeyExist(string f_strTPContributorFOREXTDRTouchlineKey)
		{
			if(!m_objTPContributorFOREXTDRTouchlineDetailHashTable.ContainsKey(f_strTPContributorFOREXTDRTouchlineKey))
			return 0;
			return 1;
		}
		/// <summary>
		/// Looks up the holder for this FTCode and symbol and copies its record into the caller's
		/// object. It returns -1 when the key is absent.
		/// </summary>
		public short GetTPContributorFOREXTDRTouchlineDetail(int f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXTDRTouchline)
		{
			string strTPContributorFOREXTDRTouchlineKey = "";
			CTPContributorFOREXTDRTouchline objTPContributorFOREXTDRTouchline = new CTPContributorFOREXTDRTouchline();
			int nRetCode = CreateKey(17,6,f_nFTCode,f_btCompositeSymbol,ref strTPContributorFOREXTDRTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","GetTPContributorFOREXTDRTouchlineDetail()","CreateKey() Failed.",14);
				return -1;
			}

			if(IsKeyExist(strTPContributorFOREXTDRTouchlineKey) == 1)
			{
				objTPContributorFOREXTDRTouchline = (CTPContributorFOREXTDRTouchline)m_objTPContributorFOREXTDRTouchlineDetailHashTable[strTPContributorFOREXTDRTouchlineKey];
				if(objTPContributorFOREXTDRTouchline != null)
				{
					if(-1 == objTPContributorFOREXTDRTouchline.GetTPContributorFOREXTDRTouchline(f_objTPContributorsFOREXTDRTouchline))						
					return -1;
				}		
			}
			else
			{
				return -1;
			}			
			return 0;
		}	
		/// <summary>
		/// Public wrapper that turns a failed add-or-update into a logged -1.
		/// </summary>
		public short UpdateTPContributorFOREXTDRTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTDRTouchline)
		{
			if(-1 == AddOrUpdateTPContributorFOREXTDRTouchlineDetail(f_objTickerPlantTPContributorsFOREXTDRTouchline))
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","UpdateTPContributorFOREXTDRTouchlineDetail()","AddOrUpdateTPContributorFOREXTDRTouchlineDetail() Failed.",14);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Removes one symbol's TDR record and returns -1 when it is not present.
		/// </summary>
		public short DeleteTPContributorFOREXTDRTouchlineDetail(int f_nFTCode,byte[] f_btCompositeSymbol)
		{
			string strTPContributorFOREXTDRTouchlineKey = "";
			int nRetCode = CreateKey(17,6,f_nFTCode,f_btCompositeSymbol,ref strTPContributorFOREXTDRTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","DeleteTPContributorFOREXTDRTouchlineDetail()","CreateKey() Failed.",14);
				return -1;
			}

			if(IsKeyExist(strTPContributorFOREXTDRTouchlineKey) == 0)
			return -1;

			m_objTPContributorFOREXTDRTouchlineDetailHashTable.Remove(strTPContributorFOREXTDRTouchlineKey);
			return 0;
		}
		public short CleanUp()
		{
			m_objTPContributorFOREXTDRTouchlineDetailHashTable.Clear();
			return 0;
		}
		/// <summary>
		/// Entry count checked by the TDR Info class after each delete, to decide whether to remove
		/// this group's outer key.
		/// </summary>
		public int GetDetailHashCount()
		{
			return m_objTPContributorFOREXTDRTouchlineDetailHashTable.Count;
		}
	}
	
	/// <summary>
	/// Outer index for TDR touchlines, keyed "17|6|FTCode", with each key owning one
	/// CTPContributorFOREXTDRTouchlineDetail.
	/// </summary>
	public class CTPContributorFOREXTDRTouchlineInfo
	{
		private Hashtable m_objTPContributorFOREXTDRTouchlineInfoHashTable = new Hashtable();
		/// <summary>
		/// Creates or reuses the FTCode group and forwards the record, which then lands in that
		/// group under its FTCode and symbol key.
		/// </summary>
		private short AddOrUpdateTPConributorFOREXTDRTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXTDRTouchline)
		{	
			string strTPContributorFOREXTDRTouchlineKey = "";
			int nRetCode = CreateKey(17,6,f_objTPContributorsFOREXTDRTouchline.m_nFTCode,ref strTPContributorFOREXTDRTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","AddOrUpdateTPConributorFOREXTDRTouchlineInfo()","CreateKey() Failed.",14);
				return -1;
			}

			CTPContributorFOREXTDRTouchlineDetail objTPConributorFOREXTDRTouchlineDetail;
			
			if(IsKeyExist(strTPContributorFOREXTDRTouchlineKey) == 1)
			{
				objTPConributorFOREXTDRTouchlineDetail = (CTPContributorFOREXTDRTouchlineDetail)m_objTPContributorFOREXTDRTouchlineInfoHashTable[strTPContributorFOREXTDRTouchlineKey];
				if(objTPConributorFOREXTDRTouchlineDetail != null) 
				objTPConributorFOREXTDRTouchlineDetail.UpdateTPContributorFOREXTDRTouchlineDetail(f_objTPContributorsFOREXTDRTouchline);					
			}
			else
			{
				objTPConributorFOREXTDRTouchlineDetail = new CTPContributorFOREXTDRTouchlineDetail();
				if(objTPConributorFOREXTDRTouchlineDetail != null)
				{
					objTPConributorFOREXTDRTouchlineDetail.UpdateTPContributorFOREXTDRTouchlineDetail(f_objTPContributorsFOREXTDRTouchline);
					m_objTPContributorFOREXTDRTouchlineInfoHashTable.Add(strTPContributorFOREXTDRTouchlineKey,objTPConributorFOREXTDRTouchlineDetail);
				}																
			}			
			return 0;			
		}
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strTPContributorFOREXTDRTouchlineKey)
		{
			f_strTPContributorFOREXTDRTouchlineKey = f_nSegmentId.ToString()+'|'+f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString();
			return 0;
		}
		private short IsKeyExist(string f_strTPContributorFOREXTDRTouchlineKey)
		{
			if(!m_objTPContributorFOREXTDRTouchlineInfoHashTable.ContainsKey(f_strTPContributorFOREXTDRTouchlineKey))
			return 0;
			return 1;
		}
		/// <summary>
		/// Two-level read: FTCode group first, then the symbol entry inside it. It returns -1 on
		/// any miss and 0 when the record was found.
		/// </summary>
		public short GetTPContributorFOREXTDRTouchlineInfo(int f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsFOREXTDRTouchline)
		{
			string strTPContributorFOREXTDRTouchlineKey = "";
			CTPContributorFOREXTDRTouchlineDetail objTPContributorFOREXTDRTouchlineDetail = new CTPContributorFOREXTDRTouchlineDetail();
			int nRetCode = CreateKey(17,6,f_nFTCode,ref strTPContributorFOREXTDRTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","GetTPContributorFOREXTDRTouchlineInfo()","CreateKey() Failed.",14);
				return -1;
			}

			if(IsKeyExist(strTPContributorFOREXTDRTouchlineKey) == 1)
			{
				objTPContributorFOREXTDRTouchlineDetail = (CTPContributorFOREXTDRTouchlineDetail)m_objTPContributorFOREXTDRTouchlineInfoHashTable[strTPContributorFOREXTDRTouchlineKey];
				if(objTPContributorFOREXTDRTouchlineDetail != null)
				{
					if(-1 == objTPContributorFOREXTDRTouchlineDetail.GetTPContributorFOREXTDRTouchlineDetail(f_nFTCode,f_btCompositeSymbol,f_objTPContributorsFOREXTDRTouchline))						
					return -1;
				}		
			}
			else
			{
				return -1;
			}			
			return 0;
		}
		/// <summary>
		/// Public wrapper for the TDR add-or-update path. It returns -1 after logging on failure,
		/// otherwise 0.
		/// </summary>
		public short UpdateTPContributorFOREXTDRTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTDRTouchline)
		{
			if(-1 == AddOrUpdateTPConributorFOREXTDRTouchlineInfo(f_objTickerPlantTPContributorsFOREXTDRTouchline))
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","UpdateTPContributorFOREXTDRTouchlineInfo()","AddOrUpdateTPConributorFOREXTDRTouchlineInfo() Failed.",14);
				 return -1;
			}
			return 0;
		}
		/// <summary>
		/// Deletes the symbol entry through its group. If the group or the entry is missing, it
		/// returns -1 and the outer table is left as it was.
		/// </summary>
		public short DeleteTPContributorFOREXTDRTouchlineInfo(int f_nFTCode,byte[] f_btCompositeSymbol)
		{
			string strTPContributorFOREXTDRTouchlineKey = "";
			int nRetCode = CreateKey(17,6,f_nFTCode,ref strTPContributorFOREXTDRTouchlineKey);

			if(nRetCode == -1)
			{
				CErrorLog.WriteLog("TPContributorsTouchlineInfo.cs","DeleteTPContributorFOREXTDRTouchlineInfo()","CreateKey() Failed.",14);
				return -1;
			}

			if(IsKeyExist(strTPContributorFOREXTDRTouchlineKey) == 1)
			{
				CTPContributorFOREXTDRTouchlineDetail objTPContributorFOREXTDRTouchlineDetail = (CTPContributorFOREXTDRTouchlineDetail)m_objTPContributorFOREXTDRTouchlineInfoHashTable[strTPContributorFOREXTDRTouchlineKey];
				if(objTPContributorFOREXTDRTouchlineDetail != null)
				{
					if(-1 == objTPContributorFOREXTDRTouchlineDetail.DeleteTPContributorFOREXTDRTouchlineDetail(f_nFTCode,f_btCompositeSymbol))
						return -1;
					// Removing an emptied group keeps the outer table free of FTCodes that have no
					// records.
					if(objTPContributorFOREXTDRTouchlineDetail.GetDetailHashCount() == 0)
					m_objTPContributorFOREXTDRTouchlineInfoHashTable.Remove(strTPContributorFOREXTDRTouchlineKey);
				}																
			}
			else
			{
				return -1;
			}			
			return 0;
		}		
		/// <summary>
		/// Resets the TDR cache, clearing each inner group before clearing the outer table once
		/// enumeration has finished.
		/// </summary>
		public short CleanUp()
		{
			CTPContributorFOREXTDRTouchlineDetail objTPContributorFOREXTDRTouchlineDetail;

			IDictionaryEnumerator enumerator = m_objTPContributorFOREXTDRTouchlineInfoHashTable.GetEnumerator();
			
			while(enumerator.MoveNext())
			{			
				objTPContributorFOREXTDRTouchlineDetail = (CTPContributorFOREXTDRTouchlineDetail)enumerator.Value;
				objTPContributorFOREXTDRTouchlineDetail.CleanUp();
			}		
			m_objTPContributorFOREXTDRTouchlineInfoHashTable.Clear();				
			return 0;
		}
	}
}
