/*
 * Keeps an in-memory Hashtable of BSE equity market-picture details keyed by segment, instrument
 * type and FT code, and fills CTickerPlantBSEEQMarketPictureInfo objects from feed structures and
 * additional-info objects. The five ConvertStructToClassInfo overloads take different inputs: the
 * feed struct alone, the feed struct plus an additional-info object, either of these gated by a
 * flag, or the additional-info object alone. Each writes into a caller-supplied target and returns
 * 0. Wherever additional info is used, running highs and lows (52-week, lifetime, calendar week,
 * month) are merged with the OHLC rates the target holds at that point.
 * AddorUpdateBSEEQMarketPictureDetail stores a filled target under its key,
 * GetBSEEQMarketPictureRecord copies a stored record back out, and DeleteBSEEQMarketPictureRecord
 * and Clear remove records. The additional-only overload loads the stored record for its FT code
 * first, so its merges compare against OHLC saved by an earlier add or update.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BSE
{
	/// <summary>
	/// Class for keeping track of BSE EQ Market Picture Info
	/// </summary>
	public class CBSEEQMarketPictureInfo  
	{
		// The message code a BSE equity row of a saved portfolio carries (the tick code CUIFunctions.GetMsgCode writes
		// into the keys), which the main program's (046) delivery and technical reports pick these rows by.
		public const int MESSAGE_CODE = (int)CBSEEQConstants.TerminalBSEMsgCodes.TER_BSEMC_TICK;
		//Hashtable for holding BSE EQ Market Picture records.
		private System.Collections.Hashtable m_objBSEEQMarketPictureHashtable = new System.Collections.Hashtable();
		
		
		/// <summary>
		/// Method to convert BSE EQ Market Picture structure to BSE EQ Market Picture Class Info
		/// </summary>
		/// <param name="f_stInfoFeedBSEEQMarketPictureInfo">Reference to market picture structure </param>
		/// <param name="f_objTickerPlantBSEEQMarketPictureInfo">Reference to market picture class</param>
		/// <returns>0 being success</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQMarketPictureInfo 
			f_stInfoFeedBSEEQMarketPictureInfo,
			CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
		{
			// Header fields come one by one from the feed struct's InfoFeedMsgHeader. This
			// overload reads only the feed struct and merges nothing, so target fields it never
			// assigns keep whatever the target already held: 52-week and lifetime values,
			// previous-day values, fundamentals and indicators. Exceptions thrown by the byte
			// copies propagate to the caller; they are not turned into a return code.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType =
				f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory =
				f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to the fixed value 1 rather than taken from the feed header.
			// Every overload here that fills the header does the same, so any market picture built
			// by this class carries code 1.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength =
				f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
				f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId =
				f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.SegmentId;

			// The version bytes are copied only when the feed array is non-null; when it is null,
			// the target keeps its existing version bytes. When it is copied, exactly 12 bytes
			// move, so both arrays must hold at least 12 bytes, or Buffer.BlockCopy throws
			// ArgumentException.
			if(f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgVersion != null)
			{
				Buffer.BlockCopy(f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgVersion, 0,  
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
					12);
			}

			// AddorUpdateBSEEQMarketPictureDetail uses the FT code as the last part of the table
			// key. The target must therefore receive it here before it is stored.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.FTCode;
		
			// Unlike the version, the scrip id is copied with no null test. A null source or
			// destination makes Buffer.BlockCopy throw ArgumentNullException, and an array shorter
			// than 13 bytes makes it throw ArgumentException. The 13 bytes are copied raw, with no
			// trimming or terminator handling.
			Buffer.BlockCopy(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripId, 0,  
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId, 0,
				13);

			// The group name is three raw bytes from the feed struct, under the same null and
			// length preconditions as the scrip id.
			Buffer.BlockCopy(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.GroupName, 0,  
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName, 0,
				3);
		
			// The scalar fields from here down are copied one to one, with no range check, scaling
			// or rounding. Zero or negative values reach the target exactly as the feed carried
			// them.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripCode;
			// These OHLC rates later serve as "today" for the running high and low merges. The
			// additional-only overload compares against them once GetBSEEQMarketPictureRecord has
			// loaded the stored record.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.OpenRate;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.CloseRate;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfTrades =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.NoOfTrades;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedVolume;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedValue =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedValue;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeQty =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeQty;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeRate;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalBuyQty =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalBuyQty;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalSellQty =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalSellQty;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTradeValueFlag =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradeValueFlag;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTrend =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.Trend;
			// The circuit limits are copied as sent. Nothing here checks the last trade rate or
			// OHLC against them.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLowerCircuitLimit =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LowerCircuitLimit;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nUpperCircuitLimit =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.UpperCircuitLimit;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.WeightedAverage;

			// Five depth levels are copied index by index, so level i of the feed maps to level i
			// of the target. Both arrays need at least five entries, or IndexOutOfRangeException
			// is thrown. Entries past the fifth in the target are left unchanged.
			for(int i = 0;i < 5;i++)
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nBuyQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[i].BuyQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nSellQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[i].SellQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nBuyRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[i].BuyRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nSellRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[i].SellRate;
			}

			// The previous close is copied last. The order of these assignments does not matter,
			// because none of them reads a value written earlier in this overload.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousCloseRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.PreviousCloseRate;

			// Returns 0 unconditionally. A failure shows up only as an exception from a copy or an
			// index.
			return 0;
		}

		/// <summary>
		/// Method to convert BSE EQ Market Picture structure to BSE EQ Market Picture Class Info
		/// </summary>
		/// <param name="f_stInfoFeedBSEEQMarketPictureInfo">Reference to market picture structure </param>
		/// <param name="f_objTickerPlantBSEEQAdditional">Reference Additional Class</param>
		/// <param name="f_objTickerPlantBSEEQMarketPictureInfo">Reference to market picture class</param>
		/// <returns>0 being success</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQMarketPictureInfo 
			f_stInfoFeedBSEEQMarketPictureInfo,
			CTickerPlantBSEEQAdditional f_objTickerPlantBSEEQAdditional,
			CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
		{
			// This overload does the same feed copy as the feed-only version, then adds the
			// additional info on top. It merges the 52-week and lifetime highs and lows with
			// today's OHLC and copies previous-day, fundamental and indicator values. The OHLC
			// assignments must come before the merge blocks, because those blocks read the
			// target's high and low rates just written.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType =
				f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory =
				f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
			// Fixed message code 1, as in the other overloads.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength =
				f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
				f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId =
				f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.SegmentId;

			// A guarded 12-byte version copy: a null feed version leaves the target's bytes as
			// they were.
			if(f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgVersion != null)
			{
				Buffer.BlockCopy(f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgVersion, 0,  
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
					12);
			}

			// The FT code taken from the feed becomes the key part used later by
			// AddorUpdateBSEEQMarketPictureDetail.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.FTCode;
		
			// This overload guards the scrip id copy with a null test. The unconditional copy from
			// the additional object further down overwrites these bytes in every case.
			if(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripId != null)
			{
				Buffer.BlockCopy(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripId, 0,  
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId, 0,
					13);			
			}

			// Here the group name comes from the additional object, not the feed struct; the
			// feed's GroupName is never read in this overload. The null test skips the copy when
			// the additional group name is null.
			if(f_objTickerPlantBSEEQAdditional.m_btGroupName != null)
			{
				Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_btGroupName, 0,  
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName, 0,
					3);
			}
		
			// From here down to the previous close, the feed fields are copied exactly as in the
			// feed-only overload.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripCode;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.OpenRate;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.CloseRate;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfTrades =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.NoOfTrades;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedVolume;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedValue =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedValue;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeQty =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeQty;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeRate;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalBuyQty =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalBuyQty;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalSellQty =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalSellQty;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTradeValueFlag =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradeValueFlag;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTrend =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.Trend;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLowerCircuitLimit =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LowerCircuitLimit;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nUpperCircuitLimit =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.UpperCircuitLimit;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.WeightedAverage;

			// Same five-level depth copy and the same at-least-five-entries precondition as the
			// feed-only overload.
			for(int i = 0;i < 5;i++)
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nBuyQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[i].BuyQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nSellQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[i].SellQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nBuyRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[i].BuyRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[i].m_nSellRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[i].SellRate;
			}

			// The previous close comes from the feed struct. The previous-day open, high, low,
			// value and volume further down come from the additional object instead.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousCloseRate =
				f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.PreviousCloseRate;

			// Only a positive high for today can move a running high. With a high of zero or less,
			// the 52-week and lifetime highs and their time stamps are all taken unchanged from
			// the additional object in the else branch.
			if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate > 0 )
			{
				// A stored 52-week high is replaced only when it is non-zero and strictly below
				// today's high. Example: stored 500, today 520 gives 520 stamped with
				// CCommonFunctions.CurrentTimeStamp. Stored 500, today 500 keeps 500 and the
				// stored stamp. A stored 0 also stays 0, because a zero running high is never
				// replaced here.
				if(f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice < f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate)
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice =
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate;
					// The new stamp comes from CCommonFunctions.CurrentTimeStamp, not from the
					// feed header's MsgTimeStamp copied above.
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp =
						CCommonFunctions.CurrentTimeStamp;
				}
				else
				{
					// Price and time stamp are both carried from the additional object, so the
					// pair stays consistent when today's high does not beat the stored one.
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52HighMsgTimeStamp;
				}

				// The lifetime high is tested on its own, under the same rule. Example: lifetime
				// 900, 52-week 500, today 520 gives a 52-week high of 520 with a new stamp, while
				// the lifetime high stays 900 with its stored stamp.
				if(f_objTickerPlantBSEEQAdditional.m_nLifeTimeHighPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nLifeTimeHighPrice < f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate )
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;					
				}
				else
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighPrice = f_objTickerPlantBSEEQAdditional.m_nLifeTimeHighPrice;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nLifeTimeHighMsgTimeStamp;
				}
			}
			else
			{
				// No positive high for today: all four high fields pass through from the
				// additional object unchanged.
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52HighMsgTimeStamp;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighPrice = f_objTickerPlantBSEEQAdditional.m_nLifeTimeHighPrice;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nLifeTimeHighMsgTimeStamp;
			}

			// Lows mirror the highs. Only a positive low for today counts, and a stored low is
			// replaced only when it is non-zero and strictly above today's low. Example: stored
			// 52-week low 480, today 470 gives 470 with a new stamp. Today's low 0 fails the outer
			// test, so 480 is kept and a zero feed low never becomes a running low.
			if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate > 0 )
			{
				if(f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice > f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate)
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice =
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp =
						CCommonFunctions.CurrentTimeStamp;
				}
				else
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52LowMsgTimeStamp;
				}

				// The lifetime low is tested on its own. Example: lifetime 300, today 470 keeps
				// 300, even when the 52-week low moved to 470.
				if(f_objTickerPlantBSEEQAdditional.m_nLifeTimeLowPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nLifeTimeLowPrice > f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate )
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowPrice = f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;					
				}
				else
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowPrice = f_objTickerPlantBSEEQAdditional.m_nLifeTimeLowPrice;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nLifeTimeLowMsgTimeStamp;
				}
			}
			else
			{
				// No positive low for today: the 52-week and lifetime lows and their stamps are
				// carried over unchanged.
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52LowMsgTimeStamp;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowPrice = f_objTickerPlantBSEEQAdditional.m_nLifeTimeLowPrice;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nLifeTimeLowMsgTimeStamp;
			}
			
			// From here on, values come straight from the additional object with no comparison.
			// Source and target names differ (PrevOpenPrice to m_nPrevOpen, PrevTotalTradeValue to
			// m_nPrevValue, PrevTotalTradedQty to m_nPrevVolume), so renaming one side means
			// editing every overload that maps it.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevOpen = 
				f_objTickerPlantBSEEQAdditional.m_nPrevOpenPrice; 

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevHigh =
				f_objTickerPlantBSEEQAdditional.m_nPrevHighPrice; 

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue =
				f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradeValue; 

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevVolume =
				f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradedQty;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevLow = 
				f_objTickerPlantBSEEQAdditional.m_nPrevLowPrice;
            
		    // The EPS, book value, net sales, share count and face value are copied as stored.
		    // Nothing is derived from today's prices.
		    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSTTM = 
				f_objTickerPlantBSEEQAdditional.m_nEPSTTM;  

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBookValue =
				f_objTickerPlantBSEEQAdditional.m_nBookValue;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesTTM =
				f_objTickerPlantBSEEQAdditional.m_nNetSalesTTM;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfShare =
				f_objTickerPlantBSEEQAdditional.m_nNoOfShare;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFaceValue =
				f_objTickerPlantBSEEQAdditional.m_nFaceValue;

			// The ISIN is 21 bytes from the additional object, with no null test. Both arrays must
			// be non-null and at least 21 bytes long, or Buffer.BlockCopy throws.
			Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_btISIN,0,
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btISIN,0,
				21);

			// This copy runs after the feed scrip id copy above, so in this overload the final
			// scrip id bytes are always the additional object's.
			Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_btScripId,0,
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId,0,
				13);

			// The group name is copied again, this time with no null test. This overload therefore
			// needs the additional group name to be non-null and at least 3 bytes long, even
			// though the guarded copy above tolerated null.
			Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_btGroupName,0,
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName,0,
				3);
			
			// The market lot, previous ATP and previous-to-previous close are copied directly. The
			// target field m_nPreviousATP is filled from the source field m_nPrevATP.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMarketLot =
				f_objTickerPlantBSEEQAdditional.m_nMarketLot;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousATP=
				f_objTickerPlantBSEEQAdditional.m_nPrevATP;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousToPreviousDayClose =
				f_objTickerPlantBSEEQAdditional.m_nPreviousToPreviousDayClose;

			// The indicator type, frequency, reference time stamp and record count are copied as
			// plain values. None is checked against the 50 indicator slots copied below.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nIndicatorType =
				f_objTickerPlantBSEEQAdditional.m_nIndicatorType;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFrequency =
				f_objTickerPlantBSEEQAdditional.m_nFrequency;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nReferenceTimeStamp =
				f_objTickerPlantBSEEQAdditional.m_nReferenceTimeStamp;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfRecords =
				f_objTickerPlantBSEEQAdditional.m_nNoOfRecords;

			// These previous-day volatility, beta, delta and deliverable values are assigned once
			// in this overload. The additional-only overload assigns them twice.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevImpVolatility =
				f_objTickerPlantBSEEQAdditional.m_nPrevImpliedVolatility;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevBeta =
				f_objTickerPlantBSEEQAdditional.m_nPrevBeta;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDelta =
				f_objTickerPlantBSEEQAdditional.m_nPrevDelta;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDeliverableQty =
				f_objTickerPlantBSEEQAdditional.m_nPrevDeliverableQuantity;

			// The holiday check value is copied as the additional object holds it. Only the
			// additional-only overload derives it from the buy and sell volumes.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nHolidayCheckForBuySell =
				f_objTickerPlantBSEEQAdditional.m_nHolidayCheckForBuySell;

			// Fifty indicator slots are copied pairwise, with value and type kept at the same
			// index. Both arrays need at least 50 entries, or IndexOutOfRangeException is thrown.
			for(int i = 0; i < 50; i++)
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantBSEEQAdditional.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorValues;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorType = f_objTickerPlantBSEEQAdditional.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorType;
			}
			// Returns 0 on every path that finishes.
			return 0;
		}

		/// <summary>
		/// Method to convert BSE EQ Market Picture structure to BSE EQ Market Picture Class Info
		/// </summary>
		/// <param name="f_stInfoFeedBSEEQMarketPictureInfo">Reference to market picture structure </param>
		/// <param name="f_objTickerPlantBSEEQMarketPictureInfo">Reference to market picture class</param>
		/// <param name="f_bNoMDFlag">The value is 1 iff BSE NoMDFlag is On</param>
		/// <returns>0 being success</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQMarketPictureInfo 
			f_stInfoFeedBSEEQMarketPictureInfo,
			CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo,
			bool f_bNoMDFlag)
		{
			// With the flag off, nothing in the target is touched and 0 is still returned, so the
			// return value does not tell the caller whether anything was copied. With the flag on,
			// this copies the same header and detail fields as the feed-only overload, except the
			// depth.
			if(f_bNoMDFlag)
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType =
					f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory =
					f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
				// Fixed message code 1 again.
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength =
					f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgLength;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
					f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId =
					f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.SegmentId;

				// A guarded version copy: a null feed version leaves the target's bytes in place.
				if(f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgVersion != null)
				{
					Buffer.BlockCopy(f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgVersion, 0,  
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
						12);
				}

				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.FTCode;
		
				// The scrip id and group name copies are unguarded here, as in the feed-only
				// overload. Both feed arrays must be non-null and long enough.
				Buffer.BlockCopy(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripId, 0,  
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId, 0,
					13);

				Buffer.BlockCopy(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.GroupName, 0,  
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName, 0,
					3);
		
				// The scrip code and the OHLC, volume and rate fields below are plain one-to-one
				// copies from the feed.
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripCode;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.OpenRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.CloseRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfTrades =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.NoOfTrades;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedVolume;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedValue =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedValue;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalBuyQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalBuyQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalSellQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalSellQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTradeValueFlag =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradeValueFlag;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTrend =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.Trend;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLowerCircuitLimit =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LowerCircuitLimit;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nUpperCircuitLimit =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.UpperCircuitLimit;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.WeightedAverage;
				// Only best level 0 is copied. Levels 1 to 4 in the target keep whatever values
				// they held before the call.
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nBuyQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].BuyQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nSellQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].SellQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nBuyRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].BuyRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nSellRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].SellRate;
				// The previous close is the last field set inside the flag block.
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousCloseRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.PreviousCloseRate;
			}
			// Returns 0 whether or not the flag was set.
			return 0;
		}

		/// <summary>
		/// Method to convert BSE EQ Market Picture structure to BSE EQ Market Picture Class Info
		/// </summary>
		/// <param name="f_stInfoFeedBSEEQMarketPictureInfo">Reference to market picture structure </param>
		/// <param name="f_objTickerPlantBSEEQAdditional">Reference Additional Class</param>
		/// <param name="f_objTickerPlantBSEEQMarketPictureInfo">Reference to market picture class</param>
		/// <param name="f_bNoMDFlag">The value is 1 iff BSE NoMDFlag is On</param>
		/// <returns>0 being success</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQMarketPictureInfo 
			f_stInfoFeedBSEEQMarketPictureInfo,
			CTickerPlantBSEEQAdditional f_objTickerPlantBSEEQAdditional,
			CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo,
			bool f_bNoMDFlag)
		{
			// The flag governs only the first block, which copies the feed fields, depth level 0,
			// previous-day values and the 52-week merges. With the flag off, the feed struct is
			// ignored entirely. The block after the if runs either way, so the additional object's
			// previous-day, fundamental and indicator values always reach the target.
			if(f_bNoMDFlag)
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType =
					f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory =
					f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
				// Fixed message code 1, as elsewhere.
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength =
					f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgLength;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
					f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId =
					f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.SegmentId;

				// The 12-byte version copy is skipped when the feed version is null.
				if(f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgVersion != null)
				{
					Buffer.BlockCopy(f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgVersion, 0,  
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
						12);	
				}

				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.FTCode;

				// The scrip id comes from the feed, and no later copy from the additional object
				// overwrites it in this overload. The source must be non-null with at least 13
				// bytes.
				Buffer.BlockCopy(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripId, 0,  
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId, 0,
					13);
		
				// The group name comes from the additional object with no null test, so that array
				// must be non-null with at least 3 bytes when the flag is on.
				Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_btGroupName, 0,  
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName, 0,
					3);
		
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripCode;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.OpenRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.CloseRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfTrades =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.NoOfTrades;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedVolume;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedValue =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedValue;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastTradeRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalBuyQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalBuyQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTotalSellQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalSellQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTradeValueFlag =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradeValueFlag;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btTrend =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.Trend;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLowerCircuitLimit =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LowerCircuitLimit;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nUpperCircuitLimit =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.UpperCircuitLimit;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeightedAverage =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.WeightedAverage;
				// As in the other flag overload, only depth level 0 is copied. Deeper levels keep
				// their earlier values.
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nBuyQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].BuyQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nSellQty =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].SellQty;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nBuyRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].BuyRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nSellRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].SellRate;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousCloseRate =
					f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.PreviousCloseRate;

				// The previous-day values are written here and again after the if block. With the
				// flag on, they are assigned twice from the same sources; with the flag off, only
				// the later copy runs.
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue =
					f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradeValue; 

				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevHigh =
					f_objTickerPlantBSEEQAdditional.m_nPrevHighPrice; 

				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevOpen =
					f_objTickerPlantBSEEQAdditional.m_nPrevOpenPrice; 
	            
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevLow =
					f_objTickerPlantBSEEQAdditional.m_nPrevLowPrice;
            
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevVolume =
					f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradedQty;

				// The 52-week high merge follows the same rule as in the non-flag overload: a
				// positive high for today replaces a non-zero stored high that is strictly lower.
				// Lifetime highs and lows are not touched in this overload, so the target keeps
				// its earlier values for them.
				if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate > 0 )
				{
					// Example: stored 52-week high 610, today's high 640 gives 640 with a
					// CCommonFunctions.CurrentTimeStamp stamp. Today's high 600 keeps 610 and the
					// stored stamp.
					if(f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice < f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate)
					{
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice =
							f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate;
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp =
							CCommonFunctions.CurrentTimeStamp;
					}
					else
					{
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice;
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52HighMsgTimeStamp;
					}
				}
				else
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52HighMsgTimeStamp;
				}

				// The low mirrors the high: a positive low for today replaces a non-zero stored
				// low that is strictly higher. Example: stored 480, today 470 gives 470 with a new
				// stamp; today 0 keeps 480.
				if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate > 0 )
				{
					if(f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice > f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate)
					{
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice =
							f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp =
							CCommonFunctions.CurrentTimeStamp;
					}
					else
					{
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice;
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52LowMsgTimeStamp;
					}
				}
				else
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52LowMsgTimeStamp;
				}
			}
			

			// Runs regardless of the flag, so a flag-off call still refreshes every value taken
			// from the additional object.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevHigh =
				f_objTickerPlantBSEEQAdditional.m_nPrevHighPrice; 

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevLow =
				f_objTickerPlantBSEEQAdditional.m_nPrevLowPrice;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevOpen =
				f_objTickerPlantBSEEQAdditional.m_nPrevOpenPrice; 
            
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue =
				f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradeValue; 

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevVolume =
				f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradedQty;

			// The previous volatility, beta, delta and deliverable quantity are copied directly
			// from the additional object's renamed fields.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevImpVolatility =
				f_objTickerPlantBSEEQAdditional.m_nPrevImpliedVolatility;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevBeta =
				f_objTickerPlantBSEEQAdditional.m_nPrevBeta;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDelta =
				f_objTickerPlantBSEEQAdditional.m_nPrevDelta;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDeliverableQty =
				f_objTickerPlantBSEEQAdditional.m_nPrevDeliverableQuantity;

            // The fundamentals are copied straight. ISIN and face value are not assigned in this
            // overload, so the target keeps whatever it held for them.
            f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSTTM = 
				f_objTickerPlantBSEEQAdditional.m_nEPSTTM;  

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBookValue =
				f_objTickerPlantBSEEQAdditional.m_nBookValue;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesTTM =
				f_objTickerPlantBSEEQAdditional.m_nNetSalesTTM;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfShare =
				f_objTickerPlantBSEEQAdditional.m_nNoOfShare;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMarketLot =
				f_objTickerPlantBSEEQAdditional.m_nMarketLot;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousATP=
				f_objTickerPlantBSEEQAdditional.m_nPrevATP;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousToPreviousDayClose =
				f_objTickerPlantBSEEQAdditional.m_nPreviousToPreviousDayClose;

			// The indicator header values are copied directly, with no check against the slots
			// below.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nIndicatorType =
				f_objTickerPlantBSEEQAdditional.m_nIndicatorType;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFrequency =
				f_objTickerPlantBSEEQAdditional.m_nFrequency;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nReferenceTimeStamp =
				f_objTickerPlantBSEEQAdditional.m_nReferenceTimeStamp;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfRecords =
				f_objTickerPlantBSEEQAdditional.m_nNoOfRecords;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nHolidayCheckForBuySell =
				f_objTickerPlantBSEEQAdditional.m_nHolidayCheckForBuySell;

			// Fifty indicator slots are copied pairwise. Both arrays need at least 50 entries.
			for(int i = 0; i < 50; i++)
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantBSEEQAdditional.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorValues;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorType = f_objTickerPlantBSEEQAdditional.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorType;
			}
			// Returns 0 on every path that finishes.
			return 0;
		}

	    /// <summary>
		/// This method Converts Equity Additional(IVOA) to Market Picture
		/// </summary>
		/// <param name="f_objTickerPlantBSEEQAdditional">Reference to Additional Info structure</param>
		/// <param name="f_objTickerPlantBSEEQMarketPictureInfo">Reference To Market Picture Info Structre</param>
		/// <returns>0 being success</returns>
		public short ConvertStructToClassInfo(CTickerPlantBSEEQAdditional 
			f_objTickerPlantBSEEQAdditional, 
			CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
		{
			// The stored record for the additional object's FT code is loaded into the target
			// first, so the merges below compare against that record's OHLC. Both the existence
			// status and the return code are ignored. On a miss, the target keeps whatever it
			// held, and the merges run against those values. The lookup key uses the fixed BSE
			// segment and EQINDEX instrument values.
			short nExistStatus = 0;
			GetBSEEQMarketPictureRecord(f_objTickerPlantBSEEQAdditional.m_nFTCode,ref nExistStatus,
				f_objTickerPlantBSEEQMarketPictureInfo);

			// The FT code and identifying bytes are overwritten from the additional object after
			// the load. Whatever record was loaded, these fields end up as the additional
			// object's.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode = 
				f_objTickerPlantBSEEQAdditional.m_nFTCode;

			// The scrip id and group name copies are unguarded. The additional arrays must be
			// non-null with at least 13 and 3 bytes respectively.
			Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_btScripId,0,
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btScripId,0,
				13);

			Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_btGroupName,0,
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btGroupName,0,
				3);

			// The header comes from the additional object's header. MsgTimeStamp is not assigned
			// here, so it keeps the value loaded from the table or already in the target.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = 
				f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
			// Fixed message code 1, as in every other overload.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;

			// The version copy is guarded: a null additional version leaves the loaded bytes in
			// place.
			if(f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion != null)    
			{
				Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,  
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
					12);
			}

			// The scrip code is taken from the additional object, replacing any loaded value.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nScripCode = f_objTickerPlantBSEEQAdditional.m_nScripCode;

			// The previous-day values are assigned here and again after the merges. Both writes
			// use the same sources, so the result is the same.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue =
				f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradeValue; 

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevHigh =
				f_objTickerPlantBSEEQAdditional.m_nPrevHighPrice; 

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevOpen =
				f_objTickerPlantBSEEQAdditional.m_nPrevOpenPrice; 
            
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevLow =
				f_objTickerPlantBSEEQAdditional.m_nPrevLowPrice;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevVolume =
				f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradedQty;

			// The 52-week high merge uses today's high from the loaded record. Example: loaded
			// high 520, stored 52-week high 500 gives 520 stamped with
			// CCommonFunctions.CurrentTimeStamp. A loaded high of 0 takes 500 and the stored stamp
			// unchanged.
			if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate > 0 )
			{
				if(f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice < f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate)
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice =
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp =
						CCommonFunctions.CurrentTimeStamp;
				}
				else
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52HighMsgTimeStamp;
				}
			}
			else
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52HighMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52HighMsgTimeStamp;
			}

			// The 52-week low mirrors the high. Example: loaded low 470, stored low 480 gives 470
			// with a new stamp. Stored low 0 stays 0, because only a non-zero stored low can be
			// replaced.
			if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate > 0)
			{
				if(f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice > f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate)
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice =
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp =
						CCommonFunctions.CurrentTimeStamp;
				}
				else
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice;
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52LowMsgTimeStamp;
				}
			}
			else
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nWeek52LowMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52LowMsgTimeStamp;
			}
			
			// The second assignment of the previous-day values uses the same sources as the first,
			// so the result does not change.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevHigh =
				f_objTickerPlantBSEEQAdditional.m_nPrevHighPrice; 

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevLow =
				f_objTickerPlantBSEEQAdditional.m_nPrevLowPrice;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevOpen =
				f_objTickerPlantBSEEQAdditional.m_nPrevOpenPrice; 
            
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevValue =
				f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradeValue; 

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevVolume =
				f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradedQty;

			// The volatility, beta, delta and deliverable values are assigned here and again below
			// from the same fields.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevImpVolatility =
				f_objTickerPlantBSEEQAdditional.m_nPrevImpliedVolatility;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevBeta =
				f_objTickerPlantBSEEQAdditional.m_nPrevBeta;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDelta =
				f_objTickerPlantBSEEQAdditional.m_nPrevDelta;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDeliverableQty =
				f_objTickerPlantBSEEQAdditional.m_nPrevDeliverableQuantity;

            // The EPS, book value, net sales, share count, market lot, previous ATP and
            // previous-to-previous close are copied straight from the additional object.
            f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSTTM = 
				f_objTickerPlantBSEEQAdditional.m_nEPSTTM;  

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBookValue =
				f_objTickerPlantBSEEQAdditional.m_nBookValue;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesTTM =
				f_objTickerPlantBSEEQAdditional.m_nNetSalesTTM;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfShare =
				f_objTickerPlantBSEEQAdditional.m_nNoOfShare;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMarketLot =
				f_objTickerPlantBSEEQAdditional.m_nMarketLot;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousATP =
				f_objTickerPlantBSEEQAdditional.m_nPrevATP;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPreviousToPreviousDayClose =
				f_objTickerPlantBSEEQAdditional.m_nPreviousToPreviousDayClose;

			// The indicator type, frequency, reference stamp and record count are copied directly.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nIndicatorType =
				f_objTickerPlantBSEEQAdditional.m_nIndicatorType;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFrequency =
				f_objTickerPlantBSEEQAdditional.m_nFrequency;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nReferenceTimeStamp =
				f_objTickerPlantBSEEQAdditional.m_nReferenceTimeStamp;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNoOfRecords =
				f_objTickerPlantBSEEQAdditional.m_nNoOfRecords;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevImpVolatility =
				f_objTickerPlantBSEEQAdditional.m_nPrevImpliedVolatility;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevBeta =
				f_objTickerPlantBSEEQAdditional.m_nPrevBeta;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDelta =
				f_objTickerPlantBSEEQAdditional.m_nPrevDelta;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPrevDeliverableQty =
				f_objTickerPlantBSEEQAdditional.m_nPrevDeliverableQuantity;

            // The holiday marker is derived, not copied. It becomes -1 only when both the buy and
            // the sell volume are -1, and 0 otherwise. Example: buy -1 and sell -1 give -1; buy -1
            // and sell 250 give 0. The value is also written back to the additional object, so
            // this call changes its input, and the other overloads copy that computed value later.
            if(f_objTickerPlantBSEEQAdditional.m_nBuyVolume == -1 && f_objTickerPlantBSEEQAdditional.m_nSellVolume == -1)
			{
				f_objTickerPlantBSEEQAdditional.m_nHolidayCheckForBuySell = -1;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nHolidayCheckForBuySell = -1;
			}
			else
			{
				f_objTickerPlantBSEEQAdditional.m_nHolidayCheckForBuySell = 0; 
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nHolidayCheckForBuySell = 0;
			}

			// The raw buy and sell volumes, including any -1, are copied after the marker is set,
			// so consumers see both the marker and the original values.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nBuyVolume =
				f_objTickerPlantBSEEQAdditional.m_nBuyVolume;

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSellVolume =
				f_objTickerPlantBSEEQAdditional.m_nSellVolume;

			// Fifty indicator slots are copied pairwise by index. Both arrays need at least 50
			// entries.
			for(int i = 0; i < 50; i++)
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantBSEEQAdditional.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorValues;
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorType = f_objTickerPlantBSEEQAdditional.m_objTickerPlantBSEIndicatorValues[i].m_nIndicatorType;
			}

            // The dividend dates and per-share figures are copied as stored, with no date checks.
            f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivExDate = f_objTickerPlantBSEEQAdditional.m_nDivExDate;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivRecordDate = f_objTickerPlantBSEEQAdditional.m_nDivRecordDate;             // Dividend Record Date
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivDeclaredDate = f_objTickerPlantBSEEQAdditional.m_nDivDeclaredDate;           // Dividend Declared Date
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastFYDPS = f_objTickerPlantBSEEQAdditional.m_nLastFYDPS;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nLastDPS = f_objTickerPlantBSEEQAdditional.m_nLastDPS;
			
			// The next corporate action type is 25 raw bytes with no null test. Both arrays must
			// be non-null and at least 25 bytes long.
			Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_btNextCorpType,0,
				             f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btNextCorpType,0,
				             25);

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNextCorpDate = f_objTickerPlantBSEEQAdditional.m_nNextCorpDate;

			// The quarterly profit, margin, sales and EPS blocks for Q1 to Q4 are copied straight,
			// with nothing recomputed.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ1 = f_objTickerPlantBSEEQAdditional.m_nNetProfitQ1;                  // Net Profit for Quater 
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ2 = f_objTickerPlantBSEEQAdditional.m_nNetProfitQ2;                  
		    f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ3 = f_objTickerPlantBSEEQAdditional.m_nNetProfitQ3;                  
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetProfitQ4 = f_objTickerPlantBSEEQAdditional.m_nNetProfitQ4;                  

			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ1 = f_objTickerPlantBSEEQAdditional.m_nPerGPMQ1;                    // Gross Profit Margin for Quater
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ2 = f_objTickerPlantBSEEQAdditional.m_nPerGPMQ2;                    
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ3 = f_objTickerPlantBSEEQAdditional.m_nPerGPMQ3;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerGPMQ4 = f_objTickerPlantBSEEQAdditional.m_nPerGPMQ4;                    
 
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ1 = f_objTickerPlantBSEEQAdditional.m_nPerNPMQ1;                    // Net Profit Margin for Quator
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ2 = f_objTickerPlantBSEEQAdditional.m_nPerNPMQ2;                    
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ3 = f_objTickerPlantBSEEQAdditional.m_nPerNPMQ3;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerNPMQ4 = f_objTickerPlantBSEEQAdditional.m_nPerNPMQ4;                   
	
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ1 = f_objTickerPlantBSEEQAdditional.m_nNetSalesQ1;                  // Net Sales for Quater
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ2 = f_objTickerPlantBSEEQAdditional.m_nNetSalesQ2;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ3 = f_objTickerPlantBSEEQAdditional.m_nNetSalesQ3;
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nNetSalesQ4 = f_objTickerPlantBSEEQAdditional.m_nNetSalesQ4;
			
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ1 = f_objTickerPlantBSEEQAdditional.m_nEPSQ1;                       // Diluted EPS for Quater
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ2 = f_objTickerPlantBSEEQAdditional.m_nEPSQ2;                        
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ3 = f_objTickerPlantBSEEQAdditional.m_nEPSQ3;                       
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nEPSQ4 = f_objTickerPlantBSEEQAdditional.m_nEPSQ4;
			
			// The shareholding percentages are copied field by field. Nothing checks that they add
			// up to any total.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPPromoter = f_objTickerPlantBSEEQAdditional.m_nPerSHPPromoter;              // Percentage of holding for promoter
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInstitutions = f_objTickerPlantBSEEQAdditional.m_nPerSHPInstitutions;          // Percentage of holding for Institutions
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPMF = f_objTickerPlantBSEEQAdditional.m_nPerSHPMF;                    
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPInsurance = f_objTickerPlantBSEEQAdditional.m_nPerSHPInsurance;          // Percentage of holding for Insurance
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPGOI = f_objTickerPlantBSEEQAdditional.m_nPerSHPGOI;                 // Percentage of holding Goverment of India
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFII = f_objTickerPlantBSEEQAdditional.m_nPerSHPFII;                  // Percentage of holding for FII
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPIndividual = f_objTickerPlantBSEEQAdditional.m_nPerSHPIndividual;         // Percentage of holding for Individual
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCorporates = f_objTickerPlantBSEEQAdditional.m_nPerSHPCorporates;          // Percentage of holding for Corporates
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPNRIOCB = f_objTickerPlantBSEEQAdditional.m_nPerSHPNRIOCB;              // Percentage of holding for NRI OCB
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPFDI = f_objTickerPlantBSEEQAdditional.m_nPerSHPFDI;                  // Percentage of holding for FDI
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPCustodians = f_objTickerPlantBSEEQAdditional.m_nPerSHPCustodians;        // Percentage of holding for Custodians
           	f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nPerSHPOther = f_objTickerPlantBSEEQAdditional.m_nPerSHPOther;                // Percentage of holding for Other

			// The dividend pay date is copied as stored.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nDivPayDate = 
				f_objTickerPlantBSEEQAdditional.m_nDivPayDate;

			

			// The calendar-week high follows the 52-week rule but has no time stamp field.
			// Example: loaded high 530, stored week high 510 gives 530. Stored 0 stays 0. A high
			// of 0 or less takes the stored value.
			if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate > 0 )
			{
				if(f_objTickerPlantBSEEQAdditional.m_nCalnWkHighPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nCalnWkHighPrice < f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate)
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkHighPrice =
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate;
				}
				else
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkHighPrice = 
						f_objTickerPlantBSEEQAdditional.m_nCalnWkHighPrice;
				}
			}
			else
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkHighPrice = 
					f_objTickerPlantBSEEQAdditional.m_nCalnWkHighPrice;
			}

			// The calendar-week low mirrors it. Example: stored 495, loaded low 488 gives 488.
			// Loaded low 0 keeps 495.
			if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate > 0 )
			{
				if(f_objTickerPlantBSEEQAdditional.m_nCalnWkLowPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nCalnWkLowPrice > f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate)
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice =
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
				}
				else
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice = 
						f_objTickerPlantBSEEQAdditional.m_nCalnWkLowPrice;
				}
			}
			else
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkLowPrice = 
					f_objTickerPlantBSEEQAdditional.m_nCalnWkLowPrice;
			}
			
			// Unlike the highs and lows, a zero stored week open is filled from today. Example:
			// stored 0, loaded open 505 gives 505; stored 498 keeps 498.
			if(f_objTickerPlantBSEEQAdditional.m_nCalnWkOpenPrice != 0)
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkOpenPrice = 
					f_objTickerPlantBSEEQAdditional.m_nCalnWkOpenPrice;
			}
			else
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkOpenPrice = 
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate;
			}

			// The week close is copied as stored, zero included, with no fallback to today's
			// rates.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nCalnWkClosePrice =
				f_objTickerPlantBSEEQAdditional.m_nCalnWkClosePrice;

			// The month open uses the same fallback: the stored value when non-zero, otherwise
			// today's open from the target.
			if(f_objTickerPlantBSEEQAdditional.m_nMonthOpenPrice != 0)
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthOpenPrice =
					f_objTickerPlantBSEEQAdditional.m_nMonthOpenPrice;
			}
			else
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthOpenPrice = 
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nOpenRate;
			}

			// The month close is copied as stored, with no fallback.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthClosePrice =
				f_objTickerPlantBSEEQAdditional.m_nMonthClosePrice;

			// The month high follows the same compare as the week high. Example: stored 600, today
			// 615 gives 615; stored 0 stays 0.
			if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate > 0 )
			{
				if(f_objTickerPlantBSEEQAdditional.m_nMonthHighPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nMonthHighPrice < f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate)
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthHighPrice =
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nHighRate;
				}
				else
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthHighPrice =
						f_objTickerPlantBSEEQAdditional.m_nMonthHighPrice;
				}
			}
			else
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthHighPrice =
					f_objTickerPlantBSEEQAdditional.m_nMonthHighPrice;
			}

			// The month low mirrors it. Example: stored 450, today 440 gives 440; today's low of 0
			// keeps 450.
			if (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate > 0 )
			{
				if(f_objTickerPlantBSEEQAdditional.m_nMonthLowPrice != 0 && f_objTickerPlantBSEEQAdditional.m_nMonthLowPrice > f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate)
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice =
						f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nLowRate;
				}
				else
				{
					f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice =
						f_objTickerPlantBSEEQAdditional.m_nMonthLowPrice;
				}
			}
			else
			{
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nMonthLowPrice =
					f_objTickerPlantBSEEQAdditional.m_nMonthLowPrice;
			}
			
			// The 19, 49, 99 and 199 day sums are copied as stored. Nothing here adds today's rate
			// into them.
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf19Days = f_objTickerPlantBSEEQAdditional.m_nSumOf19Days;               
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf49Days = f_objTickerPlantBSEEQAdditional.m_nSumOf49Days;              
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf99Days = f_objTickerPlantBSEEQAdditional.m_nSumOf99Days;              
			f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nSumOf199Days = f_objTickerPlantBSEEQAdditional.m_nSumOf199Days;
			
			// Returns 0 regardless of the lookup result at the start.
			return 0;
		}

		/// <summary>
		/// Add or Update BSEEQ Market Picture Detail
		/// </summary>
		/// <param name="f_objTickerPlantBSEEQMarketPictureInfo">Reference to Ticker plant BSEEQ Market Picture Info</param>
		/// <returns>0 being success and -1 being failure</returns>
		public short AddorUpdateBSEEQMarketPictureDetail (
			CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
		{
			// The key comes from the info's own header segment and instrument and its detail FT
			// code. Those fields must be filled, for example by one of the converters, before this
			// call. An existing entry is updated in place; otherwise a new detail is filled and
			// added. SUCCESS is returned on both paths, and FALIURE only when CreateKey reports
			// -1.
			string strBSEEQMarketPictureKey = "";
			CBSEEQMarketPictureDetail objBSEEQMarketPictureDetail;

			// Example: segment 1, instrument 2 and FT code 500112 produce the key "1|2|500112".
			if(-1 ==  CreateKey (f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
				f_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode, 
				ref strBSEEQMarketPictureKey))
			{
				CErrorLog.WriteLog ( "BSEEQMarketPictureInfo.cs", "     AddorUpdateBSEEQMarketPictureDetail()", 
					" CreateKey() Failed.", (short) EnumLogPriority.FATAL);
				return (short)EnumErrorCodes.FALIURE;
			}

			
			// Checking existence first keeps a duplicate key away from Hashtable.Add, which throws
			// ArgumentException for a key already present.
			if(IsKeyExist (strBSEEQMarketPictureKey) == 1) 
			{
				// The Hashtable indexer returns object. The cast works because the Add below is
				// the only place this class inserts, and it inserts only CBSEEQMarketPictureDetail
				// values.
				objBSEEQMarketPictureDetail = (CBSEEQMarketPictureDetail)
					m_objBSEEQMarketPictureHashtable[strBSEEQMarketPictureKey];

				if (objBSEEQMarketPictureDetail != null)
				{
					// The stored detail is updated in place, so every later lookup of this key
					// sees the new values. Which fields change is decided by
					// UpdateBSEEQMarketPicture.
					objBSEEQMarketPictureDetail.UpdateBSEEQMarketPicture (
						f_objTickerPlantBSEEQMarketPictureInfo);
				}
			}
					
			else
			{
				// The new detail is filled before it is added, so a lookup never finds this key
				// holding an unfilled detail.
				objBSEEQMarketPictureDetail = new CBSEEQMarketPictureDetail ();

				if (objBSEEQMarketPictureDetail != null)
				{
					objBSEEQMarketPictureDetail.UpdateBSEEQMarketPicture (
						f_objTickerPlantBSEEQMarketPictureInfo);

					// Stores the detail under the key built above. The existence check guarantees
					// the key is not yet present.
					m_objBSEEQMarketPictureHashtable.Add ( strBSEEQMarketPictureKey,
						objBSEEQMarketPictureDetail); 
				}
			}
			// Returns SUCCESS whether the entry was updated or added.
			return (short)EnumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// Creates unique key using MarketId,InsrumenntId,ScripId
		/// </summary>
		/// <param name="f_nSegmentId">Unique Segment ID</param>
		/// <param name="f_nInstrumentType">Unique Instrument Type</param>
		/// <param name="f_nFTCode">Unique F ID of Script</param>
		/// <param name="f_strBSEEQMarketPictureKey">On successful creation of unique key
		/// Key is returned in this outbound param</param>
		/// <returns>0 being success and -1 being failure</returns>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType,int f_nFTCode, 
			ref string f_strBSEEQMarketPictureKey)
		{
			// Because the left operand is a string, the char '|' is appended as text rather than
			// added as a number. The separator keeps (1, 23, 4) as "1|23|4", distinct from (12, 3,
			// 4) as "12|3|4". Negative values keep their minus sign.
			f_strBSEEQMarketPictureKey = f_nSegmentId.ToString() + '|' +
				f_nInstrumentType.ToString() + '|' +
				f_nFTCode.ToString();
			// No input is rejected, so zero or negative codes still produce a key and SUCCESS.
			return (short)EnumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// Checks whether key exist or not in market picture hashtable
		/// </summary>
		/// <param name="f_strBSEEQMarketPictureKey">Unique ID of BSE EQ Market Picture Detail</param>
		/// <returns>1 being Key exits and 0 being key does not exist</returns>
		private short IsKeyExist (string f_strBSEEQMarketPictureKey)
		{
			// ContainsKey compares the whole string exactly. A missing key gives INACTIVE, which
			// callers test as 0, and a present one gives ACTIVE, which callers test as 1, as the
			// summary documents.
			if (!m_objBSEEQMarketPictureHashtable.ContainsKey(f_strBSEEQMarketPictureKey))
			{
				return (short)EnumBSEValidity.INACTIVE;
			}
			return (short)EnumBSEValidity.ACTIVE;
		}

		/// <summary>
		/// Clears Market Picture Hash table
		/// </summary>
		/// <returns></returns>
		private short Cleanup() 
		{
			// Has the same effect on the table as the public Clear, but is reachable only from
			// inside this class.
			m_objBSEEQMarketPictureHashtable.Clear();
			return (short)EnumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// Method returns BSE EQ Market Picture record for corresponsing security id
		/// </summary>
		/// <param name="f_nFtCode">BSE EQ Script Token No</param>
		/// <param name="f_nExistStatus">Reference To short which points to existence/non 
		/// existence of BSE EQ Market Picture Record</param>
		/// <param name="f_objTickerPlantBSEEQMarketPictureInfo">BSE EQ Market Picture record for
		///  corresponding F Code</param>
		/// <returns>0 being sccuess and -1 being failure</returns>
		public short GetBSEEQMarketPictureRecord(int f_nFtCode, ref short f_nExistStatus,
			CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo) 
		{
			// The status is reset before anything else, so a CreateKey failure returns with "not
			// found". If the record exists but copying it out fails, the status stays ACTIVE while
			// FALIURE is returned.
			f_nExistStatus = (short)EnumBSEValidity.INACTIVE;
			string strTempSecurityKey = "";

			// Only the FT code varies in this key, with segment and instrument fixed at BSE and
			// EQINDEX. A record added under other header values is reported as missing here.
			if(-1 == CreateKey((int)EnumSegmentId.BSE,
				(int)EnumInstrumentId.EQINDEX,
				f_nFtCode, 
				ref strTempSecurityKey))
			{
				CErrorLog.WriteLog ( "BSEEQMarketPictureInfo.cs", " GetBSEEQMarketPictureRecord()", 
					" CreateKey() Failed.", (short) EnumLogPriority.FATAL);
				return (short)EnumErrorCodes.FALIURE;
			}
			
			if(IsKeyExist(strTempSecurityKey) == 1)
			{
				// ACTIVE is set before the copy, so it reflects that the key exists, not that the
				// copy succeeded.
				f_nExistStatus = (short)EnumBSEValidity.ACTIVE;
			    CBSEEQMarketPictureDetail objBSEEQMarketPictureDetail = 
					(CBSEEQMarketPictureDetail)m_objBSEEQMarketPictureHashtable[strTempSecurityKey];

				if (objBSEEQMarketPictureDetail != null)
				{
				    // The stored detail fills the caller's object. A -1 from it comes back as
				    // FALIURE.
				    if(-1 ==
				        objBSEEQMarketPictureDetail.GetBSEEQMarketPicture(
				            f_objTickerPlantBSEEQMarketPictureInfo))
				    {
				    	return (short)EnumErrorCodes.FALIURE;
				    }
				}
			}
			else
			{
				// On a miss the target is not touched and SUCCESS is still returned. Callers must
				// read the status, not the return code, to know whether data was loaded.
				f_nExistStatus = (short)EnumBSEValidity.INACTIVE;
			}
			return (short)EnumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// Method deletes BSEEQ Market Picture record for corresponsing security id
		/// </summary>
		/// <param name="f_nFtCode">BSE Secutity token No</param>
		/// <param name="f_nExistStatus">Reference to status of record which poinst to 
		/// existece of record</param>
		/// <returns>0 being success and -1 being failure</returns>
		public short DeleteBSEEQMarketPictureRecord(int f_nFtCode, 
			ref short f_nExistStatus) 
		{
			// Same key rule as the lookup: fixed BSE segment and EQINDEX instrument, with the FT
			// code varying.
			f_nExistStatus = (short)EnumBSEValidity.INACTIVE ;
			string strTempSecurityKey = "";

			if(-1 == CreateKey((int)EnumSegmentId.BSE,
				(int)EnumInstrumentId.EQINDEX,
				f_nFtCode, 
				ref strTempSecurityKey))
			{
				CErrorLog.WriteLog ( "BSEEQMarketPictureInfo.cs", " DeleteBSEEQMarketPictureRecord()", 
					" CreateKey() Failed .", (short) EnumLogPriority.FATAL);
				return (short)EnumErrorCodes.FALIURE;
			}
			// A missing key leaves the table unchanged, sets the status to INACTIVE and still
			// returns SUCCESS.
			if(IsKeyExist(strTempSecurityKey) == 0)
			{
				f_nExistStatus = (short)EnumBSEValidity.INACTIVE;
			}
			else
			{
				f_nExistStatus = (short)EnumBSEValidity.ACTIVE;
				// The entry is removed only after its existence is confirmed. The ACTIVE status
				// tells the caller that a record was actually deleted.
				m_objBSEEQMarketPictureHashtable.Remove(strTempSecurityKey);
			}
			return (short)EnumErrorCodes.SUCCESS;
		}

		/// <summary>
		/// Method clears all records of BSEEQ Market Picture
		/// </summary>
		public void Clear()
		{
			// After Clear, every lookup reports INACTIVE and the next
			// AddorUpdateBSEEQMarketPictureDetail call for any key takes the add path.
			if(m_objBSEEQMarketPictureHashtable.Count!=0)
			{
				m_objBSEEQMarketPictureHashtable.Clear();
			}
		}
	}
}
