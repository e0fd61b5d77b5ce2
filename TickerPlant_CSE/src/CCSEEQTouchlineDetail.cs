/*
 * Keeps touchline records in a Hashtable whose text key is built from a fixed segment 59,
 * instrument type 1, the FTCode and the symbol. Updates go through UpdateCSEEQTouchlineDetail,
 * which adds a CCSEEQTouchline for a new key or updates the one already stored. Reads and deletes
 * rebuild the same key and return -1 when it is absent.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
	public class CCSEEQTouchlineDetail
	{		
		/// <summary>
		/// Values are CCSEEQTouchline objects, and each key holds at most one, because Add is
		/// reached only after ContainsKey reports the key missing.
		/// </summary>
		private Hashtable m_objCSEEQTouchlineDetailHashtable = new Hashtable();

		private Int16 AddOrUpdateCSEEQTouchlineDetail( CTickerPlantCSETouchlineInfo f_objTickerPlantCSEEQTouchline )
		{			
			string l_strCSEEQTouchlineKey = "";
			CCSEEQTouchline l_objCSEEQTouchline;
			
			if( -1 == CreateKey( 59, 1 , f_objTickerPlantCSEEQTouchline.m_nFTCode, f_objTickerPlantCSEEQTouchline.m_btSymbol, ref l_strCSEEQTouchlineKey ) )
			{
				CErrorLog.WriteLog("CSEEQTouchlineInfo.cs", " AddOrUpdateCSEEQTouchlineDetail()"," CreateKey() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED);
				return -1;
			}

			// An existing entry is updated in place, so the object in the table stays the same
			// across updates.
			if( 1 == IsKeyExist( l_strCSEEQTouchlineKey ) )
			{
				l_objCSEEQTouchline = (CCSEEQTouchline)m_objCSEEQTouchlineDetailHashtable[l_strCSEEQTouchlineKey];

				if(null!=l_objCSEEQTouchline)
				{
					l_objCSEEQTouchline.UpdateCSEEQTouchline( f_objTickerPlantCSEEQTouchline );
				}

			}
			else
			{
				l_objCSEEQTouchline = new CCSEEQTouchline();
				
				if(null!=l_objCSEEQTouchline)
				{
					l_objCSEEQTouchline.UpdateCSEEQTouchline( f_objTickerPlantCSEEQTouchline );
					m_objCSEEQTouchlineDetailHashtable.Add( l_strCSEEQTouchlineKey, l_objCSEEQTouchline );
				}
			}

			return 0;
		}

		/// <summary>
		/// Joins the parts with '|'. For example, FTCode 1234 with a symbol that
		/// RemoveTrailingNullChar turns into ABC gives 59|1|1234|ABC. Always returns 0.
		/// </summary>
		public static Int16 CreateKey( Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, byte[] f_btSymbol, ref string f_strCSEEQScripKey )
		{			
			f_strCSEEQScripKey 	= 	f_nSegmentId.ToString()		+ '|' 
									+ f_nInstrumentType.ToString()	+ '|'
									+ f_nFTCode.ToString() 		+ '|' 
									+ CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);

			return 0;
		}
		
		/// <summary>
		/// Returns 1 for a present key and 0 otherwise, rather than a bool.
		/// </summary>
		private Int16 IsKeyExist( string f_strCSEEQTouchlineKey )
		{
			if( !m_objCSEEQTouchlineDetailHashtable.ContainsKey( f_strCSEEQTouchlineKey ))
			{
				return 0;	
			}
			return 1;
		}


		/// <summary>
		/// Empties the table, so later reads and deletes return -1 until records are added again.
		/// </summary>
		public Int16 CleanUp()
		{			
			m_objCSEEQTouchlineDetailHashtable.Clear();

			return 0;
		}


		/// <summary>
		/// Fills the caller's object from the stored touchline. An unknown key returns -1 and
		/// leaves the caller's object untouched.
		/// </summary>
		public Int16 GetCSEEQTouchlineDetail(Int32 f_nFTCode, byte[] f_btSymbol, CTickerPlantCSETouchlineInfo f_objTickerPlantCSEEQTouchline)
		{
			string l_strCSEEQTouchlineKey = "";
			CCSEEQTouchline l_objCSEEQTouchline = new CCSEEQTouchline();
			
			if(-1 == CreateKey( 59, 1, f_nFTCode, f_btSymbol, ref l_strCSEEQTouchlineKey ) )
			{
				CErrorLog.WriteLog("CSEEQTouchlineInfo.cs", " GetCSEEQTouchlineDetail()"," CreateKey() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;
			}

			if( 1 == IsKeyExist( l_strCSEEQTouchlineKey ) )
			{
				l_objCSEEQTouchline = (CCSEEQTouchline)m_objCSEEQTouchlineDetailHashtable[l_strCSEEQTouchlineKey];
				
				if(null!=l_objCSEEQTouchline)
				{
					if( -1 == l_objCSEEQTouchline.GetCSEEQTouchline( f_objTickerPlantCSEEQTouchline ))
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

		public Int16 UpdateCSEEQTouchlineDetail( CTickerPlantCSETouchlineInfo f_objTickerPlantCSEEQTouchline )
		{
			if( -1 == AddOrUpdateCSEEQTouchlineDetail( f_objTickerPlantCSEEQTouchline ) )
			{
				CErrorLog.WriteLog("CSEEQTouchlineInfo.cs", " UpdateCSEEQTouchlineDetail()"," AddOrUpdateCSEEQTouchlineDetail() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Removes one entry; an unknown key returns -1 instead of being ignored.
		/// </summary>
		public Int16 DeleteCSEEQouchlineDetail( Int32 f_nFTCode, byte[] f_btSymbol )
		{
			string l_strCSEEQTouchlineKey = "";
			
			if(-1 == CreateKey( 59, 1, f_nFTCode, f_btSymbol, ref l_strCSEEQTouchlineKey ) )
			{
				CErrorLog.WriteLog("CSEEQTouchlineInfo.cs", " DeleteCSEEQouchlineDetail()"," CreateKey() Failed.",  (Int16)eErroCode.OPERATION_HAS_FAILED); 
				return -1;
			}

			if( 0 == IsKeyExist( l_strCSEEQTouchlineKey ) )
			{
				return -1;									                
			}
			else
			{
				m_objCSEEQTouchlineDetailHashtable.Remove(l_strCSEEQTouchlineKey);                
			}
			return 0;
		}

		public Int32 GetDetailHashCount()
		{
			return m_objCSEEQTouchlineDetailHashtable.Count;
		}
	}
}
