/*
 * Keeps the latest touchline record for each futures-and-options contract in a hashtable keyed by
 * a pipe-separated string. CICEFAOTouchlineDetail builds the key from fixed segment and
 * instrument-type values plus the FT code and exchange symbol, and maps it to a CICEFAOTouchline
 * that owns its own touchline object. Updates go through UpdateICEFAOTouchlineDetail, which
 * creates the holder the first time a key is seen and refreshes it after that. Reads pass the held
 * data out via CopyFrom into an object the caller supplies, and methods return 0 on success and -1
 * on failure.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
	/// <summary>
	/// Summary description for CICEFAOTouchline.
	/// </summary>
	public class CICEFAOTouchline
	{
		/// <summary>
		/// Created once in the constructor and never replaced, so updates and reads both work
		/// through this one owned instance instead of keeping a caller's object.
		/// </summary>
		private CTickerPlantICEFuturesTouchline m_objTickerPlantICEFuturesTouchline;

		public CICEFAOTouchline ()
		{
			m_objTickerPlantICEFuturesTouchline = new CTickerPlantICEFuturesTouchline ();
		}

		public void UpdateICEFAOTouchline (CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
		{
			m_objTickerPlantICEFuturesTouchline.CopyFrom (f_objTickerPlantICEFuturesTouchline);
		}
		
		/// <summary>
		/// Fills the caller's object from the held record via CopyFrom and returns 0, so the caller
		/// must pass an object that is already constructed and not null.
		/// </summary>
		public short GetICEFAOTouchline (CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
		{
			f_objTickerPlantICEFuturesTouchline.CopyFrom (m_objTickerPlantICEFuturesTouchline);
			return 0;
		}
	}


	/// <summary>
	/// Summary description for CICEFAOTouchlineDetail.
	/// </summary>
	public class CICEFAOTouchlineDetail
	{
		/// <summary>
		/// Maps key strings from CreateKey to CICEFAOTouchline holders, so there is one entry per
		/// FT code and exchange symbol pair.
		/// </summary>
		private Hashtable m_objICEFAOTouchlineDetailHashtable = new Hashtable();

		private short AddOrUpdateICEFAOTouchlineDetail (CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
		{
			string strICEFAOTouchlineKey = "";

			// The segment and instrument type are fixed at 46 and 1 here and in the get and delete
			// paths, so entries are found only by keys built with these same two values.
			if (-1 == CreateKey (46, 
				1,
				f_objTickerPlantICEFuturesTouchline.m_nFTCode,
				f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol,
				ref strICEFAOTouchlineKey)) 
			{
				CErrorLog.WriteLog ("ICETouchlineInfo.cs", 
					" AddOrUpdateICEFAOTouchlineDetail()",
					"CreateKey() Failed.", 
					31);
			
				return -1;
			}

			CICEFAOTouchline objICEFAOTouchline;

			// For an existing key the held record is refreshed in place and the entry stays the
			// same; otherwise a new holder is filled before Add, so the table never holds an empty
			// holder.
			if (1 == IsKeyExist (strICEFAOTouchlineKey)) 
			{
				objICEFAOTouchline = (CICEFAOTouchline) m_objICEFAOTouchlineDetailHashtable [strICEFAOTouchlineKey];
				if (null != objICEFAOTouchline)
				{
					objICEFAOTouchline.UpdateICEFAOTouchline (f_objTickerPlantICEFuturesTouchline);
				}			
			}
			else
			{
				objICEFAOTouchline = new CICEFAOTouchline ();
				if (null != objICEFAOTouchline)
				{
					objICEFAOTouchline.UpdateICEFAOTouchline (f_objTickerPlantICEFuturesTouchline);
					m_objICEFAOTouchlineDetailHashtable.Add (strICEFAOTouchlineKey, objICEFAOTouchline);
				}
			}

			return 0;
		}


		public static short CreateKey (int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, 
			byte[] f_btExchangeSymbol, ref string f_strICEFAOScripKey)
		{	
			// Example: segment 46, instrument type 1, FT code 1234 and a symbol that
			// RemoveTrailingNullChar returns as ABC give the key 46|1|1234|ABC.
			f_strICEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() 
								+ '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
			
			return 0;
		}


		private short IsKeyExist (string f_strICEFAOTouchlineKey)
		{
			
			if (false == (m_objICEFAOTouchlineDetailHashtable.ContainsKey (f_strICEFAOTouchlineKey))) 
			{
				return 0;
			}
			
			return 1;
		}

		public short CleanUp()
		{
			m_objICEFAOTouchlineDetailHashtable.Clear ();
			return 0;
		}


		public short GetICEFAOTouchlineDetail (int f_nFTCode,
			byte[] f_btExchangeSymbol, CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
		{
			string strICEFAOTouchlineKey = "";
			CICEFAOTouchline objICEFAOTouchline = new CICEFAOTouchline ();

			if (-1 == CreateKey (46, 
				1,
				f_nFTCode,
				f_btExchangeSymbol,
				ref strICEFAOTouchlineKey)) 
			{
				CErrorLog.WriteLog ("ICETouchlineInfo.cs", 
					" GetICEFAOTouchlineDetail()",
					"CreateKey() Failed.", 
					31);
			
				return -1;
			}
		
			// An unknown key returns -1 and leaves the caller's object untouched.
			if (1 == IsKeyExist (strICEFAOTouchlineKey)) 
			{
				objICEFAOTouchline = (CICEFAOTouchline) m_objICEFAOTouchlineDetailHashtable [strICEFAOTouchlineKey];		
				if ((null != objICEFAOTouchline) && (-1 == objICEFAOTouchline.GetICEFAOTouchline (f_objTickerPlantICEFuturesTouchline)))
				{
					return -1;
				}
			}
			else
			{
				return -1;
			}

			return 0;
		}

		public short UpdateICEFAOTouchlineDetail (CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
		{
			if (-1 == AddOrUpdateICEFAOTouchlineDetail (f_objTickerPlantICEFuturesTouchline))
			{
				CErrorLog.WriteLog ("ICETouchlineInfo.cs", 
					" UpdateICEFAOTouchlineDetail()",
					"AddOrUpdateICEFAOTouchlineDetail() Failed.", 
					31);
				
				return -1;
			}			

			return 0;
		}


		public short DeleteICEFAOTouchlineDetail (int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			string strICEFAOTouchlineKey = "";

			if (-1 == CreateKey (46, 
				1,
				f_nFTCode,
				f_btExchangeSymbol,
				ref strICEFAOTouchlineKey)) 
			{
				CErrorLog.WriteLog ("ICETouchlineInfo.cs", 
					" DeleteICEFAOTouchlineDetail()",
					"CreateKey() Failed.", 
					31);
			
				return -1;
			}

			// Deleting a key that is not in the table returns -1 instead of reporting success.
			if (0 == IsKeyExist (strICEFAOTouchlineKey))
			{
				return -1;				
			}
			else
			{		
				m_objICEFAOTouchlineDetailHashtable.Remove (strICEFAOTouchlineKey);			
			}
			
			return 0;
		}


		public int GetDetailHashCount ()
		{
			return(m_objICEFAOTouchlineDetailHashtable.Count);
		}
	}
}
