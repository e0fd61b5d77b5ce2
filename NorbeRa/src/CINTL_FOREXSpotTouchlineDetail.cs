using System;
using System.Collections;

namespace NorbeRa
{
	/// <summary>
	/// Summary description for CINTL_FOREXSpotTouchlineDetail.
	/// </summary>
	public class CINTL_FOREXSpotTouchlineDetail
	{
		/// <summary>
		/// Maps "12|2|FTCode|ExchangeSymbol" to a spot record, with trailing nulls removed from the
		/// symbol.
		/// </summary>
		private Hashtable m_objIntlFOREXSpotTouchlineDetailHashtable = new Hashtable();

		public CINTL_FOREXSpotTouchlineDetail()
		{
		}

		/*This function will be used to create hashtable key
		This function will return success if it creates key successfully else it will return success
		*/
		public static short CreateKey( int f_nSegmentId,			//Segment ID
										int f_nInstrumentType,		//Instrument Type
										int f_nFTCode,		//FT code
										byte[] f_btExchangeSymbol,					//Exchange Symbol
										ref string f_strIntlFOREXSpotTouchlineKey )	//Key
		{
			// The same key format as the forward detail, apart from the instrument type. Get, add
			// and delete must all build it the same way.
			f_strIntlFOREXSpotTouchlineKey = f_nSegmentId.ToString() + '|' +							//Segment ID
									f_nInstrumentType.ToString() + '|' +						//Instrument Type
									f_nFTCode.ToString() + '|' +	//FT code
									CCommonFunctions.RemoveTrailingNullChar( f_btExchangeSymbol );	//Exchange Symbol

			return( 0 );
		}

		/*This function will be used to find if a record for a particular FT Code exists in the system or not
		It will search the hashtable maintained for this table to check if Key exists
		If found, it will return true, else false
		*/
		private short IsKeyExist( string f_strIntlFOREXSpotTouchlineKey )
		{
			//Check whether record for given key exists or not
			if( false == m_objIntlFOREXSpotTouchlineDetailHashtable.ContainsKey( f_strIntlFOREXSpotTouchlineKey ) )
			{
				return( 0 );
			}
			return( 1 );
		}

		//Common method to update Intl. FOREX Spot Touchline in local storage.
		private short AddOrUpdateIntlFOREXSpotTouchlineDetail( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )		//Structure of data
		{
			string strIntlFOREXSpotTouchlineKey = "";

			//Call function to create hashtable key for storing Intl. FOREX Spot Touchline like Segment Type-Instrument Type-FT Code-Exchange Symbol
			if( -1 == CreateKey( 12,
				2, f_objTickerPlantIntlFOREXTouchline.m_nFTCode,
				f_objTickerPlantIntlFOREXTouchline.m_btExchangeSymbol,
				ref strIntlFOREXSpotTouchlineKey ) )
			{
				return( -1 );
			}

			CINTL_FOREXSpotTouchline objINTL_FOREXSpotTouchline;
			if( 1 == IsKeyExist( strIntlFOREXSpotTouchlineKey ) )			//Check whether Intl. FOREX Spot Touchline Detail Object for given key exists or not
			{
				objINTL_FOREXSpotTouchline = (CINTL_FOREXSpotTouchline)m_objIntlFOREXSpotTouchlineDetailHashtable[strIntlFOREXSpotTouchlineKey];
				if( null != objINTL_FOREXSpotTouchline )				//Check whether detail exists in local storage for given Intl. FOREX Spot Touchline
				{
					// Call common method to update Intl. FOREX Spot Touchline
					objINTL_FOREXSpotTouchline.UpdateIntlFOREXSpotTouchline( f_objTickerPlantIntlFOREXTouchline );
				}
			}
			else		//Insert Row - it will be the first Intl. FOREX Spot Touchline with a particular Key
			{
				objINTL_FOREXSpotTouchline = new CINTL_FOREXSpotTouchline();

				if( null != objINTL_FOREXSpotTouchline )				//Check whether memory can be allocated
				{
					//Call common method to update Intl. FOREX Spot Touchline
					objINTL_FOREXSpotTouchline.UpdateIntlFOREXSpotTouchline( f_objTickerPlantIntlFOREXTouchline );
					// The first record for a symbol creates its entry, and later records overwrite
					// it in place.
					m_objIntlFOREXSpotTouchlineDetailHashtable.Add( strIntlFOREXSpotTouchlineKey, objINTL_FOREXSpotTouchline );
				}
			}

			return( 0 );
		}

		//Common method to update Intl. FOREX Spot Touchline in local storage
		public short UpdateIntlFOREXSpotTouchlineDetail( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			//Call common method to update Intl. FOREX Spot Touchline in local storage
			if( -1 == AddOrUpdateIntlFOREXSpotTouchlineDetail( f_objTickerPlantIntlFOREXTouchline ) )
			{
				return( -1 );
			}

			return( 0 );
		}

		//Get Intl. FOREX Spot Touchline from local storage
		public short GetIntlFOREXSpotTouchlineDetail( int f_nFTCode,						//FT code
													byte[] f_btExchangeSymbol,					//Exchange Symbol
													CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )				//Pointer pointing to the structure where filled in data is to be returned
		{
			string strIntlFOREXSpotTouchlineKey = "";
			// This default object is replaced on a hit and never returned.
			CINTL_FOREXSpotTouchline objINTL_FOREXSpotTouchline = new CINTL_FOREXSpotTouchline();

			if( -1 == CreateKey( 12,
															2,
															f_nFTCode,
															f_btExchangeSymbol,
															ref strIntlFOREXSpotTouchlineKey ) )
			{
				return( -1 );
			}

			if( 1 == IsKeyExist( strIntlFOREXSpotTouchlineKey ) )		// Check whether key exists
			{
				objINTL_FOREXSpotTouchline = (CINTL_FOREXSpotTouchline)m_objIntlFOREXSpotTouchlineDetailHashtable[strIntlFOREXSpotTouchlineKey];
				if( null!= objINTL_FOREXSpotTouchline )
				{
					if( -1 == objINTL_FOREXSpotTouchline.GetIntlFOREXSpotTouchline( f_objTickerPlantIntlFOREXTouchline ) )				//Pointer pointing to the structure where filled in data is to be returned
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
			// Clear hash table for Intl. FOREX Spot Touchline
			m_objIntlFOREXSpotTouchlineDetailHashtable.Clear();

			return( 0 );
		}

		//Delete Intl. FOREX Spot Touchline in local storage
		public short DeleteIntlFOREXSpotTouchlineDetail( int f_nFTCode,						//FT code
														byte[] f_btExchangeSymbol )			//Exchange Symbol
		{
			string strIntlFOREXSpotTouchlineKey = "";
			if( -1 == CreateKey( 12,
															2,
															f_nFTCode,
															f_btExchangeSymbol,
															ref strIntlFOREXSpotTouchlineKey ) )
			{
				return( -1 );
			}

			// A missing symbol returns -1 and leaves the table unchanged.
			if( 0 == IsKeyExist( strIntlFOREXSpotTouchlineKey ) )			//Check whether Intl. FOREX Spot Touchline Detail Object for given key exists or not
			{
				return( -1 );
			}

			m_objIntlFOREXSpotTouchlineDetailHashtable.Remove( strIntlFOREXSpotTouchlineKey );

			return( 0 );
		}

		//Get the count of records for symbol
		public int GetDetailHashCount()
		{
			return( m_objIntlFOREXSpotTouchlineDetailHashtable.Count );
		}
	}
}
