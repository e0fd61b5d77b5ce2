/*
 * Turns raw feed messages, whose multi-byte numbers arrive in network (big-endian) order, into
 * managed structs in host byte order, for index open-interest and market-picture messages and for
 * futures-and-options open interest. Each overload zeroes an unmanaged buffer the size of its
 * target struct and copies in at most that many message bytes. It then marshals the buffer into
 * the struct, frees the buffer, passes the embedded header to the header overload of the same name
 * and swaps each numeric field with IPAddress.NetworkToHostOrder. The NOMD overload instead
 * decodes into a scratch struct and copies its fields, swapped, into the regular market-picture
 * struct, so later code reads one layout. Every overload returns 0 when it finishes; only the
 * first catches exceptions and returns -1.
 */
using System;
using System.Net;
using TickerPlant_Global;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using System.Runtime.InteropServices;
using TickerPlant_CCIL;

namespace BriroDor
{
	partial class CNetworkToHostConversion
	{
		#region BSEINX

		/// <summary>
		/// Decodes an open-interest broadcast into the ref struct and converts its header and the
		/// numeric fields of OpenInterestBroadCast to host order, returning 0 on success.
		/// </summary>
		public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedBSEINXOpenInterestBroadCastInfo f_stInfoFeedBSEINXOpenInterestBroadCast)
		{
			// Any exception here, whether from marshalling or from conversion, returns -1.
			try
			{
				// The marshalled (unmanaged) size of the struct, not the message length, sets the
				// buffer size, so the buffer always matches the layout PtrToStructure will read.
				int v_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedBSEINXOpenInterestBroadCastInfo));
				IntPtr v_DestBuffer = Marshal.AllocCoTaskMem(v_nStructSize);
				// Zero-fills the whole buffer first, so any struct bytes the message does not
				// supply read as zero instead of leftover memory contents.
				Marshal.Copy(new byte[v_nStructSize], 0, v_DestBuffer, v_nStructSize);
				// Copies no more than the struct size: with a 100-byte struct, a 60-byte message
				// fills bytes 0 to 59 and leaves 60 to 99 zero, while a 150-byte message has its
				// last 50 bytes ignored. A length beyond the array or a negative length makes
				// Marshal.Copy throw.
				Marshal.Copy(f_btMessage, 0, v_DestBuffer, Math.Min(f_nMessageLen, v_nStructSize));

				System.Object v_InfoFeedBSEINXOpenInterestBroadCast = new tagInfoFeedBSEINXOpenInterestBroadCastInfo();

				// PtrToStructure builds a new boxed struct from the buffer bytes; GetType on the
				// ref parameter yields its declared struct type, which tells the marshaller which
				// layout to use.
				v_InfoFeedBSEINXOpenInterestBroadCast = Marshal.PtrToStructure(v_DestBuffer, f_stInfoFeedBSEINXOpenInterestBroadCast.GetType());

				f_stInfoFeedBSEINXOpenInterestBroadCast = (tagInfoFeedBSEINXOpenInterestBroadCastInfo)v_InfoFeedBSEINXOpenInterestBroadCast;

				// The buffer can be released here because the struct produced above is a managed
				// copy that no longer refers to the unmanaged memory.
				Marshal.FreeCoTaskMem(v_DestBuffer);

				// Network to host order conversion
				ConvertNetworkToHostMsg(ref f_stInfoFeedBSEINXOpenInterestBroadCast.InfoFeedMsgHeader);

				// The NetworkToHostOrder overload is chosen by the field's type (short, int or
				// long), so the field width decides how many bytes are swapped. Example: an int
				// 258 sent as bytes 00 00 01 02 reads as 0x02010000 on a little-endian host, and
				// the swap gives back 258.
				f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.ContractTokenNo = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.ContractTokenNo);
				f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.FTCode);
				f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.ExpiryDate);
				f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.AssetCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.AssetCode);
				f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.StrikePrice);
				f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestQty);
				f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestValue = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestValue);
				f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestchg = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestchg);
				
				// Reached only if marshalling and every swap completed.
				return 0;
			}
			catch (Exception)
			{
				// Any exception, such as a bad length or a null message array, ends here, and the
				// ref struct may be left unassigned or partly converted.
				return -1;
			}
		}

		/// <summary>
		/// Decodes a full market-picture message into the ref struct. It uses the same zero, copy
		/// and marshal steps as above but has no exception handler, so failures reach the caller.
		/// </summary>
		public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedBSEINXMarketPictureInfo f_stInfoFeedBSEINXMarketPictureInfo)
		{
			// Buffer sized to the managed struct's marshalled layout; a short message leaves the
			// remaining fields zero.
			int v_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedBSEINXMarketPictureInfo));
			IntPtr v_DestBuffer = Marshal.AllocCoTaskMem(v_nStructSize);
			Marshal.Copy(new byte[v_nStructSize], 0, v_DestBuffer, v_nStructSize);
			// Same bound as above: at most the struct size is copied from the message.
			Marshal.Copy(f_btMessage, 0, v_DestBuffer, Math.Min(f_nMessageLen, v_nStructSize));

			System.Object v_InfoFeedBSEINXMarketPictureInfo = new tagInfoFeedBSEINXMarketPictureInfo();

			v_InfoFeedBSEINXMarketPictureInfo = Marshal.PtrToStructure(v_DestBuffer, f_stInfoFeedBSEINXMarketPictureInfo.GetType());

			f_stInfoFeedBSEINXMarketPictureInfo = (tagInfoFeedBSEINXMarketPictureInfo)v_InfoFeedBSEINXMarketPictureInfo;

			Marshal.FreeCoTaskMem(v_DestBuffer);

			// Network to host order conversion
			ConvertNetworkToHostMsg(ref f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader);

			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ContractTokenNo = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ContractTokenNo);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.FTCode);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetCode);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.PriceMultiplier);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ExpiaryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ExpiaryDate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.StrikePrice);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.NoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.NoOfTrades);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedVolume);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedValue = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedValue);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeQty);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TotalBuyQty);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TotalSellQty);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.PreviousCloseRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LowerCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LowerCircuitLimit);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.UpperCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.UpperCircuitLimit);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.OpenRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.LowRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.HighRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.CloseRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.WeightedAverage = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.WeightedAverage);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BSETimestamp = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BSETimestamp);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.Millisecond = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.Millisecond);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SeqNo = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SeqNo);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LTPTimestamp = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LTPTimestamp);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.NoOfPricePoint = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.NoOfPricePoint);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.MarketType = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.MarketType);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SessionNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SessionNumber);

			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SessionNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SessionNumber);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SessionNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SessionNumber);
			// Converts five depth levels of BestBuySell. The struct's array must hold at least
			// five entries, or the loop throws IndexOutOfRangeException.
			for (int i = 0; i < 5; i++)
			{
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].BuyQty);
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].BuyRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].BuyRate);
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].SellQty);
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].SellRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].SellRate);
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].NoOfBuyAtPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].NoOfBuyAtPrice);
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].NoOfAskAtPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[i].NoOfAskAtPrice);
			}

			// Returns 0 after every field and depth level has been swapped.
			return 0;
		}


		/// <summary>
		/// Decodes a NOMD market-picture message and maps it onto the regular market-picture
		/// struct. The NOMD struct is taken by value and serves only as scratch space; the caller
		/// reads the result from the ref parameter.
		/// </summary>
		public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, tagInfoFeedBSEINXNOMDMarketPictureInfo f_stInfoFeedBSEINXNOMDMarketPictureInfo, ref tagInfoFeedBSEINXMarketPictureInfo f_stInfoFeedBSEINXMarketPictureInfo)
		{
			// The buffer is sized to the NOMD layout, not to the target struct, because the raw
			// message is read in that layout.
			int v_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedBSEINXNOMDMarketPictureInfo));
			IntPtr v_DestBuffer = Marshal.AllocCoTaskMem(v_nStructSize);
			Marshal.Copy(new byte[v_nStructSize], 0, v_DestBuffer, v_nStructSize);
			Marshal.Copy(f_btMessage, 0, v_DestBuffer, Math.Min(f_nMessageLen, v_nStructSize));

			System.Object v_tagInfoFeedBSEINXNOMDMarketPictureInfo = new tagInfoFeedBSEINXNOMDMarketPictureInfo();

			v_tagInfoFeedBSEINXNOMDMarketPictureInfo = Marshal.PtrToStructure(v_DestBuffer, f_stInfoFeedBSEINXNOMDMarketPictureInfo.GetType());

			// Assignment changes only the local copy, since the parameter is not ref; the caller's
			// argument is left as it was.
			f_stInfoFeedBSEINXNOMDMarketPictureInfo = (tagInfoFeedBSEINXNOMDMarketPictureInfo)v_tagInfoFeedBSEINXNOMDMarketPictureInfo;

			Marshal.FreeCoTaskMem(v_DestBuffer);

			// Network to host order conversion
			ConvertNetworkToHostMsg(ref f_stInfoFeedBSEINXNOMDMarketPictureInfo.InfoFeedMsgHeader);

			// Header fields are copied as the header conversion left them, without a second swap.
			f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedBSEINXNOMDMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
			f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedBSEINXNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
			f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgCode = f_stInfoFeedBSEINXNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgCode;
			// MsgLength is set to the marshalled size of the NOMD struct rather than copied from
			// the received header.
			f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedBSEINXNOMDMarketPictureInfo.GetType());
			f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedBSEINXNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
			f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedBSEINXNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgVersion;
			f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.SegmentId = f_stInfoFeedBSEINXNOMDMarketPictureInfo.InfoFeedMsgHeader.SegmentId;
			// Each numeric field is swapped during the copy, so the target gets host-order values
			// and the scratch struct keeps the network-order originals.
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ContractTokenNo = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.ContractTokenNo);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.FTCode);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.AssetCode);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InstrumentName = new byte[7];
			// This is a reference copy: the target ends up sharing the scratch struct's array, and
			// the array allocated on the previous line is replaced. Character data needs no
			// byte-order swap.
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InstrumentName = f_stInfoFeedBSEINXNOMDMarketPictureInfo.InstrumentName;
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetSymbol = new byte[13];
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetSymbol = f_stInfoFeedBSEINXNOMDMarketPictureInfo.AssetSymbol;
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ExpiaryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.ExpiaryDate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.StrikePrice);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.OptionType = new byte[3];
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.OptionType = f_stInfoFeedBSEINXNOMDMarketPictureInfo.OptionType;
			// Copied as is, with no byte swap.
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SixLakhFlag = f_stInfoFeedBSEINXNOMDMarketPictureInfo.SixLakhFlag;
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.NoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.NoOfTrades);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedValue = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.TradedValue);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.TradedVolume);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.LastTradeQty);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.LastTradeRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.TotalBuyQty);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.TotalSellQty);
			// Copied as is, like SixLakhFlag, with no byte swap.
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradeValueFlag = f_stInfoFeedBSEINXNOMDMarketPictureInfo.TradeValueFlag;
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.Trend = f_stInfoFeedBSEINXNOMDMarketPictureInfo.Trend;
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LowerCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.LowerCircuitLimit);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.UpperCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.UpperCircuitLimit);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.WeightedAverage = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.WeightedAverage);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.MarketType = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.MarketType);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SessionNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.SessionNumber);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.PreviousCloseRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.InfoFeedBSEINXOHLC.OpenRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.InfoFeedBSEINXOHLC.LowRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.InfoFeedBSEINXOHLC.HighRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.InfoFeedBSEINXOHLC.CloseRate);
			// The NOMD message carries one best buy/sell level, so only entry 0 is filled, and
			// entries 1 onward keep whatever the caller's struct held. The caller's BestBuySell
			// array must already exist, or this throws NullReferenceException.
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.BestBuySell.BuyQty);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].BuyRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.BestBuySell.BuyRate);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].NoOfAskAtPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.BestBuySell.NoOfAskAtPrice);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].NoOfBuyAtPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.BestBuySell.NoOfBuyAtPrice);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.BestBuySell.SellQty);
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].SellRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.BestBuySell.SellRate);
			// PriceMultiplier is filled last; the method has no exception handler, so failures
			// reach the caller.
			f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEINXNOMDMarketPictureInfo.PriceMultiplier);
			return 0;
		}

		#endregion

		#region NSECOM

		/// <summary>
		/// Decodes a futures-and-options open-interest message with the same zero, copy and marshal
		/// steps as the overloads above, and no exception handler.
		/// </summary>
		public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedNSECOMFAOOpenInterestInfo f_stInfoFeedNSECOMFAOOpenInterestInfo)
		{
			int v_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedNSECOMFAOOpenInterestInfo));
			IntPtr v_DestBuffer = Marshal.AllocCoTaskMem(v_nStructSize);
			Marshal.Copy(new byte[v_nStructSize], 0, v_DestBuffer, v_nStructSize);
			Marshal.Copy(f_btMessage, 0, v_DestBuffer, Math.Min(f_nMessageLen, v_nStructSize));

			System.Object v_InfoFeedNSECOMFAOOpenInterestInfo = new tagInfoFeedNSECOMFAOOpenInterestInfo();

			v_InfoFeedNSECOMFAOOpenInterestInfo = Marshal.PtrToStructure(v_DestBuffer, f_stInfoFeedNSECOMFAOOpenInterestInfo.GetType());

			f_stInfoFeedNSECOMFAOOpenInterestInfo = (tagInfoFeedNSECOMFAOOpenInterestInfo)v_InfoFeedNSECOMFAOOpenInterestInfo;

			Marshal.FreeCoTaskMem(v_DestBuffer);

			// Network to host order conversion
			ConvertNetworkToHostMsg(ref f_stInfoFeedNSECOMFAOOpenInterestInfo.InfoFeedMsgHeader);
			// These fields sit directly on the struct rather than in a nested record, and each is
			// swapped once after the header.
			f_stInfoFeedNSECOMFAOOpenInterestInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOOpenInterestInfo.ExpiryDate);
			f_stInfoFeedNSECOMFAOOpenInterestInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOOpenInterestInfo.FTCode);
			f_stInfoFeedNSECOMFAOOpenInterestInfo.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOOpenInterestInfo.OpenInterest);
			f_stInfoFeedNSECOMFAOOpenInterestInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOOpenInterestInfo.StrikePrice);
			// Returns 0 once the header and the four fields are in host order.
			return 0;
		}

		#endregion
	}
}
