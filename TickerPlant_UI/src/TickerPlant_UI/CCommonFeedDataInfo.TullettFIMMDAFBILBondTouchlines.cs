/*
 * Turns feed-specific touchline messages (Tullett FX option and bond, FIMMDA, FBIL, global
 * indices, NSE WDM and NSE corporate bond) into the shared fields of CCommonFeedDataInfo through
 * overloaded CopyFrom methods. Each overload first copies the message header, then prices, OHLC
 * values and fixed-length symbol bytes, and ends by setting m_nMsgType to 1. The Tullett overloads
 * compute net and percent change themselves, while FIMMDA and FBIL take the change values supplied
 * by the feed. Fields an overload does not assign keep whatever the instance held before, so an
 * instance reused across messages can carry values from an earlier one.
 */
using System;

namespace TickerPlant_UI
{
	using TickerPlant_Common;

	#region Class CCommonFeedDataInfo
	/// <summary>
	/// This class defines class members which holds various market data info.
	/// </summary>
	public partial class CCommonFeedDataInfo
	{
		/// <summary>
		/// This member merge the Tullett FX Option Touchline msg.
		/// </summary>
		/// <param name="f_objLorvaDexTullettFXOptionTouchline">CLorvaDexTullettFXOptionTouchline object.</param>
		public void CopyFrom( TickerPlant_Tullett.CTickerPlantTullettFXOptionTouchline f_objLorvaDexTullettFXOptionTouchline )
		{
			// The header is copied first, as in every overload here; the source object and its
			// nested header and OHLC objects must be non-null or the call throws before any market
			// field is set.
			m_objLorvaDexMsgHeader.CopyFrom( f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantMsgHeader );
			m_nCityCode = f_objLorvaDexTullettFXOptionTouchline.m_nCityCode;
			// Only level 0 of m_objBestBuySell is written, so the array must already hold at least
			// one element; any deeper levels are left unchanged.
			m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexTullettFXOptionTouchline.m_nBidRate;
			m_objBestBuySell[0].m_nSellRate = f_objLorvaDexTullettFXOptionTouchline.m_nAskRate;
			m_nContributorCode = f_objLorvaDexTullettFXOptionTouchline.m_nContributorCode;
			m_nFTCode = f_objLorvaDexTullettFXOptionTouchline.m_nFTCode;
			// The feed has no separate last traded rate here, so the OHLC close rate serves as
			// both the last trade rate and the close rate.
			m_nLastTradeRate = f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
			m_nLastTradedTime = f_objLorvaDexTullettFXOptionTouchline.m_nLastTradedTime;
			m_nPreviousCloseRate = f_objLorvaDexTullettFXOptionTouchline.m_nPreviousCloseRate;
			// Turns the feed's exponent into a scale factor of 10 to the power of minus n: an
			// exponent of 4 gives 0.0001 and 0 gives 1, and a negative exponent gives a factor
			// above 1.
			m_nPriceMultiplier = 1 / Math.Pow( 10, f_objLorvaDexTullettFXOptionTouchline.m_nPriceMultiplier );
			m_nRegionCode = f_objLorvaDexTullettFXOptionTouchline.m_nRegionCode;
			m_nOpenRate = f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate;
			m_nHighRate = f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nHighRate;
			m_nLowRate = f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nLowRate;
			m_nCloseRate = f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;

			// Change is computed only when both close and previous close are nonzero; otherwise
			// m_nNetChange and m_nPercentNetChange keep their earlier values rather than being
			// reset to zero.
			if( f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate != 0 && f_objLorvaDexTullettFXOptionTouchline.m_nPreviousCloseRate != 0 )
			{
				m_nNetChange = f_objLorvaDexTullettFXOptionTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate - f_objLorvaDexTullettFXOptionTouchline.m_nPreviousCloseRate;
				// Reads m_nCloseRate and m_nPreviousCloseRate, so the assignments above must run
				// first. The int cast truncates toward zero: close 10250 against previous 10000
				// gives 2.5, stored as 2, and a 2.5 drop is stored as -2.
				m_nPercentNetChange = ( int )( ( ( m_nCloseRate - m_nPreviousCloseRate ) / ( double )( m_nPreviousCloseRate ) ) * 100 );
			}
			// A new array is allocated on each call, replacing whatever m_btInstrument referenced
			// before.
			m_btInstrument = System.Text.Encoding.ASCII.GetBytes( "FX OPTION" );
			// Copies exactly 21 bytes; Buffer.BlockCopy throws ArgumentException if either array
			// is shorter than that, and ArgumentNullException if either is null.
			Buffer.BlockCopy( f_objLorvaDexTullettFXOptionTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21 );
			// Trailing null characters are stripped before re-encoding, so m_btSymbolInfo becomes
			// a new array sized to the trimmed text; with ASCII encoding, any character outside
			// that range is written as '?'.
			string strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar( f_objLorvaDexTullettFXOptionTouchline.m_btDescription );
			m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes( strSymbolInfo );
			m_nMsgType = 1;
		}
		/// <summary>
		/// This member merge the Tullett BOND Touchline msg.
		/// </summary>
		/// <param name="f_objLorvaDexTullettBondTouchline">CLorvaDexTullettBondTouchline object.</param>
		public void CopyFrom( TickerPlant_Tullett.CTickerPlantTullettBondTouchline f_objLorvaDexTullettBondTouchline )
		{
			m_objLorvaDexMsgHeader.CopyFrom( f_objLorvaDexTullettBondTouchline.m_objTickerPlantMsgHeader );
			m_nCityCode = f_objLorvaDexTullettBondTouchline.m_nCityCode;
			m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexTullettBondTouchline.m_nBidRate;
			m_objBestBuySell[0].m_nSellRate = f_objLorvaDexTullettBondTouchline.m_nAskRate;
			m_nContributorCode = f_objLorvaDexTullettBondTouchline.m_nContributorCode;
			m_nFTCode = f_objLorvaDexTullettBondTouchline.m_nFTCode;
			m_nLastTradeRate = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
			m_nLastTradedTime = f_objLorvaDexTullettBondTouchline.m_nLastTradedTime;
			m_nPreviousCloseRate = f_objLorvaDexTullettBondTouchline.m_nPreviousCloseRate;
			// Same 1 / 10^n scaling as the FX option overload, so a bond and an FX option with the
			// same exponent scale alike.
			m_nPriceMultiplier = 1 / Math.Pow( 10, f_objLorvaDexTullettBondTouchline.m_nPriceMultiplier );
			m_nRegionCode = f_objLorvaDexTullettBondTouchline.m_nRegionCode;
			m_nOpenRate = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nOpenRate;
			m_nHighRate = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nHighRate;
			m_nLowRate = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nLowRate;
			m_nCloseRate = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate;
			// Bond messages also carry a yield OHLC, which is copied beside the price OHLC so that
			// both the price and the yield change can be computed below.
			m_nOpenYield = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nOpenYield;
			m_nHighYield = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nHighYield;
			m_nLowYield = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nLowYield;
			m_nCloseYield = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nCloseYield;
			m_nLastTradedYieldRate = f_objLorvaDexTullettBondTouchline.m_nLastTradeYield;
			m_nPreviousCloseYieldRate = f_objLorvaDexTullettBondTouchline.m_nPreviousCloseYield;

			// Price change follows the same rule as the FX option overload: it is skipped, and the
			// earlier values kept, when either close or previous close is zero.
			if( f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate != 0 && f_objLorvaDexTullettBondTouchline.m_nPreviousCloseRate != 0 )
			{
				m_nNetChange = f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettOHLC.m_nCloseRate - f_objLorvaDexTullettBondTouchline.m_nPreviousCloseRate;
				m_nPercentNetChange = ( int )( ( ( m_nCloseRate - m_nPreviousCloseRate ) / ( double )( m_nPreviousCloseRate ) ) * 100 );
			}

			// Both locals are assigned only inside the yield branch and are read nowhere else.
			double dYieldChange, dPrevYield;
			// When either close yield or previous close yield is zero, the yield net change and
			// yield percent change keep their earlier values.
			if( f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nCloseYield != 0 && f_objLorvaDexTullettBondTouchline.m_nPreviousCloseYield != 0 )
			{
				m_nYiledNetChange = ( f_objLorvaDexTullettBondTouchline.m_objTickerPlantTullettYieldOHLC.m_nCloseYield - f_objLorvaDexTullettBondTouchline.m_nPreviousCloseYield );
				dYieldChange = 0;
				// Reads the fields copied a few lines above, not the source message, so those
				// assignments must stay ahead of this block.
				if( m_nCloseYield != 0 && m_nPreviousCloseYieldRate != 0 )
				{
					// Both the yield difference here and the previous yield below are divided by
					// 100, so the factor cancels in the ratio: close 700 against previous 500
					// gives 2 / 5 * 100 = 40.
					dYieldChange = Convert.ToDouble( ( ( m_nCloseYield - m_nPreviousCloseYieldRate ) / ( 100 ) ) );
				}
				else
				{
					dYieldChange = 0;
				}
				// Math.Abs makes the sign of the percent change follow the direction of the yield
				// move even when the previous yield is negative.
				dPrevYield = Math.Abs( m_nPreviousCloseYieldRate ) / 100;
				// Guards the division; if dPrevYield is zero, m_nYieldPercentNetChange is left
				// unchanged.
				if( dPrevYield != 0 )
				{
					m_nYieldPercentNetChange = ( ( dYieldChange / dPrevYield ) * 100 );
				}
			}

			m_nBidYield = f_objLorvaDexTullettBondTouchline.m_nBidYield;
			m_nAskYield = f_objLorvaDexTullettBondTouchline.m_nAskYield;
			m_btInstrument = System.Text.Encoding.ASCII.GetBytes( "BOND" );
			// Same 21-byte symbol copy as the FX option overload, with the same length requirement
			// on both arrays.
			Buffer.BlockCopy( f_objLorvaDexTullettBondTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21 );
			string strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar( f_objLorvaDexTullettBondTouchline.m_btDescription );
			m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes( strSymbolInfo );
			m_nMsgType = 1;
			m_nBidYield = f_objLorvaDexTullettBondTouchline.m_nBidYield;
			m_nAskYield = f_objLorvaDexTullettBondTouchline.m_nAskYield;
		}
		/// <summary>
		/// This member merge the FIMMDA Touchline msg.
		/// </summary>
		/// <param name="f_objLorvaDexFIMMDATouchline">CLorvaDexFIMMDATouchline object.</param>
		public void CopyFrom( TickerPlant_FIMMDA.CTickerPlantFIMMDATouchline f_objLorvaDexFIMMDATouchline )
		{
			m_objLorvaDexMsgHeader.CopyFrom( f_objLorvaDexFIMMDATouchline.m_objTickerPlantMsgHeader );
			// FIMMDA messages take the change values from the feed instead of computing them, and
			// their four fixed-length text fields are copied byte for byte into arrays that must
			// already exist.
			m_nFTCode = f_objLorvaDexFIMMDATouchline.m_nFTCode;
			// Byte counts are fixed at 26, 101, 11 and 11; each source and destination array must
			// be at least that long, or Buffer.BlockCopy throws.
			Buffer.BlockCopy( f_objLorvaDexFIMMDATouchline.m_btSymbol, 0, m_btSymbol, 0, 26 );
			Buffer.BlockCopy( f_objLorvaDexFIMMDATouchline.m_btSymbolDescription, 0, m_btSymbolDescription, 0, 101 );
			Buffer.BlockCopy( f_objLorvaDexFIMMDATouchline.m_btIndexName, 0, m_btIndexName, 0, 11 );
			Buffer.BlockCopy( f_objLorvaDexFIMMDATouchline.m_btTenor, 0, m_btTenor, 0, 11 );
			m_objBestBuySell[0].m_nSellRate = f_objLorvaDexFIMMDATouchline.m_nAskPrice;
			m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexFIMMDATouchline.m_nBidPrice;
			m_nLastTradeRate = f_objLorvaDexFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nCloseRate;
			m_nMaturityDate = f_objLorvaDexFIMMDATouchline.m_nMaturityDate;
			m_nCouponRate = f_objLorvaDexFIMMDATouchline.m_nCouponRate;
			m_nLastTradePrice = f_objLorvaDexFIMMDATouchline.m_nLastTradedPrice;
			// If the source value is floating point, Convert.ToInt64 rounds to the nearest
			// integer, with halves going to even (2.5 gives 2, 3.5 gives 4), and throws
			// OverflowException when the value is out of range; this differs from the truncating
			// cast used by the Tullett overloads.
			m_nLastTradedYieldRate = Convert.ToInt64( f_objLorvaDexFIMMDATouchline.m_nLastTradedYield );
			m_nCloseRate = f_objLorvaDexFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nCloseRate;
			m_nOpenRate = f_objLorvaDexFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nOpenRate;
			m_nHighRate = f_objLorvaDexFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nHighRate;
			m_nLowRate = f_objLorvaDexFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nLowRate;
			// Net change, percent change and previous close come from the feed with the same
			// Convert.ToInt64 rounding, so no zero checks apply here and each call overwrites
			// these values.
			m_nNetChange = Convert.ToInt64( f_objLorvaDexFIMMDATouchline.m_nNetChange );
			m_nPercentNetChange = Convert.ToInt64( f_objLorvaDexFIMMDATouchline.m_nPercentNetChange );
			m_nPreviousCloseRate = Convert.ToInt64( f_objLorvaDexFIMMDATouchline.m_nPreviousClosePrice );
			m_nLastUpdateTime = f_objLorvaDexFIMMDATouchline.m_nLastUpdateTime;
			m_nPreviousCloseYieldRate = f_objLorvaDexFIMMDATouchline.m_nPreviousCloseYield;
			// Same 1 / 10^n scaling as the Tullett overloads.
			m_nPriceMultiplier = 1 / Math.Pow( 10, f_objLorvaDexFIMMDATouchline.m_nPriceMultiplier );
			m_nWAP = f_objLorvaDexFIMMDATouchline.m_nWeightedAvgPrice;
			m_nWAY = f_objLorvaDexFIMMDATouchline.m_nWeightedAvgYield;
			m_nResidualDaysToMaturity = f_objLorvaDexFIMMDATouchline.m_nResidualDaysToMaturity;
			m_nGSecBaseYield = f_objLorvaDexFIMMDATouchline.m_nGSecBaseYield;
			m_nSpreadOverGsec = f_objLorvaDexFIMMDATouchline.m_nSpreadOverGsec;
			string strSymbolInfo = "";
			// Symbol info is built from the short description, not from the full description
			// copied into m_btSymbolDescription above.
			strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar( f_objLorvaDexFIMMDATouchline.m_btSymbolShortDescription );
			m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes( strSymbolInfo );
			m_nMsgType = 1;
			m_nAskYield = f_objLorvaDexFIMMDATouchline.m_nAskPrice;
			m_nBidYield = f_objLorvaDexFIMMDATouchline.m_nBidPrice;
		}
		/// <summary>
		/// This member merge the FBIL Touchline msg.
		/// </summary>
		/// <param name="f_objLorvaDexFBILTouchline">CLorvaDexFBILTouchline object.</param>
		public void CopyFrom( TickerPlant_FBIL.CTickerPlantFBILTouchline f_objLorvaDexFBILTouchline )
		{
			m_objLorvaDexMsgHeader.CopyFrom( f_objLorvaDexFBILTouchline.m_objTickerPlantMsgHeader );
			// Mirrors the FIMMDA overload field for field, with the same fixed byte lengths,
			// Convert.ToInt64 rounding and 1 / 10^n multiplier.
			m_nFTCode = f_objLorvaDexFBILTouchline.m_nFTCode;
			Buffer.BlockCopy( f_objLorvaDexFBILTouchline.m_btSymbol, 0, m_btSymbol, 0, 26 );
			Buffer.BlockCopy( f_objLorvaDexFBILTouchline.m_btSymbolDescription, 0, m_btSymbolDescription, 0, 101 );
			Buffer.BlockCopy( f_objLorvaDexFBILTouchline.m_btIndexName, 0, m_btIndexName, 0, 11 );
			Buffer.BlockCopy( f_objLorvaDexFBILTouchline.m_btTenor, 0, m_btTenor, 0, 11 );
			m_objBestBuySell[0].m_nSellRate = f_objLorvaDexFBILTouchline.m_nAskPrice;
			m_objBestBuySell[0].m_nBuyRate = f_objLorvaDexFBILTouchline.m_nBidPrice;
			m_nLastTradeRate = f_objLorvaDexFBILTouchline.m_objTickerPlantFBILOHLC.m_nCloseRate;
			m_nMaturityDate = f_objLorvaDexFBILTouchline.m_nMaturityDate;
			m_nCouponRate = f_objLorvaDexFBILTouchline.m_nCouponRate;
			m_nLastTradePrice = f_objLorvaDexFBILTouchline.m_nLastTradedPrice;
			m_nLastTradedYieldRate = Convert.ToInt64( f_objLorvaDexFBILTouchline.m_nLastTradedYield );
			m_nCloseRate = f_objLorvaDexFBILTouchline.m_objTickerPlantFBILOHLC.m_nCloseRate;
			m_nOpenRate = f_objLorvaDexFBILTouchline.m_objTickerPlantFBILOHLC.m_nOpenRate;
			m_nHighRate = f_objLorvaDexFBILTouchline.m_objTickerPlantFBILOHLC.m_nHighRate;
			m_nLowRate = f_objLorvaDexFBILTouchline.m_objTickerPlantFBILOHLC.m_nLowRate;
			m_nNetChange = Convert.ToInt64( f_objLorvaDexFBILTouchline.m_nNetChange );
			m_nPercentNetChange = Convert.ToInt64( f_objLorvaDexFBILTouchline.m_nPercentNetChange );
			m_nPreviousCloseRate = Convert.ToInt64( f_objLorvaDexFBILTouchline.m_nPreviousClosePrice );
			m_nLastUpdateTime = f_objLorvaDexFBILTouchline.m_nLastUpdateTime;
			m_nPreviousCloseYieldRate = f_objLorvaDexFBILTouchline.m_nPreviousCloseYield;
			m_nPriceMultiplier = 1 / Math.Pow( 10, f_objLorvaDexFBILTouchline.m_nPriceMultiplier );
			m_nWAP = f_objLorvaDexFBILTouchline.m_nWeightedAvgPrice;
			m_nWAY = f_objLorvaDexFBILTouchline.m_nWeightedAvgYield;
			m_nResidualDaysToMaturity = f_objLorvaDexFBILTouchline.m_nResidualDaysToMaturity;
			m_nGSecBaseYield = f_objLorvaDexFBILTouchline.m_nGSecBaseYield;
			m_nSpreadOverGsec = f_objLorvaDexFBILTouchline.m_nSpreadOverGsec;
			string strSymbolInfo = "";
			// As in FIMMDA, the short description is trimmed of trailing nulls and re-encoded as a
			// new ASCII array.
			strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar( f_objLorvaDexFBILTouchline.m_btSymbolShortDescription );
			m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes( strSymbolInfo );
			m_nMsgType = 1;
			m_nAskYield = f_objLorvaDexFBILTouchline.m_nAskPrice;
			m_nBidYield = f_objLorvaDexFBILTouchline.m_nBidPrice;
		}
		/// <summary>
		/// This member merge the Global Indices Touchline msg.
		/// </summary>
		/// <param name="f_objLorvaDexGlobalIndicesTouchline">CLorvaDexGlobalIndicesTouchline object.</param>
		public void CopyFrom( TickerPlant_GlobalIndices.CTickerPlantGlobalIndicesTouchline f_objLorvaDexGlobalIndicesTouchline )
		{
			m_objLorvaDexMsgHeader.CopyFrom( f_objLorvaDexGlobalIndicesTouchline.m_objTickerPlantMsgHeader );
			// The feed's closing index value fills both m_nCloseRate and m_nLastTradeRate.
			m_nCloseRate = f_objLorvaDexGlobalIndicesTouchline.m_nCloseIndexValue;
			m_nLastTradeRate = f_objLorvaDexGlobalIndicesTouchline.m_nCloseIndexValue;
			m_nFTCode = f_objLorvaDexGlobalIndicesTouchline.m_nFTCode;
			m_nWeek52HighPrice = f_objLorvaDexGlobalIndicesTouchline.m_nHigh52WeekIndexValue;
			m_nHighRate = f_objLorvaDexGlobalIndicesTouchline.m_nHighIndexValue;
			// The feed's last update time is stored in m_nLastTradedTimeStamp, not in
			// m_nLastUpdateTime as in the FIMMDA and FBIL overloads.
			m_nLastTradedTimeStamp = f_objLorvaDexGlobalIndicesTouchline.m_nLastUpdateTime;
			m_nWeek52LowPrice = f_objLorvaDexGlobalIndicesTouchline.m_nLow52WeekIndexValue;
			m_nLowRate = f_objLorvaDexGlobalIndicesTouchline.m_nLowIndexValue;
			m_nIndexCode = f_objLorvaDexGlobalIndicesTouchline.m_nIndexCode;
			m_nOpenRate = f_objLorvaDexGlobalIndicesTouchline.m_nOpenIndexValue;
			m_nPreviousCloseRate = f_objLorvaDexGlobalIndicesTouchline.m_nPreviousClosingIndex;
			// The index name goes into m_btSymbol, copying 21 bytes, so both arrays must hold at
			// least that many.
			Buffer.BlockCopy( f_objLorvaDexGlobalIndicesTouchline.m_btIndexName, 0, m_btSymbol, 0, 21 );
			// Unlike the overloads that assign a newly encoded array, this writes 41 bytes into
			// the existing m_btSymbolInfo, which must already hold at least 41 bytes; any bytes
			// past that point, left from an earlier message, stay in place.
			Buffer.BlockCopy( f_objLorvaDexGlobalIndicesTouchline.m_btIndexLName, 0, m_btSymbolInfo, 0, 41 );
			// No price multiplier is set for indices, so m_nPriceMultiplier keeps its earlier
			// value.
			m_nMsgType = 1;
		}

		/// <summary>
		/// This member merge the NSE WDM Touchline msg.
		/// </summary>
		/// <param name="f_objLorvaDexNSEWDMTouchline">CLorvaDexNSEWDMTouchline object.</param>
		public void CopyFrom( TickerPlant_NSE.CTickerPlantNSEWDMTouchline f_objLorvaDexNSEWDMTouchline )
		{
			m_objLorvaDexMsgHeader.CopyFrom( f_objLorvaDexNSEWDMTouchline.m_objTickerPlantMsgHeader );
			m_nFTCode = f_objLorvaDexNSEWDMTouchline.m_nFTCode;
			// Symbol, trade type and repo term are copied at fixed lengths of 26, 3 and 4 bytes
			// into arrays that must already be at least that long.
			Buffer.BlockCopy( f_objLorvaDexNSEWDMTouchline.m_btSymbol, 0, m_btSymbol, 0, 26 );
			m_nSettlementDays = f_objLorvaDexNSEWDMTouchline.m_nSettlementDays;
			Buffer.BlockCopy( f_objLorvaDexNSEWDMTouchline.m_btTradeType, 0, m_btTradeType, 0, 3 );
			Buffer.BlockCopy( f_objLorvaDexNSEWDMTouchline.m_btRepoTerm, 0, m_btRepoTerm, 0, 4 );
			// The OHLC close price fills both last trade rate and close rate, while the separate
			// last traded price from the message goes to m_nLastTradePrice below.
			m_nLastTradeRate = f_objLorvaDexNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nClosePrice;
			m_nCloseRate = f_objLorvaDexNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nClosePrice;
			m_nOpenRate = f_objLorvaDexNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nOpenPrice;
			m_nHighRate = f_objLorvaDexNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nHighPrice;
			m_nLowRate = f_objLorvaDexNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nLowPrice;
			m_nLastTradePrice = f_objLorvaDexNSEWDMTouchline.m_nLastTradedPrice;
			m_nPreviousCloseRate = f_objLorvaDexNSEWDMTouchline.m_nPreviousClosePrice;
			// The total traded value from the message is stored in m_nTradedVolume.
			m_nTradedVolume = f_objLorvaDexNSEWDMTouchline.m_nTotalTradedValue;
			m_btSecurityStatus = f_objLorvaDexNSEWDMTouchline.m_btSecurityStatus;
			m_nMsgType = 1;
			Buffer.BlockCopy( f_objLorvaDexNSEWDMTouchline.m_btIssueName, 0, m_btIssueName, 0, 7 );
			// The issue description is kept twice: a raw 51-byte copy in m_btIssueDescription and
			// a null-trimmed ASCII copy in m_btSymbolInfo.
			Buffer.BlockCopy( f_objLorvaDexNSEWDMTouchline.m_btIssueDescription, 0, m_btIssueDescription, 0, 51 );
			string strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar( f_objLorvaDexNSEWDMTouchline.m_btIssueDescription );
			m_btSymbolInfo = System.Text.Encoding.ASCII.GetBytes( strSymbolInfo );
			// The multiplier is copied as given, with no 1 / 10^n conversion, unlike the Tullett,
			// FIMMDA and FBIL overloads.
			m_nPriceMultiplier = f_objLorvaDexNSEWDMTouchline.m_nPriceMultiplier;
			// Previous-session, weekly, monthly, 52-week and lifetime values are copied without
			// any derived computation.
			m_nPrevLTP = f_objLorvaDexNSEWDMTouchline.m_nPrevLTP;
			m_nPrevOpenPrice = f_objLorvaDexNSEWDMTouchline.m_nPrevOpenPrice;
			m_nPrevHigh = f_objLorvaDexNSEWDMTouchline.m_nPrevHighPrice;
			m_nPrevLow = f_objLorvaDexNSEWDMTouchline.m_nPrevLowPrice;
			m_nPrevTotalTradeValue = f_objLorvaDexNSEWDMTouchline.m_nPrevTotalTradeValue;
			m_nWeekTotalTradeValue = f_objLorvaDexNSEWDMTouchline.m_nWeekTotalTradeValue;
			m_nWeekClosePrice = f_objLorvaDexNSEWDMTouchline.m_nWeekClosePrice;
			m_nWeekHighPrice = f_objLorvaDexNSEWDMTouchline.m_nWeekHighPrice;
			m_nWeekLowPrice = f_objLorvaDexNSEWDMTouchline.m_nWeekLowPrice;
			m_nMonthHighPrice = f_objLorvaDexNSEWDMTouchline.m_nMonthHighPrice;
			m_nMonthLowPrice = f_objLorvaDexNSEWDMTouchline.m_nMonthLowPrice;
			m_nWeek52HighPrice = f_objLorvaDexNSEWDMTouchline.m_nWeek52HighPrice;
			m_nWeek52LowPrice = f_objLorvaDexNSEWDMTouchline.m_nWeek52LowPrice;
			m_nLifeTimeHighPrice = f_objLorvaDexNSEWDMTouchline.m_nLifeTimeHighPrice;
			m_nLifeTimeLowPrice = f_objLorvaDexNSEWDMTouchline.m_nLifeTimeLowPrice;
			m_nFaceValue = f_objLorvaDexNSEWDMTouchline.m_nFaceValue;
		}
		/// <summary>
		/// This member merge the NSECORPBOND Touchline msg.
		/// </summary>
		/// <param name="f_objLorvaDexNSECORPBONDTouchline">CLorvaDexNSECORPBONDTouchline object.</param>
		public void CopyFrom( TickerPlant_NSE.CTickerPlantNSECORPBONDTouchline f_objLorvaDexNSECORPBONDTouchline )
		{
			m_objLorvaDexMsgHeader.CopyFrom( f_objLorvaDexNSECORPBONDTouchline.m_objTickerPlantMsgHeader );
			m_nFTCode = f_objLorvaDexNSECORPBONDTouchline.m_nFTCode;
			// The message code is kept so that the NSE corporate bond record carries it along with
			// the market values.
			m_btMessageCode = f_objLorvaDexNSECORPBONDTouchline.m_btMessageCode;
			// This feed's symbol is 31 bytes, not the 26 used elsewhere, so m_btSymbol must hold
			// at least 31 bytes for this overload.
			Buffer.BlockCopy( f_objLorvaDexNSECORPBONDTouchline.m_btFIMSymbol, 0, m_btSymbol, 0, 31 );
			// Writes 101 bytes into the existing m_btSymbolInfo, which must be at least that long;
			// as with global indices, any bytes beyond that point keep their earlier content.
			Buffer.BlockCopy( f_objLorvaDexNSECORPBONDTouchline.m_btFIMSymbolDescription, 0, m_btSymbolInfo, 0, 101 );
			Buffer.BlockCopy( f_objLorvaDexNSECORPBONDTouchline.m_btDescriptor, 0, m_btDescriptor, 0, 151 );
			m_nOpenRate = f_objLorvaDexNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nOpen;
			m_nHighRate = f_objLorvaDexNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nHigh;
			m_nLowRate = f_objLorvaDexNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nLow;
			m_nCloseRate = f_objLorvaDexNSECORPBONDTouchline.m_objTickerPlantNSECORPBONDOHLC.m_nClose;
			m_nWeighttedAverageTradePrice = f_objLorvaDexNSECORPBONDTouchline.m_nWeightedAveragePrice;
			m_nWeightedAvgYieldRate = f_objLorvaDexNSECORPBONDTouchline.m_nWeightedAverageYield;
			// The explicit long cast truncates toward zero if the source is floating point, unlike
			// the rounding Convert.ToInt64 used in FIMMDA and FBIL.
			m_nTotalTradedValue = ( long )f_objLorvaDexNSECORPBONDTouchline.m_nTotalTradeValue;
			m_nLastTradePrice = f_objLorvaDexNSECORPBONDTouchline.m_nLastTradePrice;
			m_nLastTradedYieldRate = f_objLorvaDexNSECORPBONDTouchline.m_nLastTradeYield;
			m_nPrevCloseTradePrice = f_objLorvaDexNSECORPBONDTouchline.m_nPreviousCloseTradePrice;
			m_nPrevCloseTradeYield = f_objLorvaDexNSECORPBONDTouchline.m_nPreviousCloseTradeYield;
			m_nMaturityDate = f_objLorvaDexNSECORPBONDTouchline.m_nFIMMaturityDate;
			// The multiplier is copied unconverted, as in the NSE WDM overload.
			m_nPriceMultiplier = f_objLorvaDexNSECORPBONDTouchline.m_nPriceMultiplier;
			m_nLastTradedTimeStamp = f_objLorvaDexNSECORPBONDTouchline.m_nLastTradeTimeStamp;
			m_nMsgType = 1;
		}
	}
	#endregion
}
