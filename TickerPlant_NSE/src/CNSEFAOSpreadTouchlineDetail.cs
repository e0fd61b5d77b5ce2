using System;
using System.Collections;
using System.Data.SqlClient;
using TickerPlant_Common;



namespace TickerPlant_NSE
{
	#region Description Tag
	// Name			:	CNSEFAOSpreadTouchlineDetail
	// Description	:	This file defines various member functions which are invoke by CNSEFAOSpreadTouchlineDetail 
	// Revision History	:
	#endregion
	
	public class CNSEFAOSpreadTouchlineDetail
	{
		/// <summary>
		/// Values are CNSEFAOSpreadTouchline holders, each keyed by both legs of a spread.
		/// </summary>
		private Hashtable 	m_objNSEFAOSpreadTouchlineDetailHashtable=new Hashtable();

		// Name				:	AddOrUpdateNSEFAOSpreadOrderUpdateInfo()
		// Description		:	This function is used to Add/Update NSE FAO spread touchline detail.  
		// Parameter Passed	:	in	:	CTickerPlantNSEFAOSpreadTouchline
		//						out	:   None
		// Return Value		:	Integer	
		//							[ 0]  	Success
		//							[-1]	Failure
		// Revision History	:
		private short AddOrUpdateNSEFAOSpreadOrderUpdateInfo(CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOTouchline)
		{
			string						l_strNSEFAOTouchlineKey="";
			CNSEFAOSpreadTouchline l_objNSEFAOTouchlineInfo;

			// Leg 1 fields come before leg 2 in the key, so the same two legs given in the other
			// order make a different entry.
			if((CreateKey(
				(int)CTickerPlantSegmentId.NSE,
				(int)CTickerPlantInstrumentType.FAO,
				f_objTickerPlantNSEFAOTouchline.m_nFTCode1,
				f_objTickerPlantNSEFAOTouchline.m_btInstrument1,
				f_objTickerPlantNSEFAOTouchline.m_nExpiryDate1,
				f_objTickerPlantNSEFAOTouchline.m_nStrikePrice1,
				f_objTickerPlantNSEFAOTouchline.m_btOptionType1,
				f_objTickerPlantNSEFAOTouchline.m_nFTCode2,
				f_objTickerPlantNSEFAOTouchline.m_btInstrument2,
				f_objTickerPlantNSEFAOTouchline.m_nExpiryDate2,
				f_objTickerPlantNSEFAOTouchline.m_nStrikePrice2,
				f_objTickerPlantNSEFAOTouchline.m_btOptionType2,
				ref l_strNSEFAOTouchlineKey))==-1)
			{
                CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " AddOrUpdateNSEFAOTouchlineDetail()", " CreateKey() Failed.", (short)CTickerPlantLogLevel.FATAL);
				return -1;
			}

			if(IsKeyExist(l_strNSEFAOTouchlineKey)==1)// scrip Key Exist.
			{
				// An existing holder is updated in place by copying, so no new object is stored.
				l_objNSEFAOTouchlineInfo=(CNSEFAOSpreadTouchline)m_objNSEFAOSpreadTouchlineDetailHashtable [l_strNSEFAOTouchlineKey];
				if(l_objNSEFAOTouchlineInfo!=null)
				{
					l_objNSEFAOTouchlineInfo.UpdateNSEFAOTouchline(f_objTickerPlantNSEFAOTouchline);
				}
			}
			else
			{
				// A new object is never null, so this check always passes; the holder is filled
				// before Add so no empty entry is stored.
				l_objNSEFAOTouchlineInfo=new CNSEFAOSpreadTouchline();
				if(l_objNSEFAOTouchlineInfo!=null)
				{
					l_objNSEFAOTouchlineInfo.UpdateNSEFAOTouchline(f_objTickerPlantNSEFAOTouchline);
					m_objNSEFAOSpreadTouchlineDetailHashtable.Add(l_strNSEFAOTouchlineKey,l_objNSEFAOTouchlineInfo);
				}
			}
			
			return 0;
		}
		

		// Name				:	GetNSEFAOSpreadTouchlineDetail()
		// Description		:	This function will get the touchline details of the spread.  
		// Parameter Passed	:	in	:	f_nFTCode1,
		//							f_btInstrument1,
		//							f_nExpiryDate1,
		//							f_nStrikePrice1,
		//							f_btoptionType1,
		//							f_nFTCode2,
		//							f_btInstrument2,
		//							f_nExpiryDate2,
		//							f_nStrikePrice2,
		//							f_btoptionType2
		//						out	:   CTickerPlantNSEFAOTouchline
		// Return Value		:	Integer	
		//							[ 0]  	Success
		//							[-1]	Failure
		// Revision History	:
		public short GetNSEFAOSpreadTouchlineDetail(
			int f_nFTCode1,
			byte[] f_btInstrument1,
			int f_nExpiryDate1,
			int f_nStrikePrice1,
			byte[] f_btoptionType1,
			int f_nFTCode2,
			byte[] f_btInstrument2,
			int f_nExpiryDate2,
			int f_nStrikePrice2,
			byte[] f_btoptionType2,
			CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOTouchline)
		{
			string							l_strNSEFAOTouchlineKey="";
			// This placeholder is replaced by the lookup when the key exists, and is unused
			// otherwise.
			CNSEFAOSpreadTouchline				l_objNSEFAOTouchlineInfo=new CNSEFAOSpreadTouchline();

			if((CreateKey(
				(int)CTickerPlantSegmentId.NSE,
				(int)CTickerPlantInstrumentType.FAO,
				f_nFTCode1,
				f_btInstrument1,
				f_nExpiryDate1,
				f_nStrikePrice1,
				f_btoptionType1,
				f_nFTCode2,
				f_btInstrument2,
				f_nExpiryDate2,
				f_nStrikePrice2,
				f_btoptionType2,
				ref l_strNSEFAOTouchlineKey))==-1)
			{
                CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " GetNSEFAOTouchlineDetail()", " CreateKey() Failed.", (short)CTickerPlantLogLevel.FATAL);
				return -1;
			}

			if(IsKeyExist(l_strNSEFAOTouchlineKey)==1)// scrip Key Exist.
			{
				l_objNSEFAOTouchlineInfo=(CNSEFAOSpreadTouchline)m_objNSEFAOSpreadTouchlineDetailHashtable[l_strNSEFAOTouchlineKey];
				if(l_objNSEFAOTouchlineInfo!=null)
				{
					// GetNSEFAOTouchline only returns 0, so this branch is never taken while that
					// method keeps its current body.
					if(-1==	l_objNSEFAOTouchlineInfo.GetNSEFAOTouchline(f_objTickerPlantNSEFAOTouchline))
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


		// Name				:	CreateKey()
		// Description		:	This function is used to Create Key For FAO Touchline Info.  
		// Parameter Passed	:	in	:	Segment Id,
		//							Instrument Type,
		//							f_nFTCode1,
		//							f_btInstrument1,
		//							f_nExpiryDate1,
		//							f_nStrikePrice1,
		//							f_btoptionType1,
		//							f_nFTCode2,
		//							f_btInstrument2,
		//							f_nExpiryDate2,
		//							f_nStrikePrice2,
		//							f_btoptionType2
		//						out	:   Scrip Key
		// Return Value		:	Integer	
		//							[ 0]  	Success
		// Revision History	:
		public static short CreateKey(int f_nSegmentId,
			int							f_nInstrumentType,
			int							f_nFTCode1,
			byte[]						f_btInstrumentName1,
			int							f_nExpiryDate1,
			int							f_nStrikePrice1,
			byte[]						f_btoptionType1,
			int							f_nFTCode2,
			byte[]						f_btInstrumentName2,
			int							f_nExpiryDate2,
			int							f_nStrikePrice2,
			byte[]						f_btoptionType2,
			ref string					f_strNSEFAOScripKey)

		{
			// Twelve fields joined by '|', leg 1 then leg 2, with byte fields trimmed of trailing
			// nulls. Example: "1|3|100|OPTIDX|20240125|1800000|CE|..." followed by the same
			// pattern for leg 2.
			f_strNSEFAOScripKey=f_nSegmentId.ToString()+'|'+
				f_nInstrumentType.ToString()+'|'+
				f_nFTCode1.ToString()+'|'+
				CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentName1)+'|'+
				f_nExpiryDate1.ToString()+'|'+
				f_nStrikePrice1.ToString()+'|'+
				CCommonFunctions.RemoveTrailingNullChar(f_btoptionType1)+'|'+
				f_nFTCode2.ToString()+'|'+
				CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentName2)+'|'+
				f_nExpiryDate2.ToString()+'|'+
				f_nStrikePrice2.ToString()+'|'+
				CCommonFunctions.RemoveTrailingNullChar(f_btoptionType2);

			return 0;
		}


		// Name			:	IsKeyExist()
		// Description	:	This function Check the registration key's existance. 
		// Parameter Passed	:	in	:	Scrip Touchline Key
		//									
		//						out	:   None	
		// Return Value		:	Integer [1] - Key exists
		//							    [0] - Key does not exist
		// Revision History	:
		private short IsKeyExist(string f_strNSEFAOSpreadTouchlineKey)
		{
			if(false==m_objNSEFAOSpreadTouchlineDetailHashtable.ContainsKey(f_strNSEFAOSpreadTouchlineKey))
			{
				return 0;
			}

			return 1;
		}

		// Name				:	CleanUp()
		// Description		:	This function is used remove all spread touchline entries.  
		// Parameter Passed	:	in	: 	None
		//									
		//						out	:   None	
		// Return Value		:	Integer [ 0] - Success
		// Revision History	:
		public short CleanUp()
		{
			m_objNSEFAOSpreadTouchlineDetailHashtable.Clear();
			return 0;
		}

		// Name				:	UpdateNSEFAOSpreadTouchlineDetail()
		// Description		:	This function is used to Update NSEFAO spread touchline detail
		// Parameter Passed	:	in : CTickerPlantNSEFAOSpreadTouchline
		//						out	:   None
		// Return Value		:	0 - Success
		//				   -1 - Failure
		// Revision History	:
		public short UpdateNSEFAOSpreadTouchlineDetail(CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOSpreadOrderUpdateInfo)
		{
			// The only public way to add or update entries; it adds an extra log line on top of
			// the one written inside.
			if(-1==AddOrUpdateNSEFAOSpreadOrderUpdateInfo(f_objTickerPlantNSEFAOSpreadOrderUpdateInfo))
			{
				CErrorLog.WriteLog("NSESpreadTouchlineInfo.cs"," UpdateNSEFAOSpreadTouchlineDetail()"," UpdateNSEFAOSpreadTouchlineDetail() Failed.",(short)CTickerPlantLogLevel.FATAL);
				return -1;
			}
			return 0;
		}


		#region Delete Section
		
		// Name				:	DeleteNSEFAOSpreadTouchlineDetail()
		// Description		:	This function is used to Delete NSE FAO spread touchline detail.  
		// Parameter Passed	:	in	:	f_nFTCode1,
		//							f_btInstrumentName1,f_btSymbol1,f_nExpiryDate1,f_nStrikePrice1,f_btoptionType1,
		//							f_nFTCode2,
		//							f_btInstrumentName2,f_btSymbol2,f_nExpiryDate2,f_nStrikePrice2,f_btoptionType2
		//						out	:   None
		// Return Value		:	Integer	
		//							[ 0]  	Success
		//							[-1]	Failure
		// Revision History	:
		public short DeleteNSEFAOSpreadTouchlineDetail(
			int f_nFTCode1,
			byte[] f_btInstrumentName1,
			byte[] f_btSymbol1,
			int f_nExpiryDate1,
			int f_nStrikePrice1,
			byte[] f_btoptionType1,
			int f_nFTCode2,
			byte[] f_btInstrumentName2,
			byte[] f_btSymbol2,
			int f_nExpiryDate2,
			int f_nStrikePrice2,
			byte[] f_btoptionType2)
		{
			string							l_strNSEFAOTouchlineKey="";

			// The two symbol arguments are not used in the key, so entries that differ only in
			// symbol would share a key.
			if((CreateKey(
				(int)CTickerPlantSegmentId.NSE,
				(int)CTickerPlantInstrumentType.FAO,
				f_nFTCode1,
				f_btInstrumentName1,
				f_nExpiryDate1,
				f_nStrikePrice1,
				f_btoptionType1,
				f_nFTCode2,
				f_btInstrumentName2,
				f_nExpiryDate2,
				f_nStrikePrice2,
				f_btoptionType2,
				ref l_strNSEFAOTouchlineKey))==-1)
			{
                CErrorLog.WriteLog("NSEFAOTouchlineInfo.cs", " DeleteNSEFAOouchlineDetail()", " CreateKey() Failed.", (short)CTickerPlantLogLevel.FATAL);
				return -1;
			}

			// A missing key gives -1, so deleting twice reports failure the second time.
			if(IsKeyExist(l_strNSEFAOTouchlineKey)==0)
			{
				return -1;
			}

			m_objNSEFAOSpreadTouchlineDetailHashtable .Remove(l_strNSEFAOTouchlineKey);
	
			return 0;
		}

		#endregion



		// Name				:	GetDetailHashCount()
		// Description		:	This function will get the count of spread touchline details.  
		// Parameter Passed	:	in	:
		//						out	:   
		// Return Value		:	Integer [ NSEFAOSpreadInfo key Count
		// Revision History	:
		public int GetDetailHashCount()
		{
			
			return m_objNSEFAOSpreadTouchlineDetailHashtable.Count;
		}


		

	}
}
