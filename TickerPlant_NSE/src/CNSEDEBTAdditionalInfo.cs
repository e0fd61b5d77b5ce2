/*
 * Keeps an in-memory table of NSE debt additional-info records, keyed by a pipe-joined string of
 * segment, instrument type, FT code, instrument, symbol and maturity date. Every public add,
 * update, get and delete first builds that key through CreateKey, tests it with IsKeyExist, and
 * then works on the one shared Hashtable. One AddOrUpdate overload stores a whole record; the
 * other folds a touchline's high and low into a record already stored, and fails if there is none,
 * so a record must be added before its touchlines arrive. ConvertStructToClassInfo fills a record
 * from the feed struct and clamps negative extremes to zero, but it does not store anything
 * itself.
 */
using System;

namespace TickerPlant_NSE
{
	#region Description Tag

	// Name :	CNSEDEBTAdditionalInfo
	// Date	:	05-03-2009
	// Descr:	This file defines various member functions which are invoke by CNSEDEBTAdditionalInfo 
	// Revision History	:

	#endregion
	
	public class CNSEDEBTAdditionalInfo
	{
		/// <summary>
		/// Maps CreateKey strings to CTickerPlantNSEDEBTAdditional values; the value stored is the
		/// object handed to AddOrUpdateNSEDEBTAdditionalDetail, and later edits to that object show
		/// up in the table.
		/// </summary>
		private System.Collections.Hashtable m_objNSEDEBTAdditionalInfoHashtable=new System.Collections.Hashtable();

		// Name :	CNSEDEBTAdditionalInfo::AddOrUpdateNSEDEBTAdditionalDetail()
		// Desc	:	This function is used to Add/Update NSE DEBT Additional Info Detail of contact
		// Parameters IN	: 	CTickerPlantNSEDEBTAdditional	f_objTickerPlantNSEDEBTAdditional
		// Parameters OUT	:	None
		// Return		:	0 - Success
		//				 -1 - Failure
		// Revision History	:
		public short AddOrUpdateNSEDEBTAdditionalDetail(CTickerPlantNSEDEBTAdditional f_objTickerPlantNSEDEBTAdditional)
		{
			// Starts empty and is filled in by CreateKey through the ref parameter.
			string	l_strNSEDEBTAdditionalKey="";		
			
			// Segment and instrument type are fixed to NSE and DEBT here, so only the FT code,
			// instrument, symbol and maturity date vary between records of this table.
			if((CreateKey(
				(int)CTickerPlantSegmentId.NSE,
				(int)CTickerPlantInstrumentType.DEBT,
				f_objTickerPlantNSEDEBTAdditional.m_nFTCode,
				f_objTickerPlantNSEDEBTAdditional.m_btInstrument,
				f_objTickerPlantNSEDEBTAdditional.m_btSymbol,
				f_objTickerPlantNSEDEBTAdditional.m_nMaturityDate,
				ref l_strNSEDEBTAdditionalKey))==-1)
			{
                TickerPlant_Common.CErrorLog.WriteLog("NSEDEBTAdditionalInfo.cs", " AddOrUpdateNSEDEBTAdditionalDetail()", " CreateKey() Failed.", (short)CTickerPlantLogLevel.FATAL);
				return -1;
			}

            // Add would throw on a key that is already present, so an existing key goes through
            // the indexer and only a new key goes through Add.
            if (IsKeyExist(l_strNSEDEBTAdditionalKey) == 1)// scrip Key Exist.
            {
                // Replaces the whole stored record, so any highs and lows widened earlier by the
                // touchline overload are lost unless the new record carries them too.
                m_objNSEDEBTAdditionalInfoHashtable[l_strNSEDEBTAdditionalKey] = f_objTickerPlantNSEDEBTAdditional;
			}
			else
            {
                m_objNSEDEBTAdditionalInfoHashtable.Add(l_strNSEDEBTAdditionalKey, f_objTickerPlantNSEDEBTAdditional);
			}

			return 0;
		}

        // Name :	CNSEDEBTAdditionalInfo::AddOrUpdateNSEDEBTAdditionalDetail()
        // Desc	:	This function is used to Update the 52 week and life time High/Low prices of an existing NSE DEBT Additional Info Detail
        // Parameters IN	: 	tagInfoFeedNSEDEBTTouchline	f_stInfoFeedNSEDEBTTouchline
        // Parameters OUT	:	None
        // Return		:	0 - Success
        //				 -1 - Failure
        // Revision History	:
        public short AddOrUpdateNSEDEBTAdditionalDetail(tagInfoFeedNSEDEBTTouchline f_stInfoFeedNSEDEBTTouchline)
        {
            string l_strNSEDEBTAdditionalKey = "";

            if ((CreateKey(
                (int)CTickerPlantSegmentId.NSE,
                (int)CTickerPlantInstrumentType.DEBT,
                f_stInfoFeedNSEDEBTTouchline.FTCode,
                f_stInfoFeedNSEDEBTTouchline.Instrument,
                f_stInfoFeedNSEDEBTTouchline.Symbol,
                f_stInfoFeedNSEDEBTTouchline.MaturityDate,
                ref l_strNSEDEBTAdditionalKey)) == -1)
            {
                TickerPlant_Common.CErrorLog.WriteLog("NSEDEBTAdditionalInfo.cs", " AddOrUpdateNSEDEBTAdditionalDetail()", " CreateKey() Failed.", (short)CTickerPlantLogLevel.FATAL);
                return -1;
            }

            // Only a record that is already stored can be updated; for a missing key the touchline
            // is dropped and -1 is returned.
            if (IsKeyExist(l_strNSEDEBTAdditionalKey) == 1)// scrip Key Exist.
            {
                // The lookup returns the stored object itself, so the assignments below change the
                // table entry in place with no need to write it back.
                CTickerPlantNSEDEBTAdditional l_objTickerPlantNSEDEBTAdditional = (CTickerPlantNSEDEBTAdditional)m_objNSEDEBTAdditionalInfoHashtable[l_strNSEDEBTAdditionalKey];
                // A touchline high of zero or below is ignored and never lowers or replaces a
                // stored extreme.
                if (f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.HighPrice > 0)
                {
                    // A stored extreme of zero counts as unknown and stays zero instead of being
                    // seeded from the touchline; otherwise only a higher touchline price replaces
                    // it, e.g. stored 10500 and touchline 10750 gives 10750, while touchline 10400
                    // leaves 10500.
                    if (l_objTickerPlantNSEDEBTAdditional.m_nWeek52HighPrice != 0)
                    {
                        if (l_objTickerPlantNSEDEBTAdditional.m_nWeek52HighPrice < f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.HighPrice)
                            l_objTickerPlantNSEDEBTAdditional.m_nWeek52HighPrice = f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.HighPrice;
                    }
                    if (l_objTickerPlantNSEDEBTAdditional.m_nLifeTimeHighPrice != 0)
                    {
                        if (l_objTickerPlantNSEDEBTAdditional.m_nLifeTimeHighPrice < f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.HighPrice)
                            l_objTickerPlantNSEDEBTAdditional.m_nLifeTimeHighPrice = f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.HighPrice;
                    }
                }
                // Mirror of the high-price rule: only a positive touchline low is used, and it
                // replaces a non-zero stored low only when lower, e.g. stored 9800 and touchline
                // 9750 gives 9750.
                if (f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.LowPrice > 0)
                {
                    if (l_objTickerPlantNSEDEBTAdditional.m_nWeek52LowPrice != 0)
                    {
                        if (l_objTickerPlantNSEDEBTAdditional.m_nWeek52LowPrice > f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.LowPrice)
                            l_objTickerPlantNSEDEBTAdditional.m_nWeek52LowPrice = f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.LowPrice;
                    }
                    if (l_objTickerPlantNSEDEBTAdditional.m_nLifeTimeLowPrice != 0)
                    {
                        if (l_objTickerPlantNSEDEBTAdditional.m_nLifeTimeLowPrice > f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.LowPrice)
                            l_objTickerPlantNSEDEBTAdditional.m_nLifeTimeLowPrice = f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.LowPrice;
                    }
                }
            }
            else
            {
                // Unlike a key failure, a missing record is not logged.
                return -1;
            }
            return 0;
        }

		// Name :	CNSEDEBTAdditionalInfo::DeleteNSEDEBTAdditionalInfo()
		// Desc	:	This function is used to Delete NSE DEBT Additional Info Detail of contact
		// Parameters IN	: 	f_nFTCode,
		//						f_btInstrument,f_btSymbol,f_nMaturityDate
		// Parameters OUT	:	None
		// Return		:	0 - Success
		//				 -1 - Failure
		// Revision History	:
		public short DeleteNSEDEBTAdditionalInfo(int f_nFTCode,byte[] f_btInstrument,byte[] f_btSymbol,int f_nMaturityDate)
		{
			string						l_strNSEDEBTAdditionalKey="";
			// This new object is only a placeholder; it is overwritten by the table lookup before
			// it is tested.
			CTickerPlantNSEDEBTAdditional	l_objTickerPlantNSEDEBTAdditionalDetail=new CTickerPlantNSEDEBTAdditional();

			if((CreateKey(
				(int)CTickerPlantSegmentId.NSE,
				(int)CTickerPlantInstrumentType.DEBT,
				f_nFTCode,
				f_btInstrument,
				f_btSymbol,
				f_nMaturityDate,
				ref l_strNSEDEBTAdditionalKey))==-1)
			{
                TickerPlant_Common.CErrorLog.WriteLog("NSEDEBTAdditionalInfo.cs", " DeleteNSEDEBTAdditionalInfo()", " CreateKey() Failed.", (short)CTickerPlantLogLevel.FATAL);
				return -1;
			}

			// A key that is not in the table makes the delete fail with -1.
			if(IsKeyExist(l_strNSEDEBTAdditionalKey)==1)// scrip Key Exist.
			{
				l_objTickerPlantNSEDEBTAdditionalDetail=(CTickerPlantNSEDEBTAdditional)m_objNSEDEBTAdditionalInfoHashtable[l_strNSEDEBTAdditionalKey];
				// A key mapped to a null value passes IsKeyExist but is not removed, and the
				// method still returns 0.
				if(l_objTickerPlantNSEDEBTAdditionalDetail!=null)
				{
					m_objNSEDEBTAdditionalInfoHashtable .Remove(l_strNSEDEBTAdditionalKey);
				}
			}
			else
			{
				return -1;
			}

			return 0;
		}
	
		// Name				:	CreateKey()
		// Description		:	This function is used to creae kry for NSE DEBT Additional Info.  
		// Parameter Passed	:	in	:	Segment ID,
		//							Instrument type,
		//							Future Code,
		//							Instrument,Symbol,Maturity Date
		//						out	:   Key
		// Return Value		:	Integer [0] - Success
		// Revision History	:
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btInstrument,byte[] f_btSymbol,int f_nMaturityDate,ref string f_strNSEDEBTScripKey)
		{
			// Joins the fields with '|' so that neighbouring fields cannot run together: without
			// it, FT code 1 with instrument "23" and FT code 12 with instrument "3" would give the
			// same text. The byte fields pass through CCommonFunctions.RemoveTrailingNullChar
			// before joining, so every caller must pass the same byte content to reach the same
			// entry.
			f_strNSEDEBTScripKey=f_nSegmentId.ToString()+'|'+
					f_nInstrumentType.ToString()+'|'+
					f_nFTCode.ToString()+'|'+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btInstrument)+'|'+
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSymbol)+'|'+
					f_nMaturityDate.ToString();

			// Returns 0 once the key is set; it does no checking of its inputs.
			return 0;
		}

		// Name			:	IsKeyExist()
		// Description	:	This function Check the registration key's existance. 
		// Parameter Passed	:	in	:	NSE DEBT Additional Info Key
		//									
		//						out	:   None	
		// Return Value		:	Integer [1] - Key exists
		//							    [0] - Key does not exist
		// Revision History	:
		private short IsKeyExist(string f_strNSEDEBTAdditionalKey)
		{
			// The key always comes from CreateKey, so it is a non-null string and ContainsKey
			// cannot throw for a null key here.
			if(false==m_objNSEDEBTAdditionalInfoHashtable.ContainsKey(f_strNSEDEBTAdditionalKey))
			{
				return 0;
			}

			return 1;
		}

		// Name				:	CTickerPlantNSEDEBTAdditionalInfo::CleanUp()
		// Description		:	This function is used remove all NSE DEBT Additional Info entries.  
		// Parameter Passed	:	in	: 	None
		//									
		//						out	:   None	
		// Return Value		:	Integer [ 0] - Success
		// Revision History	:
		public short CleanUp()
		{
			// Only the table's references are dropped; record objects still held by callers stay
			// as they are.
			m_objNSEDEBTAdditionalInfoHashtable.Clear();
			return 0;
		}

		// Name				:	CNSEDEBTAdditionalInfo::GetNSEDEBTAdditionalDetail()
		// Description		:	This function will get the NSE DEBT Additional detail of the NSE DEBT Additional Info.  
		// Parameter Passed	:	in	:	f_nFTCode,
		//							f_btInstrument,f_btSymbol,f_nMaturityDate
		//						out	:   f_objTickerPlantNSEDEBTAdditional
		// Return Value		:	Integer [ 0] - Success
		//							    [-1] - Failure
		// Revision History	:
		public short GetNSEDEBTAdditionalDetail(
			int									f_nFTCode,
			byte[]								f_btInstrument,
			byte[]								f_btSymbol,
			int									f_nMaturityDate,
			ref CTickerPlantNSEDEBTAdditional	f_objTickerPlantNSEDEBTAdditional)
		{
			string	l_strNSEDEBTAdditionalKey="";

			if((CreateKey(
				(int)CTickerPlantSegmentId.NSE,
				(int)CTickerPlantInstrumentType.DEBT,
				f_nFTCode,
				f_btInstrument,
				f_btSymbol,
				f_nMaturityDate,
				ref l_strNSEDEBTAdditionalKey))==-1)
			{
                TickerPlant_Common.CErrorLog.WriteLog("NSEDEBTAdditionalInfo.cs", " GetNSEDEBTAdditionalDetail()", " CreateKey() Failed.", (short)CTickerPlantLogLevel.FATAL);
				return -1;
			}

			// Looks the key up once more through the indexer after the ContainsKey test in
			// IsKeyExist.
			if(IsKeyExist(l_strNSEDEBTAdditionalKey)==1)// scrip Key Exist.
			{
				// The ref parameter receives the stored object itself, so a caller's edits change
				// the table entry; on a missing key the caller's reference is left as it was
				// passed in.
				f_objTickerPlantNSEDEBTAdditional=(CTickerPlantNSEDEBTAdditional)m_objNSEDEBTAdditionalInfoHashtable[l_strNSEDEBTAdditionalKey];
			}
			else
			{
				return -1;
			}

			return 0;
		}

		// Name				:	GetDetailHashCount()
		// Description		:	This function will get the count of NSE DEBT Additional details.  
		// Parameter Passed	:	in	:
		//						out	:   
		// Return Value		:	Integer [ NSE DEBT AdditionalInfo key Count
		// Revision History	:
		public int GetDetailHashCount()
		{
			
			// Counts keys in the table, including any key whose value is null.
			return m_objNSEDEBTAdditionalInfoHashtable.Count;
		}

		// Name				:	ConvertStructToClassInfo()
		// Description		:	This function is convert struct to class Info			
		// Parameter Passed	:	in	:	f_stInfoFeedNSEDEBTAdditionalInfo,f_objTickerPlantNSEDEBTAdditional
		//									
		//						out	:   f_objTickerPlantNSEDEBTAdditional
		// Return Value		:	Integer [ 0] - Success
		// Revision History	:

		public short ConvertStructToClassInfo(
			tagInfoFeedNSEDEBTAdditionalInfo f_stInfoFeedNSEDEBTAdditionalInfo,
			CTickerPlantNSEDEBTAdditional	f_objTickerPlantNSEDEBTAdditional)
		{
			// Header fields are copied from the feed header, except the message code, which is
			// always set to NSE_DEBT_ADDITIONAL_INFO whatever the feed carried.
			f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nSegmentId=f_stInfoFeedNSEDEBTAdditionalInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType=f_stInfoFeedNSEDEBTAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory=f_stInfoFeedNSEDEBTAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgCode=(int)CTickerPlantNSEEventId.NSE_DEBT_ADDITIONAL_INFO;
			f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp=f_stInfoFeedNSEDEBTAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
			// Copies exactly 12 bytes, so the feed's MsgVersion and the header's m_btMsgVersion
			// must both exist and be at least 12 bytes long, or BlockCopy throws.
			System.Buffer.BlockCopy(f_stInfoFeedNSEDEBTAdditionalInfo.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
			f_objTickerPlantNSEDEBTAdditional.m_objTickerPlantMsgHeader.m_nMsgLength=f_stInfoFeedNSEDEBTAdditionalInfo.InfoFeedMsgHeader.MsgLength;
			
			f_objTickerPlantNSEDEBTAdditional.m_nFTCode=f_stInfoFeedNSEDEBTAdditionalInfo.FTCode;
			
			// Each byte field is copied only when the feed array is non-null; otherwise the record
			// keeps whatever bytes it had. The fixed counts (7, 7, 101, 11, 13, 26, 151 and 51)
			// mean both arrays of each pair must be at least that long, or BlockCopy throws
			// ArgumentException.
			if(f_stInfoFeedNSEDEBTAdditionalInfo.Instrument!=null)
			{
				// Instrument and symbol are key fields in CreateKey, so these copies decide under
				// which key the record will later be stored.
				System.Buffer.BlockCopy(f_stInfoFeedNSEDEBTAdditionalInfo.Instrument,0,f_objTickerPlantNSEDEBTAdditional.m_btInstrument,0,7);
			}

			if(f_stInfoFeedNSEDEBTAdditionalInfo.IssueName!=null)
			{
				System.Buffer.BlockCopy(f_stInfoFeedNSEDEBTAdditionalInfo.IssueName,0,f_objTickerPlantNSEDEBTAdditional.m_btIssueName,0,7);
			}
			
			if(f_stInfoFeedNSEDEBTAdditionalInfo.IssueDesc!=null)
			{
				System.Buffer.BlockCopy(f_stInfoFeedNSEDEBTAdditionalInfo.IssueDesc,0,f_objTickerPlantNSEDEBTAdditional.m_btIssueDesc,0,101);
			}						
						
			if(f_stInfoFeedNSEDEBTAdditionalInfo.Symbol!=null)
			{
				System.Buffer.BlockCopy(f_stInfoFeedNSEDEBTAdditionalInfo.Symbol,0,f_objTickerPlantNSEDEBTAdditional.m_btSymbol,0,11);
			}

			f_objTickerPlantNSEDEBTAdditional.m_nIssueDate=f_stInfoFeedNSEDEBTAdditionalInfo.IssueDate;
			// Maturity date is also a key field, so it must be set before the record is passed to
			// AddOrUpdateNSEDEBTAdditionalDetail.
			f_objTickerPlantNSEDEBTAdditional.m_nMaturityDate=f_stInfoFeedNSEDEBTAdditionalInfo.MaturityDate;
			f_objTickerPlantNSEDEBTAdditional.m_nLastIPDate=f_stInfoFeedNSEDEBTAdditionalInfo.LastIPDate;
			f_objTickerPlantNSEDEBTAdditional.m_nNextIPDate=f_stInfoFeedNSEDEBTAdditionalInfo.NextIPDate;
			f_objTickerPlantNSEDEBTAdditional.m_nPriceMultiplier=f_stInfoFeedNSEDEBTAdditionalInfo.PriceMultiplier;

			if(f_stInfoFeedNSEDEBTAdditionalInfo.CouponFrequency!=null)
			{
				System.Buffer.BlockCopy(f_stInfoFeedNSEDEBTAdditionalInfo.CouponFrequency,0,f_objTickerPlantNSEDEBTAdditional.m_btCouponFrequency,0,13);
			}
			if(f_stInfoFeedNSEDEBTAdditionalInfo.ISIN!=null)
			{
				System.Buffer.BlockCopy(f_stInfoFeedNSEDEBTAdditionalInfo.ISIN,0,f_objTickerPlantNSEDEBTAdditional.m_btISIN,0,26);
			}
			
			f_objTickerPlantNSEDEBTAdditional.m_nFaceValue=f_stInfoFeedNSEDEBTAdditionalInfo.FaceValue;


			if(f_stInfoFeedNSEDEBTAdditionalInfo.CreditRatings!=null)
			{
				System.Buffer.BlockCopy(f_stInfoFeedNSEDEBTAdditionalInfo.CreditRatings,0,f_objTickerPlantNSEDEBTAdditional.m_btCreditRatings,0,151);
			}
			
			if(f_stInfoFeedNSEDEBTAdditionalInfo.CompanyName!=null)
			{
				System.Buffer.BlockCopy(f_stInfoFeedNSEDEBTAdditionalInfo.CompanyName,0,f_objTickerPlantNSEDEBTAdditional.m_btCompanyName,0,51);
			}

			f_objTickerPlantNSEDEBTAdditional.m_nPrevLTP=f_stInfoFeedNSEDEBTAdditionalInfo.PrevLTP;
			f_objTickerPlantNSEDEBTAdditional.m_nPrevOpenPrice=f_stInfoFeedNSEDEBTAdditionalInfo.PrevOpenPrice;
			f_objTickerPlantNSEDEBTAdditional.m_nPrevHighPrice=f_stInfoFeedNSEDEBTAdditionalInfo.PrevHighPrice;
			f_objTickerPlantNSEDEBTAdditional.m_nPrevLowPrice=f_stInfoFeedNSEDEBTAdditionalInfo.PrevLowPrice;
			f_objTickerPlantNSEDEBTAdditional.m_nPrevClosePrice=f_stInfoFeedNSEDEBTAdditionalInfo.PrevClosePrice;
			f_objTickerPlantNSEDEBTAdditional.m_nPrevTotalTradeValue=f_stInfoFeedNSEDEBTAdditionalInfo.PrevTotalTradeValue;
			f_objTickerPlantNSEDEBTAdditional.m_nWeekTotalTradeValue=f_stInfoFeedNSEDEBTAdditionalInfo.WeekTotalTradeValue;
			f_objTickerPlantNSEDEBTAdditional.m_nWeekHighPrice=f_stInfoFeedNSEDEBTAdditionalInfo.WeekHighPrice;
			f_objTickerPlantNSEDEBTAdditional.m_nWeekLowPrice=f_stInfoFeedNSEDEBTAdditionalInfo.WeekLowPrice;
			f_objTickerPlantNSEDEBTAdditional.m_nMonthHighPrice=f_stInfoFeedNSEDEBTAdditionalInfo.MonthHighPrice;
			f_objTickerPlantNSEDEBTAdditional.m_nMonthLowPrice=f_stInfoFeedNSEDEBTAdditionalInfo.MonthLowPrice;
			// The four extremes are copied raw here and clamped just below.
			f_objTickerPlantNSEDEBTAdditional.m_nWeek52HighPrice=f_stInfoFeedNSEDEBTAdditionalInfo.Week52HighPrice;
			f_objTickerPlantNSEDEBTAdditional.m_nWeek52LowPrice=f_stInfoFeedNSEDEBTAdditionalInfo.Week52LowPrice;
			f_objTickerPlantNSEDEBTAdditional.m_nLifeTimeHighPrice=f_stInfoFeedNSEDEBTAdditionalInfo.LifeTimeHighPrice;
			f_objTickerPlantNSEDEBTAdditional.m_nLifeTimeLowPrice=f_stInfoFeedNSEDEBTAdditionalInfo.LifeTimeLowPrice;

            // Negative extremes become 0, and the touchline overload treats 0 as unknown and never
            // widens it; e.g. a feed 52-week high of -1 is stored as 0 and stays 0 through later
            // touchlines.
            if (f_objTickerPlantNSEDEBTAdditional.m_nWeek52HighPrice < 0)
            {
                f_objTickerPlantNSEDEBTAdditional.m_nWeek52HighPrice = 0;
            }
            if (f_objTickerPlantNSEDEBTAdditional.m_nWeek52LowPrice < 0)
            {
                f_objTickerPlantNSEDEBTAdditional.m_nWeek52LowPrice = 0;
            }
            if (f_objTickerPlantNSEDEBTAdditional.m_nLifeTimeHighPrice < 0)
            {
                f_objTickerPlantNSEDEBTAdditional.m_nLifeTimeHighPrice = 0;
            }
            if (f_objTickerPlantNSEDEBTAdditional.m_nLifeTimeLowPrice < 0)
            {
                f_objTickerPlantNSEDEBTAdditional.m_nLifeTimeLowPrice = 0;
            }
			// Fills the caller's object only; the caller must still pass it to the first
			// AddOrUpdate overload to put it in the table.
			return 0;
		}
	}
}
