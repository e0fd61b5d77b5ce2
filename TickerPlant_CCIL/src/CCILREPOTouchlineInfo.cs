using System;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_CCIL
{		
	/// <summary>
	/// Wraps a single REPO touchline snapshot that it owns; values are always copied in and out
	/// with CopyFrom, and the stored instance itself is never handed out.
	/// </summary>
	public class CCCILREPOTouchline
	{
		#region private members of CCCILREPOTouchline class   

		// Touchline information
		private		CTickerPlantCCILREPOTouchline         m_objTickerPlantCCILREPOTouchline = null;

		#endregion


		#region member functions of CCCILREPOTouchline class

		/// <summary>
		/// Constructor of CCCILREPOTouchline class
		/// </summary>
		public  CCCILREPOTouchline()
		{
			// To store touchline information
			m_objTickerPlantCCILREPOTouchline = new CTickerPlantCCILREPOTouchline();
		}

		/// <summary>
		/// This function updates the TickerPlantCCILREPOTouchline  information
		/// </summary>
		/// <param name="f_objTickerPlantCCILREPOTouchline">
		/// 	CTickerPlantCCILREPOTouchline : REPO information to be updated
		/// </param>
		public   void	        	UpdateCCILREPOTouchline(CTickerPlantCCILREPOTouchline    f_objTickerPlantCCILREPOTouchline)
		{
			// Copies field values instead of keeping the reference, so the caller's object can be
			// reused for the next feed record.
			m_objTickerPlantCCILREPOTouchline.CopyFrom(f_objTickerPlantCCILREPOTouchline);
		}


		/// <summary>
		/// This function gets the CCIL REPOTouchline information
		/// </summary>
		/// <param name="f_objTickerPlantCCILREPOTouchline">
		///  CTickerPlantCCILREPOTouchline : To store the value in it. 
		/// </param>
		public    short         GetCCILREPOTouchline(CTickerPlantCCILREPOTouchline    f_objTickerPlantCCILREPOTouchline)
		{
			// Copies the stored values into the object the caller supplies; the caller must pass a
			// non-null instance. Always returns 0.
			f_objTickerPlantCCILREPOTouchline.CopyFrom(this.m_objTickerPlantCCILREPOTouchline);
			return 0;
		}

		#endregion
	}


	/// <summary>
	/// Holds the latest REPO touchline snapshot per segment/instrument/FT code/CCIL symbol key, one
	/// CCCILREPOTouchline per key.
	/// </summary>
	public class CCCILREPOTouchlineInfo
	{
		#region private members of CCCILREPOTouchlineInfo class

		//To store Deal Information
		private		Hashtable	m_objCCILREPOTouchlineInfoHashTable = new Hashtable();

		#endregion

		#region member functions of CCCILREPOTouchlineInfo class

		/// <summary>
		/// This function converts the structure received from the HEADOFFICE feed
		///	into a CTickerPlantCCILREPOTouchline class.
		/// </summary>
		///	<param name="f_stInfoFeedCCILREPOTouchline">
		/// 	tagInfoFeedCCILREPOTouchline   : received from the feed  
		/// </param>
		/// <param name="f_objTickerPlantCCILREPOTouchline">
		/// 	CTickerPlantCCILREPOTouchline   : received from the feed 
		/// </param>
		public   short			ConvertStructToClass(tagInfoFeedCCILREPOTouchline   f_stInfoFeedCCILREPOTouchline, CTickerPlantCCILREPOTouchline   f_objTickerPlantCCILREPOTouchline)
		{
			#region Update ticker message header

			f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId                 = f_stInfoFeedCCILREPOTouchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType            = f_stInfoFeedCCILREPOTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory               = f_stInfoFeedCCILREPOTouchline.InfoFeedMsgHeader.MsgCategory;
			// Unlike the CBLO conversion, the message code is taken from the feed header.
			f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode                   = f_stInfoFeedCCILREPOTouchline.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength                 = f_stInfoFeedCCILREPOTouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp              = f_stInfoFeedCCILREPOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			// Copies exactly 12 bytes, so both arrays must be at least 12 long or BlockCopy
			// throws.
			Buffer.BlockCopy (f_stInfoFeedCCILREPOTouchline.InfoFeedMsgHeader.MsgVersion,                                    0, f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,            0, 12);

			#endregion Update ticker message header

			#region Update CCIL REPO Touchline information

			f_objTickerPlantCCILREPOTouchline.m_nFTCode                                      = f_stInfoFeedCCILREPOTouchline.FTCode;
			f_objTickerPlantCCILREPOTouchline.m_nLandingImpactCost                           = f_stInfoFeedCCILREPOTouchline.LandingImpactCost;
			f_objTickerPlantCCILREPOTouchline.m_nBorrowingImpactCost                         = f_stInfoFeedCCILREPOTouchline.BorrowingImpactCost;
			f_objTickerPlantCCILREPOTouchline.m_nLastTradeTimeStamp                          = f_stInfoFeedCCILREPOTouchline.LastTradeTimeStamp;
			f_objTickerPlantCCILREPOTouchline.m_nLastYieldRate                               = f_stInfoFeedCCILREPOTouchline.LastYieldRate;
			f_objTickerPlantCCILREPOTouchline.m_nNetChange                                   = f_stInfoFeedCCILREPOTouchline.NetChange;
			f_objTickerPlantCCILREPOTouchline.m_nPreviousDayCloseYieldRate                   = f_stInfoFeedCCILREPOTouchline.PreviousDayCloseYieldRate;
			f_objTickerPlantCCILREPOTouchline.m_nPreviousDayVolume                           = f_stInfoFeedCCILREPOTouchline.PreviousDayVolume;
			f_objTickerPlantCCILREPOTouchline.m_nPreviousDayWeightAverageYieldRate           = f_stInfoFeedCCILREPOTouchline.PreviousDayWeightAverageYieldRate;
			f_objTickerPlantCCILREPOTouchline.m_nPriceMultiplier                             = f_stInfoFeedCCILREPOTouchline.PriceMultiplier;
			f_objTickerPlantCCILREPOTouchline.m_nVolume                                      = f_stInfoFeedCCILREPOTouchline.Volume;
			f_objTickerPlantCCILREPOTouchline.m_nWeightAverageYieldRate                      = f_stInfoFeedCCILREPOTouchline.WeightAverageYieldRate;

			// The CCIL symbol is copied with a fixed 5 bytes and later becomes part of the key,
			// with trailing nulls removed.
			Buffer.BlockCopy (f_stInfoFeedCCILREPOTouchline.CCILSymbol,                                       0, f_objTickerPlantCCILREPOTouchline.m_btCCILSymbol,                          0,                        5);

			#endregion Update CCIL REPO Touchline information
					
			#region Update CCIL REPO OHLC

			f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nCloseYieldRatep    = f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.CloseYieldRatep;
			f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nHighYieldRate      = f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.HighYieldRate;
			f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nLowYieldRate       = f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.LowYieldRate;
			f_objTickerPlantCCILREPOTouchline.m_objTickerPlantCCILREPOOHLC.m_nOpenYieldRate      = f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.OpenYieldRate;

			#endregion Update CCIL REPO OHLC

			// Always returns 0; failure shows up only as an exception.
			return 0;
		}

		/// <summary>
		///	This function updates the CCIL REPO Touchline information
		/// </summary>
		/// <param name="f_objTickerPlantCCILREPOTouchline">
		///  CTickerPlantCCILREPOTouchline : CCIL information 
		/// </param>
		public   short			AddOrUpdateCCILREPOTouchlineInfo(		CTickerPlantCCILREPOTouchline   f_objTickerPlantCCILREPOTouchline)
		{
			string l_strCCILREPODetailKey = "" ;
			
			// The key comes from the header's segment and instrument type, while the Get and
			// Delete methods use fixed 24 and 4.
			if(-1 == CreateKey(	f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                f_objTickerPlantCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, 
                                f_objTickerPlantCCILREPOTouchline.m_nFTCode,
								f_objTickerPlantCCILREPOTouchline.m_btCCILSymbol,
								ref l_strCCILREPODetailKey))
			{
				CErrorLog.WriteLog ("CCILTouchlineInfo.cs","AddOrUpdateCCILREPOTouchlineInfo()","CreateKey() Failed.",18);
				return	-1;
			}


			CCCILREPOTouchline l_objCCCILREPOTouchline;

			// Existence is checked first because Hashtable.Add throws on a duplicate key.
			if ( 1 == IsKeyExist(l_strCCILREPODetailKey))
			{
                l_objCCCILREPOTouchline = (CCCILREPOTouchline)m_objCCILREPOTouchlineInfoHashTable[l_strCCILREPODetailKey];
			
				if (l_objCCCILREPOTouchline != null)
				{
					l_objCCCILREPOTouchline.UpdateCCILREPOTouchline(f_objTickerPlantCCILREPOTouchline);
				}
			}
			else 
			{
				l_objCCCILREPOTouchline = new CCCILREPOTouchline();
				
				if (l_objCCCILREPOTouchline != null)
				{
					l_objCCCILREPOTouchline.UpdateCCILREPOTouchline(f_objTickerPlantCCILREPOTouchline);
					m_objCCILREPOTouchlineInfoHashTable.Add(l_strCCILREPODetailKey,l_objCCCILREPOTouchline);
				}
			}
			return 0;
		}

		/// <summary>
		/// This function creates a key and in the format --> 
		///	SegmentId|InstrumentType|FTCode|CCILSymbol
		/// </summary>
		///	<param name="f_nSegmentId">
		/// 	int   : segment id 
		/// </param>
		/// <param name="f_nInstrumentType">
		/// 	int   : instrument type
		/// </param>
		/// <param name="f_nFTcode">
		/// 	int   : CCIL FT code 
		/// </param>
		/// <param name="f_btCCILSymbol">
		/// 	btByte[]   : CCIL symbol 
		/// </param>
		///<param name="f_strCCILREPOTouchlineInfokey">
		/// 	string   : resulting Touchline key 
		/// </param>
		public   static short   CreateKey	   (  int    f_nSegmentId, 
                                                  int    f_nInstrumentType,
			                                      int    f_nFTcode,
			                                      byte[] f_btCCILSymbol,
                                               ref string f_strCCILREPOTouchlineInfokey)
		{
            // Builds a key such as "24|4|7|SYM" from segment 24, instrument type 4 and FT code 7,
            // with trailing nulls dropped from the symbol. Always returns 0.
            f_strCCILREPOTouchlineInfokey = f_nSegmentId.ToString() + '|' +
                                            f_nInstrumentType.ToString() + '|' +
                                            f_nFTcode.ToString() + '|' +
                                            CCommonFunctions.RemoveTrailingNullChar(f_btCCILSymbol);

			return 0;
		}


		/// <summary>
		/// Function to check if the CCIL Touchline Key exists
		/// </summary>
		/// <param name="f_strCCILREPOTouchlineInfoKey">
		/// 	string
		/// </param>
		public   short   IsKeyExist(string   f_strCCILREPOTouchlineInfoKey)
		{
			if (!m_objCCILREPOTouchlineInfoHashTable.ContainsKey(f_strCCILREPOTouchlineInfoKey))
			{
				return	0;
			}
			return 1;
		}

		/// <summary>
		/// This function destroys the CCILREPOTouchlineInfoHashTable
		/// </summary>
		public   short   CleanUp()
		{
			m_objCCILREPOTouchlineInfoHashTable.Clear();
            return 0;
		}


		/// <summary>
		/// This function gets the CCIL TOuchline information
		/// </summary>
		/// <param name="f_nFTCode">
		/// 	int   : FT Code 
		/// </param>
		/// <param name="f_btCCILSymbol">
		/// 	byte[]   : FT Symbol 
		/// </param>
		///	<param name="f_objTickerPlantCCILREPOTouchline">
		/// 	CTickerPlantCCILREPOTouchline   : receives the touchline information  
		/// </param>
		public   short          GetCCILREPOTouchlineInfo( int                            f_nFTCode,
			                                              byte[]                         f_btCCILSymbol,
		                                                  CTickerPlantCCILREPOTouchline  f_objTickerPlantCCILREPOTouchline)
		{
			string l_strCCILREPODetailKey = "" ;
            CCCILREPOTouchline l_objCCCILREPOTouchline = new CCCILREPOTouchline();

			// REPO lookups always use segment 24 and instrument type 4, different from the CBLO
			// store's instrument type 3.
			if (-1 == CreateKey(24,
									4,
									f_nFTCode, 
                                    f_btCCILSymbol,
									ref l_strCCILREPODetailKey))
			{
				CErrorLog.WriteLog("CCILTouchlineInfo.cs","GetCCILREPOTouchlineInfo()","CreateKey() Failed.",18);
				return	-1;
			}

			// Returns -1 when the key is absent; otherwise the stored snapshot is copied into the
			// caller's object and 0 is returned.
			if (1 == IsKeyExist(l_strCCILREPODetailKey))
			{
                l_objCCCILREPOTouchline = (CCCILREPOTouchline)m_objCCILREPOTouchlineInfoHashTable[l_strCCILREPODetailKey];

				if (l_objCCCILREPOTouchline != null) 
				{
					if(-1 == l_objCCCILREPOTouchline.GetCCILREPOTouchline(f_objTickerPlantCCILREPOTouchline))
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

		/// <summary>
		/// This function updates the CCIL Touchline information
		/// </summary>
		///	<param name="f_objTickerPlantCCILREPOTouchline">
		/// 	CTickerPlantCCILREPOTouchline   : REPO touchline information
		/// </param>
		public   short   UpdateCCILREPOTouchlineInfo(        CTickerPlantCCILREPOTouchline f_objTickerPlantCCILREPOTouchline)
		{
			if (-1 == AddOrUpdateCCILREPOTouchlineInfo(f_objTickerPlantCCILREPOTouchline))
			{
				CErrorLog.WriteLog("CCILTouchlineInfo.cs","UpdateCCILREPOTouchlineInfo()","AddOrUpdateCCILREPOTouchlineInfo() Failed,",18);
				return   -1;
			}
			return 0;
		}

		/// <summary>
		/// This function Deletes the CCIL Touchline information
		/// </summary>
		/// <param name="f_nFTCode">
		/// 	int   : FT Code 
		/// </param>
		/// <param name="f_btCCILSymbol">
		/// 	byte[]   : CCIL Symbol
		/// </param>
		/// <param name="f_objTickerPlantCCILREPOTouchline">
		/// 	CTickerPlantCCILREPOTouchline   : CCILInfo 
		/// </param>
		public   short   DeleteCCILREPOTouchlineInfo (	int                            f_nFTCode,
			                                              byte[]                         f_btCCILSymbol,
		                                                  CTickerPlantCCILREPOTouchline  f_objTickerPlantCCILREPOTouchline)
		{
			string l_strCCILREPODetailKey = "" ;

            CCCILREPOTouchline l_objCCCILREPOTouchline = new CCCILREPOTouchline();
			if (-1 == CreateKey(24,4, f_nFTCode, f_btCCILSymbol, ref l_strCCILREPODetailKey))
			{
				CErrorLog.WriteLog("CCILTouchlineInfo.cs","DeleteCCILREPOTouchlineInfo()","CreateKey() Failed.",18);
				return	-1;
			}

			// Deleting a key that is not present returns -1 and leaves the table unchanged.
			if (1 != IsKeyExist(l_strCCILREPODetailKey))
			{
				return	-1;
			}
			
            l_objCCCILREPOTouchline = (CCCILREPOTouchline)m_objCCILREPOTouchlineInfoHashTable[l_strCCILREPODetailKey];

			if (l_objCCCILREPOTouchline != null)
			{
                // Removes only the wrapper stored under this key; other keys are untouched.
                m_objCCILREPOTouchlineInfoHashTable.Remove(l_strCCILREPODetailKey);
			}
			return 0;

		}

		/// <summary>
		/// This function checks the hash table size
		/// </summary>
		public int	GetCCILREPODetailHashCount()
		{
			int l_nHashCount = m_objCCILREPOTouchlineInfoHashTable.Count;

			return l_nHashCount;
		}
		#endregion
	}
}
