using System;
using System.Collections;

namespace NorbeRa
{
	/// <summary>
	/// Summary description for CINTL_FOREXFwdTouchlineInfo.
	/// </summary>
	public class CINTL_FOREXFwdTouchlineInfo
	{
		/// <summary>
		/// Two-level store. The outer key is "12|1|FTCode". Each value is a detail table keyed by
		/// exchange symbol under that FT code, so one FT code can hold several exchange symbols.
		/// </summary>
		private Hashtable m_objIntlFOREXFwdTouchlineInfoHashtable = new Hashtable();

		public CINTL_FOREXFwdTouchlineInfo()
		{
		}

		/// <summary>
		/// Segment 12 and instrument type 1 are fixed here. They must match the values used by get
		/// and delete, or records will never be found.
		/// </summary>
		private short AddOrUpdateIntlFOREXFwdTouchlineInfo( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			string strIntlFOREXFwdTouchlineKey = "";

			//Call function to create hashtable key for storing Intl. FOREX Fwd. Touchline like Segment Type-Instrument Type-FT Code
			if( -1 == CreateKey( 12,
				1, f_objTickerPlantIntlFOREXTouchline.m_nFTCode,
				ref strIntlFOREXFwdTouchlineKey ) )
			{
				return( -1 );
			}

			CINTL_FOREXFwdTouchlineDetail objINTL_FOREXFwdTouchlineDetail;
			if( 1 == IsKeyExist( strIntlFOREXFwdTouchlineKey ) )			//Check whether Intl. FOREX Fwd. Touchline Detail Object for given key exists or not
			{
				objINTL_FOREXFwdTouchlineDetail = (CINTL_FOREXFwdTouchlineDetail)m_objIntlFOREXFwdTouchlineInfoHashtable[strIntlFOREXFwdTouchlineKey];
				// A present key with a null value is skipped silently, and the call still reports
				// success.
				if( null != objINTL_FOREXFwdTouchlineDetail )				//Check whether detail exists in local storage for given Intl. FOREX Fwd. Touchline
				{
					// Call common method to update Intl. FOREX Fwd. Touchline
					objINTL_FOREXFwdTouchlineDetail.UpdateIntlFOREXFwdTouchlineDetail( f_objTickerPlantIntlFOREXTouchline );
				}
			}
			else		//Insert Row - it will be the first Intl. FOREX Fwd. Touchline with a particular Key
			{
				objINTL_FOREXFwdTouchlineDetail = new CINTL_FOREXFwdTouchlineDetail();

				if( null != objINTL_FOREXFwdTouchlineDetail )				//Check whether memory can be allocated
				{
					//Call common method to update Intl. FOREX Fwd. Touchline
					objINTL_FOREXFwdTouchlineDetail.UpdateIntlFOREXFwdTouchlineDetail( f_objTickerPlantIntlFOREXTouchline );
					// The detail is filled before it is added, so an exception in the update
					// leaves no empty entry in the table.
					m_objIntlFOREXFwdTouchlineInfoHashtable.Add( strIntlFOREXFwdTouchlineKey, objINTL_FOREXFwdTouchlineDetail );
				}
			}

			return( 0 );
		}


		/*This function will be used to create hashtable key
		This function will return success if it creates key successfully else it will return success
		*/
		public static short CreateKey( int f_nSegmentId,			//Segment ID
										int f_nInstrumentType,		//Instrument Type
										int f_nFTCode,		//FTCode
										ref string f_strIntlFOREXFwdTouchlineKey )	//Key
		{
			// For example, segment 12, type 1 and FT code 305 give the key "12|1|305". The
			// function always returns 0, so callers' -1 checks on it never fire.
			f_strIntlFOREXFwdTouchlineKey = f_nSegmentId.ToString() + '|' +							//Segment ID
									f_nInstrumentType.ToString() + '|' +						//Instrument Type
									f_nFTCode.ToString();	//FT code

			return( 0 );
		}

		/*This function will be used to find if a record for a particular FT Code exists in the system or not
		It will search the hashtable maintained for this table to check if Key exists
		If found, it will return true, else false
		*/
		private short IsKeyExist( string f_strIntlFOREXFwdTouchlineKey )
		{
			//Check whether record for given key exists or not
			if( false == m_objIntlFOREXFwdTouchlineInfoHashtable.ContainsKey( f_strIntlFOREXFwdTouchlineKey ) )
			{
				return( 0 );
			}
			return( 1 );
		}

		// Common method to update Intl. FOREX Fwd. Touchline in local storage
		public short UpdateIntlFOREXFwdTouchlineInfo( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			//Call common method to update Intl. FOREX Fwd. Touchline
			if( -1 == AddOrUpdateIntlFOREXFwdTouchlineInfo( f_objTickerPlantIntlFOREXTouchline ) )
			{
				return( -1 );
			}
			return( 0 );
		}


		//Common method to get Intl. FOREX Fwd. Touchline from local storage
		public short GetIntlFOREXFwdTouchlineRecord( int f_nFTCode,						//FT code
													byte[] f_btExchangeSymbol,					//Exchange Symbol
													CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )				//Pointer pointing to the structure where filled in data is to be returned
		{
			string strIntlFOREXFwdTouchlineKey = "";
			CINTL_FOREXFwdTouchlineDetail objINTL_FOREXFwdTouchlineDetail;

			if( -1 == CreateKey( 12,
												1,
												f_nFTCode,
												ref strIntlFOREXFwdTouchlineKey ) )
			{
				return( -1 );
			}

			// Indexing a Hashtable with a missing key yields null rather than throwing, so a
			// missing FT code falls through to the -1 branch.
			objINTL_FOREXFwdTouchlineDetail = (CINTL_FOREXFwdTouchlineDetail)m_objIntlFOREXFwdTouchlineInfoHashtable[strIntlFOREXFwdTouchlineKey];
			if( null!= objINTL_FOREXFwdTouchlineDetail )
			{
				if( -1 == objINTL_FOREXFwdTouchlineDetail.GetIntlFOREXFwdDetailRecord( f_nFTCode,						//FT code
																												f_btExchangeSymbol,				//Exchange Symbol
																												f_objTickerPlantIntlFOREXTouchline ) )				//Pointer pointing to the structure where filled in data is to be returned
				{
					return( -1 );
				}
			}
			else
			{
				return( -1 );
			}
			return( 0 );
		}

		//Clean up method to perform clearing & clean up at the time of exit
		public short CleanUp()
		{
			CINTL_FOREXFwdTouchlineDetail objINTL_FOREXFwdTouchlineDetail;

			// enumerate hash table
			IDictionaryEnumerator enumHashtableDetail = m_objIntlFOREXFwdTouchlineInfoHashtable.GetEnumerator();
			while( enumHashtableDetail.MoveNext() )
			{
				objINTL_FOREXFwdTouchlineDetail = (CINTL_FOREXFwdTouchlineDetail)enumHashtableDetail.Value;
				// clear details held for the key
				objINTL_FOREXFwdTouchlineDetail.CleanUp();
			}

			// Clear hash table for forwards
			m_objIntlFOREXFwdTouchlineInfoHashtable.Clear();

			return( 0 );
		}

		//Common method to delete Intl. FOREX Fwd. Touchline from local storage
		public short DeleteIntlFOREXFwdTouchlineInfo( int f_nFTCode,			// FT code
													byte[] f_btExchangeSymbol )		// Exchange Symbol
		{
			string strIntlFOREXFwdTouchlineKey = "";

			//Call function to create hashtable key for searching Intl. FOREX Fwd. Touchline like Segment Type-Instrument Type-FT Code
			if( -1 == CreateKey( 12,
				1, f_nFTCode,
				ref strIntlFOREXFwdTouchlineKey ) )
			{
				return( -1 );
			}

			//Check existance of key in local storage
			if( 1 == IsKeyExist( strIntlFOREXFwdTouchlineKey ) )
			{
				CINTL_FOREXFwdTouchlineDetail objINTL_FOREXFwdTouchlineDetail = (CINTL_FOREXFwdTouchlineDetail)m_objIntlFOREXFwdTouchlineInfoHashtable[strIntlFOREXFwdTouchlineKey];
				if( null != objINTL_FOREXFwdTouchlineDetail )
				{
					// Call delete method for detail related to symbol
					if( -1 == objINTL_FOREXFwdTouchlineDetail.DeleteIntlFOREXFwdTouchlineDetail( f_nFTCode,				// FT code
																												f_btExchangeSymbol ) )	// Exchange Symbol
					{
						return( -1 );
					}
					// Once the last exchange symbol under an FT code is deleted, the outer entry
					// is dropped too, so the outer table never keeps empty detail tables.
					if( 0 == objINTL_FOREXFwdTouchlineDetail.GetDetailHashCount() )
					{
						// Remove row from hash table for Touchline info
						m_objIntlFOREXFwdTouchlineInfoHashtable.Remove( strIntlFOREXFwdTouchlineKey );
					}
				}
			}
			else
			{
				return( -1 );
			}
			return( 0 );
		}

	}
}
