using System;
using System.Collections;

namespace NorbeRa
{
	/// <summary>
	/// Summary description for CINTL_FOREXFwdTouchlineDetail.
	/// </summary>
	public class CINTL_FOREXFwdTouchlineDetail
	{
		/// <summary>
		/// Maps "12|1|FTCode|ExchangeSymbol" to a forward record. Trailing nulls are removed from
		/// the symbol before it goes into the key, so padded and unpadded symbols map to the same
		/// entry.
		/// </summary>
		private Hashtable m_objIntlFOREXFwdTouchlineDetailHashtable = new Hashtable();

		public CINTL_FOREXFwdTouchlineDetail()
		{
		}

		/*This function will be used to create hashtable key
		This function will return success if it creates key successfully else it will return success
		*/
		public static short CreateKey( int f_nSegmentId,			//Segment ID
										int f_nInstrumentType,		//Instrument Type
										int f_nFTCode,		//FT code
										byte[] f_btExchangeSymbol,					//Exchange Symbol
										ref string f_strIntlFOREXFwdTouchlineKey )	//Key
		{
			// The key uses whatever string RemoveTrailingNullChar produces for the symbol; the
			// ToString call leaves a string unchanged.
			f_strIntlFOREXFwdTouchlineKey = f_nSegmentId.ToString() + '|' +							//Segment ID
									f_nInstrumentType.ToString() + '|' +						//Instrument Type
									f_nFTCode.ToString() + '|' +	//FT code
									CCommonFunctions.RemoveTrailingNullChar( f_btExchangeSymbol ).ToString();	//Exchange Symbol

			return( 0 );
		}

		/*This function will be used to find if a record for a particular FT Code exists in the system or not
		It will search the hashtable maintained for this table to check if Key exists
		If found, it will return true, else false
		*/
		private short IsKeyExist( string f_strIntlFOREXFwdTouchlineKey )
		{
			//Check whether record for given key exists or not
			if( false == m_objIntlFOREXFwdTouchlineDetailHashtable.ContainsKey( f_strIntlFOREXFwdTouchlineKey ) )
			{
				return( 0 );
			}
			return( 1 );
		}

		//Common method to update Intl. FOREX Fwd. Touchline in local storage.
		private short AddOrUpdateIntlFOREXFwdTouchlineDetail( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )		//Structure of data
		{
			string strIntlFOREXFwdTouchlineKey = "";

			//Call function to create hashtable key for storing Intl. FOREX Fwd Touchline like Segment Type-Instrument Type-FT Code-Exchange Symbol
			if( -1 == CreateKey( 12,
				1, f_objTickerPlantIntlFOREXTouchline.m_nFTCode,
				f_objTickerPlantIntlFOREXTouchline.m_btExchangeSymbol,
				ref strIntlFOREXFwdTouchlineKey ) )
			{
				return( -1 );
			}

			CINTL_FOREXFwdTouchline objINTL_FOREXFwdTouchline;
			if( 1 == IsKeyExist( strIntlFOREXFwdTouchlineKey ) )			//Check whether Intl. FOREX Fwd Touchline Detail Object for given key exists or not
			{
				objINTL_FOREXFwdTouchline = (CINTL_FOREXFwdTouchline)m_objIntlFOREXFwdTouchlineDetailHashtable[strIntlFOREXFwdTouchlineKey];
				if( null != objINTL_FOREXFwdTouchline )				//Check whether detail exists in local storage for given Intl. FOREX Fwd Touchline
				{
					// Call common method to update Intl. FOREX Fwd Touchline
					objINTL_FOREXFwdTouchline.UpdateIntlFOREXFwdTouchline( f_objTickerPlantIntlFOREXTouchline );
				}
			}
			else		//Insert Row - it will be the first Intl. FOREX Fwd Touchline with a particular Key
			{
				objINTL_FOREXFwdTouchline = new CINTL_FOREXFwdTouchline();

				if( null != objINTL_FOREXFwdTouchline )				//Check whether memory can be allocated
				{
					//Call common method to update Intl. FOREX Fwd Touchline
					objINTL_FOREXFwdTouchline.UpdateIntlFOREXFwdTouchline( f_objTickerPlantIntlFOREXTouchline );
					// The first record for a symbol creates its entry, and later records overwrite
					// that entry in place.
					m_objIntlFOREXFwdTouchlineDetailHashtable.Add( strIntlFOREXFwdTouchlineKey, objINTL_FOREXFwdTouchline );
				}
			}

			return( 0 );
		}

		//Common method to update Intl. FOREX Fwd. Touchline in local storage
		public short UpdateIntlFOREXFwdTouchlineDetail( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			//Call common method to update Intl. FOREX Fwd. Touchline in local storage
			if( -1 == AddOrUpdateIntlFOREXFwdTouchlineDetail( f_objTickerPlantIntlFOREXTouchline ) )
			{
				return( -1 );
			}

			return( 0 );
		}

		//Clean up method to perform clearing & clean up at the time of exit
		public short CleanUp()
		{
			// Clear hash table for Intl. FOREX Fwd Touchline
			m_objIntlFOREXFwdTouchlineDetailHashtable.Clear();

			return( 0 );
		}

		//Get Intl. FOREX Fwd Touchline from local storage
		public short GetIntlFOREXFwdDetailRecord( int f_nFTCode,						//FT code
													byte[] f_btExchangeSymbol,					//Exchange Symbol
													CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )				//Pointer pointing to the structure where filled in data is to be returned
		{
			string strIntlFOREXFwdTouchlineKey = "";
			CINTL_FOREXFwdTouchline objINTL_FOREXFwdTouchline;

			if( -1 == CreateKey( 12,
															1,
															f_nFTCode,
															f_btExchangeSymbol,
															ref strIntlFOREXFwdTouchlineKey ) )
			{
				return( -1 );
			}

			objINTL_FOREXFwdTouchline = (CINTL_FOREXFwdTouchline)m_objIntlFOREXFwdTouchlineDetailHashtable[strIntlFOREXFwdTouchlineKey];
			if( null!= objINTL_FOREXFwdTouchline )
			{
				if( -1 == objINTL_FOREXFwdTouchline.GetIntlFOREXFwdTouchline( f_objTickerPlantIntlFOREXTouchline ) )				//Pointer pointing to the structure where filled in data is to be returned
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

		//Delete Intl. FOREX Fwd Touchline in local storage
		public short DeleteIntlFOREXFwdTouchlineDetail( int f_nFTCode,						//FT code
														byte[] f_btExchangeSymbol )			//Exchange Symbol
		{
			string strIntlFOREXFwdTouchlineKey = "";
			if( -1 == CreateKey( 12,
															1,
															f_nFTCode,
															f_btExchangeSymbol,
															ref strIntlFOREXFwdTouchlineKey ) )
			{
				return( -1 );
			}

			// Deleting a symbol that is not stored returns -1, and the caller then leaves the
			// outer entry as it is.
			if( 0 == IsKeyExist( strIntlFOREXFwdTouchlineKey ) )			//Check whether Intl. FOREX Fwd Touchline Detail Object for given key exists or not
			{
				return( -1 );
			}

			m_objIntlFOREXFwdTouchlineDetailHashtable.Remove( strIntlFOREXFwdTouchlineKey );

			return( 0 );
		}

		//Get the count of records for symbol
		public int GetDetailHashCount()
		{
			// The outer store uses a count of zero to decide when to drop this table.
			return( m_objIntlFOREXFwdTouchlineDetailHashtable.Count );
		}
	}
}
