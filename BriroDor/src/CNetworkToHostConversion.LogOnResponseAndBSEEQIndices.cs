/*
 * Decodes big-endian feed messages into marshalled structs: a user log-on response, three index
 * messages (a multiple-index update, an indices-info reply and an index additional-info record)
 * and an MCX touchline. Each overload copies the received bytes into a zeroed unmanaged block the
 * size of the target struct and reads it back with PtrToStructure. It then hands the embedded
 * message header to the header overload and swaps each multi-byte field to host order in place.
 * Some timestamps get a fixed offset added after swapping, and the log-on response also stores its
 * decoded time zone in a static shared setting.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_MCX;
namespace BriroDor
{
	partial class CNetworkToHostConversion
	{
		/// <summary>
		/// Decodes a login response. Bytes past the struct size are ignored; a short message leaves
		/// the uncopied tail of the unmanaged block zero before it is read back as the struct.
		/// Always returns 0.
		/// </summary>
		public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,int f_nMessageLen,ref tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse)
		{
			// Each overload follows the same allocate, zero, copy, read-back and free sequence, so
			// a change to how raw bytes are staged must be made in all of them alike.
			IntPtr lpData=new IntPtr();
			// Marshal.SizeOf gives the unmanaged layout size of the struct, which can differ from
			// its managed size, and that layout is what the wire bytes are laid onto.
			int l_nStructSize=Marshal.SizeOf(f_stInfoFeedUserLogOnResponse);
			lpData=Marshal.AllocCoTaskMem(l_nStructSize);
			Marshal.Copy(new byte[l_nStructSize],0,lpData,l_nStructSize);
			// f_nMessageLen is trusted as the number of readable bytes; if it is larger than
			// f_btMessage.Length and smaller than the struct size, Marshal.Copy throws
			// ArgumentException before anything is decoded.
			Marshal.Copy(f_btMessage,0,lpData,Math.Min(f_nMessageLen,l_nStructSize));
			object obj=Activator.CreateInstance(f_stInfoFeedUserLogOnResponse.GetType());	
			obj=Marshal.PtrToStructure(lpData,f_stInfoFeedUserLogOnResponse.GetType());
			f_stInfoFeedUserLogOnResponse=(tagInfoFeedUserLogOnResponse)obj;
			// PtrToStructure has already copied the data into a managed value, so the unmanaged
			// block can be released here; an exception thrown in the copy steps above skips this
			// line and the block is not freed.
			Marshal.FreeCoTaskMem(lpData);
			int l_noOfRecords=0;

			// The header is converted by its own overload, which works on the field in place
			// through ref, so every message shares one header routine.
			ConvertNetworkToHostMsg(ref f_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader);

			l_noOfRecords=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
			// IPAddress.NetworkToHostOrder has Int16, Int32 and Int64 overloads, so the swap width
			// follows each field's declared type; changing a field's type in the struct changes
			// how many bytes are reversed here.
			f_stInfoFeedUserLogOnResponse.UserCategory=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.UserCategory);
			f_stInfoFeedUserLogOnResponse.UserStatus=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.UserStatus);
			f_stInfoFeedUserLogOnResponse.ErrorCode=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.ErrorCode);

			f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nAllAllowed=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nAllAllowed);
			f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nCheckProfileBased=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nCheckProfileBased);
			f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nMaxBroadCastLimit=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nMaxBroadCastLimit);
			f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
			// The loop is bounded by both the wire count and the array length. With a count of 3
			// and ten entries, only the first three are swapped and the rest stay in network
			// order. A count above the array length is clamped to it, and a negative count runs no
			// iterations.
			for(int l_ctr=0;l_ctr<l_noOfRecords && l_ctr<f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed.Length;l_ctr++)
			{
				f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[l_ctr].InstrumentType=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[l_ctr].InstrumentType);
				f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[l_ctr].SegmentId=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[l_ctr].SegmentId);
				f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[l_ctr].SendAllTicks=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[l_ctr].SendAllTicks);
				f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[l_ctr].TimeDelayInterval=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[l_ctr].TimeDelayInterval);
			}

			f_stInfoFeedUserLogOnResponse.TimeZone=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.TimeZone);
			// The time zone is published to a static field only after it has been swapped, so
			// other code reading CCommonConstants.m_nTimeZone sees the host-order value from the
			// latest log-on response.
			CCommonConstants.m_nTimeZone=f_stInfoFeedUserLogOnResponse.TimeZone;
			f_stInfoFeedUserLogOnResponse.DayLightSaving=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.DayLightSaving);
			f_stInfoFeedUserLogOnResponse.GMTTime=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.GMTTime);
			f_stInfoFeedUserLogOnResponse.GMTTimeOffset=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.GMTTimeOffset);
			f_stInfoFeedUserLogOnResponse.Language=IPAddress.NetworkToHostOrder(f_stInfoFeedUserLogOnResponse.Language);
			// The helper's return value is discarded here, so the call matters only for whatever
			// it does with the time zone inside.
			CCommonFunctions.GetAppliedTimeZoneString((int)f_stInfoFeedUserLogOnResponse.TimeZone);

			return 0;
		}

		/// <summary>
		/// Decodes a multiple-index message with the same staging as the log-on response, then
		/// swaps the header, the timestamp, the record count and up to NumberOfRecords index
		/// entries. It always returns 0.
		/// </summary>
		public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,int f_nMessageLen,ref tagInfoFeedBSEEQMultipleIndex f_stInfoFeedBSEEQMultipleIndex)
		{
			IntPtr lpData=new IntPtr();
			int l_nStructSize=Marshal.SizeOf(f_stInfoFeedBSEEQMultipleIndex);
			lpData=Marshal.AllocCoTaskMem(l_nStructSize);
			Marshal.Copy(new byte[l_nStructSize],0,lpData,l_nStructSize);
			Marshal.Copy(f_btMessage,0,lpData,Math.Min(f_nMessageLen,l_nStructSize));
			object obj=Activator.CreateInstance(f_stInfoFeedBSEEQMultipleIndex.GetType());	
			obj=Marshal.PtrToStructure(lpData,f_stInfoFeedBSEEQMultipleIndex.GetType());
			f_stInfoFeedBSEEQMultipleIndex=(tagInfoFeedBSEEQMultipleIndex)obj;
			Marshal.FreeCoTaskMem(lpData);
			int l_noOfRecords=0;
			l_noOfRecords=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMultipleIndex.NumberOfRecords);

			ConvertNetworkToHostMsg(ref f_stInfoFeedBSEEQMultipleIndex.InfoFeedMsgHeader);

			f_stInfoFeedBSEEQMultipleIndex.TimeStamp=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMultipleIndex.TimeStamp);
            // The offset is added only after the byte swap; adding it to the raw network-order
            // value would give a meaningless number. A swapped value of T is stored as T plus
            // TICKERPLANT_TIME_ZONE_OFFSET.
            f_stInfoFeedBSEEQMultipleIndex.TimeStamp = f_stInfoFeedBSEEQMultipleIndex.TimeStamp + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
			f_stInfoFeedBSEEQMultipleIndex.NumberOfRecords=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMultipleIndex.NumberOfRecords);
			// As in the log-on response, the count is clamped to the Index array length, and
			// entries past the count are left unswapped.
			for(int l_ctr=0;l_ctr<l_noOfRecords && l_ctr<f_stInfoFeedBSEEQMultipleIndex.Index.Length;l_ctr++)
			{
				f_stInfoFeedBSEEQMultipleIndex.Index[l_ctr].FTCode=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMultipleIndex.Index[l_ctr].FTCode);
				f_stInfoFeedBSEEQMultipleIndex.Index[l_ctr].IndexCode=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMultipleIndex.Index[l_ctr].IndexCode);
				f_stInfoFeedBSEEQMultipleIndex.Index[l_ctr].IndexValue=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMultipleIndex.Index[l_ctr].IndexValue);
			}
			return 0;
		}
		
		/// <summary>
		/// Decodes an indices-info reply, which holds a single reply record with no repeated
		/// entries, so no count or loop is needed. No timestamp offset is applied. It always
		/// returns 0.
		/// </summary>
		public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,int f_nMessageLen,ref tagInfoFeedBSEEQIndicesInfo f_stInfoFeedBSEEQIndicesInfo)
		{
			IntPtr lpData=new IntPtr();
			int l_nStructSize=Marshal.SizeOf(f_stInfoFeedBSEEQIndicesInfo);
			lpData=Marshal.AllocCoTaskMem(l_nStructSize);
			Marshal.Copy(new byte[l_nStructSize],0,lpData,l_nStructSize);
			Marshal.Copy(f_btMessage,0,lpData,Math.Min(f_nMessageLen,l_nStructSize));
			object obj=Activator.CreateInstance(f_stInfoFeedBSEEQIndicesInfo.GetType());	
			obj=Marshal.PtrToStructure(lpData,f_stInfoFeedBSEEQIndicesInfo.GetType());
			f_stInfoFeedBSEEQIndicesInfo=(tagInfoFeedBSEEQIndicesInfo)obj;
			Marshal.FreeCoTaskMem(lpData);



			// The header must be converted here as well, since the staging above leaves every
			// field in network order.
			ConvertNetworkToHostMsg(ref f_stInfoFeedBSEEQIndicesInfo.InfoFeedMsgHeader);

			// Each value is swapped with the overload that matches its declared type, so it must
			// run exactly once per field; a second swap would restore the network order.
			f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.FTCode=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.FTCode);
			f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.IndexCode=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.IndexCode);
			f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.NumberOfScrips=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.NumberOfScrips);
			f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.IndexValue=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.IndexValue);
			f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.OpenIndexValue=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.OpenIndexValue);
			f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.CloseIndexValue=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.CloseIndexValue);
			f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.WeeklyHigh=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.WeeklyHigh);
			f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.WeeklyLow=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.WeeklyLow);
			f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayHigh=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayHigh);
			f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayLow=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayLow);
			f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.PreviousCloseIndexValue=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.PreviousCloseIndexValue);
			return 0;
		}


		/// <summary>
		/// Decodes an index additional-info record. Its price, high, low and running-sum fields are
		/// swapped only, while its four message timestamps are swapped and then shifted by
		/// TICKERPLANT_TIME_ZONE_OFFSET. It always returns 0.
		/// </summary>
		public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,int f_nMessageLen,ref tagInfoFeedBSEEQIndexAdditionalInfo f_stInfoFeedBSEEQIndexAdditionalInfo)
		{
			IntPtr lpData=new IntPtr();
			int l_nStructSize=Marshal.SizeOf(f_stInfoFeedBSEEQIndexAdditionalInfo);
			lpData=Marshal.AllocCoTaskMem(l_nStructSize);
			Marshal.Copy(new byte[l_nStructSize],0,lpData,l_nStructSize);
			Marshal.Copy(f_btMessage,0,lpData,Math.Min(f_nMessageLen,l_nStructSize));
			object obj=Activator.CreateInstance(f_stInfoFeedBSEEQIndexAdditionalInfo.GetType());	
			obj=Marshal.PtrToStructure(lpData,f_stInfoFeedBSEEQIndexAdditionalInfo.GetType());
			f_stInfoFeedBSEEQIndexAdditionalInfo=(tagInfoFeedBSEEQIndexAdditionalInfo)obj;
			Marshal.FreeCoTaskMem(lpData);

			ConvertNetworkToHostMsg(ref f_stInfoFeedBSEEQIndexAdditionalInfo.InfoFeedMsgHeader);
			// None of the fields below depends on another, so their order does not matter except
			// that each timestamp's offset must follow its own swap.
			f_stInfoFeedBSEEQIndexAdditionalInfo.FTCode=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.FTCode);
			f_stInfoFeedBSEEQIndexAdditionalInfo.Week52HighPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.Week52HighPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.Week52LowPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.Week52LowPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeHighPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeHighPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeLowPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeLowPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.PrevHighPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.PrevHighPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.PrevLowPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.PrevLowPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.PrevOpenPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.PrevOpenPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.PreviousToPreviousDayClose=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.PreviousToPreviousDayClose);
			f_stInfoFeedBSEEQIndexAdditionalInfo.Week52HighMsgTimeStamp=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.Week52HighMsgTimeStamp);
            // As with the multiple-index timestamp, the offset is added to the host-order value,
            // which is why each offset line directly follows the swap of the same field.
            f_stInfoFeedBSEEQIndexAdditionalInfo.Week52HighMsgTimeStamp = f_stInfoFeedBSEEQIndexAdditionalInfo.Week52HighMsgTimeStamp + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
			f_stInfoFeedBSEEQIndexAdditionalInfo.Week52LowMsgTimeStamp=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.Week52LowMsgTimeStamp);
            f_stInfoFeedBSEEQIndexAdditionalInfo.Week52LowMsgTimeStamp = f_stInfoFeedBSEEQIndexAdditionalInfo.Week52LowMsgTimeStamp + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
			f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeHighMsgTimeStamp=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeHighMsgTimeStamp);
            f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeHighMsgTimeStamp = f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeHighMsgTimeStamp + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
			f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeLowMsgTimeStamp=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeLowMsgTimeStamp);
            f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeLowMsgTimeStamp = f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeLowMsgTimeStamp + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
			// Calendar-week and month fields are plain swaps with no offset, unlike the timestamps
			// just above.
			f_stInfoFeedBSEEQIndexAdditionalInfo.CalnWkOpenPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.CalnWkOpenPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.CalnWkHighPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.CalnWkHighPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.CalnWkLowPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.CalnWkLowPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.CalnPrevWkClosePrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.CalnPrevWkClosePrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.MonthOpenPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.MonthOpenPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.MonthHighPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.MonthHighPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.MonthLowPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.MonthLowPrice);
			f_stInfoFeedBSEEQIndexAdditionalInfo.PrevMonthClosePrice=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.PrevMonthClosePrice);
			// The running sums are swapped like the prices and get no further scaling here.
			f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf19Days=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf19Days);
			f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf49Days=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf49Days);
			f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf99Days=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf99Days);
			f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf199Days=IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf199Days);
			return 0;
		}
		

		/// <summary>
		/// Decodes an MCX touchline. It swaps scalar integer fields, converts three double fields
		/// through NetworkToHostDouble, converts the nested OHLC record, and converts five bid
		/// levels and five ask levels. It always returns 0.
		/// </summary>
		public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,int f_nMessageLen,ref tagInfoFeedMCXTouchline f_stInfoFeedMCXTouchline)
		{
			IntPtr lpData=new IntPtr();
			int l_nStructSize=Marshal.SizeOf(f_stInfoFeedMCXTouchline);
			lpData=Marshal.AllocCoTaskMem(l_nStructSize);
			Marshal.Copy(new byte[l_nStructSize],0,lpData,l_nStructSize);
			Marshal.Copy(f_btMessage,0,lpData,Math.Min(f_nMessageLen,l_nStructSize));
			object obj=Activator.CreateInstance(f_stInfoFeedMCXTouchline.GetType());	
			obj=Marshal.PtrToStructure(lpData,f_stInfoFeedMCXTouchline.GetType());
			f_stInfoFeedMCXTouchline=(tagInfoFeedMCXTouchline)obj;
			Marshal.FreeCoTaskMem(lpData);



			// The header is converted first, matching the order used by the other overloads.
			ConvertNetworkToHostMsg(ref f_stInfoFeedMCXTouchline.InfoFeedMsgHeader);

			f_stInfoFeedMCXTouchline.FTCode=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.FTCode);
			f_stInfoFeedMCXTouchline.IdentifierOfTheUnderlying=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.IdentifierOfTheUnderlying);
			f_stInfoFeedMCXTouchline.InstrumentIdentifier=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.InstrumentIdentifier);
			f_stInfoFeedMCXTouchline.MCXAverageTradedRate=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.MCXAverageTradedRate);
			f_stInfoFeedMCXTouchline.MCXContractExpiry=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.MCXContractExpiry);
			f_stInfoFeedMCXTouchline.MCXLastTradedRate=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.MCXLastTradedRate);
			f_stInfoFeedMCXTouchline.MCXLastTradedVolume=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.MCXLastTradedVolume);
			f_stInfoFeedMCXTouchline.MCXOpenInterest=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.MCXOpenInterest);
			f_stInfoFeedMCXTouchline.MCXPreviousCloseRate=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.MCXPreviousCloseRate);
			f_stInfoFeedMCXTouchline.MCXQuotationSize=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.MCXQuotationSize);
			f_stInfoFeedMCXTouchline.MCXStrikePrice=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.MCXStrikePrice);
			f_stInfoFeedMCXTouchline.MCXTotalVolumeTraded=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.MCXTotalVolumeTraded);
			// IPAddress.NetworkToHostOrder has no double overload, so double fields go through the
			// class's own NetworkToHostDouble helper instead.
			f_stInfoFeedMCXTouchline.MCXValue=NetworkToHostDouble(f_stInfoFeedMCXTouchline.MCXValue);
			f_stInfoFeedMCXTouchline.TotalAskQty=NetworkToHostDouble(f_stInfoFeedMCXTouchline.TotalAskQty);
			f_stInfoFeedMCXTouchline.TotalBidQty=NetworkToHostDouble(f_stInfoFeedMCXTouchline.TotalBidQty);
			f_stInfoFeedMCXTouchline.NumberOfTrades=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.NumberOfTrades);
			// The nested OHLC record is converted field by field, because swapping the outer
			// struct does not reach into nested members.
			f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXOpenRate=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXOpenRate);
			f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXHighRate=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXHighRate);
			f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXLowRate=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXLowRate);
			f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXCloseRate=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXCloseRate);
			// Unlike the count-driven loops above, the depth is fixed at five and is not read from
			// the message. All five bid entries are always swapped, so InfoFeedMCXBestBid must
			// hold at least five elements or indexing throws.
			for(int l_ctr=0;l_ctr<5;l_ctr++)
			{
				f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[l_ctr].BestBidRate=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[l_ctr].BestBidRate);
				f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[l_ctr].BestBidVolume=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[l_ctr].BestBidVolume);
			}
			// The ask side uses the same fixed depth of five, so InfoFeedMCXBestAsk must hold at
			// least five elements as well.
			for(int l_ctr=0;l_ctr<5;l_ctr++)
			{
				f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[l_ctr].BestAskRate=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[l_ctr].BestAskRate);
				f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[l_ctr].BestAskVolume=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[l_ctr].BestAskVolume);
			}
			// The open-interest and cumulative fields come after the depth arrays and are swapped
			// with plain integer overloads, with no offset applied.
			f_stInfoFeedMCXTouchline.ChangeInOI=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.ChangeInOI);
			f_stInfoFeedMCXTouchline.NetChangeInOI=IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.NetChangeInOI);
			f_stInfoFeedMCXTouchline.CumOIForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.CumOIForAllExp);
			f_stInfoFeedMCXTouchline.CumVolForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXTouchline.CumVolForAllExp);
			// Returns 0 whatever the message contains; no field value is validated before it is
			// returned.
			return 0;
		}
	}
}
