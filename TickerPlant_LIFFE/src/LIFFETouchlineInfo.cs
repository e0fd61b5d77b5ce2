///////////////////////////////////////////////////////////////////////
///// File Name          :"\Indices_Touchline\TickerPlant_LIFFE\LIFFETouchlineInfo.cs"
///// Version            :1.0
///// Description        :Contains the classes for LIFFE Touchline
/////------------------------------------------------------------------

using System ;
using System.Collections;

using TickerPlant_Common ;

namespace TickerPlant_LIFFE
{
	// class for LIFFE FAO touchline 
	public class CLIFFEFAOTouchline
	{
		/// <summary>
		/// Each entry owns its own touchline object, created once. Updates write into it through
		/// CopyFrom instead of keeping the caller's reference.
		/// </summary>
		CTickerPlantLIFFETouchline m_objTickerPlantLIFFETouchline ;
		
		//constructor
		public CLIFFEFAOTouchline()
		{
			m_objTickerPlantLIFFETouchline = new CTickerPlantLIFFETouchline() ;
		}

		//***********************************************************
		// Function   : UpdateLIFFEFAOTouchline
		// Parameter  : CTickerPlantLIFFETouchline
		//***********************************************************
		public void UpdateLIFFEFAOTouchline( CTickerPlantLIFFETouchline  f_objTickerPlantLIFFETouchline)
		{
			// Overwrites the held record with the incoming one. The held object keeps its
			// identity, so later lookups keep finding the same instance.
			m_objTickerPlantLIFFETouchline.CopyFrom( f_objTickerPlantLIFFETouchline ) ;
		}

		//***********************************************************
		// Function   : GetLIFFEFAOTouchline
		// Parameter  : CTickerPlantLIFFETouchline
		//***********************************************************
		public short GetLIFFEFAOTouchline(CTickerPlantLIFFETouchline f_objTickerPlantLIFFETouchline)
		{
			// copy record
			f_objTickerPlantLIFFETouchline.CopyFrom( m_objTickerPlantLIFFETouchline ) ;

			// Fills the caller's object from the held record and returns 0 on every call.
			return  0 ;
		}		
	
	}	
	// end class

	// class to maintain LIFFE FAO touchline detail hash against a scrip key 
	public class CLIFFEFAOTouchlineDetail
	{
		/// <summary>
		/// Table for one FTCode. Its keys are segment|type|FTCode|symbol strings and its values are
		/// CLIFFEFAOTouchline entries, one per exchange symbol.
		/// </summary>
		private Hashtable m_objLIFFEFAOTouchlineDetailHashtable = new Hashtable();

		//***********************************************************
		// Function   : AddOrUpdateLIFFEFAOTouchlineDetail
		// Parameter  : CTickerPlantLIFFETouchline
		//***********************************************************
		private short AddOrUpdateLIFFEFAOTouchlineDetail( CTickerPlantLIFFETouchline  f_objTickerPlantLIFFETouchline) 
		{
			string	l_strLIFFEFAOScripKey ;

			l_strLIFFEFAOScripKey = "" ;
			
			// The key always uses the IDX_FUTURES segment and FUTIDX type, whatever the record
			// header says. The get and delete methods build it the same way, so they find what was
			// added here.
			if( CreateKey( (int)CGlobalVariables.segmentid.IDX_FUTURES,
				(int)CGlobalVariables.enInstrumentType.FUTIDX,
				f_objTickerPlantLIFFETouchline.m_nFTCode ,
				f_objTickerPlantLIFFETouchline.m_btExchangeSymbol,
				ref  l_strLIFFEFAOScripKey ) ==  -1)	
			{
				//log error
				CErrorLog.WriteLog( "LIFFETouchlineInfo.cs", " AddOrUpdateLIFFEFAOTouchlineDetail()",
					" CreateKey() Failed.", (short)Enum_ErrorLevel.DEBUG) ;
				return  -1 ;
			}
			
			// An existing entry is updated in place. A new symbol gets a fresh entry that is
			// filled before it is added, so the table never holds an unfilled entry.
			if(  IsKeyExist( l_strLIFFEFAOScripKey ) ==  1 )
			{
				// update data
				CLIFFEFAOTouchline l_objLIFFEFAOTouchline = (CLIFFEFAOTouchline)m_objLIFFEFAOTouchlineDetailHashtable[l_strLIFFEFAOScripKey];
				if( l_objLIFFEFAOTouchline !=  null)
					l_objLIFFEFAOTouchline.UpdateLIFFEFAOTouchline( f_objTickerPlantLIFFETouchline);	
			}
			else
			{
				// add into a instrument info. hashtable
				CLIFFEFAOTouchline l_objLIFFEFAOTouchline = new CLIFFEFAOTouchline();	
				if(  l_objLIFFEFAOTouchline !=  null)
				{                    
					l_objLIFFEFAOTouchline.UpdateLIFFEFAOTouchline( f_objTickerPlantLIFFETouchline) ;
					// add this record in a detail hash
					m_objLIFFEFAOTouchlineDetailHashtable.Add( l_strLIFFEFAOScripKey, l_objLIFFEFAOTouchline ) ;
				}
			}
			
			return  0 ;
		}
		
		
		//***********************************************************
		// Function   : CreateKey
		// Out		  : Creates LIFFE FAO scrip UDS key
		//***********************************************************
		public static short CreateKey( int f_nSegmentId,
			int f_nInstrumentType , int f_nFTCode,
			byte[] f_btExchangeSymbol, 
			ref string f_strLIFFEFAOScripKey) 
		{
			// Because the first operand is a string, each '|' char is appended as text, not added
			// as a number. Example: FTCode 101 gives "<segment>|<type>|101|" followed by the
			// symbol text returned by RemoveTrailingNullChar.
			f_strLIFFEFAOScripKey = f_nSegmentId.ToString() +'|'+ f_nInstrumentType.ToString() +'|'+ f_nFTCode.ToString() +'|'+ CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

			return  0 ;
		}	
		
		//***********************************************************
		// Function   : IsKeyExist
		// Parameter  : string
		//***********************************************************
		private short IsKeyExist( string f_strLIFFEFAOTouchlineKey)
		{
			// Returns 1 when the key is present and 0 when it is absent; these are the values
			// callers compare against.
			if( !m_objLIFFEFAOTouchlineDetailHashtable.ContainsKey( f_strLIFFEFAOTouchlineKey  ) )
				return  0 ;

			return  1 ;	
		}
		
		//***********************************************************
		// Function   : Cleanup
		//***********************************************************
		public short Cleanup( )
		{
			// Drops every symbol entry of this FTCode, after which GetDetailHashCount returns 0.
			m_objLIFFEFAOTouchlineDetailHashtable.Clear() ;			
			return  0 ;
		}

		
		//***********************************************************
		// Function   : GetLIFFEFAOTouchlineDetail
		// Out		  : Retrieves a LIFFE touchline detail record for a scrip
		//***********************************************************
		public short GetLIFFEFAOTouchlineDetail( int f_nFTCode, byte[] f_btExchangeSymbol , 
			CTickerPlantLIFFETouchline  f_objTickerPlantLIFFETouchline)
		{
			string				l_strLIFFEFAOTouchlineKey ;

			l_strLIFFEFAOTouchlineKey = "" ;
			CLIFFEFAOTouchline l_objLIFFEFAOTouchline = new CLIFFEFAOTouchline();	
			
			// The key is built with the same fixed segment and type as when adding, so a record
			// added for an FTCode and symbol is found here with the same pair.
			if( CreateKey( (int)CGlobalVariables.segmentid.IDX_FUTURES,
				(int)CGlobalVariables.enInstrumentType.FUTIDX,
				f_nFTCode, 
				f_btExchangeSymbol,
				ref  l_strLIFFEFAOTouchlineKey ) ==  -1)	
			{
				CErrorLog.WriteLog( "LIFFETouchlineInfo.cs",
					" GetLIFFEFAOTouchlineDetail()",
					" CreateKey() Failed.",
					(short)Enum_ErrorLevel.DEBUG) ;

				return  -1 ;
			}
			// An absent key returns -1; on a hit the caller's object is filled from the stored
			// entry.
			if( IsKeyExist( l_strLIFFEFAOTouchlineKey       ) ==  1 )
			{
				// get the detail object
				l_objLIFFEFAOTouchline = (CLIFFEFAOTouchline)m_objLIFFEFAOTouchlineDetailHashtable[l_strLIFFEFAOTouchlineKey] ;
				if( l_objLIFFEFAOTouchline !=  null)
				{
					// get details from this detail object
					if(  l_objLIFFEFAOTouchline.GetLIFFEFAOTouchline(f_objTickerPlantLIFFETouchline) ==  -1)
					{
						return  -1 ;
					}
				}
			}
			else
			{
				return  -1 ;
			}
			
			return  0 ;
		}

		
		//***********************************************************
		// Function   : UpdateLIFFEFAOTouchlineDetail
		// Parameter  : CTickerPlantLIFFETouchline
		//***********************************************************
		public short UpdateLIFFEFAOTouchlineDetail( CTickerPlantLIFFETouchline f_objTickerPlantLIFFETouchline)
		{
			// Public entry point for adding or updating a record; a failure is logged at DEBUG
			// level and returned as -1.
			if (AddOrUpdateLIFFEFAOTouchlineDetail( f_objTickerPlantLIFFETouchline) ==  -1)
			{
				// log error
				CErrorLog.WriteLog( "LIFFETouchlineInfo.cs", " UpdateLIFFEFAOTouchlineDetail()",
					" AddOrUpdateLIFFEFAOTouchlineDetail() Failed.",
					(short)Enum_ErrorLevel.DEBUG) ;
				return  -1 ;
			}
			return  0 ;
		}
		
		//***********************************************************
		// Function   : DeleteLIFFEFAOTouchlineDetail
		// Out		  : Deletes a LIFFE touchline detail record for a scrip
		//***********************************************************
		public short DeleteLIFFEFAOTouchlineDetail( int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			string				l_strLIFFEFAOTouchlineKey ;

			l_strLIFFEFAOTouchlineKey = "" ;

			if( CreateKey( (int)CGlobalVariables.segmentid.IDX_FUTURES,
				(int)CGlobalVariables.enInstrumentType.FUTIDX,
				f_nFTCode, 
				f_btExchangeSymbol,
				ref  l_strLIFFEFAOTouchlineKey ) ==  -1)	
			{
				CErrorLog.WriteLog( "LIFFETouchlineInfo.cs",
					" DeleteLIFFEFAOTouchlineDetail()",
					" CreateKey() Failed.",
					(short)Enum_ErrorLevel.DEBUG) ;

				return  -1 ;
			}
			// Deleting a symbol that is not present returns -1 and leaves the table unchanged.
			if( IsKeyExist( l_strLIFFEFAOTouchlineKey ) ==  0)
			{
				return -1;
			}
			m_objLIFFEFAOTouchlineDetailHashtable.Remove(l_strLIFFEFAOTouchlineKey);
			return  0 ;
		}

		//***********************************************************
		// Function   : ClearLIFFEFAOTouchlineDetailHash
		// Parameter  : None
		// Out		  : Calls Clear () operation on LIFFEFAOTouchlineDetailHashtable 
		//***********************************************************
		public void ClearLIFFEFAOTouchlineDetailHash()
		{
			// Clear is skipped on an empty table; the result is the same either way.
			if(m_objLIFFEFAOTouchlineDetailHashtable.Count !=0)
				m_objLIFFEFAOTouchlineDetailHashtable.Clear();
		}
		
		//***********************************************************
		// Function   : GetDetailHashCount
		//***********************************************************
		public int GetDetailHashCount()
		{
			// The outer table calls this after a delete to decide whether this FTCode's table is
			// now empty.
			return m_objLIFFEFAOTouchlineDetailHashtable.Count;
		}
	}
	// end class

	// class to maintain LIFFE FAO touchline hash against a key 
	public class CLIFFEFAOTouchlineInfo
	{
		/// <summary>
		/// Outer table keyed by segment|type|FTCode, holding one CLIFFEFAOTouchlineDetail per
		/// FTCode. A record is found by FTCode here and then by exchange symbol in that detail's
		/// own table.
		/// </summary>
		private Hashtable m_objLIFFEFAOTouchlineInfoHashtable = new Hashtable();

		//***********************************************************
		// Function   : AddOrUpdateLIFFEFAOTouchlineInfo
		// Parameter  : CTickerPlantLIFFETouchline
		//***********************************************************
		public short AddOrUpdateLIFFEFAOTouchlineInfo(CTickerPlantLIFFETouchline f_objTickerPlantLIFFETouchline)
		{
			string strLIFFEFAOTouchlineKey;
			strLIFFEFAOTouchlineKey="";

			CLIFFEFAOTouchlineDetail  objLIFFEFAOInfoDetail; 

			//create key for input scrip 
			if(-1 ==  CreateKey(
				(int)CGlobalVariables.segmentid.IDX_FUTURES,
				(int)CGlobalVariables.enInstrumentType.FUTIDX,
				f_objTickerPlantLIFFETouchline.m_nFTCode, 
				ref strLIFFEFAOTouchlineKey))
			{
				CErrorLog.WriteLog( "LIFFETouchlineInfo.cs",
					" AddOrUpdateLIFFEFAOTouchlineInfo()",
					" CreateKey() Failed.",
					(short)Enum_ErrorLevel.DEBUG);
				return -1;
			}

			//check whether any LIFFEFAOTouchline record exists or not for this scrip
			if(1== IsKeyExist(strLIFFEFAOTouchlineKey))
			{
				//update LIFFEFAOTouchline detail hash object against a scrip
				objLIFFEFAOInfoDetail = (CLIFFEFAOTouchlineDetail)m_objLIFFEFAOTouchlineInfoHashtable[strLIFFEFAOTouchlineKey];
				// For a known FTCode the record is passed on to that code's detail table, which
				// adds or updates it by symbol; the inner result is not checked here.
				if(null != objLIFFEFAOInfoDetail)
				{
					objLIFFEFAOInfoDetail.UpdateLIFFEFAOTouchlineDetail(f_objTickerPlantLIFFETouchline);		
				}
			}
			else
			{
				// For the first record of an FTCode, the detail table is filled before it is
				// added, so the outer table never holds an empty detail for a new code.
				objLIFFEFAOInfoDetail=new CLIFFEFAOTouchlineDetail();
				if(null != objLIFFEFAOInfoDetail)
				{	
					//add this detail object into current LIFFE FAO touchline info hash			
					objLIFFEFAOInfoDetail.UpdateLIFFEFAOTouchlineDetail(f_objTickerPlantLIFFETouchline);					
					m_objLIFFEFAOTouchlineInfoHashtable.Add(strLIFFEFAOTouchlineKey , objLIFFEFAOInfoDetail);
				}
			}		
			return 0;
		}	

		
		//***********************************************************
		// Function   : CreateKey
		// Out		  : Creates LIFFE FAO scrip UDS key
		//***********************************************************
		public static short CreateKey( int f_nSegmentId,
			int f_nInstrumentType , int f_nFTCode ,  
			ref string f_strLIFFEFAOTouchlineKey) 
		{
			// Example: FTCode 101 gives "<segment>|<type>|101". There is no symbol part, so all
			// symbols of one code share this key and are told apart in the detail table.
			f_strLIFFEFAOTouchlineKey = f_nSegmentId.ToString() +'|'+ f_nInstrumentType.ToString() +'|'+ f_nFTCode.ToString() ;

			return  0 ;
		}	
		
		//***********************************************************
		// Function   : IsKeyExist
		// Parameter  : string
		//***********************************************************
		private short IsKeyExist( string f_strLIFFEFAOTouchlineKey)
		{
			if( !m_objLIFFEFAOTouchlineInfoHashtable.ContainsKey( f_strLIFFEFAOTouchlineKey  ) )
				return  0 ;

			return  1 ;	
		}


		//***********************************************************
		// Function   : Cleanup
		//***********************************************************
		public short Cleanup( )
		{
			CLIFFEFAOTouchlineDetail objLIFFEFAOOpenInterestDetail ;
			// Each detail table is emptied before the outer table is cleared, so detail objects
			// still referenced elsewhere are emptied as well.
			IDictionaryEnumerator objIDicEnum = m_objLIFFEFAOTouchlineInfoHashtable.GetEnumerator() ;
			while(objIDicEnum.MoveNext())
			{
				// clean up each detail object
				objLIFFEFAOOpenInterestDetail = (CLIFFEFAOTouchlineDetail)objIDicEnum.Value;
				objLIFFEFAOOpenInterestDetail.Cleanup( ) ;
			}
			m_objLIFFEFAOTouchlineInfoHashtable.Clear() ;			
			return  0 ;
		}


		//***********************************************************
		// Function   : GetLIFFEFAOTouchlineRecord
		// Out		  : Retrieves a LIFFE touchline record for a scrip
		//***********************************************************
		public short GetLIFFEFAOTouchlineRecord(
			int f_nFTCode, byte[] f_btExchangeSymbol , CTickerPlantLIFFETouchline  f_objTickerPlantLIFFETouchline)
		{
			string							l_strLIFFEFAOTouchlineKey ;
            			
			l_strLIFFEFAOTouchlineKey = "" ;

			// create key for scrip
			if( CreateKey( (int)CGlobalVariables.segmentid.IDX_FUTURES,
				(int)CGlobalVariables.enInstrumentType.FUTIDX,
				f_nFTCode,  
				ref  l_strLIFFEFAOTouchlineKey ) ==  -1)
			{
				return -1;
			}
			
			// get details 
			CLIFFEFAOTouchlineDetail objLIFFEFAOTouchlineDetail = (CLIFFEFAOTouchlineDetail)m_objLIFFEFAOTouchlineInfoHashtable[l_strLIFFEFAOTouchlineKey] ;

			if( objLIFFEFAOTouchlineDetail !=  null)
			{
				// The symbol is then matched in the inner table; a missing symbol under a known
				// FTCode also gives -1.
				if(  objLIFFEFAOTouchlineDetail.GetLIFFEFAOTouchlineDetail( f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLIFFETouchline) ==  -1)
				{
					return  -1 ;
				}
			}
			else
			{
				return  -1 ;
			}

			return  0 ;
		}
		
		//***********************************************************
		// Function   : DeleteLIFFEFAOTouchlineInfo
		// Out		  : deletes LIFFE FAO scrip's scrip touchline record 
		//***********************************************************
		public short DeleteLIFFEFAOTouchlineInfo( int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			string	l_strLIFFEFAOTouchlineKey ;

			l_strLIFFEFAOTouchlineKey = "" ;
			
			if( CreateKey( (int)CGlobalVariables.segmentid.IDX_FUTURES,
				(int)CGlobalVariables.enInstrumentType.FUTIDX,
				f_nFTCode ,
				ref  l_strLIFFEFAOTouchlineKey ) ==  -1)	
			{
				CErrorLog.WriteLog( "LIFFETouchlineInfo.cs", "DeleteLIFFEFAOTouchlineInfo()",
					"CreateKey() Failed.", (short)Enum_ErrorLevel.DEBUG) ;
				return  -1 ;
			}
			// An unknown FTCode returns -1 without touching any table.
			if( IsKeyExist(l_strLIFFEFAOTouchlineKey) ==  1 )
			{       
				// get LIFFEFAOTouchline detail hash object against a scrip
				CLIFFEFAOTouchlineDetail l_objLIFFEFAOTouchlineDetail = (CLIFFEFAOTouchlineDetail)m_objLIFFEFAOTouchlineInfoHashtable[l_strLIFFEFAOTouchlineKey];
				if( l_objLIFFEFAOTouchlineDetail !=  null)
				{
					// remove from Detail hash	
					if(  l_objLIFFEFAOTouchlineDetail.DeleteLIFFEFAOTouchlineDetail( f_nFTCode, f_btExchangeSymbol) ==  -1)
					{
						return  -1 ;
					}

					// When the last symbol of an FTCode is deleted, the outer entry is removed
					// too, so a later add for that code starts a fresh detail table.
					if(l_objLIFFEFAOTouchlineDetail.GetDetailHashCount()==0)
					{
						m_objLIFFEFAOTouchlineInfoHashtable.Remove(l_strLIFFEFAOTouchlineKey);
					}
				}
			}
			else
			{
				// if key does not exist return
				return  -1 ;
			}

			return  0 ;
		}
	}
	// end class
}
