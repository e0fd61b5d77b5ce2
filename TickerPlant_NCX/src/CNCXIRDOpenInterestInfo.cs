/*
 * Keeps an in-memory cache of open-interest details from the feed, grouped by segment, instrument
 * type and FT code. ConvertStructToClass copies a feed struct into a ticker plant object, and
 * AddOrUpdateNCXIRDOpenInterestInfo or UpdateNCXIRDOpenInterestInfo files that object under a
 * composite string key. Each key maps to a CNCXIRDOpenInterestDetail, which stores the
 * finer-grained entries itself. GetNCXIRDOpenInterestInfo and DeleteNCXIRDOpenInterestInfo rebuild
 * the key with segment 35 and instrument type 2, so they only reach groups stored under those
 * header values. CleanUp empties the table, while Cleanup asks each group to clean itself and
 * leaves the groups in place.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
	public class CNCXIRDOpenInterestInfo
	{
		/// <summary>
		/// Keys are "segment|instrumentType|FTCode" strings and values are
		/// CNCXIRDOpenInterestDetail groups. The table is non-generic, so every read casts the
		/// value back.
		/// </summary>
		private System.Collections.Hashtable m_objNCXIRDOpenInterestInfoHashTable = new System.Collections.Hashtable ();

		public CNCXIRDOpenInterestInfo ()
		{
		}
		
		/// <summary>
		/// Copies header fields and body fields one by one into the caller's object, which must
		/// already have its header and byte arrays allocated. Always returns 0.
		/// </summary>
		public short ConvertStructToClass
			(
			tagInfoFeedNCXIRDOpenInterestInfo f_stInfoFeedNCXIRDOpenInterestInfo,
			CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo
			)
		{

			f_objTickerPlantNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCXIRDOpenInterestInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCXIRDOpenInterestInfo.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to 2 here rather than copied from the incoming header.
			f_objTickerPlantNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
			f_objTickerPlantNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNCXIRDOpenInterestInfo.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCXIRDOpenInterestInfo.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCXIRDOpenInterestInfo.InfoFeedMsgHeader.SegmentId;
			// Copies exactly 12 bytes, so both the source and destination arrays must hold at
			// least 12 bytes or BlockCopy throws.
			System.Buffer.BlockCopy ( f_stInfoFeedNCXIRDOpenInterestInfo.InfoFeedMsgHeader.MsgVersion, 0, 
				f_objTickerPlantNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12 );

			f_objTickerPlantNCXIRDOpenInterestInfo.m_nExpiryDate = f_stInfoFeedNCXIRDOpenInterestInfo.ExpiryDate;
			f_objTickerPlantNCXIRDOpenInterestInfo.m_nFTCode = f_stInfoFeedNCXIRDOpenInterestInfo.FTCode;
			f_objTickerPlantNCXIRDOpenInterestInfo.m_nOpenInterest = f_stInfoFeedNCXIRDOpenInterestInfo.OpenInterest;
			f_objTickerPlantNCXIRDOpenInterestInfo.m_nStrikePrice = f_stInfoFeedNCXIRDOpenInterestInfo.StrikePrice;

			// Fixed lengths of 7, 3 and 11 bytes follow, with the same length rule for each pair
			// of arrays.
			System.Buffer.BlockCopy ( f_stInfoFeedNCXIRDOpenInterestInfo.Instrument, 0, 
				f_objTickerPlantNCXIRDOpenInterestInfo.m_btInstrument, 0, 7 );
			System.Buffer.BlockCopy ( f_stInfoFeedNCXIRDOpenInterestInfo.OptionType, 0, 
				f_objTickerPlantNCXIRDOpenInterestInfo.m_btOptionType, 0, 3 );
			System.Buffer.BlockCopy ( f_stInfoFeedNCXIRDOpenInterestInfo.Symbol, 0, 
				f_objTickerPlantNCXIRDOpenInterestInfo.m_btSymbol, 0, 11 );

			f_objTickerPlantNCXIRDOpenInterestInfo.m_btMarketType = f_stInfoFeedNCXIRDOpenInterestInfo.MarketType;

			return 0;
		}
		
		/// <summary>
		/// Uses the object's own header segment, instrument type and FT code for the key. For
		/// example, 35, 2 and 1001 give "35|2|1001". An existing group receives the update;
		/// otherwise a new group is filled and then added.
		/// </summary>
		public short AddOrUpdateNCXIRDOpenInterestInfo
			(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo)
		{

			string l_strNCXIRDOpenInterestInfoKey = "" ;

			if ( -1 == CreateKey ( f_objTickerPlantNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantNCXIRDOpenInterestInfo.m_nFTCode, ref l_strNCXIRDOpenInterestInfoKey ))
			{
				CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", " AddOrUpdateNCXIRDOpenInterestInfo()", " CreateKey() Failed.", 16 );			
				return -1 ;
			}

			CNCXIRDOpenInterestDetail l_objNCXIRDOpenInterestInfoDetail	;

			// The existence check must come first because Hashtable.Add throws on a duplicate key.
			if ( 1 == IsKeyExist ( l_strNCXIRDOpenInterestInfoKey ) )
			{
				l_objNCXIRDOpenInterestInfoDetail = ( CNCXIRDOpenInterestDetail )( m_objNCXIRDOpenInterestInfoHashTable [ l_strNCXIRDOpenInterestInfoKey ] ) ;

				if ( null != l_objNCXIRDOpenInterestInfoDetail)
					l_objNCXIRDOpenInterestInfoDetail.UpdateNCXIRDOpenInterestDetail ( f_objTickerPlantNCXIRDOpenInterestInfo ) ;
			}
			else
			{
				l_objNCXIRDOpenInterestInfoDetail = new CNCXIRDOpenInterestDetail ();

				if (null != l_objNCXIRDOpenInterestInfoDetail)
				{
					l_objNCXIRDOpenInterestInfoDetail.UpdateNCXIRDOpenInterestDetail ( f_objTickerPlantNCXIRDOpenInterestInfo ) ;

					m_objNCXIRDOpenInterestInfoHashTable.Add ( l_strNCXIRDOpenInterestInfoKey, l_objNCXIRDOpenInterestInfoDetail );
				}
			}
			return 0 ;
		}
		
		/// <summary>
		/// Joins the three integers as decimal text separated by '|'. The string on the left makes
		/// each '+' a string concatenation. Negative values keep their '-' sign. Always returns 0.
		/// </summary>
		public static short CreateKey ( int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNCXIRDOpenInterestInfoKey )
		{
			f_strNCXIRDOpenInterestInfoKey =
				 f_nSegmentId.ToString () + '|' + f_nInstrumentType.ToString () + '|' + f_nFTCode.ToString ();
			return 0 ;				
		}	
		
		/// <summary>
		/// Returns 1 when the key is present and 0 otherwise.
		/// </summary>
		private short IsKeyExist ( string f_strNCXIRDOpenInterestInfoKey )
		{
			if (false == m_objNCXIRDOpenInterestInfoHashTable.ContainsKey ( f_strNCXIRDOpenInterestInfoKey ) )
				return 0 ;

			return 1 ;
		}

		/// <summary>
		/// Drops every group from the table without calling the groups' own CleanUp.
		/// </summary>
		public short CleanUp()
		{
			m_objNCXIRDOpenInterestInfoHashTable.Clear();
			
			return 0;
		}

		/// <summary>
		/// Only the FT code picks the group. The remaining arguments are passed to the group, which
		/// finds the exact contract and fills the caller's object. Returns -1 when the group is
		/// absent or the group's lookup returns -1.
		/// </summary>
		public short GetNCXIRDOpenInterestInfo (
			int f_nFTCode,  byte[] f_btInstrument, int f_nExpiryDate,  
			int f_nStrikePrice,  byte[] f_btOptiontype,  byte f_btMarketType , 
			CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo  )
		{
			string l_strNCXIRDOpenInterestInfoKey = "" ;

			CNCXIRDOpenInterestDetail l_objNCXIRDOpenInterestInfoDetail = new CNCXIRDOpenInterestDetail ();

			if ( -1 == CreateKey ( 35, 2, f_nFTCode, ref l_strNCXIRDOpenInterestInfoKey ) )
			{
				CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", " GetNCXIRDOpenInterestInfo()", " CreateKey() Failed.", 16 );			
				return -1 ;
			}

			if ( 1 == IsKeyExist ( l_strNCXIRDOpenInterestInfoKey ) )
			{
				l_objNCXIRDOpenInterestInfoDetail = ( CNCXIRDOpenInterestDetail )( m_objNCXIRDOpenInterestInfoHashTable [ l_strNCXIRDOpenInterestInfoKey ] ) ;

				if ( null != l_objNCXIRDOpenInterestInfoDetail )
				{
					if ( -1 == l_objNCXIRDOpenInterestInfoDetail.GetNCXIRDOpenInterestDetail ( 
						   f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, 
						   f_btOptiontype, f_btMarketType, f_objTickerPlantNCXIRDOpenInterestInfo ) )
						return -1 ;
				}
			}
			else
			{
				return -1 ;	
			}
			return 0 ;					
		}

		public short UpdateNCXIRDOpenInterestInfo (CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo)
		{
			if ( -1 == AddOrUpdateNCXIRDOpenInterestInfo ( f_objTickerPlantNCXIRDOpenInterestInfo ) )
			{
				CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", "UpdateNCXIRDOpenInterestInfo()", "AddOrUpdateNCXIRDOpenInterestInfo() Failed.", 16 );			
				return -1 ;
			}
			return 0 ;						
		}

		/// <summary>
		/// Finds the group the same way as GetNCXIRDOpenInterestInfo, but returns 0 when no group
		/// exists, so deleting an absent entry is not reported as an error.
		/// </summary>
		public short DeleteNCXIRDOpenInterestInfo (
				int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice,
				 byte[] f_btOptiontype, byte f_btMarketType )
		{
			string l_strNCXIRDOpenInterestInfoKey = "" ;

			CNCXIRDOpenInterestDetail l_objNCXIRDOpenInterestInfoDetail = new CNCXIRDOpenInterestDetail() ;

			if ( -1 == CreateKey ( 35, 2, f_nFTCode, 
				ref l_strNCXIRDOpenInterestInfoKey ) )
			{
				CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", "DeleteNCXIRDOpenInterestInfo()", "DeleteNCXIRDOpenInterestInfo() Failed.", 16 );			
				return -1;
			}
			if ( 1 == IsKeyExist ( l_strNCXIRDOpenInterestInfoKey ) )
			{
				l_objNCXIRDOpenInterestInfoDetail = ( CNCXIRDOpenInterestDetail )( m_objNCXIRDOpenInterestInfoHashTable [ l_strNCXIRDOpenInterestInfoKey ] ) ;

				if ( null != l_objNCXIRDOpenInterestInfoDetail )
				{
					if ( -1 == l_objNCXIRDOpenInterestInfoDetail.DeleteNCXIRDOpenInterestDetail (
						   f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, 
						   f_btOptiontype, f_btMarketType ) )
						return -1 ;

					// Once the group holds no entries, it is removed so that a later add under the
					// same key creates a fresh group.
					if ( 0 == l_objNCXIRDOpenInterestInfoDetail.GetDetailHashCount () )
					{
						m_objNCXIRDOpenInterestInfoHashTable.Remove ( l_strNCXIRDOpenInterestInfoKey ) ;
					}			
				}
				else
				{	
					return -1 ;	
				}
			}
			return 0 ;			
		}

		/// <summary>
		/// Unlike CleanUp, this keeps every key and asks each group to clear its own contents. The
		/// loop only reads this table, so the enumerator stays valid while the groups clean
		/// themselves.
		/// </summary>
		public short Cleanup()
		{
			
			System.Collections.IDictionaryEnumerator l_objNCXIRDOpenInterestInfoHashTable = m_objNCXIRDOpenInterestInfoHashTable.GetEnumerator();
			
			CNCXIRDOpenInterestDetail l_objTickerPlantNCXIRDOpenInterestInfo;
			
			while (l_objNCXIRDOpenInterestInfoHashTable.MoveNext()) 
			{
				l_objTickerPlantNCXIRDOpenInterestInfo = (CNCXIRDOpenInterestDetail)(l_objNCXIRDOpenInterestInfoHashTable.Value);
				l_objTickerPlantNCXIRDOpenInterestInfo.CleanUp();
			}
			
			return 0;
		}

	}
}
