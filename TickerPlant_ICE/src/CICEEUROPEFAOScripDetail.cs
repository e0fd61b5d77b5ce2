/*
 * Keeps an in-memory index from a scrip key to that scrip's record number in the master file, and
 * answers lookups by reading the record through CICEEUROPEFAOScrip. UpdateICEEUROPEFAOScripDetail
 * either keeps the number already held for a known key or assigns a new key a number from the
 * caller's counter. The index itself never writes records. CleanUp empties the index and leaves
 * the file untouched.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
	public class CICEEUROPEFAOScripDetail
	{
		
		/// <summary>
		/// Maps a CreateKey string to a CICEEUROPEFAOScrip. Hashtable.Add throws on a duplicate
		/// key, so additions test IsKeyExist first.
		/// </summary>
		private Hashtable		m_objICEEUROPEFAOScripDetailHashtable 		=	new Hashtable();

		public CICEEUROPEFAOScripDetail()
		{
		}
	
		private short AddOrUpdateICEEUROPEFAOScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo,ref int f_nRecordNo)
		{
			string 					l_strICEEUROPEFAOScripKey 				= "";
			CICEEUROPEFAOScrip 		l_objICEEUROPEFAOScrip;
 
			if ( (-1) == CreateKey(46,
									3,
									f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode,
									f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol,
									ref l_strICEEUROPEFAOScripKey) )
			{
				CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICEEUROPEFAOScrip()", "CreateKey() Failed.",(short)31);
				return -1;
			}
			if(1 == IsKeyExist(l_strICEEUROPEFAOScripKey))
			{
				l_objICEEUROPEFAOScrip 		= (CICEEUROPEFAOScrip) this.m_objICEEUROPEFAOScripDetailHashtable[l_strICEEUROPEFAOScripKey];
				if(l_objICEEUROPEFAOScrip != null)
				{
					CTickerPlantICEFutureScripInfo 		l_objTickerPlantICEFutureScripInfo	= new CTickerPlantICEFutureScripInfo();
					// Reading the stored record sets the temporary object's m_nRecordNo from the
					// index entry, and that value is then copied to the incoming object.
					l_objICEEUROPEFAOScrip.GetICEEUROPEFAOScrip(l_objTickerPlantICEFutureScripInfo);		

					f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo	= l_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo;	

					// Stores the same number again, so an existing scrip keeps its slot in the
					// file.
					l_objICEEUROPEFAOScrip.UpdateICEEUROPEFAOScrip(f_objTickerPlantICEFutureScripInfo);
				}
			}
			else
			{
				l_objICEEUROPEFAOScrip 					= new CICEEUROPEFAOScrip();
				if(l_objICEEUROPEFAOScrip != null)
				{
					// A new scrip arriving with record number 0 takes the next counter value,
					// unless the counter is -1. With the counter at 5, the scrip gets 6 and the
					// caller's counter becomes 6. A nonzero incoming number is kept, and the
					// counter is left unchanged.
					if(	f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo		== 0 && f_nRecordNo != -1)
						f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo	= ++f_nRecordNo;
					l_objICEEUROPEFAOScrip.UpdateICEEUROPEFAOScrip(f_objTickerPlantICEFutureScripInfo);
					this.m_objICEEUROPEFAOScripDetailHashtable.Add(l_strICEEUROPEFAOScripKey, l_objICEEUROPEFAOScrip);
				}
			}
			return 0;
		}

		/// <summary>
		/// Joins the parts with '|'. For segment 46, type 3 and FT code 1234, the key begins
		/// "46|3|1234|" and ends with the text CCommonFunctions.RemoveTrailingNullChar makes of the
		/// symbol bytes. Returns 0 in every case.
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strICEEUROPEFAOScripKey)
		{
			f_strICEEUROPEFAOScripKey = f_nSegmentId.ToString() +  '|' + 
									  f_nInstrumentType.ToString() + '|' +
									  f_nFTCode.ToString()  + '|' +
									  CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
			return 0;
		}

		/// <summary>
		/// Returns 1 when the key is indexed and 0 otherwise, matching the callers' 1 == tests.
		/// </summary>
		private short IsKeyExist(string f_strICEEUROPEFAOScripKey)
		{
			if (this.m_objICEEUROPEFAOScripDetailHashtable.ContainsKey(f_strICEEUROPEFAOScripKey) == false)
				return 0;
			else
				return 1;
		}

		public short CleanUp()
		{
			this.m_objICEEUROPEFAOScripDetailHashtable.Clear();
			return 0;
		}
		
		/// <summary>
		/// Builds the key with the same fixed segment 46 and type 3 used by additions, so only
		/// scrips added through this class are found. Fills the caller's object from the file, or
		/// returns -1 when the key is not indexed.
		/// </summary>
		public short GetICEEUROPEFAOScripDetail(int f_nFTCode,byte[] f_btExchangeSymbol,CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
		{
			string l_strICEEUROPEFAOKey = "";

			if(-1 == CreateKey(46, 3, f_nFTCode, f_btExchangeSymbol, ref l_strICEEUROPEFAOKey))
			{
				CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEEUROPEFAOScripDetail()", "CreateKey() Failed.",(short)31);
				return -1;
			}
							
			if(1 == IsKeyExist(l_strICEEUROPEFAOKey))
			{
				CICEEUROPEFAOScrip l_objICEEUROPEFAOScrip = (CICEEUROPEFAOScrip)this.m_objICEEUROPEFAOScripDetailHashtable[l_strICEEUROPEFAOKey];
				if(l_objICEEUROPEFAOScrip != null)
				{
					l_objICEEUROPEFAOScrip.GetICEEUROPEFAOScrip(f_objTickerPlantICEFutureScripInfo);
				}
			}
			else
				return -1;
			return 0;
		}
		public short GetICEEUROPEFAOScripDetail(string f_strICEEUROPEFAOKey,CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
		{	
			string l_strICEEUROPEFAOKey = f_strICEEUROPEFAOKey;
							
			if(1 == IsKeyExist(l_strICEEUROPEFAOKey))
			{
				CICEEUROPEFAOScrip l_objICEEUROPEFAOScrip = (CICEEUROPEFAOScrip)this.m_objICEEUROPEFAOScripDetailHashtable[l_strICEEUROPEFAOKey];
				if(l_objICEEUROPEFAOScrip != null)
				{
					l_objICEEUROPEFAOScrip.GetICEEUROPEFAOScrip(f_objTickerPlantICEFutureScripInfo);
				}
			}
			else
				return -1;
			return 0;
		}
		/// <summary>
		/// Hands back the stored record number through f_nRecordPosition. The record is still read
		/// from the file into a throwaway object first.
		/// </summary>
		public short GetICEEUROPEFAOScripDetail(string f_strICEEUROPEFAOKey,ref int f_nRecordPosition)
		{
			CTickerPlantICEFutureScripInfo			l_objICEEUROPEFAOScripInfo			 = new CTickerPlantICEFutureScripInfo();
			string l_strICEEUROPEFAOKey = f_strICEEUROPEFAOKey;
							
			if(1 == IsKeyExist(l_strICEEUROPEFAOKey))
			{
				CICEEUROPEFAOScrip l_objICEEUROPEFAOScrip = (CICEEUROPEFAOScrip)this.m_objICEEUROPEFAOScripDetailHashtable[l_strICEEUROPEFAOKey];
				if(l_objICEEUROPEFAOScrip != null)
				{
					l_objICEEUROPEFAOScrip.GetICEEUROPEFAOScrip(l_objICEEUROPEFAOScripInfo);
					f_nRecordPosition = (int) l_objICEEUROPEFAOScrip.m_longPositionInFile;
				}
			}
			else
				return -1;
			return 0;
		}
		
		/// <summary>
		/// f_nRecordNo is the caller's running counter, and it comes back advanced whenever a new
		/// record number was allocated.
		/// </summary>
		public short UpdateICEEUROPEFAOScripDetail(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo,ref int f_nRecordNo)
		{
			if(-1 == AddOrUpdateICEEUROPEFAOScrip(f_objTickerPlantICEFutureScripInfo,ref f_nRecordNo))
			{
				CErrorLog.WriteLog("ICEScripInfo.cs", " UpdateICEEUROPEFAOScripDetail()", "AddOrUpdateICEEUROPEFAOScrip() Failed.",(short)31);
				return -1;
			}
			return 0;
			
		}

		public short GetICEEUROPEFAODetailRecords(CLINKLIST f_objLinkListICEEUROPEFAOScripMaster)
		{	//here call the lk list for filling the details

			// Hashtable enumeration order is unspecified, so the list nodes follow neither key
			// order nor record order.
			IDictionaryEnumerator				l_objICEEUROPEFAOSriptEnumerator = this.m_objICEEUROPEFAOScripDetailHashtable.GetEnumerator ();

			while(l_objICEEUROPEFAOSriptEnumerator.MoveNext())
			{
				CICEEUROPEFAOScrip l_objICEEUROPEFAOScrip;
				CTickerPlantICEFutureScripInfo l_objICEEUROPEFAOScripInfo = new CTickerPlantICEFutureScripInfo();
				
				l_objICEEUROPEFAOScrip=(CICEEUROPEFAOScrip)l_objICEEUROPEFAOSriptEnumerator.Value;
				l_objICEEUROPEFAOScrip.GetICEEUROPEFAOScrip(l_objICEEUROPEFAOScripInfo);
				
				if (l_objICEEUROPEFAOScripInfo!=null)
					f_objLinkListICEEUROPEFAOScripMaster.AddNode(l_objICEEUROPEFAOScripInfo);
			}
	
			return 0;
		}		
	}
}
