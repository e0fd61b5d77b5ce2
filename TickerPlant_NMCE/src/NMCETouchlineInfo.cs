/************************************************************************
*	File Name	:	NMCETouchlineInfo.cs			
*	Description	:
*			This file defines CNMCEFAOTouchlineDetail,
*			CNMCEFAOTouchline classes. 
*				CNMCEFAOTouchlineDetail class contains following methods.
*					AddOrUpdateNMCEFAOTouchlineDetail(CTickerPlantNMCETouchline )
*					CreateKey(int,int,int,int,int,byte[],int,int,byte[],byte,ref string)
*					IsKeyExist(string)
*					CleanUp()
*					GetNMCEFAOTouchlineDetail(int,int,int,byte[],int,int,byte[],byte,CTickerPlantNMCETouchline)
*					UpdateNMCEFAOTouchlineDetail(CTickerPlantNMCETouchline)
*					DeleteNMCEFAOTouchlineDetail(int,int,int,byte[],int,int,byte[],byte)
*					GetDetailHashCount()				
*			CNMCEFAOTouchline class contains following methods.
*					CNMCEFAOTouchline()
*					UpdateNMCEFAOTouchline(CTickerPlantNMCETouchline)
*					GetNMCEFAOTouchline(CTickerPlantNMCETouchline)
**************************************************************************/ 
using System.IO;
using System.Collections;
using TickerPlant_Common;

//*************************************** CNMCEFAOTouchline Class Begins Here  ***********************
//
// Class Name		: CNMCEFAOTouchline	
// Description		: This class contains Scrip and it's related NMCE FAO Touchline information.
//
//*************************************************************************************************
namespace TickerPlant_NMCE
{
	/// <summary>
	/// Holds a private copy of the latest touchline for one contract.
	/// </summary>
	public class CNMCEFAOTouchline
	{
		/************************************************************
		*
		*	Function Name	:	CNMCEFAOTouchline()
		*	Description		:	CNMCEFAOTouchline constructor.
		*						Creates CTickerPlantNMCETouchline object
		*				
		*						
		**************************************************************/
		public CNMCEFAOTouchline()
		{
			// Created up front so that CopyFrom always has a target, even before the first update.
			m_objTickerPlantNMCETouchline = new CTickerPlantNMCETouchline();
		}

		/************************************************************
		*
		*	Function Name	:	UpdateNMCEFAOTouchline(CTickerPlantNMCETouchline)
		*	Description		:	Updates NMCE FAO TickerPlant Touchline detail
		*				
		*						
		**************************************************************/
		public void UpdateNMCEFAOTouchline(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			// Copies the values in, so later changes to the caller's object do not affect the
			// stored quote.
			m_objTickerPlantNMCETouchline.CopyFrom(f_objTickerPlantNMCETouchline);
		}

		/************************************************************
		*
		*	Function Name	:	GetNMCEFAOTouchline(CTickerPlantNMCETouchline)
		*	Description		:	Gets NMCE FAO TickerPlant Touchline detail
		*				
		*						
		**************************************************************/
		public short GetNMCEFAOTouchline(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{
			// Copies out into the caller's object and never hands out the internal instance.
			// Always returns 0.
			f_objTickerPlantNMCETouchline.CopyFrom(m_objTickerPlantNMCETouchline);
			return 0;
		}

		/// <summary>
		/// Owned by this instance alone. It is replaced only through CopyFrom.
		/// </summary>
		private CTickerPlantNMCETouchline	m_objTickerPlantNMCETouchline;		
	}

	//*************************************** CNMCEFAOTouchlineDetail Class Begins Here  ***********************
	//
	// Class Name		: CNMCEFAOTouchlineDetail	
	// Description		: This class contains methods to do 
	//					  CRUD operations on NMCE FAO Hashtable.
	//
	//*************************************************************************************************
	public class CNMCEFAOTouchlineDetail
	{
		/************************************************************
		*
		*	Function Name	:	AddOrUpdateNMCEFAOTouchlineDetail(CTickerPlantNMCETouchline)
		*	Description		:	Adds or updates NMCE FAO Touchline Detail.
		*				
		*						
		**************************************************************/
		private short AddOrUpdateNMCEFAOTouchlineDetail(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{//1
			string strNMCEFAOTouchlineKey = "";
			// 15 is the segment id placed in every FAO touchline key. The Get and Delete methods
			// must pass the same value or their lookups will miss.
			if (-1 == CreateKey(15, 
						       (int)CNMCEConstants.InfoFeedNMCEInstrumentTypes.INFOFEED_NMCE_FAO_INST, 
						       f_objTickerPlantNMCETouchline.m_nFTCode, 
							   f_objTickerPlantNMCETouchline.m_nInstrumentIdentifier,
							   f_objTickerPlantNMCETouchline.m_nIdentifierOfTheUnderlying,
							   f_objTickerPlantNMCETouchline.m_btSymbol,
							   f_objTickerPlantNMCETouchline.m_nContractExpiry,
							   f_objTickerPlantNMCETouchline.m_nStrikePrice,
							   f_objTickerPlantNMCETouchline.m_btOptionType,
							   f_objTickerPlantNMCETouchline.m_btMarketType,
							   ref strNMCEFAOTouchlineKey))
			{//2
				CErrorLog.WriteLog("NMCETouchlineInfo.cs" ," AddOrUpdateNMCEFAOTouchlineDetail()",
					"CreateKey() Failed.",32);
				return -1;
			}//2

			//Check if key exists
			CNMCEFAOTouchline objNMCEFAOTouchline;
			// Existing entries are updated in place, so the Hashtable keeps one entry per key.
			if (1 == IsKeyExist(strNMCEFAOTouchlineKey))
			{//3
				//Get the NMCE FAO Touchline Class and Update it
				objNMCEFAOTouchline = (CNMCEFAOTouchline)m_objNMCEFAOTouchlineDetailHashtable[strNMCEFAOTouchlineKey];
				if (null != objNMCEFAOTouchline)
				{//4
					objNMCEFAOTouchline.UpdateNMCEFAOTouchline(f_objTickerPlantNMCETouchline);
				}//4
			}//3
			else
			{//3
				//Create a new NMCE FAO Touchline Class and Add it to Hashtable	
				objNMCEFAOTouchline = new CNMCEFAOTouchline();
				if (null != objNMCEFAOTouchline)
				{//4
					objNMCEFAOTouchline.UpdateNMCEFAOTouchline(f_objTickerPlantNMCETouchline);

					// Add throws on a duplicate key. That cannot happen here only because
					// IsKeyExist was checked first on the same thread.
					m_objNMCEFAOTouchlineDetailHashtable.Add(strNMCEFAOTouchlineKey, objNMCEFAOTouchline);
				}//4
			}//3
			return 0;
		}//1

		/************************************************************
		*
		*	Function Name	:	CreateKey(int, int,int,int,int,byte[],int,int,byte[],byte,ref string)
		*	Description		:	Creates the NMCE FAO Touchline key
		*				
		*						
		**************************************************************/
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType,
									  int f_nFTCode, int f_nInstrumentIdentifier,
									  int f_nIdentifierOfUnderLyings, byte[] f_btSymbol,
									  int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType,
									  byte f_btMarketType, ref string f_strNMCEFAOScripKey)
		{//1
			// A key for an FAO record looks like
			// "15|1|ftcode|instrId|underlying|symbol|expiry|strike|opttype|mkttype". The '|'
			// separators keep adjacent numbers from merging. This method always returns 0.
			f_strNMCEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' 
				+ f_nFTCode.ToString() + '|' + f_nInstrumentIdentifier.ToString()+ '|'
				+ f_nIdentifierOfUnderLyings.ToString() + '|'
				+ CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|'
				+ f_nContractExpiry.ToString() + '|' + f_nStrikePrice.ToString() + '|'
				+ CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|'
				+ CCommonFunctions.RemoveTrailingNullChar(f_btMarketType);
			return 0;
		}//1

		/************************************************************
		*
		*	Function Name	:	IsKeyExist(string)
		*	Description		:	check if key exist in NMCE FAO Scrip Hashtable
		*				
		*						
		**************************************************************/
		private short IsKeyExist(string  f_strNMCEFAOTouchlineKey)
		{//1
			// Returns 1 or 0 rather than a bool, to match the short return codes used throughout.
			if( ! m_objNMCEFAOTouchlineDetailHashtable.ContainsKey(f_strNMCEFAOTouchlineKey))
			{//2
				return 0;
			}//2
			return 1;
		}//1

		/************************************************************
		*
		*	Function Name	:	CleanUp()
		*	Description		:	Clears the NMCE FAO Touchline Hashtable
		*				
		*						
		**************************************************************/
		public short CleanUp()
		{//1
			// Drops every stored touchline. Later Get calls return -1 until an update adds the
			// entry again.
			m_objNMCEFAOTouchlineDetailHashtable.Clear();
			return 0;

		}//1

		/************************************************************
		*
		*	Function Name	:	GetNMCEFAOTouchlineDetail(int, int,int,
		*                           byte[],int,int,byte[],byte,CTickerPlantNMCETouchline)
		*	Description		:	To get NMCE FAO Touchline detail 
		*				
		*						
		**************************************************************/
		public short GetNMCEFAOTouchlineDetail(int f_nFTCode, int f_nInstrumentIdentifier,
									  int f_nIdentifierOfUnderlyings, byte[] f_btSymbol,
									  int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType,
									  byte f_btMarketType, CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{//1
			//Get the FAO TP TouchlineDetail from Hashtable.
			//Find the NMCE FAO Touchline and get the TickerPlant Touchline.
			string strNMCEFAOTouchlineKey = "";
			// This instance is discarded whenever the key is found. It only gives the variable a
			// value.
			CNMCEFAOTouchline objNMCEFAOTouchline = new CNMCEFAOTouchline();
			if (-1 == CreateKey(15, (int)CNMCEConstants.InfoFeedNMCEInstrumentTypes.INFOFEED_NMCE_FAO_INST, f_nFTCode, 
						   f_nInstrumentIdentifier,f_nIdentifierOfUnderlyings, f_btSymbol,
						   f_nContractExpiry, f_nStrikePrice, f_btOptionType, f_btMarketType,
						   ref strNMCEFAOTouchlineKey))
			{//2
				CErrorLog.WriteLog("NMCETouchlineInfo.cs" ," GetNMCEFAOTouchlineDetail()",
					"CreateKey() Failed.",32);
				return -1;
			}//2
			// An unknown key returns -1, and the caller's object is left unchanged.
			if (1 == IsKeyExist(strNMCEFAOTouchlineKey))
			{//3
				objNMCEFAOTouchline = (CNMCEFAOTouchline)m_objNMCEFAOTouchlineDetailHashtable[strNMCEFAOTouchlineKey];
				if (null != objNMCEFAOTouchline)
				{//4
					if (-1 == objNMCEFAOTouchline.GetNMCEFAOTouchline(f_objTickerPlantNMCETouchline))
						return -1;
				}//4
			}//3
			else
			{//3
				// Not found is reported as an error, just like a key-creation failure.
				return -1;
			}//3
			return 0;
		}//1

		
		/************************************************************
		*
		*	Function Name	:	UpdateNMCEFAOTouchlineDetail(
		*						    CTickerPlantNMCETouchline)
		*	Description		:	To update NMCE FAO Touchline detail 
		*				
		*						
		**************************************************************/
		public short UpdateNMCEFAOTouchlineDetail(CTickerPlantNMCETouchline f_objTickerPlantNMCETouchline)
		{//1
			// Both adding and updating go through here. A brand-new contract is therefore inserted
			// on its first quote.
			if(-1 == AddOrUpdateNMCEFAOTouchlineDetail(f_objTickerPlantNMCETouchline))
			{//2
				CErrorLog.WriteLog("NMCETouchlineInfo.cs" ," UpdateNMCEFAOTouchlineDetail()",
					"AddOrUpdateNMCEFAOTouchlineDetail() Failed.",32);
				return -1;
			}//2
			return 0;

		}//1
			
		/************************************************************
		*
		*	Function Name	:	DeleteNMCEFAOTouchlineDetail(int,int,
		*                           int,byte[],int,int,byte[],byte)
		*	Description		:	To Delete NMCE FAO Touchline detail 
		*				
		*						
		**************************************************************/
		public short DeleteNMCEFAOTouchlineDetail(int f_nFTCode, int f_nInstrumentIdentifier,
									  int f_nIdentifierOfTheUnderlying, byte[] f_btSymbol,
									  int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType,
									  byte f_btMarketType)
		{//1
			string strNMCEFAOTouchlineKey = "";
			if (-1 == CreateKey(15, 
				(int)CNMCEConstants.InfoFeedNMCEInstrumentTypes.INFOFEED_NMCE_FAO_INST, 
				f_nFTCode, f_nInstrumentIdentifier,
				f_nIdentifierOfTheUnderlying,f_btSymbol,
				f_nContractExpiry, f_nStrikePrice, f_btOptionType, f_btMarketType,
				ref strNMCEFAOTouchlineKey))
			{//2
				CErrorLog.WriteLog("NMCETouchlineInfo.cs" ," DeleteNMCEFAOTouchlineDetail()",
					"CreateKey() Failed.",32);
				return -1;
			}//2

			// Deleting a key that is not present returns -1 rather than being ignored.
			if(0 == IsKeyExist(strNMCEFAOTouchlineKey))
			{//3
				return -1;
			}//3
			m_objNMCEFAOTouchlineDetailHashtable.Remove(strNMCEFAOTouchlineKey);
			return 0;
		}//1

		/************************************************************
		*
		*	Function Name	:	GetDetailHashCount()
		*	Description		:	To Get NMCE FAO Touchline Hash Count
		*				
		*						
		**************************************************************/
		public int GetDetailHashCount()
		{//1
			// Counts one entry per distinct key, not the number of updates received.
			return m_objNMCEFAOTouchlineDetailHashtable.Count;
		}//1

		//NMCE FAO Touchline Hashtable
		Hashtable m_objNMCEFAOTouchlineDetailHashtable = new Hashtable();
	}
}
