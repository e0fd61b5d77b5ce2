/*
 * Keeps one CBLO touchline entry per instrument in a Hashtable and converts incoming feed structs
 * into the class that these entries are filled from. ConvertStructToClass fills a
 * CTickerPlantCCILCBLOTouchline from a tagInfoFeedCCILCBLOTouchline. UpdateCCILCBLOTouchlineInfo
 * then passes it to AddOrUpdateCCILCBLOTouchlineInfo, which builds a key with CreateKey from the
 * header's segment and instrument type plus FTCode, CBLOID and settlement indicator, and inserts
 * or refreshes the CCCILCBLOTouchline stored under that key. GetCCILCBLOTouchlineInfo and
 * DeleteCCILCBLOTouchlineInfo rebuild the same key but with segment 24 and instrument type 3
 * fixed. Methods return 0 for success and -1 for failure, and CleanUp empties the table.
 */
using System;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_CCIL
{
	/// <summary>
	/// Each instance owns its own table, so entries added through one instance cannot be seen or
	/// removed through another.
	/// </summary>
	public class CCILCBLOTouchlineInfo
	{
		#region private members of CCILCBLOTouchlineInfo class

		//To store CCIL CBLO Touchline information
		private   Hashtable    m_objCCILCBLOTouchlineInfoHashTable                  = new Hashtable();

		#endregion

		#region member functions of CCILCBLOTouchlineInfo class

		/// <summary>
		/// This function converts the structure received from the HEADOFFICE feed
		///	into a ccilcblotouchline class.
		/// </summary>
		///	<param name="f_stInfoFeedCCILCBLOTouchline">
		/// 	tagInfoFeedCCILCBLOTouchline   : received from the feed  
		/// </param>
		/// <param name="f_objTickerPlantCCILCBLOTouchline">
		/// 	CTickerPlantCCILCBLOTouchline   : received from the feed 
		/// </param>
		public   short			ConvertStructToClass(     tagInfoFeedCCILCBLOTouchline    f_stInfoFeedCCILCBLOTouchline, 
													      CTickerPlantCCILCBLOTouchline   f_objTickerPlantCCILCBLOTouchline)
		{
			#region Update ticker message header

			// Header fields are copied one to one, except the message code below; the segment and
			// instrument type set here are what AddOrUpdateCCILCBLOTouchlineInfo later puts into
			// the key.
			f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId                 = f_stInfoFeedCCILCBLOTouchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType            = f_stInfoFeedCCILCBLOTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory               = f_stInfoFeedCCILCBLOTouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to 10 instead of being taken from the feed header, so
			// whatever code the feed carried is replaced.
			f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode                   = 10;
			f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength                 = f_stInfoFeedCCILCBLOTouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp              = f_stInfoFeedCCILCBLOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			// Copies exactly 12 bytes, so both version arrays must hold at least 12 bytes or
			// Buffer.BlockCopy throws an ArgumentException; nothing in this method catches it, so
			// it reaches the caller.
			Buffer.BlockCopy (f_stInfoFeedCCILCBLOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

			#endregion Update ticker message header

			#region Update CCIL CBLO Touchline information

			// Scalar touchline fields are copied unchanged, with no scaling or range checks.
			f_objTickerPlantCCILCBLOTouchline.m_nFTCode                                  =  f_stInfoFeedCCILCBLOTouchline.FTCode;
			f_objTickerPlantCCILCBLOTouchline.m_nLastTradedTimeStamp                     =  f_stInfoFeedCCILCBLOTouchline.LastTradedTimeStamp;
			f_objTickerPlantCCILCBLOTouchline.m_nLastTradedValue                         =  f_stInfoFeedCCILCBLOTouchline.LastTradedValue;
			f_objTickerPlantCCILCBLOTouchline.m_nLastTradeQuantity                       =  f_stInfoFeedCCILCBLOTouchline.LastTradeQuantity;
			f_objTickerPlantCCILCBLOTouchline.m_nLastTradeYieldRate                      =  f_stInfoFeedCCILCBLOTouchline.LastTradeYieldRate;
			f_objTickerPlantCCILCBLOTouchline.m_nPreviousCloseYieldRate                  =  f_stInfoFeedCCILCBLOTouchline.PreviousCloseYieldRate;
			f_objTickerPlantCCILCBLOTouchline.m_nTotalBorrowCount                        =  f_stInfoFeedCCILCBLOTouchline.TotalBorrowCount;
			f_objTickerPlantCCILCBLOTouchline.m_nTotalBorrowQuantity                     =  f_stInfoFeedCCILCBLOTouchline.TotalBorrowQuantity;
			f_objTickerPlantCCILCBLOTouchline.m_nTotalLendCount                          =  f_stInfoFeedCCILCBLOTouchline.TotalLendCount;
			f_objTickerPlantCCILCBLOTouchline.m_nTotalLendQuantity                       =  f_stInfoFeedCCILCBLOTouchline.TotalLendQuantity;
			f_objTickerPlantCCILCBLOTouchline.m_nTotalTradedCount                        =  f_stInfoFeedCCILCBLOTouchline.TotalTradedCount;
			f_objTickerPlantCCILCBLOTouchline.m_nTotalTradedValue                        =  f_stInfoFeedCCILCBLOTouchline.TotalTradedValue;
			f_objTickerPlantCCILCBLOTouchline.m_nTotalTradeQuantity                      =  f_stInfoFeedCCILCBLOTouchline.TotalTradeQuantity;
			f_objTickerPlantCCILCBLOTouchline.m_nTradeSeqNumber                          =  f_stInfoFeedCCILCBLOTouchline.TradeSeqNumber;
			f_objTickerPlantCCILCBLOTouchline.m_nWeightAverageTradeYieldRate             =  f_stInfoFeedCCILCBLOTouchline.WeightAverageTradeYieldRate;
			f_objTickerPlantCCILCBLOTouchline.PriceMultiplier                            =  f_stInfoFeedCCILCBLOTouchline.PriceMultiplier;

			// Byte fields are copied with fixed lengths of 5, 12, 5 and 5 bytes, and each array on
			// both sides must be at least that long; CBLOID and SettlementIndicator become part of
			// the table key, so they must be filled before the object is stored.
			Buffer.BlockCopy (f_stInfoFeedCCILCBLOTouchline.BookIndicator,                                                                                                             0, f_objTickerPlantCCILCBLOTouchline.m_btBookIndicator,                                    0,                                      5);
			Buffer.BlockCopy (f_stInfoFeedCCILCBLOTouchline.CBLOID,                                                                                                                    0, f_objTickerPlantCCILCBLOTouchline.m_btCBLOID,                                           0,                                      12);
			Buffer.BlockCopy (f_stInfoFeedCCILCBLOTouchline.MarketType,                                                                                                                0, f_objTickerPlantCCILCBLOTouchline.m_btMarketType,                                       0,                                      5);
			Buffer.BlockCopy (f_stInfoFeedCCILCBLOTouchline.SettlementIndicator,                                                                                                       0, f_objTickerPlantCCILCBLOTouchline.m_btSettlementIndicator,                              0,                                      5);

			#endregion Update CCIL CBLO Touchline information
			
			#region Update CCIL CBLO Trade Yield High/Low

			// Open, high, low and close yield rates are copied as received; nothing here compares
			// them with earlier values.
			f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nCloseTradeYieldRate = f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.CloseTradeYieldRate;
			f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nHighTradeYieldRate  = f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.HighTradeYieldRate;
			f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nLowTradeYieldRate   = f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.LowTradeYieldRate;
			f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nOpenTradeYieldRate  = f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.OpenTradeYieldRate;

			#endregion Update CCIL CBLO Trade Yield High/Low

			#region Update CCIL CBLO Market By Yeild

			// Update Best Five borrowing and lending rates
			Buffer.BlockCopy (f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.LendBorrowIndicator,   0, f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_btLendBorrowIndicator, 0, 5);

			// Walks indexes 0 to 4, so both best-five arrays need at least five elements, and each
			// destination element must already exist or the assignment throws a
			// NullReferenceException.
			for (int l_nIndex=0; l_nIndex<5; l_nIndex++)
			{
				f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nIndex].m_nBestBorrowCount         = f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[l_nIndex].BestBorrowCount;
				f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nIndex].m_nBestBorrowOrderQuantity  = f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[l_nIndex].BestBorrowOrderQuantity;
				f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nIndex].m_nBestBorrowYieldRate        = f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[l_nIndex].BestBorrowYieldRate;
				f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nIndex].m_nBestLendCount           = f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[l_nIndex].BestLendCount;
				f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nIndex].m_nBestLendOrderQuantity    = f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[l_nIndex].BestLendOrderQuantity;
				f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[l_nIndex].m_nBestLendYieldRate          = f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[l_nIndex].BestLendYieldRate;
			}

			#endregion Update CCIL CBLO Market By Yeild
			
			// Returns 0 whenever no exception occurred; no result here reports a bad or partial
			// copy.
			return 0;
		}

		/// <summary>
		///	This function updates the CCIL CBLO Touchline information
		/// </summary>
		/// <param name="f_objTickerPlantCCILCBLOTouchline">
		///  CTickerPlantCCILCBLOTouchline : CBLO Touchline 
		/// </param>
		public   short			AddOrUpdateCCILCBLOTouchlineInfo(		CTickerPlantCCILCBLOTouchline   f_objTickerPlantCCILCBLOTouchline)
		{
			// The key is read from the object's own header and fields, so the object must already
			// have been filled, usually by ConvertStructToClass.
			string l_strCCILCBLODetailKey = "" ;
			
			if(-1 == CreateKey(	f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
                                f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, 
                                f_objTickerPlantCCILCBLOTouchline.m_nFTCode,
								f_objTickerPlantCCILCBLOTouchline.m_btCBLOID,
								f_objTickerPlantCCILCBLOTouchline.m_btSettlementIndicator,
								ref l_strCCILCBLODetailKey))
			{
				// On a key failure the entry is logged and nothing in the table changes.
				CErrorLog.WriteLog ("CCILTouchlineInfo.cs","AddOrUpdateCCILCBLOTouchlineInfo()","CreateKey() Failed.",18);
				return	-1;
			}


			CCCILCBLOTouchline   l_objCCCILCBLOTouchline;

			// Chooses between refreshing an existing entry and creating a new one, so a key is
			// never added twice.
			if (1 == IsKeyExist(l_strCCILCBLODetailKey))
			{
                // Only CCCILCBLOTouchline objects are added to this table, so the cast matches
                // what was stored.
                l_objCCCILCBLOTouchline = (CCCILCBLOTouchline)m_objCCILCBLOTouchlineInfoHashTable[l_strCCILCBLODetailKey];
			
				if (l_objCCCILCBLOTouchline != null)
				{
					// Updates the stored entry in place; the table itself is not touched.
					l_objCCCILCBLOTouchline.UpdateCCILCBLOTouchline(f_objTickerPlantCCILCBLOTouchline);
				}
			}
			else 
			{
				// The first message for a key creates the entry that later messages for the same
				// key will update.
				l_objCCCILCBLOTouchline = new CCCILCBLOTouchline();
				
				if (l_objCCCILCBLOTouchline != null)
				{
					l_objCCCILCBLOTouchline.UpdateCCILCBLOTouchline(f_objTickerPlantCCILCBLOTouchline);
					// Hashtable.Add throws on a duplicate key; the IsKeyExist check above keeps
					// that from happening in this path.
					m_objCCILCBLOTouchlineInfoHashTable.Add(l_strCCILCBLODetailKey,l_objCCCILCBLOTouchline);
				}
			}
			// Returns 0 in both branches once the key has been built.
			return 0;
		}

		/// <summary>
		/// This function creates a key and in the format --> 
		///	SegmentId|InstrumentType|FTCode|CBLOID|SettlementIndicator
		/// </summary>
		///	<param name="f_nSegmentId">
		/// 	int   : segment id 
		/// </param>
		/// <param name="f_nInstrumentType">
		/// 	int   : instrument type
		/// </param>
		/// <param name="f_nFTCode">
		/// 	int   : CBLO FT code 
		/// </param>
		/// <param name="f_btCBLOId">
		/// 	btByte[]   : CBLO ID 
		/// </param>
		/// <param name="f_btSettlementIndicator">
		/// 	btByte[]   : Settlement Indicator 
		/// </param>
		///<param name="f_strCCILCBLOtouchlineKey">
		/// 	string   : resulting touchline key 
		/// </param>
		public   static short   CreateKey(		int     f_nSegmentId, 
												int     f_nInstrumentType,
												int		f_nFTCode,
												byte[]	f_btCBLOId,
												byte[]	f_btSettlementIndicator,
                                            ref string	f_strCCILCBLOtouchlineKey)
		{
			// For example, segment 24, instrument type 3 and FTCode 101, with byte arrays that
			// CCommonFunctions.RemoveTrailingNullChar turns into X and Y, give the key
			// 24|3|101|X|Y; callers that store and look up entries must pass the same values to
			// get the same key.
			f_strCCILCBLOtouchlineKey =	f_nSegmentId.ToString()								+ '|'+ 
				                        f_nInstrumentType.ToString()							+ '|'+ 
				                        f_nFTCode.ToString()                                    + '|'+
                                        CCommonFunctions.RemoveTrailingNullChar(f_btCBLOId)     + '|'+
                                        CCommonFunctions.RemoveTrailingNullChar(f_btSettlementIndicator);
					
			// Returns 0 once the key string has been assigned.
			return 0;
		}


		/// <summary>
		/// Function to check if the CCILCBLODetail key exists
		/// </summary>
		/// <param name="f_strCCILCBLOTouchlineKey">
		/// 	string
		/// </param>
		public   short   IsKeyExist(string   f_strCCILCBLOTouchlineKey)
		{
			// Reports the result as 1 for present and 0 for absent, rather than as a bool, to
			// match the short return codes used by the other methods.
			if (!m_objCCILCBLOTouchlineInfoHashTable.ContainsKey(f_strCCILCBLOTouchlineKey))
			{
				return	0;
			}
			return 1;
		}

		/// <summary>
		///	This function destroys the CCILCBLOTouchlineInfoHashTable
		/// </summary>
		public   short   CleanUp()
		{
			// Removes every entry at once; lookups afterwards return -1 until new messages are
			// added.
			m_objCCILCBLOTouchlineInfoHashTable.Clear();
			return 0;
		}


		/// <summary>
		/// This function gets the CCIL CBLO information
		/// </summary>
		/// <param name="f_nFTCode">
		/// 	int   : FT Code 
		/// </param>
		/// <param name="f_btCBLOID">
		/// 	byte[]   : CBLOID 
		/// </param>
		/// <param name="f_btSettlementIndicator">
		/// 	byte[]   : Settlement Indicator 
		/// </param>
		///	<param name="f_objTickerPlantCCILCBLOTouchline">
		/// 	CTickerPlantCCILCBLOTouchline   : Touchline
		/// </param>
		public   short   GetCCILCBLOTouchlineInfo( 		    int                           f_nFTCode,
															byte[]                        f_btCBLOID,
															byte[]                        f_btSettlementIndicator,
														      CTickerPlantCCILCBLOTouchline    f_objTickerPlantCCILCBLOTouchline)
		{
			// The local entry created below is replaced by the table's entry when the key is
			// found.
			string l_strCCILCBLODetailKey = "" ;
            CCCILCBLOTouchline  l_objCCCILCBLOTouchline = new CCCILCBLOTouchline();

			// Segment 24 and instrument type 3 are fixed here, so only entries stored with those
			// header values can be found; an entry stored under another segment has a different
			// key and is not reached.
			if (-1 == CreateKey(	24,
									3,
									f_nFTCode, 
									f_btCBLOID, 
									f_btSettlementIndicator, 
									ref l_strCCILCBLODetailKey))
			{
				CErrorLog.WriteLog("CCILTouchlineInfo.cs","GetCCILCBLOTouchlineInfo()","CreateKey() Failed.",18);
				return	-1;
			}

			// A missing key returns -1 and leaves the caller's object unchanged.
			if (1 == IsKeyExist(l_strCCILCBLODetailKey))
			{
                l_objCCCILCBLOTouchline = (CCCILCBLOTouchline)m_objCCILCBLOTouchlineInfoHashTable[l_strCCILCBLODetailKey];

				if (l_objCCCILCBLOTouchline != null) 
				{
					// Copying the stored values into the caller's object is left to the entry's
					// own GetCCILCBLOTouchline, and its -1 is passed back unchanged.
					if(-1 == l_objCCCILCBLOTouchline.GetCCILCBLOTouchline(f_objTickerPlantCCILCBLOTouchline))
					{
						return -1;
					}
				}
			}
			else
			{
				// This is the not-found result that callers can tell apart from a successful fill.
				return -1;
			}

			// A found entry reaches this point after its values have been handed to the caller's
			// object.
			return 0;
		}

		/// <summary>
		/// This function updates the CCIL CBLO information
		/// </summary>
		///	<param name="f_objTickerPlantCCILCBLOTouchline">
		/// 	CTickerPlantCCILCBLOTouchline   : CBLO touchline information
		/// </param>
		public   short   UpdateCCILCBLOTouchlineInfo(        CTickerPlantCCILCBLOTouchline        f_objTickerPlantCCILCBLOTouchline)
		{
			// Adds the new entry or refreshes the existing one, and writes a log line for this
			// method when that fails.
			if (-1 == AddOrUpdateCCILCBLOTouchlineInfo(f_objTickerPlantCCILCBLOTouchline))
			{
				CErrorLog.WriteLog("CCILTouchlineInfo.cs","UpdateCCILCBLOTouchlineInfo()","AddOrUpdateCCILCBLOTouchlineInfo() Failed.",18);
				return   -1;
			}
			return 0;
		}

		/// <summary>
		/// This function Deletes the CCIL CBLO information
		/// </summary>
		/// <param name="f_nFTCode">
		/// 	int   : FT Code 
		/// </param>
		/// <param name="f_btCBLOID">
		/// 	byte[]   : CBLOID 
		/// </param>
		/// <param name="f_btSettlementIndicator">
		/// 	byte[]   : Settlement Indicator 
		/// </param>
		/// <param name="f_objCTickerPlantCCILCBLOTouchline">
		/// 	CTickerPlantCCILCBLOTouchline   : touchline information 
		/// </param>
		public   short   DeleteCCILCBLOTouchlineInfo (		int                        f_nFTCode,
															byte[]                     f_btCBLOID,
															byte[]                     f_btSettlementIndicator,
														     CTickerPlantCCILCBLOTouchline f_objCTickerPlantCCILCBLOTouchline)
		{
			// The key is built the same way as in GetCCILCBLOTouchlineInfo, with the same fixed
			// segment and instrument type.
			string l_strCCILCBLODetailKey = "" ;

            // This new instance has its own empty table, separate from the table this method
            // removes from.
            CCILCBLOTouchlineInfo l_objCCILCBLOTouchlineInfo = new CCILCBLOTouchlineInfo();
			if (-1 == CreateKey(24,3, f_nFTCode, f_btCBLOID,f_btSettlementIndicator,ref l_strCCILCBLODetailKey))	
			{
				CErrorLog.WriteLog("CCILTouchlineInfo.cs","DeleteCCILCBLOTouchlineInfo()","CreateKey() Failed.",18);
				return	-1;
			}

			// A key that is not present returns -1 without changing the table.
			if (1 != IsKeyExist(l_strCCILCBLODetailKey))
			{
				return	-1;
			}
			
			// The count is read from the instance created above, whose table was just made and
			// holds nothing, so it is 0 and the key is removed whenever it exists.
			if (l_objCCILCBLOTouchlineInfo.GetCCILCBLODetailHashCount() == 0)
			{
				// Removes only this key, so entries for other FT codes, CBLO IDs or settlement
				// indicators stay in the table.
				m_objCCILCBLOTouchlineInfoHashTable.Remove(l_strCCILCBLODetailKey);
			}
			return 0;

		}

		/// <summary>
		/// This function checks the hash table size
		/// </summary>
		public int	GetCCILCBLODetailHashCount()
		{
			// Counts the distinct keys in this instance's table, one for each stored touchline
			// entry.
			int l_nHashCount = m_objCCILCBLOTouchlineInfoHashTable.Count;

			return l_nHashCount;
		}

		#endregion
	}
}
