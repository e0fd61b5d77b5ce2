using System;
using System.Collections;

namespace NorbeRa
{
	/// <summary>
	/// Summary description for CINTL_FOREXSpotTouchlineInfo.
	/// </summary>
	public class CINTL_FOREXSpotTouchlineInfo
	{
		/// <summary>
		/// Same layout as the forward store, but with outer keys "12|2|FTCode".
		/// </summary>
		private Hashtable m_objIntlFOREXSpotTouchlineInfoHashtable = new Hashtable();

		public CINTL_FOREXSpotTouchlineInfo()
		{
		}

		private short AddOrUpdateIntlFOREXSpotTouchlineInfo( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			string strIntlFOREXSpotTouchlineKey = "";

			//Call function to create hashtable key for storing Intl. FOREX Spot Touchline like Segment Type-Instrument Type-FT Code
			if( -1 == CreateKey( 12,
				2, f_objTickerPlantIntlFOREXTouchline.m_nFTCode,
				ref strIntlFOREXSpotTouchlineKey ) )
			{
				return( -1 );
			}

			CINTL_FOREXSpotTouchlineDetail objINTL_FOREXSpotTouchlineDetail;
			if( 1 == IsKeyExist( strIntlFOREXSpotTouchlineKey ) )			//Check whether Intl. FOREX Spot Touchline Detail Object for given key exists or not
			{
				objINTL_FOREXSpotTouchlineDetail = (CINTL_FOREXSpotTouchlineDetail)m_objIntlFOREXSpotTouchlineInfoHashtable[strIntlFOREXSpotTouchlineKey];
				if( null != objINTL_FOREXSpotTouchlineDetail )				//Check whether detail exists in local storage for given Intl. FOREX Spot Touchline
				{
					// Call common method to update Intl. FOREX Spot Touchline
					objINTL_FOREXSpotTouchlineDetail.UpdateIntlFOREXSpotTouchlineDetail( f_objTickerPlantIntlFOREXTouchline );
				}
			}
			else		//Insert Row - it will be the first Intl. FOREX Spot Touchline with a particular Key
			{
				objINTL_FOREXSpotTouchlineDetail = new CINTL_FOREXSpotTouchlineDetail();

				if( null != objINTL_FOREXSpotTouchlineDetail )				//Check whether memory can be allocated
				{
					//Call common method to update Intl. FOREX Spot Touchline
					objINTL_FOREXSpotTouchlineDetail.UpdateIntlFOREXSpotTouchlineDetail( f_objTickerPlantIntlFOREXTouchline );
					m_objIntlFOREXSpotTouchlineInfoHashtable.Add( strIntlFOREXSpotTouchlineKey, objINTL_FOREXSpotTouchlineDetail );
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
										ref string f_strIntlFOREXSpotTouchlineKey )	//Key
		{
			// For example, segment 12, type 2 and FT code 305 give the key "12|2|305". The
			// function always returns 0.
			f_strIntlFOREXSpotTouchlineKey = f_nSegmentId.ToString() + '|' +							//Segment ID
									f_nInstrumentType.ToString() + '|' +						//Instrument Type
									f_nFTCode.ToString();	//FT code

			return( 0 );
		}

		/*This function will be used to find if a record for a particular FT Code exists in the system or not
		It will search the hashtable maintained for this table to check if Key exists
		If found, it will return true, else false
		*/
		private short IsKeyExist( string f_strIntlFOREXSpotTouchlineKey )
		{
			//Check whether record for given key exists or not
			if( false == m_objIntlFOREXSpotTouchlineInfoHashtable.ContainsKey( f_strIntlFOREXSpotTouchlineKey ) )
			{
				return( 0 );
			}
			return( 1 );
		}

		// Common method to update Intl. FOREX Spot Touchline in local storage
		public short UpdateIntlFOREXSpotTouchlineInfo( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			//Call common method to update Intl. FOREX Spot Touchline
			if( -1 == AddOrUpdateIntlFOREXSpotTouchlineInfo( f_objTickerPlantIntlFOREXTouchline ) )
			{
				return( -1 );
			}
			return( 0 );
		}


		//Common method to get Intl. FOREX Spot Touchline from local storage
		public short GetIntlFOREXSpotTouchlineInfo( int f_nFTCode,						//FT code
													byte[] f_btExchangeSymbol,					//Exchange Symbol
													CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )				//Pointer pointing to the structure where filled in data is to be returned
		{
			string strIntlFOREXSpotTouchlineKey = "";
			// This new detail object is overwritten on the lookup path; it is used only as a
			// default before the key check.
			CINTL_FOREXSpotTouchlineDetail objINTL_FOREXSpotTouchlineDetail = new CINTL_FOREXSpotTouchlineDetail();

			if( -1 == CreateKey( 12,
															2,
															f_nFTCode,
															ref strIntlFOREXSpotTouchlineKey ) )
			{
				return( -1 );
			}

			// Unlike the forward getter, the key is checked first, so a miss returns -1 without a
			// null cast.
			if( 1 == IsKeyExist( strIntlFOREXSpotTouchlineKey ) )		// Check whether key exists
			{
				objINTL_FOREXSpotTouchlineDetail = (CINTL_FOREXSpotTouchlineDetail)m_objIntlFOREXSpotTouchlineInfoHashtable[strIntlFOREXSpotTouchlineKey];
				if( null!= objINTL_FOREXSpotTouchlineDetail )
				{
					if( -1 == objINTL_FOREXSpotTouchlineDetail.GetIntlFOREXSpotTouchlineDetail( f_nFTCode,						//FT code
																														f_btExchangeSymbol,				//Exchange Symbol
																														f_objTickerPlantIntlFOREXTouchline ) )				//Pointer pointing to the structure where filled in data is to be returned
					{
						return( -1 );
					}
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
			CINTL_FOREXSpotTouchlineDetail objINTL_FOREXSpotTouchlineDetail;

			// enumerate hash table
			IDictionaryEnumerator enumHashtableDetail = m_objIntlFOREXSpotTouchlineInfoHashtable.GetEnumerator();
			while( enumHashtableDetail.MoveNext() )
			{
				objINTL_FOREXSpotTouchlineDetail = (CINTL_FOREXSpotTouchlineDetail)enumHashtableDetail.Value;
				// clear details held for the key
				objINTL_FOREXSpotTouchlineDetail.CleanUp();
			}

			// Clear hash table for spots
			m_objIntlFOREXSpotTouchlineInfoHashtable.Clear();

			return( 0 );
		}

		//Common method to delete Intl. FOREX Spot Touchline from local storage
		public short DeleteIntlFOREXSpotTouchlineInfo( int f_nFTCode,			// FT code
													byte[] f_btExchangeSymbol )		// Exchange Symbol
		{
			string strIntlFOREXSpotTouchlineKey = "";

			//Call function to create hashtable key for searching Intl. FOREX Spot Touchline like Segment Type-Instrument Type-FT Code
			if( -1 == CreateKey( 12,
				2, f_nFTCode,
				ref strIntlFOREXSpotTouchlineKey ) )
			{
				return( -1 );
			}

			//Check existance of key in local storage
			if( 1 == IsKeyExist( strIntlFOREXSpotTouchlineKey ) )
			{
				CINTL_FOREXSpotTouchlineDetail objINTL_FOREXSpotTouchlineDetail = (CINTL_FOREXSpotTouchlineDetail)m_objIntlFOREXSpotTouchlineInfoHashtable[strIntlFOREXSpotTouchlineKey];
				if( null != objINTL_FOREXSpotTouchlineDetail )
				{
					// Call delete method for detail related to symbol
					if( -1 == objINTL_FOREXSpotTouchlineDetail.DeleteIntlFOREXSpotTouchlineDetail( f_nFTCode,				// FT code
																														f_btExchangeSymbol ) )	// Exchange Symbol
					{
						return( -1 );
					}
					// The outer entry is removed once the detail table for this FT code is empty.
					if( 0 == objINTL_FOREXSpotTouchlineDetail.GetDetailHashCount() )
					{
						// Remove row from hash table for Touchline info
						m_objIntlFOREXSpotTouchlineInfoHashtable.Remove( strIntlFOREXSpotTouchlineKey );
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
