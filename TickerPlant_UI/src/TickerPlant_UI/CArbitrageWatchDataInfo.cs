/*
 * Builds one arbitrage-watch row that holds the quotes of up to four instrument legs side by side,
 * plus the spreads between them. Each CopyFrom overload takes the feed objects for one pairing of
 * exchanges or contract months, with null standing for a leg that has no data. It turns their
 * integer prices into decimals and writes them into numbered bid, ask, close and volume slots. It
 * then fills the Change and PercentChange fields for each pair of legs that is present. The
 * f_nFirstSegment and f_nFirstInstrument arguments decide which leg lands in slot 1, which way the
 * subtraction runs, or which numbered change set is filled. No overload clears earlier values, so
 * one instance builds up state across calls and a slot keeps its last value whenever its source is
 * null.
 */
using System;
using System.Collections;
using System.Text;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
  /// <summary>
  /// Holds the snapshot for one watch row. All fields are public and are written only by the
  /// CopyFrom overloads below. A caller picks the overload that matches the feeds it has and reads
  /// the fields afterwards. Because nothing is reset, the same instance can be refreshed
  /// repeatedly, and each call only changes the slots its non-null sources reach.
  /// </summary>
  class CArbitrageWatchDataInfo
  {
    /// <summary>
    /// Created in the constructor and updated through CTickerPlantMsgHeader.CopyFrom. When several
    /// sources are non-null, each overload takes the header from whichever block runs last, except
    /// where noted for the MCX and NCDEX overloads.
    /// </summary>
    public CTickerPlantMsgHeader m_objLorvaDexMsgHeader;
    /// <summary>
    /// Overwritten by every non-null source block in turn, so after a call it holds the code of the
    /// last present source in that overload's block order.
    /// </summary>
    public int m_nFTCode;
    public int m_nContractType;
    /// <summary>
    /// Written only by the two overloads that take MCX touchlines, from the MCX source that runs
    /// last.
    /// </summary>
    public int m_nIdentifierOfTheUnderlying;
    /// <summary>
    /// Starts as a 101-byte buffer. The BlockCopy calls write 101, 21 or 11 bytes into it depending
    /// on the feed. The MCXSE and NCX paths replace the whole array with a new one as long as the
    /// built text.
    /// </summary>
    public byte[] m_btFTDescription;
    /// <summary>
    /// Receives the first 41 bytes of the forex composite symbol. Other overloads never write it.
    /// </summary>
    public byte[] m_btFTSymbolDesc;
    /// <summary>
    /// Raw expiry value as sent by the MCXSE or NCX touchline, in seconds from that feed's epoch.
    /// It is written only by the forex overloads, not by the MCXSE and NCX pairing.
    /// </summary>
    public int m_nExpiryDate;

    // BEST BUY
    public double m_nBid;

    // BEST SELL
    public double m_nAsk;

    // OHLC - CLOSE
    public double m_nLTP;

    // VOLUME
    public double m_nVol;

    /// <summary>
    /// Numbered quote slots. Which leg fills slot 1 to 4 depends on the overload and on the
    /// first-segment arguments. Prices are stored already scaled: divided by 100 and rounded to 2
    /// places for equity, FAO and commodity feeds, or to 4 places for currency feeds.
    /// </summary>
    public double m_nBid1;
    public double m_nBid2;
    public double m_nBid3;
    public double m_nBid4;

    /// <summary>
    /// Best ask per slot, with the same slot numbering and scaling as the bid slots.
    /// </summary>
    public double m_nAsk1;
    public double m_nAsk2;
    public double m_nAsk3;
    public double m_nAsk4;

    /// <summary>
    /// Despite the name, these are filled from each source's OHLC close field (close rate or
    /// closing price), with the same scaling as bid and ask.
    /// </summary>
    public double m_nLTP1;
    public double m_nLTP2;
    public double m_nLTP3;
    public double m_nLTP4;

    /// <summary>
    /// Traded volume per slot, copied without scaling. The forex legs add the forward and spot
    /// quantities together.
    /// </summary>
    public double m_nVol1;
    public double m_nVol2;
    public double m_nVol3;
    public double m_nVol4;

    /// <summary>
    /// Only slots 1 and 2 are ever written, and only from MCX touchlines through their
    /// open-interest field.
    /// </summary>
    public double m_nOpenInterest1;
    public double m_nOpenInterest2;
    public double m_nOpenInterest3;
    public double m_nOpenInterest4;

   
    /// <summary>
    /// Change set 1. Each X_Y field is an X price minus a Y price between two legs, written only
    /// when both prices are above zero. Which legs feed set 1 varies by overload. In most overloads
    /// it is slot 1 against slot 2; in the combined MCX and NCDEX overload it is slot 1 against
    /// slot 3.
    /// </summary>
    public double m_nBid_Ask_1_Change;
    public double m_nBid_LTP_1_Change;
    public double m_nAsk_Bid_1_Change;
    public double m_nAsk_LTP_1_Change;
    public double m_nLTP_Bid_1_Change;
    public double m_nLTP_Ask_1_Change;
    public double m_nLTP_LTP_1_Change;
    /// <summary>
    /// BID_BID and ASK_ASK exist only for set 1. They are filled only by the overloads that pair a
    /// currency leg with another currency leg.
    /// </summary>
    public double m_nBID_BID_1_Change;
    public double m_nASK_ASK_1_Change;
    
    /// <summary>
    /// Change set 2: the first leg against the second contract month in the three-leg overloads, or
    /// the second MCX month against the first NCDEX month in the combined overload.
    /// </summary>
    public double m_nBid_Ask_2_Change;
    public double m_nBid_LTP_2_Change;
    public double m_nAsk_Bid_2_Change;
    public double m_nAsk_LTP_2_Change;
    public double m_nLTP_Bid_2_Change;
    public double m_nLTP_Ask_2_Change;
    public double m_nLTP_LTP_2_Change;

    /// <summary>
    /// Sets 3 and 4 compare the two FAO or MCX/NCDEX month legs (slots 2 and 3) in the two-month
    /// overloads, with each pair written in both directions. In the combined overload they instead
    /// compare MCX slots with the NCDEX slot 4.
    /// </summary>
    public double m_nBid_Ask_3_Change;
    public double m_nBid_LTP_3_Change;
    public double m_nAsk_Bid_3_Change;
    public double m_nAsk_LTP_3_Change;
    public double m_nLTP_Bid_3_Change;
    public double m_nLTP_Ask_3_Change;
    public double m_nLTP_LTP_3_Change;

    /// <summary>
    /// Set 4 holds the reverse directions of the slot 2 against slot 3 pairs, or MCX month 2
    /// against NCDEX month 2 in the combined overload.
    /// </summary>
    public double m_nBid_Ask_4_Change;
    public double m_nBid_LTP_4_Change;
    public double m_nAsk_Bid_4_Change;
    public double m_nAsk_LTP_4_Change;
    public double m_nLTP_Bid_4_Change;
    public double m_nLTP_Ask_4_Change;
    public double m_nLTP_LTP_4_Change;
   
    /// <summary>
    /// Sets 5 to 8 are written only by the combined MCX and NCDEX overload when NCDEX is the first
    /// segment, with the NCDEX leg as the minuend.
    /// </summary>
    public double m_nBid_Ask_5_Change;
    public double m_nBid_LTP_5_Change;
    public double m_nAsk_Bid_5_Change;
    public double m_nAsk_LTP_5_Change;
    public double m_nLTP_Bid_5_Change;
    public double m_nLTP_Ask_5_Change;
    public double m_nLTP_LTP_5_Change;

    /// <summary>
    /// Set 6 is NCDEX month 1 (slot 3) minus MCX month 2 (slot 2) in the combined overload.
    /// </summary>
    public double m_nBid_Ask_6_Change;
    public double m_nBid_LTP_6_Change;
    public double m_nAsk_Bid_6_Change;
    public double m_nAsk_LTP_6_Change;
    public double m_nLTP_Bid_6_Change;
    public double m_nLTP_Ask_6_Change;
    public double m_nLTP_LTP_6_Change;

    /// <summary>
    /// Set 7 is NCDEX month 2 (slot 4) minus MCX month 1 (slot 1) in the combined overload.
    /// </summary>
    public double m_nBid_Ask_7_Change;
    public double m_nBid_LTP_7_Change;
    public double m_nAsk_Bid_7_Change;
    public double m_nAsk_LTP_7_Change;
    public double m_nLTP_Bid_7_Change;
    public double m_nLTP_Ask_7_Change;
    public double m_nLTP_LTP_7_Change;

    /// <summary>
    /// Set 8 is NCDEX month 2 (slot 4) minus MCX month 2 (slot 2) in the combined overload.
    /// </summary>
    public double m_nBid_Ask_8_Change;
    public double m_nBid_LTP_8_Change;
    public double m_nAsk_Bid_8_Change;
    public double m_nAsk_LTP_8_Change;
    public double m_nLTP_Bid_8_Change;
    public double m_nLTP_Ask_8_Change;
    public double m_nLTP_LTP_8_Change;

    /// <summary>
    /// Each PercentChange is its Change divided by the price it was taken from, times 100. For
    /// example, 100.00 minus 99.50 gives a change of 0.50 and a percent of 0.5. The same zero guard
    /// as the Change field keeps the divisor above zero.
    /// </summary>
    public double m_nBid_Ask_1_PercentChange;
    public double m_nBid_LTP_1_PercentChange;
    public double m_nAsk_Bid_1_PercentChange;
    public double m_nAsk_LTP_1_PercentChange;
    public double m_nLTP_Bid_1_PercentChange;
    public double m_nLTP_Ask_1_PercentChange;
    public double m_nLTP_LTP_1_PercentChange;
    /// <summary>
    /// Percent for the bid-bid and ask-ask spreads, set only by the currency pairings. The first
    /// operand is again the divisor.
    /// </summary>
    public double m_nBID_BID_1_PercentChange;
    public double m_nASK_ASK_1_PercentChange;

    public double m_nBid_Ask_2_PercentChange;
    public double m_nBid_LTP_2_PercentChange;
    public double m_nAsk_Bid_2_PercentChange;
    public double m_nAsk_LTP_2_PercentChange;
    public double m_nLTP_Bid_2_PercentChange;
    public double m_nLTP_Ask_2_PercentChange;
    public double m_nLTP_LTP_2_PercentChange;

    public double m_nBid_Ask_3_PercentChange;
    public double m_nBid_LTP_3_PercentChange;
    public double m_nAsk_Bid_3_PercentChange;
    public double m_nAsk_LTP_3_PercentChange;
    public double m_nLTP_Bid_3_PercentChange;
    public double m_nLTP_Ask_3_PercentChange;
    public double m_nLTP_LTP_3_PercentChange;

    public double m_nBid_Ask_4_PercentChange;
    public double m_nBid_LTP_4_PercentChange;
    public double m_nAsk_Bid_4_PercentChange;
    public double m_nAsk_LTP_4_PercentChange;
    public double m_nLTP_Bid_4_PercentChange;
    public double m_nLTP_Ask_4_PercentChange;
    public double m_nLTP_LTP_4_PercentChange;

    public double m_nBid_Ask_5_PercentChange;
    public double m_nBid_LTP_5_PercentChange;
    public double m_nAsk_Bid_5_PercentChange;
    public double m_nAsk_LTP_5_PercentChange;
    public double m_nLTP_Bid_5_PercentChange;
    public double m_nLTP_Ask_5_PercentChange;
    public double m_nLTP_LTP_5_PercentChange;

    public double m_nBid_Ask_6_PercentChange;
    public double m_nBid_LTP_6_PercentChange;
    public double m_nAsk_Bid_6_PercentChange;
    public double m_nAsk_LTP_6_PercentChange;
    public double m_nLTP_Bid_6_PercentChange;
    public double m_nLTP_Ask_6_PercentChange;
    public double m_nLTP_LTP_6_PercentChange;

    public double m_nBid_Ask_7_PercentChange;
    public double m_nBid_LTP_7_PercentChange;
    public double m_nAsk_Bid_7_PercentChange;
    public double m_nAsk_LTP_7_PercentChange;
    public double m_nLTP_Bid_7_PercentChange;
    public double m_nLTP_Ask_7_PercentChange;
    public double m_nLTP_LTP_7_PercentChange;

    public double m_nBid_Ask_8_PercentChange;
    public double m_nBid_LTP_8_PercentChange;
    public double m_nAsk_Bid_8_PercentChange;
    public double m_nAsk_LTP_8_PercentChange;
    public double m_nLTP_Bid_8_PercentChange;
    public double m_nLTP_Ask_8_PercentChange;
    public double m_nLTP_LTP_8_PercentChange;

    /// <summary>
    /// Set to ENMessageAction.NEWSNAPSHOTMSG by every source block. It is left untouched when all
    /// sources are null or a branch writes nothing.
    /// </summary>
    public int m_nMsgType;

    /// <summary>
    /// Allocates the header and both 101-byte buffers up front. The BlockCopy calls in CopyFrom
    /// write into these arrays and need a destination at least as long as their byte count.
    /// </summary>
    public CArbitrageWatchDataInfo()
    {
      m_objLorvaDexMsgHeader = new CTickerPlantMsgHeader();
      m_btFTDescription = new byte[101];
      m_btFTSymbolDesc = new byte[101];
    }
    /// <summary>
    /// Pairs a BSE equity market picture with an NSE equity touchline. Slot 1 always holds the leg
    /// named by the first-segment arguments and slot 2 the other one. Change set 1 is then slot 1
    /// minus slot 2 for every bid, ask and close combination except bid-bid and ask-ask. It is
    /// computed only when both sources are non-null.
    /// </summary>
    public void CopyFrom(CTickerPlantBSEEQMarketPictureInfo f_objLorvaDexBSEEQMarketPictureInfo, CTickerPlantNSEEQTouchline f_objLorvaDexNSEEQTouchline, int f_nFirstSegment, int f_nFirstInstrument)
    {
      // BSE is the first leg only when the segment is BSE equity and the instrument is equity. Any
      // other combination, including NSE equity, falls to the else branch, where NSE takes slot 1.
      if (f_nFirstSegment == (int)ENTickerPlantSegments.ACRONYMBSEEQ && f_nFirstInstrument == (int)ENInstrumentType.INSTRUMENTTYPEEQ)
      {

        if (f_objLorvaDexBSEEQMarketPictureInfo != null)
        {
          // The NSE block below runs afterwards and overwrites the header, code, description and
          // message type when it is also present. So the shared fields end up from NSE whenever
          // both legs are given.
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode;
          // BlockCopy needs at least 101 bytes in the source description; a shorter array makes it
          // throw ArgumentException before any price is written.
          Buffer.BlockCopy(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          // Only the first level of the best buy/sell array is read. A raw rate of 123456 becomes
          // 1234.56. Math.Round with no mode sends exact midpoints to the even digit.
          m_nBid1 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nBuyRate / 100.0, 2);
          m_nAsk1 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nSellRate / 100.0, 2);
          m_nLTP1 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate / 100.0, 2);
          // Volume is stored unscaled, so it is not divided by 100 like the prices.
          m_nVol1 = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume;
        }
        // NSE fills slot 2 here because BSE was named first. The bid, ask and close come from the
        // best buy/sell and OHLC sub-objects.
        if (f_objLorvaDexNSEEQTouchline != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEEQTouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEEQTouchline.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEEQTouchline.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid2 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk2 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP2 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol2 = f_objLorvaDexNSEEQTouchline.m_nTotalTradedQty;
        }
      }
      else
      {
        // The slot order swaps here: NSE fills slot 1 and BSE fills slot 2. The change formulas
        // after the branch can then always subtract slot 2 from slot 1.
        if (f_objLorvaDexNSEEQTouchline != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEEQTouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEEQTouchline.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEEQTouchline.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid1 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk1 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP1 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol1 = f_objLorvaDexNSEEQTouchline.m_nTotalTradedQty;
        }

        // Runs after the NSE block, so when both are present the header, code and description come
        // from BSE in this branch.
        if (f_objLorvaDexBSEEQMarketPictureInfo != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid2 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nBuyRate / 100.0, 2);
          m_nAsk2 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nSellRate / 100.0, 2);
          m_nLTP2 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate / 100.0, 2);
          m_nVol2 = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume;
        }
      }
      // Spreads need both legs from this call. If either argument is null, the set 1 fields keep
      // whatever an earlier call stored.
      if (f_objLorvaDexBSEEQMarketPictureInfo != null && f_objLorvaDexNSEEQTouchline != null)
      { 
        // Each pair is checked for both prices above zero, and the divisor is always the first
        // operand, so a missing or zero quote never reaches the division. For example, Bid1 = 0
        // skips Bid-Ask and Bid-LTP but still lets LTP-LTP run when both closes are present.
        if(m_nBid1 > 0 && m_nAsk2 > 0)
        {
          m_nBid_Ask_1_Change = m_nBid1 - m_nAsk2;
          m_nBid_Ask_1_PercentChange = ((m_nBid1 - m_nAsk2)/m_nBid1) * 100;
        }
        if(m_nBid1 > 0 && m_nLTP2 > 0)
        {
          m_nBid_LTP_1_Change = m_nBid1 - m_nLTP2;
          m_nBid_LTP_1_PercentChange = ((m_nBid1 - m_nLTP2) / m_nBid1) * 100;
        }
        if(m_nAsk1 > 0 && m_nBid2 > 0)
        {
          m_nAsk_Bid_1_Change = m_nAsk1 - m_nBid2;
          m_nAsk_Bid_1_PercentChange = ((m_nAsk1 - m_nBid2) / m_nAsk1) * 100;
        }
        if(m_nAsk1 > 0 && m_nLTP2 > 0)
        {
          m_nAsk_LTP_1_Change = m_nAsk1 - m_nLTP2;
          m_nAsk_LTP_1_PercentChange = ((m_nAsk1 - m_nLTP2)/m_nAsk1)*100;
        }
        if(m_nLTP1 > 0 && m_nBid2 > 0)
        {
          m_nLTP_Bid_1_Change = m_nLTP1 - m_nBid2;
          m_nLTP_Bid_1_PercentChange = ((m_nLTP1 - m_nBid2) / m_nLTP1) * 100;
        }
        if(m_nLTP1 > 0 && m_nAsk2 > 0)
        {
          m_nLTP_Ask_1_Change = m_nLTP1 - m_nAsk2;
          m_nLTP_Ask_1_PercentChange = ((m_nLTP1 - m_nAsk2) / m_nLTP1) * 100;
        }
        if(m_nLTP1 > 0 && m_nLTP2 > 0)
        {
          m_nLTP_LTP_1_Change = m_nLTP1 - m_nLTP2;
          m_nLTP_LTP_1_PercentChange = ((m_nLTP1 - m_nLTP2) / m_nLTP1) * 100;
        }
      }
    }
    /// <summary>
    /// Pairs an NSE equity touchline with two NSE FAO touchlines, labelled 1M and 2M. Unlike the
    /// BSE/NSE overload, the slots never swap: equity is slot 1, 1M is slot 2 and 2M is slot 3. The
    /// first-segment arguments choose the direction of subtraction instead. When equity is not
    /// first, sets 3 and 4 also compare the two FAO legs with each other.
    /// </summary>
    public void CopyFrom(CTickerPlantNSEEQTouchline f_objLorvaDexNSEEQTouchline, CTickerPlantNSEFAOTouchline f_objLorvaDexNSEFAOTouchline1M, CTickerPlantNSEFAOTouchline f_objLorvaDexNSEFAOTouchline2M, int f_nFirstSegment, int f_nFirstInstrument)
    {
      // Equity counts as first only for NSE equity segment with equity instrument. In this case
      // only sets 1 and 2 are filled, as equity minus future.
      if (f_nFirstSegment == (int)ENTickerPlantSegments.ACRONYMNSEEQ && f_nFirstInstrument == (int)ENInstrumentType.INSTRUMENTTYPEEQ)
      {

        if (f_objLorvaDexNSEEQTouchline != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEEQTouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEEQTouchline.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEEQTouchline.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid1 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk1 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP1 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol1 = f_objLorvaDexNSEEQTouchline.m_nTotalTradedQty;
        }
        // Fills slot 2 and, being later in order, overwrites the header, code and description
        // taken from the equity touchline.
        if (f_objLorvaDexNSEFAOTouchline1M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEFAOTouchline1M.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline1M.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol2 = f_objLorvaDexNSEFAOTouchline1M.m_nTotalTradedQty;
        }
        // The 2M leg fills slot 3 and, running last, leaves its header, code and description as
        // the row's shared values.
        if (f_objLorvaDexNSEFAOTouchline2M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEFAOTouchline2M.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline2M.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol3 = f_objLorvaDexNSEFAOTouchline2M.m_nTotalTradedQty;
        }
        // Set 1 is equity (slot 1) minus 1M (slot 2), skipped unless both touchlines were passed
        // in.
        if (f_objLorvaDexNSEEQTouchline != null && f_objLorvaDexNSEFAOTouchline1M != null)
        {
          if (m_nBid1 > 0 && m_nAsk2 > 0)
          {
            m_nBid_Ask_1_Change = m_nBid1 - m_nAsk2;
            m_nBid_Ask_1_PercentChange = ((m_nBid1 - m_nAsk2) / m_nBid1) * 100;
          }
          if (m_nBid1 > 0 && m_nLTP2 > 0)
          {
            m_nBid_LTP_1_Change = m_nBid1 - m_nLTP2;
            m_nBid_LTP_1_PercentChange = ((m_nBid1 - m_nLTP2) / m_nBid1) * 100;
          }
          if (m_nAsk1 > 0 && m_nBid2 > 0)
          {
            m_nAsk_Bid_1_Change = m_nAsk1 - m_nBid2;
            m_nAsk_Bid_1_PercentChange = ((m_nAsk1 - m_nBid2) / m_nAsk1) * 100;
          }
          if (m_nAsk1 > 0 && m_nLTP2 > 0)
          {
            m_nAsk_LTP_1_Change = m_nAsk1 - m_nLTP2;
            m_nAsk_LTP_1_PercentChange = ((m_nAsk1 - m_nLTP2) / m_nAsk1) * 100;
          }
          if (m_nLTP1 > 0 && m_nBid2 > 0)
          {
            m_nLTP_Bid_1_Change = m_nLTP1 - m_nBid2;
            m_nLTP_Bid_1_PercentChange = ((m_nLTP1 - m_nBid2) / m_nLTP1) * 100;
          }
          if (m_nLTP1 > 0 && m_nAsk2 > 0)
          {
            m_nLTP_Ask_1_Change = m_nLTP1 - m_nAsk2;
            m_nLTP_Ask_1_PercentChange = ((m_nLTP1 - m_nAsk2) / m_nLTP1) * 100;
          }
          if (m_nLTP1 > 0 && m_nLTP2 > 0)
          {
            m_nLTP_LTP_1_Change = m_nLTP1 - m_nLTP2;
            m_nLTP_LTP_1_PercentChange = ((m_nLTP1 - m_nLTP2) / m_nLTP1) * 100;
          }
        }
        // Set 2 is equity (slot 1) minus 2M (slot 3), using the same zero guards as set 1.
        if (f_objLorvaDexNSEEQTouchline != null && f_objLorvaDexNSEFAOTouchline2M != null)
        {
          if (m_nBid1 > 0 && m_nAsk3 > 0)
          {
            m_nBid_Ask_2_Change = m_nBid1 - m_nAsk3;
            m_nBid_Ask_2_PercentChange = ((m_nBid1 - m_nAsk3) / m_nBid1) * 100;
          }
          if (m_nBid1 > 0 && m_nLTP3 > 0)
          {
            m_nBid_LTP_2_Change = m_nBid1 - m_nLTP3;
            m_nBid_LTP_2_PercentChange = ((m_nBid1 - m_nLTP3) / m_nBid1) * 100;
          }
          if (m_nAsk1 > 0 && m_nBid3 > 0)
          {
            m_nAsk_Bid_2_Change = m_nAsk1 - m_nBid3;
            m_nAsk_Bid_2_PercentChange = ((m_nAsk1 - m_nBid3) / m_nAsk1) * 100;
          }
          if (m_nAsk1 > 0 && m_nLTP3 > 0)
          {
            m_nAsk_LTP_2_Change = m_nAsk1 - m_nLTP3;
            m_nAsk_LTP_2_PercentChange = ((m_nAsk1 - m_nLTP3) / m_nAsk1) * 100;
          }
          if (m_nLTP1 > 0 && m_nBid3 > 0)
          {
            m_nLTP_Bid_2_Change = m_nLTP1 - m_nBid3;
            m_nLTP_Bid_2_PercentChange = ((m_nLTP1 - m_nBid3) / m_nLTP1) * 100;
          }
          if (m_nLTP1 > 0 && m_nAsk3 > 0)
          {
            m_nLTP_Ask_2_Change = m_nLTP1 - m_nAsk3;
            m_nLTP_Ask_2_PercentChange = ((m_nLTP1 - m_nAsk3) / m_nLTP1) * 100;
          }
          if (m_nLTP1 > 0 && m_nLTP3 > 0)
          {
            m_nLTP_LTP_2_Change = m_nLTP1 - m_nLTP3;
            m_nLTP_LTP_2_PercentChange = ((m_nLTP1 - m_nLTP3) / m_nLTP1) * 100;
          }
        }
      }
      else
      {
        // Same slot filling as the branch above. The difference is only in the spread blocks
        // below, which put the FAO legs first.
        if (f_objLorvaDexNSEEQTouchline != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEEQTouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEEQTouchline.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEEQTouchline.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid1 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk1 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP1 = Math.Round(f_objLorvaDexNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol1 = f_objLorvaDexNSEEQTouchline.m_nTotalTradedQty;
        }
        if (f_objLorvaDexNSEFAOTouchline1M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEFAOTouchline1M.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline1M.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol2 = f_objLorvaDexNSEFAOTouchline1M.m_nTotalTradedQty;
        }
        if (f_objLorvaDexNSEFAOTouchline2M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEFAOTouchline2M.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline2M.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol3 = f_objLorvaDexNSEFAOTouchline2M.m_nTotalTradedQty;
        }
        // The subtraction reverses here: the FAO leg is the minuend and the divisor. For example,
        // Bid2 = 250.40 and Ask1 = 250.00 give a Bid_Ask_1 change of 0.40 and a percent of 0.40 /
        // 250.40 * 100, about 0.16.
        if (f_objLorvaDexNSEFAOTouchline1M != null && f_objLorvaDexNSEEQTouchline != null)
        {
          if (m_nBid2 > 0 && m_nAsk1 > 0)
          {
            m_nBid_Ask_1_Change = m_nBid2 - m_nAsk1;
            m_nBid_Ask_1_PercentChange = ((m_nBid2  - m_nAsk1) / m_nBid2) * 100;
          }
          if (m_nBid2 > 0 && m_nLTP1 > 0)
          {
            m_nBid_LTP_1_Change = m_nBid2 - m_nLTP1;
            m_nBid_LTP_1_PercentChange = ((m_nBid2 - m_nLTP1) / m_nBid2) * 100;
          }
          if (m_nAsk2 > 0 && m_nBid1 > 0)
          {
            m_nAsk_Bid_1_Change = m_nAsk2 - m_nBid1;
            m_nAsk_Bid_1_PercentChange = ((m_nAsk2 - m_nBid1) / m_nAsk2) * 100;
          }
          if (m_nAsk2 > 0 && m_nLTP1 > 0)
          {
            m_nAsk_LTP_1_Change = m_nAsk2 - m_nLTP1;
            m_nAsk_LTP_1_PercentChange = ((m_nAsk2 - m_nLTP1) / m_nAsk2) * 100;
          }
          if (m_nLTP2 > 0 && m_nBid1 > 0)
          {
            m_nLTP_Bid_1_Change = m_nLTP2 - m_nBid1;
            m_nLTP_Bid_1_PercentChange = ((m_nLTP2 - m_nBid1) / m_nLTP2) * 100;
          }
          if (m_nLTP2 > 0 && m_nAsk1 > 0)
          {
            m_nLTP_Ask_1_Change = m_nLTP2 - m_nAsk1;
            m_nLTP_Ask_1_PercentChange = ((m_nLTP2 - m_nAsk1) / m_nLTP2) * 100;
          }
          if (m_nLTP2 > 0 && m_nLTP1 > 0)
          {
            m_nLTP_LTP_1_Change = m_nLTP2 - m_nLTP1;
            m_nLTP_LTP_1_PercentChange = ((m_nLTP2 - m_nLTP1) / m_nLTP2) * 100;
          }
        }
        // Set 2 is 2M (slot 3) minus equity (slot 1), again divided by the FAO price.
        if (f_objLorvaDexNSEFAOTouchline2M != null && f_objLorvaDexNSEEQTouchline != null)
        {
          if (m_nBid3 > 0 && m_nAsk1 > 0)
          {
            m_nBid_Ask_2_Change = m_nBid3 - m_nAsk1;
            m_nBid_Ask_2_PercentChange = ((m_nBid3 - m_nAsk1) / m_nBid3) * 100;
          }
          if (m_nBid3 > 0 && m_nLTP1 > 0)
          {
            m_nBid_LTP_2_Change = m_nBid3 - m_nLTP1;
            m_nBid_LTP_2_PercentChange = ((m_nBid3 - m_nLTP1) / m_nBid3) * 100;
          }
          if (m_nAsk3 > 0 && m_nBid1 > 0)
          {
            m_nAsk_Bid_2_Change = m_nAsk3 - m_nBid1;
            m_nAsk_Bid_2_PercentChange = ((m_nAsk3 - m_nBid1) / m_nAsk3) * 100;
          }
          if (m_nAsk3 > 0 && m_nLTP1 > 0)
          {
            m_nAsk_LTP_2_Change = m_nAsk3 - m_nLTP1;
            m_nAsk_LTP_2_PercentChange = ((m_nAsk3 - m_nLTP1) / m_nAsk3) * 100;
          }
          if (m_nLTP3 > 0 && m_nBid1 > 0)
          {
            m_nLTP_Bid_2_Change = m_nLTP3 - m_nBid1;
            m_nLTP_Bid_2_PercentChange = ((m_nLTP3 - m_nBid1) / m_nLTP3) * 100;
          }
          if (m_nLTP3 > 0 && m_nAsk1 > 0)
          {
            m_nLTP_Ask_2_Change = m_nLTP3 - m_nAsk1;
            m_nLTP_Ask_2_PercentChange = ((m_nLTP3 - m_nAsk1) / m_nLTP3) * 100;
          }
          if (m_nLTP3 > 0 && m_nLTP1 > 0)
          {
            m_nLTP_LTP_2_Change = m_nLTP3 - m_nLTP1;
            m_nLTP_LTP_2_PercentChange = ((m_nLTP3 - m_nLTP1) / m_nLTP3) * 100;
          }
        }
        // Compares the two FAO legs, 1M in slot 2 and 2M in slot 3. Each guarded pair writes both
        // directions at once, into set 3 and its mirror in set 3 or 4, so each direction has its
        // own divisor.
        if (f_objLorvaDexNSEFAOTouchline1M != null && f_objLorvaDexNSEFAOTouchline2M != null)
        {
          // Example: Bid2 = 100 and Ask3 = 101 give Bid_Ask_3 = -1 with -1 percent, and Ask_Bid_3
          // = 1 with 1 / 101 * 100, about 0.99 percent.
          if (m_nBid2 > 0 && m_nAsk3 > 0)
          {
            m_nBid_Ask_3_Change = m_nBid2 - m_nAsk3;
            m_nBid_Ask_3_PercentChange = ((m_nBid2 - m_nAsk3) / m_nBid2) * 100;
            m_nAsk_Bid_3_Change = m_nAsk3 - m_nBid2;
            m_nAsk_Bid_3_PercentChange = ((m_nAsk3 - m_nBid2) / m_nAsk3) * 100;
          }
          if (m_nBid2 > 0 && m_nLTP3 > 0)
          {
            m_nBid_LTP_3_Change = m_nBid2 - m_nLTP3;
            m_nBid_LTP_3_PercentChange = ((m_nBid2 - m_nLTP3) / m_nBid2) * 100;
            m_nLTP_Bid_3_Change = m_nLTP3 - m_nBid2;
            m_nLTP_Bid_3_PercentChange = ((m_nLTP3 - m_nBid2) / m_nLTP3) * 100;
          }
          if (m_nAsk2 > 0 && m_nLTP3 > 0)
          {
            m_nAsk_LTP_3_Change = m_nAsk2 - m_nLTP3;
            m_nAsk_LTP_3_PercentChange = ((m_nAsk2 - m_nLTP3) / m_nAsk2) * 100;
            m_nLTP_Ask_3_Change = m_nLTP3 - m_nAsk2;
            m_nLTP_Ask_3_PercentChange = ((m_nLTP3 - m_nAsk2) / m_nLTP3) * 100;
          }
          // Slot 2's ask against slot 3's bid goes to set 4, where Ask_Bid_4 is Ask2 - Bid3 and
          // Bid_Ask_4 is Bid3 - Ask2.
          if (m_nAsk2 > 0 && m_nBid3 > 0)
          {
            m_nAsk_Bid_4_Change = m_nAsk2 - m_nBid3;
            m_nAsk_Bid_4_PercentChange = ((m_nAsk2 - m_nBid3) / m_nAsk2) * 100;
            m_nBid_Ask_4_Change = m_nBid3 - m_nAsk2;
            m_nBid_Ask_4_PercentChange = ((m_nBid3 - m_nAsk2) / m_nBid3) * 100;
          }
          if (m_nLTP2 > 0 && m_nBid3 > 0)
          {
            m_nLTP_Bid_4_Change = m_nLTP2 - m_nBid3;
            m_nLTP_Bid_4_PercentChange = ((m_nLTP2 - m_nBid3) / m_nLTP2) * 100;
            m_nBid_LTP_4_Change = m_nBid3 - m_nLTP2;
            m_nBid_LTP_4_PercentChange = ((m_nBid3 - m_nLTP2) / m_nBid3) * 100;
          }
          if (m_nLTP2 > 0 && m_nAsk3 > 0)
          {
            m_nLTP_Ask_4_Change = m_nLTP2 - m_nAsk3;
            m_nLTP_Ask_4_PercentChange = ((m_nLTP2 - m_nAsk3) / m_nLTP2) * 100;
            m_nAsk_LTP_4_Change = m_nAsk3 - m_nLTP2;
            m_nAsk_LTP_4_PercentChange = ((m_nAsk3 - m_nLTP2) / m_nAsk3) * 100;
          }
          // The close-close pair uses set 3 for slot 2 minus slot 3 and set 4 for the reverse.
          if (m_nLTP2 > 0 && m_nLTP3 > 0)
          {
            m_nLTP_LTP_3_Change = m_nLTP2 - m_nLTP3;
            m_nLTP_LTP_3_PercentChange = ((m_nLTP2 - m_nLTP3) / m_nLTP2) * 100;
            m_nLTP_LTP_4_Change = m_nLTP3 - m_nLTP2;
            m_nLTP_LTP_4_PercentChange = ((m_nLTP3 - m_nLTP2) / m_nLTP3) * 100;
          }
        }
      }
    }
    /// <summary>
    /// Same three-leg layout as the NSE equity overload, but the equity leg is a BSE market picture
    /// read from its first best buy/sell level. BSE fills slot 1, 1M fills slot 2 and 2M fills slot
    /// 3. The first-segment test chooses whether spreads run equity minus future or future minus
    /// equity.
    /// </summary>
    public void CopyFrom(CTickerPlantBSEEQMarketPictureInfo f_objLorvaDexBSEEQMarketPictureInfo, CTickerPlantNSEFAOTouchline f_objLorvaDexNSEFAOTouchline1M, CTickerPlantNSEFAOTouchline f_objLorvaDexNSEFAOTouchline2M, int f_nFirstSegment, int f_nFirstInstrument)
    {
      // Only the BSE equity segment with equity instrument puts the equity leg first. Every other
      // value takes the else branch.
      if (f_nFirstSegment == (int)ENTickerPlantSegments.ACRONYMBSEEQ && f_nFirstInstrument == (int)ENInstrumentType.INSTRUMENTTYPEEQ)
      {

        // The FAO blocks that follow overwrite the header, code and description when their
        // touchlines are non-null.
        if (f_objLorvaDexBSEEQMarketPictureInfo != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid1 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nBuyRate / 100.0, 2);
          m_nAsk1 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nSellRate / 100.0, 2);
          m_nLTP1 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate / 100.0, 2);
          m_nVol1 = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume;
        }
        if (f_objLorvaDexNSEFAOTouchline1M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEFAOTouchline1M.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline1M.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol2 = f_objLorvaDexNSEFAOTouchline1M.m_nTotalTradedQty;
        }
        if (f_objLorvaDexNSEFAOTouchline2M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEFAOTouchline2M.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline2M.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol3 = f_objLorvaDexNSEFAOTouchline2M.m_nTotalTradedQty;
        }
        // Set 1: BSE (slot 1) minus 1M (slot 2), divided by the BSE price.
        if (f_objLorvaDexBSEEQMarketPictureInfo != null && f_objLorvaDexNSEFAOTouchline1M != null)
        {
          if (m_nBid1 > 0 && m_nAsk2 > 0)
          {
            m_nBid_Ask_1_Change = m_nBid1 - m_nAsk2;
            m_nBid_Ask_1_PercentChange = ((m_nBid1 - m_nAsk2) / m_nBid1) * 100;
          }
          if (m_nBid1 > 0 && m_nLTP2 > 0)
          {
            m_nBid_LTP_1_Change = m_nBid1 - m_nLTP2;
            m_nBid_LTP_1_PercentChange = ((m_nBid1 - m_nLTP2) / m_nBid1) * 100;
          }
          if (m_nAsk1 > 0 && m_nBid2 > 0)
          {
            m_nAsk_Bid_1_Change = m_nAsk1 - m_nBid2;
            m_nAsk_Bid_1_PercentChange = ((m_nAsk1 - m_nBid2) / m_nAsk1) * 100;
          }
          if (m_nAsk1 > 0 && m_nLTP2 > 0)
          {
            m_nAsk_LTP_1_Change = m_nAsk1 - m_nLTP2;
            m_nAsk_LTP_1_PercentChange = ((m_nAsk1 - m_nLTP2) / m_nAsk1) * 100;
          }
          if (m_nLTP1 > 0 && m_nBid2 > 0)
          {
            m_nLTP_Bid_1_Change = m_nLTP1 - m_nBid2;
            m_nLTP_Bid_1_PercentChange = ((m_nLTP1 - m_nBid2) / m_nLTP1) * 100;
          }
          if (m_nLTP1 > 0 && m_nAsk2 > 0)
          {
            m_nLTP_Ask_1_Change = m_nLTP1 - m_nAsk2;
            m_nLTP_Ask_1_PercentChange = ((m_nLTP1 - m_nAsk2) / m_nLTP1) * 100;
          }
          if (m_nLTP1 > 0 && m_nLTP2 > 0)
          {
            m_nLTP_LTP_1_Change = m_nLTP1 - m_nLTP2;
            m_nLTP_LTP_1_PercentChange = ((m_nLTP1 - m_nLTP2) / m_nLTP1) * 100;
          }
        }
        // Set 2: BSE (slot 1) minus 2M (slot 3).
        if (f_objLorvaDexBSEEQMarketPictureInfo != null && f_objLorvaDexNSEFAOTouchline2M != null)
        {
          if (m_nBid1 > 0 && m_nAsk3 > 0)
          {
            m_nBid_Ask_2_Change = m_nBid1 - m_nAsk3;
            m_nBid_Ask_2_PercentChange = ((m_nBid1 - m_nAsk3) / m_nBid1) * 100;
          }
          if (m_nBid1 > 0 && m_nLTP3 > 0)
          {
            m_nBid_LTP_2_Change = m_nBid1 - m_nLTP3;
            m_nBid_LTP_2_PercentChange = ((m_nBid1 - m_nLTP3) / m_nBid1) * 100;
          }
          if (m_nAsk1 > 0 && m_nBid3 > 0)
          {
            m_nAsk_Bid_2_Change = m_nAsk1 - m_nBid3;
            m_nAsk_Bid_2_PercentChange = ((m_nAsk1 - m_nBid3) / m_nAsk1) * 100;
          }
          if (m_nAsk1 > 0 && m_nLTP3 > 0)
          {
            m_nAsk_LTP_2_Change = m_nAsk1 - m_nLTP3;
            m_nAsk_LTP_2_PercentChange = ((m_nAsk1 - m_nLTP3) / m_nAsk1) * 100;
          }
          if (m_nLTP1 > 0 && m_nBid3 > 0)
          {
            m_nLTP_Bid_2_Change = m_nLTP1 - m_nBid3;
            m_nLTP_Bid_2_PercentChange = ((m_nLTP1 - m_nBid3) / m_nLTP1) * 100;
          }
          if (m_nLTP1 > 0 && m_nAsk3 > 0)
          {
            m_nLTP_Ask_2_Change = m_nLTP1 - m_nAsk3;
            m_nLTP_Ask_2_PercentChange = ((m_nLTP1 - m_nAsk3) / m_nLTP1) * 100;
          }
          if (m_nLTP1 > 0 && m_nLTP3 > 0)
          {
            m_nLTP_LTP_2_Change = m_nLTP1 - m_nLTP3;
            m_nLTP_LTP_2_PercentChange = ((m_nLTP1 - m_nLTP3) / m_nLTP1) * 100;
          }
        }
      }
      else
      {
        // Slot filling matches the branch above. Only the spread direction below changes.
        if (f_objLorvaDexBSEEQMarketPictureInfo != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid1 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nBuyRate / 100.0, 2);
          m_nAsk1 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nSellRate / 100.0, 2);
          m_nLTP1 = Math.Round(f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate / 100.0, 2);
          m_nVol1 = f_objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume;
        }
        if (f_objLorvaDexNSEFAOTouchline1M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEFAOTouchline1M.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline1M.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP2 = Math.Round(f_objLorvaDexNSEFAOTouchline1M.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol2 = f_objLorvaDexNSEFAOTouchline1M.m_nTotalTradedQty;
        }
        if (f_objLorvaDexNSEFAOTouchline2M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNSEFAOTouchline2M.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNSEFAOTouchline2M.m_btFTDescription, 0, m_btFTDescription, 0, 101);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP3 = Math.Round(f_objLorvaDexNSEFAOTouchline2M.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol3 = f_objLorvaDexNSEFAOTouchline2M.m_nTotalTradedQty;
        }
        // Set 1 with the future first: 1M (slot 2) minus BSE (slot 1), divided by the 1M price.
        if (f_objLorvaDexNSEFAOTouchline1M != null && f_objLorvaDexBSEEQMarketPictureInfo != null)
        {
          if (m_nBid2 > 0 && m_nAsk1 > 0)
          {
            m_nBid_Ask_1_Change = m_nBid2 - m_nAsk1;
            m_nBid_Ask_1_PercentChange = ((m_nBid2 - m_nAsk1) / m_nBid2) * 100;
          }
          if (m_nBid2 > 0 && m_nLTP1 > 0)
          {
            m_nBid_LTP_1_Change = m_nBid2 - m_nLTP1;
            m_nBid_LTP_1_PercentChange = ((m_nBid2 - m_nLTP1) / m_nBid2) * 100;
          }
          if (m_nAsk2 > 0 && m_nBid1 > 0)
          {
            m_nAsk_Bid_1_Change = m_nAsk2 - m_nBid1;
            m_nAsk_Bid_1_PercentChange = ((m_nAsk2 - m_nBid1) / m_nAsk2) * 100;
          }
          if (m_nAsk2 > 0 && m_nLTP1 > 0)
          {
            m_nAsk_LTP_1_Change = m_nAsk2 - m_nLTP1;
            m_nAsk_LTP_1_PercentChange = ((m_nAsk2 - m_nLTP1) / m_nAsk2) * 100;
          }
          if (m_nLTP2 > 0 && m_nBid1 > 0)
          {
            m_nLTP_Bid_1_Change = m_nLTP2 - m_nBid1;
            m_nLTP_Bid_1_PercentChange = ((m_nLTP2 - m_nBid1) / m_nLTP2) * 100;
          }
          if (m_nLTP2 > 0 && m_nAsk1 > 0)
          {
            m_nLTP_Ask_1_Change = m_nLTP2 - m_nAsk1;
            m_nLTP_Ask_1_PercentChange = ((m_nLTP2 - m_nAsk1) / m_nLTP2) * 100;
          }
          if (m_nLTP2 > 0 && m_nLTP1 > 0)
          {
            m_nLTP_LTP_1_Change = m_nLTP2 - m_nLTP1;
            m_nLTP_LTP_1_PercentChange = ((m_nLTP2 - m_nLTP1) / m_nLTP2) * 100;
          }
        }
        // Set 2 with the future first: 2M (slot 3) minus BSE (slot 1).
        if (f_objLorvaDexNSEFAOTouchline2M != null && f_objLorvaDexBSEEQMarketPictureInfo != null)
        {
          if (m_nBid3 > 0 && m_nAsk1 > 0)
          {
            m_nBid_Ask_2_Change = m_nBid3 - m_nAsk1;
            m_nBid_Ask_2_PercentChange = ((m_nBid3 - m_nAsk1) / m_nBid3) * 100;
          }
          if (m_nBid3 > 0 && m_nLTP1 > 0)
          {
            m_nBid_LTP_2_Change = m_nBid3 - m_nLTP1;
            m_nBid_LTP_2_PercentChange = ((m_nBid3 - m_nLTP1) / m_nBid3) * 100;
          }
          if (m_nAsk3 > 0 && m_nBid1 > 0)
          {
            m_nAsk_Bid_2_Change = m_nAsk3 - m_nBid1;
            m_nAsk_Bid_2_PercentChange = ((m_nAsk3 - m_nBid1) / m_nAsk3) * 100;
          }
          if (m_nAsk3 > 0 && m_nLTP1 > 0)
          {
            m_nAsk_LTP_2_Change = m_nAsk3 - m_nLTP1;
            m_nAsk_LTP_2_PercentChange = ((m_nAsk3 - m_nLTP1) / m_nAsk3) * 100;
          }
          if (m_nLTP3 > 0 && m_nBid1 > 0)
          {
            m_nLTP_Bid_2_Change = m_nLTP3 - m_nBid1;
            m_nLTP_Bid_2_PercentChange = ((m_nLTP3 - m_nBid1) / m_nLTP3) * 100;
          }
          if (m_nLTP3 > 0 && m_nAsk1 > 0)
          {
            m_nLTP_Ask_2_Change = m_nLTP3 - m_nAsk1;
            m_nLTP_Ask_2_PercentChange = ((m_nLTP3 - m_nAsk1) / m_nLTP3) * 100;
          }
          if (m_nLTP3 > 0 && m_nLTP1 > 0)
          {
            m_nLTP_LTP_2_Change = m_nLTP3 - m_nLTP1;
            m_nLTP_LTP_2_PercentChange = ((m_nLTP3 - m_nLTP1) / m_nLTP3) * 100;
          }
        }
        // Inter-month spreads between 1M and 2M, written only in this branch and in both
        // directions, exactly as in the NSE equity overload.
        if (f_objLorvaDexNSEFAOTouchline1M != null && f_objLorvaDexNSEFAOTouchline2M != null)
        {
          if (m_nBid2 > 0 && m_nAsk3 > 0)
          {
            m_nBid_Ask_3_Change = m_nBid2 - m_nAsk3;
            m_nBid_Ask_3_PercentChange = ((m_nBid2 - m_nAsk3) / m_nBid2) * 100;
            m_nAsk_Bid_3_Change = m_nAsk3 - m_nBid2;
            m_nAsk_Bid_3_PercentChange = ((m_nAsk3 - m_nBid2) / m_nAsk3) * 100;
          }
          if (m_nBid2 > 0 && m_nLTP3 > 0)
          {
            m_nBid_LTP_3_Change = m_nBid2 - m_nLTP3;
            m_nBid_LTP_3_PercentChange = ((m_nBid2 - m_nLTP3) / m_nBid2) * 100;
            m_nLTP_Bid_3_Change = m_nLTP3 - m_nBid2;
            m_nLTP_Bid_3_PercentChange = ((m_nLTP3 - m_nBid2) / m_nLTP3) * 100;
          }
          if (m_nAsk2 > 0 && m_nLTP3 > 0)
          {
            m_nAsk_LTP_3_Change = m_nAsk2 - m_nLTP3;
            m_nAsk_LTP_3_PercentChange = ((m_nAsk2 - m_nLTP3) / m_nAsk2) * 100;
            m_nLTP_Ask_3_Change = m_nLTP3 - m_nAsk2;
            m_nLTP_Ask_3_PercentChange = ((m_nLTP3 - m_nAsk2) / m_nLTP3) * 100;
          }
          if (m_nAsk2 > 0 && m_nBid3 > 0)
          {
            m_nAsk_Bid_4_Change = m_nAsk2 - m_nBid3;
            m_nAsk_Bid_4_PercentChange = ((m_nAsk2 - m_nBid3) / m_nAsk2) * 100;
            m_nBid_Ask_4_Change = m_nBid3 - m_nAsk2;
            m_nBid_Ask_4_PercentChange = ((m_nBid3 - m_nAsk2) / m_nBid3) * 100;
          }
          if (m_nLTP2 > 0 && m_nBid3 > 0)
          {
            m_nLTP_Bid_4_Change = m_nLTP2 - m_nBid3;
            m_nLTP_Bid_4_PercentChange = ((m_nLTP2 - m_nBid3) / m_nLTP2) * 100;
            m_nBid_LTP_4_Change = m_nBid3 - m_nLTP2;
            m_nBid_LTP_4_PercentChange = ((m_nBid3 - m_nLTP2) / m_nBid3) * 100;
          }
          if (m_nLTP2 > 0 && m_nAsk3 > 0)
          {
            m_nLTP_Ask_4_Change = m_nLTP2 - m_nAsk3;
            m_nLTP_Ask_4_PercentChange = ((m_nLTP2 - m_nAsk3) / m_nLTP2) * 100;
            m_nAsk_LTP_4_Change = m_nAsk3 - m_nLTP2;
            m_nAsk_LTP_4_PercentChange = ((m_nAsk3 - m_nLTP2) / m_nAsk3) * 100;
          }
          if (m_nLTP2 > 0 && m_nLTP3 > 0)
          {
            m_nLTP_LTP_3_Change = m_nLTP2 - m_nLTP3;
            m_nLTP_LTP_3_PercentChange = ((m_nLTP2 - m_nLTP3) / m_nLTP2) * 100;
            m_nLTP_LTP_4_Change = m_nLTP3 - m_nLTP2;
            m_nLTP_LTP_4_PercentChange = ((m_nLTP3 - m_nLTP2) / m_nLTP3) * 100;
          }
        }
      }
    }
    /// <summary>
    /// Compares two MCX touchlines, 1M in slot 2 and 2M in slot 3, and fills sets 3 and 4 in both
    /// directions. Slot 1 is never written here. Everything, including copying the quotes, happens
    /// only when the first segment is MCX FAO with the FUTIDX instrument. Otherwise the call leaves
    /// the object untouched.
    /// </summary>
    public void CopyFrom(CTickerPlantMCXTouchline f_objLorvaDexMCXFAOTouchline1M, CTickerPlantMCXTouchline f_objLorvaDexMCXFAOTouchline2M, int f_nFirstSegment, int f_nFirstInstrument)
    {
      // Any exception is caught and discarded. Fields assigned before the failing statement keep
      // their new values and the rest keep their old ones, with nothing reported to the caller.
      try
      {
        // Both parts of the test must hold. An MCX pair with any other segment or instrument value
        // skips the whole method body.
        if (f_nFirstSegment == (int)ENTickerPlantSegments.ACRONYMMCXFAO && f_nFirstInstrument == (int)ENInstrumentType.INSTRUMENTTYPEFUTIDX)
        {
          if (f_objLorvaDexMCXFAOTouchline1M != null)
          {
            // The header is taken only from 1M. The 2M block below does not touch it, so a call
            // with only 2M keeps the header from an earlier call.
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXFAOTouchline1M.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objLorvaDexMCXFAOTouchline1M.m_nFTCode;
            m_nIdentifierOfTheUnderlying = f_objLorvaDexMCXFAOTouchline1M.m_nIdentifierOfTheUnderlying;
            // MCX descriptions are copied as 21 bytes, leaving the rest of the 101-byte buffer as
            // it was.
            Buffer.BlockCopy(f_objLorvaDexMCXFAOTouchline1M.m_btFTDescription, 0, m_btFTDescription, 0, 21);
            m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
            // Reads element 0 of the best bid and best ask arrays. An empty array throws here and
            // is swallowed by the catch.
            m_nBid2 = Math.Round(f_objLorvaDexMCXFAOTouchline1M.m_objTickerPlantMCXBestBid[0].m_nBestBidRate / 100.0, 2);
            m_nAsk2 = Math.Round(f_objLorvaDexMCXFAOTouchline1M.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate / 100.0, 2);
            m_nLTP2 = Math.Round(f_objLorvaDexMCXFAOTouchline1M.m_objTickerPlantMCXOHLC.m_nMCXCloseRate / 100.0, 2);
            m_nVol2 = f_objLorvaDexMCXFAOTouchline1M.m_nMCXTotalVolumeTraded;
            // 1M open interest goes to the first open-interest slot even though its prices go to
            // slot 2.
            m_nOpenInterest1 = f_objLorvaDexMCXFAOTouchline1M.m_nMCXOpenInterest;
          }
          if (f_objLorvaDexMCXFAOTouchline2M != null)
          {
            // Overwrites code, underlying identifier and description from 1M, so these end up
            // describing 2M when both are present.
            m_nFTCode = f_objLorvaDexMCXFAOTouchline2M.m_nFTCode;
            m_nIdentifierOfTheUnderlying = f_objLorvaDexMCXFAOTouchline2M.m_nIdentifierOfTheUnderlying;
            Buffer.BlockCopy(f_objLorvaDexMCXFAOTouchline2M.m_btFTDescription, 0, m_btFTDescription, 0, 21);
            m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
            m_nBid3 = Math.Round(f_objLorvaDexMCXFAOTouchline2M.m_objTickerPlantMCXBestBid[0].m_nBestBidRate / 100.0, 2);
            m_nAsk3 = Math.Round(f_objLorvaDexMCXFAOTouchline2M.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate / 100.0, 2);
            m_nLTP3 = Math.Round(f_objLorvaDexMCXFAOTouchline2M.m_objTickerPlantMCXOHLC.m_nMCXCloseRate / 100.0, 2);
            m_nVol3 = f_objLorvaDexMCXFAOTouchline2M.m_nMCXTotalVolumeTraded;
            m_nOpenInterest2 = f_objLorvaDexMCXFAOTouchline2M.m_nMCXOpenInterest;
          }
          // The same paired-direction layout as the FAO inter-month blocks, with MCX 1M as slot 2
          // and 2M as slot 3.
          if (f_objLorvaDexMCXFAOTouchline1M != null && f_objLorvaDexMCXFAOTouchline2M != null)
          {
            if (m_nBid2 > 0 && m_nAsk3 > 0)
            {
              m_nBid_Ask_3_Change = m_nBid2 - m_nAsk3;
              m_nBid_Ask_3_PercentChange = ((m_nBid2 - m_nAsk3) / m_nBid2) * 100;
              m_nAsk_Bid_3_Change = m_nAsk3 - m_nBid2;
              m_nAsk_Bid_3_PercentChange = ((m_nAsk3 - m_nBid2) / m_nAsk3) * 100;
            }
            if (m_nBid2 > 0 && m_nLTP3 > 0)
            {
              m_nBid_LTP_3_Change = m_nBid2 - m_nLTP3;
              m_nBid_LTP_3_PercentChange = ((m_nBid2 - m_nLTP3) / m_nBid2) * 100;
              m_nLTP_Bid_3_Change = m_nLTP3 - m_nBid2;
              m_nLTP_Bid_3_PercentChange = ((m_nLTP3 - m_nBid2) / m_nLTP3) * 100;
            }
            if (m_nAsk2 > 0 && m_nLTP3 > 0)
            {
              m_nAsk_LTP_3_Change = m_nAsk2 - m_nLTP3;
              m_nAsk_LTP_3_PercentChange = ((m_nAsk2 - m_nLTP3) / m_nAsk2) * 100;
              m_nLTP_Ask_3_Change = m_nLTP3 - m_nAsk2;
              m_nLTP_Ask_3_PercentChange = ((m_nLTP3 - m_nAsk2) / m_nLTP3) * 100;
            }
            if (m_nAsk2 > 0 && m_nBid3 > 0)
            {
              m_nAsk_Bid_4_Change = m_nAsk2 - m_nBid3;
              m_nAsk_Bid_4_PercentChange = ((m_nAsk2 - m_nBid3) / m_nAsk2) * 100;
              m_nBid_Ask_4_Change = m_nBid3 - m_nAsk2;
              m_nBid_Ask_4_PercentChange = ((m_nBid3 - m_nAsk2) / m_nBid3) * 100;
            }
            if (m_nLTP2 > 0 && m_nBid3 > 0)
            {
              m_nLTP_Bid_4_Change = m_nLTP2 - m_nBid3;
              m_nLTP_Bid_4_PercentChange = ((m_nLTP2 - m_nBid3) / m_nLTP2) * 100;
              m_nBid_LTP_4_Change = m_nBid3 - m_nLTP2;
              m_nBid_LTP_4_PercentChange = ((m_nBid3 - m_nLTP2) / m_nBid3) * 100;
            }
            if (m_nLTP2 > 0 && m_nAsk3 > 0)
            {
              m_nLTP_Ask_4_Change = m_nLTP2 - m_nAsk3;
              m_nLTP_Ask_4_PercentChange = ((m_nLTP2 - m_nAsk3) / m_nLTP2) * 100;
              m_nAsk_LTP_4_Change = m_nAsk3 - m_nLTP2;
              m_nAsk_LTP_4_PercentChange = ((m_nAsk3 - m_nLTP2) / m_nAsk3) * 100;
            }
            if (m_nLTP2 > 0 && m_nLTP3 > 0)
            {
              m_nLTP_LTP_3_Change = m_nLTP2 - m_nLTP3;
              m_nLTP_LTP_3_PercentChange = ((m_nLTP2 - m_nLTP3) / m_nLTP2) * 100;
              m_nLTP_LTP_4_Change = m_nLTP3 - m_nLTP2;
              m_nLTP_LTP_4_PercentChange = ((m_nLTP3 - m_nLTP2) / m_nLTP3) * 100;
            }
          }
        }
      }
      catch (Exception) { }
    }
    /// <summary>
    /// NCDEX version of the two-month comparison: 1M in slot 2, 2M in slot 3, sets 3 and 4 in both
    /// directions. Nothing is written unless the first segment is NCDEX FAO with FUTIDX. Unlike the
    /// MCX version there is no try/catch, so exceptions reach the caller.
    /// </summary>
    public void CopyFrom(CTickerPlantNCDEXFAOTouchline f_objLorvaDexNCDEXFAOTouchline1M, CTickerPlantNCDEXFAOTouchline f_objLorvaDexNCDEXFAOTouchline2M, int f_nFirstSegment, int f_nFirstInstrument)
    {
      // With any other segment or instrument, the call returns without changing any field.
      if (f_nFirstSegment == (int)ENTickerPlantSegments.ACRONYMNCDEXFAO && f_nFirstInstrument == (int)ENInstrumentType.INSTRUMENTTYPEFUTIDX)
      {
        if (f_objLorvaDexNCDEXFAOTouchline1M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCDEXFAOTouchline1M.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNCDEXFAOTouchline1M.m_nFTCode;
          // NCDEX descriptions are copied as 11 bytes into the larger buffer.
          Buffer.BlockCopy(f_objLorvaDexNCDEXFAOTouchline1M.m_btFTDescription, 0, m_btFTDescription, 0, 11);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          // Best buy and sell come from a single sub-object here, not from an array as in MCX.
          m_nBid2 = Math.Round(f_objLorvaDexNCDEXFAOTouchline1M.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk2 = Math.Round(f_objLorvaDexNCDEXFAOTouchline1M.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP2 = Math.Round(f_objLorvaDexNCDEXFAOTouchline1M.m_objTickerPlantNCDEXOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol2 = f_objLorvaDexNCDEXFAOTouchline1M.m_nTotalTradedQty;
        }
        if (f_objLorvaDexNCDEXFAOTouchline2M != null)
        { 
          // The 2M block does not copy the header, so the header always comes from 1M or from an
          // earlier call.
          m_nFTCode = f_objLorvaDexNCDEXFAOTouchline2M.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexNCDEXFAOTouchline2M.m_btFTDescription, 0, m_btFTDescription, 0, 11);
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid3 = Math.Round(f_objLorvaDexNCDEXFAOTouchline2M.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk3 = Math.Round(f_objLorvaDexNCDEXFAOTouchline2M.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP3 = Math.Round(f_objLorvaDexNCDEXFAOTouchline2M.m_objTickerPlantNCDEXOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol3 = f_objLorvaDexNCDEXFAOTouchline2M.m_nTotalTradedQty;
        }
        // Inter-month spreads, the same formulas as the MCX overload, guarded against zero prices.
        if (f_objLorvaDexNCDEXFAOTouchline1M != null && f_objLorvaDexNCDEXFAOTouchline2M != null)
        {
          if (m_nBid2 > 0 && m_nAsk3 > 0)
          {
            m_nBid_Ask_3_Change = m_nBid2 - m_nAsk3;
            m_nBid_Ask_3_PercentChange = ((m_nBid2 - m_nAsk3) / m_nBid2) * 100;
            m_nAsk_Bid_3_Change = m_nAsk3 - m_nBid2;
            m_nAsk_Bid_3_PercentChange = ((m_nAsk3 - m_nBid2) / m_nAsk3) * 100;
          }
          if (m_nBid2 > 0 && m_nLTP3 > 0)
          {
            m_nBid_LTP_3_Change = m_nBid2 - m_nLTP3;
            m_nBid_LTP_3_PercentChange = ((m_nBid2 - m_nLTP3) / m_nBid2) * 100;
            m_nLTP_Bid_3_Change = m_nLTP3 - m_nBid2;
            m_nLTP_Bid_3_PercentChange = ((m_nLTP3 - m_nBid2) / m_nLTP3) * 100;
          }
          if (m_nAsk2 > 0 && m_nLTP3 > 0)
          {
            m_nAsk_LTP_3_Change = m_nAsk2 - m_nLTP3;
            m_nAsk_LTP_3_PercentChange = ((m_nAsk2 - m_nLTP3) / m_nAsk2) * 100;
            m_nLTP_Ask_3_Change = m_nLTP3 - m_nAsk2;
            m_nLTP_Ask_3_PercentChange = ((m_nLTP3 - m_nAsk2) / m_nLTP3) * 100;
          }
          if (m_nAsk2 > 0 && m_nBid3 > 0)
          {
            m_nAsk_Bid_4_Change = m_nAsk2 - m_nBid3;
            m_nAsk_Bid_4_PercentChange = ((m_nAsk2 - m_nBid3) / m_nAsk2) * 100;
            m_nBid_Ask_4_Change = m_nBid3 - m_nAsk2;
            m_nBid_Ask_4_PercentChange = ((m_nBid3 - m_nAsk2) / m_nBid3) * 100;
          }
          if (m_nLTP2 > 0 && m_nBid3 > 0)
          {
            m_nLTP_Bid_4_Change = m_nLTP2 - m_nBid3;
            m_nLTP_Bid_4_PercentChange = ((m_nLTP2 - m_nBid3) / m_nLTP2) * 100;
            m_nBid_LTP_4_Change = m_nBid3 - m_nLTP2;
            m_nBid_LTP_4_PercentChange = ((m_nBid3 - m_nLTP2) / m_nBid3) * 100;
          }
          if (m_nLTP2 > 0 && m_nAsk3 > 0)
          {
            m_nLTP_Ask_4_Change = m_nLTP2 - m_nAsk3;
            m_nLTP_Ask_4_PercentChange = ((m_nLTP2 - m_nAsk3) / m_nLTP2) * 100;
            m_nAsk_LTP_4_Change = m_nAsk3 - m_nLTP2;
            m_nAsk_LTP_4_PercentChange = ((m_nAsk3 - m_nLTP2) / m_nAsk3) * 100;
          }
          if (m_nLTP2 > 0 && m_nLTP3 > 0)
          {
            m_nLTP_LTP_3_Change = m_nLTP2 - m_nLTP3;
            m_nLTP_LTP_3_PercentChange = ((m_nLTP2 - m_nLTP3) / m_nLTP2) * 100;
            m_nLTP_LTP_4_Change = m_nLTP3 - m_nLTP2;
            m_nLTP_LTP_4_PercentChange = ((m_nLTP3 - m_nLTP2) / m_nLTP3) * 100;
          }
        }
      }
    }
    /// <summary>
    /// Compares MCX and NCDEX across two months each. The slots are fixed as MCX 1M = 1, MCX 2M =
    /// 2, NCDEX 1M = 3 and NCDEX 2M = 4, and quotes are copied whatever the first segment is. The
    /// first-segment test then chooses the change sets. MCX first fills sets 1 to 4 as MCX minus
    /// NCDEX. NCDEX first fills sets 5 to 8 as NCDEX minus MCX. Any other value leaves all spreads
    /// as they were.
    /// </summary>
    public void CopyFrom(CTickerPlantMCXTouchline f_objLorvaDexMCXFAOTouchline1M, CTickerPlantMCXTouchline f_objLorvaDexMCXFAOTouchline2M,
                         CTickerPlantNCDEXFAOTouchline f_objLorvaDexNCDEXFAOTouchline1M, CTickerPlantNCDEXFAOTouchline f_objLorvaDexNCDEXFAOTouchline2M, 
                         int f_nFirstSegment, int f_nFirstInstrument)
    {
      // Exceptions are caught and dropped, as in the MCX-only overload, so a failure partway
      // leaves a partial update.
      try
      {
        // Header and description come from the first non-null source in the order MCX 1M, MCX 2M,
        // NCDEX 1M, NCDEX 2M. MCX copies 21 description bytes and NCDEX copies 11.
        if (f_objLorvaDexMCXFAOTouchline1M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXFAOTouchline1M.m_objTickerPlantMsgHeader);
          Buffer.BlockCopy(f_objLorvaDexMCXFAOTouchline1M.m_btFTDescription, 0, m_btFTDescription, 0, 21);
        }
        else if (f_objLorvaDexMCXFAOTouchline2M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXFAOTouchline2M.m_objTickerPlantMsgHeader);
          Buffer.BlockCopy(f_objLorvaDexMCXFAOTouchline2M.m_btFTDescription, 0, m_btFTDescription, 0, 21);
        }
        else if (f_objLorvaDexNCDEXFAOTouchline1M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCDEXFAOTouchline1M.m_objTickerPlantMsgHeader);
          Buffer.BlockCopy(f_objLorvaDexNCDEXFAOTouchline1M.m_btFTDescription, 0, m_btFTDescription, 0, 11);
        }
        else if (f_objLorvaDexNCDEXFAOTouchline2M != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCDEXFAOTouchline2M.m_objTickerPlantMsgHeader);
          Buffer.BlockCopy(f_objLorvaDexNCDEXFAOTouchline2M.m_btFTDescription, 0, m_btFTDescription, 0, 11);
        }


        // From here each present source writes its own slot. Code and message type are overwritten
        // in block order, so the last non-null source supplies m_nFTCode.
        if (f_objLorvaDexMCXFAOTouchline1M != null)
        {
          // The underlying identifier comes only from the MCX legs, so it stays from an earlier
          // call when both MCX arguments are null.
          m_nFTCode = f_objLorvaDexMCXFAOTouchline1M.m_nFTCode;
          m_nIdentifierOfTheUnderlying = f_objLorvaDexMCXFAOTouchline1M.m_nIdentifierOfTheUnderlying;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid1 = Math.Round(f_objLorvaDexMCXFAOTouchline1M.m_objTickerPlantMCXBestBid[0].m_nBestBidRate / 100.0, 2);
          m_nAsk1 = Math.Round(f_objLorvaDexMCXFAOTouchline1M.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate / 100.0, 2);
          m_nLTP1 = Math.Round(f_objLorvaDexMCXFAOTouchline1M.m_objTickerPlantMCXOHLC.m_nMCXCloseRate / 100.0, 2);
          m_nVol1 = f_objLorvaDexMCXFAOTouchline1M.m_nMCXTotalVolumeTraded;
          m_nOpenInterest1 = f_objLorvaDexMCXFAOTouchline1M.m_nMCXOpenInterest;
        }
        // MCX 2M fills slot 2 and open-interest slot 2.
        if (f_objLorvaDexMCXFAOTouchline2M != null)
        {
          m_nFTCode = f_objLorvaDexMCXFAOTouchline2M.m_nFTCode;
          m_nIdentifierOfTheUnderlying = f_objLorvaDexMCXFAOTouchline2M.m_nIdentifierOfTheUnderlying;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid2 = Math.Round(f_objLorvaDexMCXFAOTouchline2M.m_objTickerPlantMCXBestBid[0].m_nBestBidRate / 100.0, 2);
          m_nAsk2 = Math.Round(f_objLorvaDexMCXFAOTouchline2M.m_objTickerPlantMCXBestAsk[0].m_nBestAskRate / 100.0, 2);
          m_nLTP2 = Math.Round(f_objLorvaDexMCXFAOTouchline2M.m_objTickerPlantMCXOHLC.m_nMCXCloseRate / 100.0, 2);
          m_nVol2 = f_objLorvaDexMCXFAOTouchline2M.m_nMCXTotalVolumeTraded;
          m_nOpenInterest2 = f_objLorvaDexMCXFAOTouchline2M.m_nMCXOpenInterest;
        }
        // NCDEX 1M fills slot 3. The NCDEX legs carry no open interest or underlying identifier
        // here.
        if (f_objLorvaDexNCDEXFAOTouchline1M != null)
        {
          m_nFTCode = f_objLorvaDexNCDEXFAOTouchline1M.m_nFTCode;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid3 = Math.Round(f_objLorvaDexNCDEXFAOTouchline1M.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk3 = Math.Round(f_objLorvaDexNCDEXFAOTouchline1M.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP3 = Math.Round(f_objLorvaDexNCDEXFAOTouchline1M.m_objTickerPlantNCDEXOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol3 = f_objLorvaDexNCDEXFAOTouchline1M.m_nTotalTradedQty;
        }
        // NCDEX 2M fills slot 4, the only place in this class where slot 4 is written.
        if (f_objLorvaDexNCDEXFAOTouchline2M != null)
        {
          m_nFTCode = f_objLorvaDexNCDEXFAOTouchline2M.m_nFTCode;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid4 = Math.Round(f_objLorvaDexNCDEXFAOTouchline2M.m_objTickerPlantNCDEXBestBuySell.m_nBestBuyOrderPrice / 100.0, 2);
          m_nAsk4 = Math.Round(f_objLorvaDexNCDEXFAOTouchline2M.m_objTickerPlantNCDEXBestBuySell.m_nBestSellOrderPrice / 100.0, 2);
          m_nLTP4 = Math.Round(f_objLorvaDexNCDEXFAOTouchline2M.m_objTickerPlantNCDEXOHLC.m_nClosingPrice / 100.0, 2);
          m_nVol4 = f_objLorvaDexNCDEXFAOTouchline2M.m_nTotalTradedQty;
        }
        // MCX first: each of sets 1 to 4 is an MCX month minus an NCDEX month, divided by the MCX
        // price.
        if (f_nFirstSegment == (int)ENTickerPlantSegments.ACRONYMMCXFAO && f_nFirstInstrument == (int)ENInstrumentType.INSTRUMENTTYPEFUTIDX)
        {
          // Set 1: MCX 1M (slot 1) against NCDEX 1M (slot 3).
          if (f_objLorvaDexMCXFAOTouchline1M != null && f_objLorvaDexNCDEXFAOTouchline1M != null)
          {
            if (m_nBid1 > 0 && m_nAsk3 > 0)
            {
              m_nBid_Ask_1_Change = m_nBid1 - m_nAsk3;
              m_nBid_Ask_1_PercentChange = ((m_nBid1 - m_nAsk3) / m_nBid1) * 100;
            }
            if (m_nBid1 > 0 && m_nLTP3 > 0)
            {
              m_nBid_LTP_1_Change = m_nBid1 - m_nLTP3;
              m_nBid_LTP_1_PercentChange = ((m_nBid1 - m_nLTP3) / m_nBid1) * 100;
            }
            if (m_nAsk1 > 0 && m_nLTP3 > 0)
            {
              m_nAsk_LTP_1_Change = m_nAsk1 - m_nLTP3;
              m_nAsk_LTP_1_PercentChange = ((m_nAsk1 - m_nLTP3) / m_nAsk1) * 100;
            }
            if (m_nAsk1 > 0 && m_nBid3 > 0)
            {
              m_nAsk_Bid_1_Change = m_nAsk1 - m_nBid3;
              m_nAsk_Bid_1_PercentChange = ((m_nAsk1 - m_nBid3) / m_nAsk1) * 100;
            }
            if (m_nLTP1 > 0 && m_nBid3 > 0)
            {
              m_nLTP_Bid_1_Change = m_nLTP1 - m_nBid3;
              m_nLTP_Bid_1_PercentChange = ((m_nLTP1 - m_nBid3) / m_nLTP1) * 100;
            }
            if (m_nLTP1 > 0 && m_nAsk3 > 0)
            {
              m_nLTP_Ask_1_Change = m_nLTP1 - m_nAsk3;
              m_nLTP_Ask_1_PercentChange = ((m_nLTP1 - m_nAsk3) / m_nLTP1) * 100;
            }
            if (m_nLTP1 > 0 && m_nLTP3 > 0)
            {
              m_nLTP_LTP_1_Change = m_nLTP1 - m_nLTP3;
              m_nLTP_LTP_1_PercentChange = ((m_nLTP1 - m_nLTP3) / m_nLTP1) * 100;
            }
          }
          // Set 2: MCX 2M (slot 2) against NCDEX 1M (slot 3).
          if (f_objLorvaDexMCXFAOTouchline2M != null && f_objLorvaDexNCDEXFAOTouchline1M != null)
          {
            if (m_nBid2 > 0 && m_nAsk3 > 0)
            {
              m_nBid_Ask_2_Change = m_nBid2 - m_nAsk3;
              m_nBid_Ask_2_PercentChange = ((m_nBid2 - m_nAsk3) / m_nBid2) * 100;
            }
            if (m_nBid2 > 0 && m_nLTP3 > 0)
            {
              m_nBid_LTP_2_Change = m_nBid2 - m_nLTP3;
              m_nBid_LTP_2_PercentChange = ((m_nBid2 - m_nLTP3) / m_nBid2) * 100;
            }
            if (m_nAsk2 > 0 && m_nLTP3 > 0)
            {
              m_nAsk_LTP_2_Change = m_nAsk2 - m_nLTP3;
              m_nAsk_LTP_2_PercentChange = ((m_nAsk2 - m_nLTP3) / m_nAsk2) * 100;
            }
            if (m_nAsk2 > 0 && m_nBid3 > 0)
            {
              m_nAsk_Bid_2_Change = m_nAsk2 - m_nBid3;
              m_nAsk_Bid_2_PercentChange = ((m_nAsk2 - m_nBid3) / m_nAsk2) * 100;
            }
            if (m_nLTP2 > 0 && m_nBid3 > 0)
            {
              m_nLTP_Bid_2_Change = m_nLTP2 - m_nBid3;
              m_nLTP_Bid_2_PercentChange = ((m_nLTP2 - m_nBid3) / m_nLTP2) * 100;
            }
            if (m_nLTP2 > 0 && m_nAsk3 > 0)
            {
              m_nLTP_Ask_2_Change = m_nLTP2 - m_nAsk3;
              m_nLTP_Ask_2_PercentChange = ((m_nLTP2 - m_nAsk3) / m_nLTP2) * 100;
            }
            if (m_nLTP2 > 0 && m_nLTP3 > 0)
            {
              m_nLTP_LTP_2_Change = m_nLTP2 - m_nLTP3;
              m_nLTP_LTP_2_PercentChange = ((m_nLTP2 - m_nLTP3) / m_nLTP2) * 100;
            }
          }
          // Set 3: MCX 1M (slot 1) against NCDEX 2M (slot 4).
          if (f_objLorvaDexMCXFAOTouchline1M != null && f_objLorvaDexNCDEXFAOTouchline2M != null)
          {
            if (m_nBid1 > 0 && m_nAsk4 > 0)
            {
              m_nBid_Ask_3_Change = m_nBid1 - m_nAsk4;
              m_nBid_Ask_3_PercentChange = ((m_nBid1 - m_nAsk4) / m_nBid1) * 100;
            }
            if (m_nBid1 > 0 && m_nLTP4 > 0)
            {
              m_nBid_LTP_3_Change = m_nBid1 - m_nLTP4;
              m_nBid_LTP_3_PercentChange = ((m_nBid1 - m_nLTP4) / m_nBid1) * 100;
            }
            if (m_nAsk1 > 0 && m_nLTP4 > 0)
            {
              m_nAsk_LTP_3_Change = m_nAsk1 - m_nLTP4;
              m_nAsk_LTP_3_PercentChange = ((m_nAsk1 - m_nLTP4) / m_nAsk1) * 100;
            }
            if (m_nAsk1 > 0 && m_nBid4 > 0)
            {
              m_nAsk_Bid_3_Change = m_nAsk1 - m_nBid4;
              m_nAsk_Bid_3_PercentChange = ((m_nAsk1 - m_nBid4) / m_nAsk1) * 100;
            }
            if (m_nLTP1 > 0 && m_nBid4 > 0)
            {
              m_nLTP_Bid_3_Change = m_nLTP1 - m_nBid4;
              m_nLTP_Bid_3_PercentChange = ((m_nLTP1 - m_nBid4) / m_nLTP1) * 100;
            }
            if (m_nLTP1 > 0 && m_nAsk4 > 0)
            {
              m_nLTP_Ask_3_Change = m_nLTP1 - m_nAsk4;
              m_nLTP_Ask_3_PercentChange = ((m_nLTP1 - m_nAsk4) / m_nLTP1) * 100;
            }
            if (m_nLTP1 > 0 && m_nLTP4 > 0)
            {
              m_nLTP_LTP_3_Change = m_nLTP1 - m_nLTP4;
              m_nLTP_LTP_3_PercentChange = ((m_nLTP1 - m_nLTP4) / m_nLTP1) * 100;
            }
          }
          // Set 4: MCX 2M (slot 2) against NCDEX 2M (slot 4).
          if (f_objLorvaDexMCXFAOTouchline2M != null && f_objLorvaDexNCDEXFAOTouchline2M != null)
          {
            if (m_nBid2 > 0 && m_nAsk4 > 0)
            {
              m_nBid_Ask_4_Change = m_nBid2 - m_nAsk4;
              m_nBid_Ask_4_PercentChange = ((m_nBid2 - m_nAsk4) / m_nBid2) * 100;
            }
            if (m_nBid2 > 0 && m_nLTP4 > 0)
            {
              m_nBid_LTP_4_Change = m_nBid2 - m_nLTP4;
              m_nBid_LTP_4_PercentChange = ((m_nBid2 - m_nLTP4) / m_nBid2) * 100;
            }
            if (m_nAsk2 > 0 && m_nLTP4 > 0)
            {
              m_nAsk_LTP_4_Change = m_nAsk2 - m_nLTP4;
              m_nAsk_LTP_4_PercentChange = ((m_nAsk2 - m_nLTP4) / m_nAsk2) * 100;
            }
            if (m_nAsk2 > 0 && m_nBid4 > 0)
            {
              m_nAsk_Bid_4_Change = m_nAsk2 - m_nBid4;
              m_nAsk_Bid_4_PercentChange = ((m_nAsk2 - m_nBid4) / m_nAsk2) * 100;
            }
            if (m_nLTP2 > 0 && m_nBid4 > 0)
            {
              m_nLTP_Bid_4_Change = m_nLTP2 - m_nBid4;
              m_nLTP_Bid_4_PercentChange = ((m_nLTP2 - m_nBid4) / m_nLTP2) * 100;
            }
            if (m_nLTP2 > 0 && m_nAsk4 > 0)
            {
              m_nLTP_Ask_4_Change = m_nLTP2 - m_nAsk4;
              m_nLTP_Ask_4_PercentChange = ((m_nLTP2 - m_nAsk4) / m_nLTP2) * 100;
            }
            if (m_nLTP2 > 0 && m_nLTP4 > 0)
            {
              m_nLTP_LTP_4_Change = m_nLTP2 - m_nLTP4;
              m_nLTP_LTP_4_PercentChange = ((m_nLTP2 - m_nLTP4) / m_nLTP2) * 100;
            }
          }
        }
        // NCDEX first: the same four pairings go into sets 5 to 8 with NCDEX as minuend and
        // divisor. The field name reads from the NCDEX side, so Ask_Bid_5 is NCDEX ask minus MCX
        // bid.
        if (f_nFirstSegment == (int)ENTickerPlantSegments.ACRONYMNCDEXFAO && f_nFirstInstrument == (int)ENInstrumentType.INSTRUMENTTYPEFUTIDX)
        {
          if (f_objLorvaDexMCXFAOTouchline1M != null && f_objLorvaDexNCDEXFAOTouchline1M != null)
          {
            // The guard lists the MCX price first, but it checks the same two operands, so the
            // NCDEX divisor is still above zero. Example: Bid1 = 5000 and Ask3 = 5010 give
            // Ask_Bid_5 = 10 and 10 / 5010 * 100, about 0.20 percent.
            if (m_nBid1 > 0 && m_nAsk3 > 0)
            {
              m_nAsk_Bid_5_Change = m_nAsk3 - m_nBid1;
              m_nAsk_Bid_5_PercentChange = ((m_nAsk3 - m_nBid1) / m_nAsk3) * 100;
            }
            if (m_nBid1 > 0 && m_nLTP3 > 0)
            {
              m_nLTP_Bid_5_Change = m_nLTP3 - m_nBid1;
              m_nLTP_Bid_5_PercentChange = ((m_nLTP3 - m_nBid1) / m_nLTP3) * 100;
            }
            if (m_nAsk1 > 0 && m_nLTP3 > 0)
            {
              m_nLTP_Ask_5_Change = m_nLTP3 - m_nAsk1;
              m_nLTP_Ask_5_PercentChange = ((m_nLTP3 - m_nAsk1) / m_nLTP3) * 100;
            }
            if (m_nAsk1 > 0 && m_nBid3 > 0)
            {
              m_nBid_Ask_5_Change = m_nBid3 - m_nAsk1;
              m_nBid_Ask_5_PercentChange = ((m_nBid3 - m_nAsk1) / m_nBid3) * 100;
            }
            if (m_nLTP1 > 0 && m_nBid3 > 0)
            {
              m_nBid_LTP_5_Change = m_nBid3 - m_nLTP1;
              m_nBid_LTP_5_PercentChange = ((m_nBid3 - m_nLTP1) / m_nBid3) * 100;
            }
            if (m_nLTP1 > 0 && m_nAsk3 > 0)
            {
              m_nAsk_LTP_5_Change = m_nAsk3 - m_nLTP1;
              m_nAsk_LTP_5_PercentChange = ((m_nAsk3 - m_nLTP1) / m_nAsk3) * 100;
            }
            if (m_nLTP1 > 0 && m_nLTP3 > 0)
            {
              m_nLTP_LTP_5_Change = m_nLTP3 - m_nLTP1;
              m_nLTP_LTP_5_PercentChange = ((m_nLTP3 - m_nLTP1) / m_nLTP3) * 100;
            }
          }
          // Set 6: NCDEX 1M (slot 3) minus MCX 2M (slot 2).
          if (f_objLorvaDexMCXFAOTouchline2M != null && f_objLorvaDexNCDEXFAOTouchline1M != null)
          {
            if (m_nBid2 > 0 && m_nAsk3 > 0)
            {
              m_nAsk_Bid_6_Change = m_nAsk3 - m_nBid2;
              m_nAsk_Bid_6_PercentChange = ((m_nAsk3 - m_nBid2) / m_nAsk3) * 100;
            }
            if (m_nBid2 > 0 && m_nLTP3 > 0)
            {
              m_nLTP_Bid_6_Change = m_nLTP3 - m_nBid2;
              m_nLTP_Bid_6_PercentChange = ((m_nLTP3 - m_nBid2) / m_nLTP3) * 100;
            }
            if (m_nAsk2 > 0 && m_nLTP3 > 0)
            {
              m_nLTP_Ask_6_Change = m_nLTP3 - m_nAsk2;
              m_nLTP_Ask_6_PercentChange = ((m_nLTP3 - m_nAsk2) / m_nLTP3) * 100;
            }
            if (m_nAsk2 > 0 && m_nBid3 > 0)
            {
              m_nBid_Ask_6_Change = m_nBid3 - m_nAsk2;
              m_nBid_Ask_6_PercentChange = ((m_nBid3 - m_nAsk2) / m_nBid3) * 100;
            }
            if (m_nLTP2 > 0 && m_nBid3 > 0)
            {
              m_nBid_LTP_6_Change = m_nBid3 - m_nLTP2;
              m_nBid_LTP_6_PercentChange = ((m_nBid3 - m_nLTP2) / m_nBid3) * 100;
            }
            if (m_nLTP2 > 0 && m_nAsk3 > 0)
            {
              m_nAsk_LTP_6_Change = m_nAsk3 - m_nLTP2;
              m_nAsk_LTP_6_PercentChange = ((m_nAsk3 - m_nLTP2) / m_nAsk3) * 100;
            }
            if (m_nLTP2 > 0 && m_nLTP3 > 0)
            {
              m_nLTP_LTP_6_Change = m_nLTP3 - m_nLTP2;
              m_nLTP_LTP_6_PercentChange = ((m_nLTP3 - m_nLTP2) / m_nLTP3) * 100;
            }
          }
          // Set 7: NCDEX 2M (slot 4) minus MCX 1M (slot 1).
          if (f_objLorvaDexMCXFAOTouchline1M != null && f_objLorvaDexNCDEXFAOTouchline2M != null)
          {
            if (m_nBid1 > 0 && m_nAsk4 > 0)
            {
              m_nAsk_Bid_7_Change = m_nAsk4 - m_nBid1;
              m_nAsk_Bid_7_PercentChange = ((m_nAsk4 - m_nBid1) / m_nAsk4) * 100;
            }
            if (m_nBid1 > 0 && m_nLTP4 > 0)
            {
              m_nLTP_Bid_7_Change = m_nLTP4 - m_nBid1;
              m_nLTP_Bid_7_PercentChange = ((m_nLTP4 - m_nBid1) / m_nLTP4) * 100;
            }
            if (m_nAsk1 > 0 && m_nLTP4 > 0)
            {
              m_nLTP_Ask_7_Change = m_nLTP4 - m_nAsk1;
              m_nLTP_Ask_7_PercentChange = ((m_nLTP4 - m_nAsk1) / m_nLTP4) * 100;
            }
            if (m_nAsk1 > 0 && m_nBid4 > 0)
            {
              m_nBid_Ask_7_Change = m_nBid4 - m_nAsk1;
              m_nBid_Ask_7_PercentChange = ((m_nBid4 - m_nAsk1) / m_nBid4) * 100;
            }
            if (m_nLTP1 > 0 && m_nBid4 > 0)
            {
              m_nBid_LTP_7_Change = m_nBid4 - m_nLTP1;
              m_nBid_LTP_7_PercentChange = ((m_nBid4 - m_nLTP1) / m_nBid4) * 100;
            }
            if (m_nLTP1 > 0 && m_nAsk4 > 0)
            {
              m_nAsk_LTP_7_Change = m_nAsk4 - m_nLTP1;
              m_nAsk_LTP_7_PercentChange = ((m_nAsk4 - m_nLTP1) / m_nAsk4) * 100;
            }
            if (m_nLTP1 > 0 && m_nLTP4 > 0)
            {
              m_nLTP_LTP_7_Change = m_nLTP4 - m_nLTP1;
              m_nLTP_LTP_7_PercentChange = ((m_nLTP4 - m_nLTP1) / m_nLTP4) * 100;
            }
          }
          // Set 8: NCDEX 2M (slot 4) minus MCX 2M (slot 2).
          if (f_objLorvaDexMCXFAOTouchline2M != null && f_objLorvaDexNCDEXFAOTouchline2M != null)
          {
            if (m_nBid2 > 0 && m_nAsk4 > 0)
            {
              m_nAsk_Bid_8_Change = m_nAsk4 - m_nBid2;
              m_nAsk_Bid_8_PercentChange = ((m_nAsk4 - m_nBid2) / m_nAsk4) * 100;
            }
            if (m_nBid2 > 0 && m_nLTP4 > 0)
            {
              m_nLTP_Bid_8_Change = m_nLTP4 - m_nBid2;
              m_nLTP_Bid_8_PercentChange = ((m_nLTP4 - m_nBid2) / m_nLTP4) * 100;
            }
            if (m_nAsk2 > 0 && m_nLTP4 > 0)
            {
              m_nLTP_Ask_8_Change = m_nLTP4 - m_nAsk2;
              m_nLTP_Ask_8_PercentChange = ((m_nLTP4 - m_nAsk2) / m_nLTP4) * 100;
            }
            if (m_nAsk2 > 0 && m_nBid4 > 0)
            {
              m_nBid_Ask_8_Change = m_nBid4 - m_nAsk2;
              m_nBid_Ask_8_PercentChange = ((m_nBid4 - m_nAsk2) / m_nBid4) * 100;
            }
            if (m_nLTP2 > 0 && m_nBid4 > 0)
            {
              m_nBid_LTP_8_Change = m_nBid4 - m_nLTP2;
              m_nBid_LTP_8_PercentChange = ((m_nBid4 - m_nLTP2) / m_nBid4) * 100;
            }
            if (m_nLTP2 > 0 && m_nAsk4 > 0)
            {
              m_nAsk_LTP_8_Change = m_nAsk4 - m_nLTP2;
              m_nAsk_LTP_8_PercentChange = ((m_nAsk4 - m_nLTP2) / m_nAsk4) * 100;
            }
            if (m_nLTP2 > 0 && m_nLTP4 > 0)
            {
              m_nLTP_LTP_8_Change = m_nLTP4 - m_nLTP2;
              m_nLTP_LTP_8_PercentChange = ((m_nLTP4 - m_nLTP2) / m_nLTP4) * 100;
            }
          }
        }
      }
      catch (Exception) { }
    }
    /// <summary>
    /// Pairs a contributed forex touchline with an MCXSE currency touchline. The forex price is
    /// built by adding a scaled forward value to the matching spot entry looked up in the
    /// hashtable. The first-segment test decides which leg goes to slot 1. Change set 1, including
    /// bid-bid and ask-ask, is always slot 1 minus slot 2 when both legs are present.
    /// </summary>
    public void CopyFrom( CLorvaDexTPContributorsFOREXTouchline f_objLorvaDexTPContributorsFOREXTouchline,
                          CTickerPlantMCXSETouchline f_objLorvaDexMCXSETouchline, Hashtable m_objTPContributeForexSpotHash, string l_strFOREXFAOKeyInfo, 
                          int f_nFirstSegment, int f_nFirstInstrument)
    {
      // This is an OR test: forex takes slot 1 when the segment is CSTI or when the instrument is
      // OPTCUR, even if the other argument names something else.
      if (f_nFirstSegment == (int)ENTickerPlantSegments.ACRONYMCSTI || f_nFirstInstrument == (int)ENInstrumentType.INSTRUMENTTYPEOPTCUR)
      {
        if (f_objLorvaDexTPContributorsFOREXTouchline != null)
        {
          // The forex header object is also what the price condition below inspects.
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader);
          m_nFTCode = f_objLorvaDexTPContributorsFOREXTouchline.m_nFTCode;
          // Writes 41 bytes of the composite symbol into m_btFTSymbolDesc, not into the
          // description, so it needs at least 41 bytes in the source.
          Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, m_btFTSymbolDesc, 0, 41);
          
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          // Forex prices are filled only when the touchline's own header says CSTI with an
          // instrument other than FUTCUR. Otherwise slot 1 keeps its previous values.
          if (f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENTickerPlantSegments.ACRONYMCSTI &&
             f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType != (int)ENInstrumentType.INSTRUMENTTYPEFUTCUR)
          {
            // The forward value is divided by 1,000,000 and the spot by 10,000, then added and
            // rounded to 4 places. Example: 250000 and 745000 give 0.25 + 74.5 = 74.75. The
            // hashtable must hold an entry for the key; a null lookup makes the member access
            // throw NullReferenceException.
            m_nBid1 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_nBestBuyOrderPrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nBestBuyOrderPrice / 10000.0), 4);
            m_nAsk1 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_nBestSellOrderPrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nBestSellOrderPrice / 10000.0), 4);
            m_nLTP1 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice / 10000.0), 4);
            // Volume adds the forward and spot traded quantities together.
            m_nVol1 = f_objLorvaDexTPContributorsFOREXTouchline.m_nTotalTradedQty + ((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nTotalTradedQty;
          }
        }
        // MCXSE is the second leg in this branch and fills slot 2.
        if (f_objLorvaDexMCXSETouchline != null)
        {
          // The MCXSE contract expiry counts seconds from 1 January 1970.
          DateTime origin = new DateTime(1970, 01, 01);
          string l_strMCXSECODE = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btMCXSEDisplaySymbol);
          // AddSeconds(86400) gives 2 January 1970. "ddMMMyyyy" then ToUpper prints it as
          // 02JAN1970 under an English culture, because the month name follows the current
          // culture. The display text is the converted symbol, a space, and this date.
          string l_strMCXSEExpiryDate = origin.AddSeconds(f_objLorvaDexMCXSETouchline.m_nMCXSEContractExpiry).ToString("ddMMMyyyy").ToUpper();
          string m_strTPExpiryDateWithMCXSECode = l_strMCXSECODE + " " + l_strMCXSEExpiryDate;
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSETouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexMCXSETouchline.m_nFTCode;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          // Replaces the 101-byte description array with a new one exactly as long as the text.
          // ASCII encoding turns any non-ASCII character into '?'.
          m_btFTDescription = UTF8Encoding.ASCII.GetBytes(m_strTPExpiryDateWithMCXSECode);
          m_nExpiryDate = f_objLorvaDexMCXSETouchline.m_nMCXSEContractExpiry;
          // Currency rates are divided by 10,000 and kept to 4 places, so 745025 becomes 74.5025.
          m_nBid2 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidRate / 10000.0, 4);
          m_nAsk2 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskRate / 10000.0, 4);
          m_nLTP2 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate / 10000.0, 4);
          m_nVol2 = f_objLorvaDexMCXSETouchline.m_nMCXSETotalVolumeTraded;
        }
      }
      else
      {
        // Not forex-first: MCXSE takes slot 1 and forex takes slot 2.
        if (f_objLorvaDexMCXSETouchline != null)
        {
          DateTime origin = new DateTime(1970, 01, 01);
          string l_strMCXSECODE = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btMCXSEDisplaySymbol);
          string l_strMCXSEExpiryDate = origin.AddSeconds(f_objLorvaDexMCXSETouchline.m_nMCXSEContractExpiry).ToString("ddMMMyyyy").ToUpper();
          string m_strTPExpiryDateWithMCXSECode = l_strMCXSECODE + " " + l_strMCXSEExpiryDate;
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSETouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexMCXSETouchline.m_nFTCode;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_btFTDescription = UTF8Encoding.ASCII.GetBytes(m_strTPExpiryDateWithMCXSECode);
          m_nExpiryDate = f_objLorvaDexMCXSETouchline.m_nMCXSEContractExpiry;
          m_nBid1 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidRate / 10000.0, 4);
          m_nAsk1 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskRate / 10000.0, 4);
          m_nLTP1 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate / 10000.0, 4);
          m_nVol1 = f_objLorvaDexMCXSETouchline.m_nMCXSETotalVolumeTraded;
        }
        // The forex block runs last here, so the header and code end up from the forex touchline
        // when both legs are present.
        if (f_objLorvaDexTPContributorsFOREXTouchline != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader);
          m_nFTCode = f_objLorvaDexTPContributorsFOREXTouchline.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, m_btFTSymbolDesc, 0, 41);

          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          // This branch also accepts a forex touchline whose header says MCXSE with FUTCUR. Any
          // other header leaves slot 2's prices as they were.
          if ((f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENTickerPlantSegments.ACRONYMCSTI &&
             f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType != (int)ENInstrumentType.INSTRUMENTTYPEFUTCUR) ||
             (f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId == (int)ENTickerPlantSegments.ACRONYMMCXSE &&
             f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)ENInstrumentType.INSTRUMENTTYPEFUTCUR))
          {
            m_nBid2 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_nBestBuyOrderPrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nBestBuyOrderPrice / 10000.0), 4);
            m_nAsk2 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_nBestSellOrderPrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nBestSellOrderPrice / 10000.0), 4);
            m_nLTP2 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice / 10000.0), 4);
            m_nVol2 = f_objLorvaDexTPContributorsFOREXTouchline.m_nTotalTradedQty + ((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nTotalTradedQty;
          }
        }
      }
      // Both touchline arguments must be non-null. Even so, a forex leg whose prices were skipped
      // by the header test still contributes its stored slot values here.
      if (f_objLorvaDexTPContributorsFOREXTouchline != null && f_objLorvaDexMCXSETouchline != null)
      {
        if (m_nBid1 > 0 && m_nAsk2 > 0)
        {
          m_nBid_Ask_1_Change = m_nBid1 - m_nAsk2;
          m_nBid_Ask_1_PercentChange = ((m_nBid1 - m_nAsk2) / m_nBid1) * 100;
        }
        if (m_nBid1 > 0 && m_nLTP2 > 0)
        {
          m_nBid_LTP_1_Change = m_nBid1 - m_nLTP2;
          m_nBid_LTP_1_PercentChange = ((m_nBid1 - m_nLTP2) / m_nBid1) * 100;
        }
        if (m_nAsk1 > 0 && m_nBid2 > 0)
        {
          m_nAsk_Bid_1_Change = m_nAsk1 - m_nBid2;
          m_nAsk_Bid_1_PercentChange = ((m_nAsk1 - m_nBid2) / m_nAsk1) * 100;
        }
        if (m_nAsk1 > 0 && m_nLTP2 > 0)
        {
          m_nAsk_LTP_1_Change = m_nAsk1 - m_nLTP2;
          m_nAsk_LTP_1_PercentChange = ((m_nAsk1 - m_nLTP2) / m_nAsk1) * 100;
        }
        if (m_nLTP1 > 0 && m_nBid2 > 0)
        {
          m_nLTP_Bid_1_Change = m_nLTP1 - m_nBid2;
          m_nLTP_Bid_1_PercentChange = ((m_nLTP1 - m_nBid2) / m_nLTP1) * 100;
        }
        if (m_nLTP1 > 0 && m_nAsk2 > 0)
        {
          m_nLTP_Ask_1_Change = m_nLTP1 - m_nAsk2;
          m_nLTP_Ask_1_PercentChange = ((m_nLTP1 - m_nAsk2) / m_nLTP1) * 100;
        }
        if (m_nLTP1 > 0 && m_nLTP2 > 0)
        {
          m_nLTP_LTP_1_Change = m_nLTP1 - m_nLTP2;
          m_nLTP_LTP_1_PercentChange = ((m_nLTP1 - m_nLTP2) / m_nLTP1) * 100;
        }
        // Bid-bid and ask-ask spreads are filled only in the currency pairings, with the slot 1
        // price as divisor.
        if (m_nBid1 > 0 && m_nBid2 > 0)
        {
          m_nBID_BID_1_Change = m_nBid1 - m_nBid2;
          m_nBID_BID_1_PercentChange = ((m_nBid1 - m_nBid2) / m_nBid1) * 100;
        }
        if (m_nAsk1 > 0 && m_nAsk2 > 0)
        {
          m_nASK_ASK_1_Change = m_nAsk1 - m_nAsk2;
          m_nASK_ASK_1_PercentChange = ((m_nAsk1 - m_nAsk2) / m_nAsk1) * 100;
        }
      }
    }
    /// <summary>
    /// Same pattern as the MCXSE forex overload, but the exchange leg is an NCX touchline. The
    /// forex prices are computed without checking the forex header's segment or instrument. Slot 1
    /// holds forex when the segment is CSTI or the instrument is OPTCUR, and NCX otherwise.
    /// </summary>
    public void CopyFrom(CLorvaDexTPContributorsFOREXTouchline f_objLorvaDexTPContributorsFOREXTouchline,
                          CTickerPlantNCXFAOTouchline f_objLorvaDexNCXTouchline, Hashtable m_objTPContributeForexSpotHash, string l_strFOREXFAOKeyInfo, 
                          int f_nFirstSegment, int f_nFirstInstrument)
    {
      // The same OR test as the MCXSE pairing: either condition alone puts forex in slot 1.
      if (f_nFirstSegment == (int)ENTickerPlantSegments.ACRONYMCSTI || f_nFirstInstrument == (int)ENInstrumentType.INSTRUMENTTYPEOPTCUR)
      {
        if (f_objLorvaDexTPContributorsFOREXTouchline != null)
        {
          string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol);
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader);
          m_nFTCode = f_objLorvaDexTPContributorsFOREXTouchline.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, m_btFTSymbolDesc, 0, 41);
          
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          // Prices use forward / 1,000,000 plus spot / 10,000 from the hashtable entry under
          // l_strFOREXFAOKeyInfo. The entry must exist for the member access to succeed.
          m_nBid1 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_nBestBuyOrderPrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nBestBuyOrderPrice / 10000.0), 4);
          m_nAsk1 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_nBestSellOrderPrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nBestSellOrderPrice / 10000.0), 4);
          m_nLTP1 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice / 10000.0), 4);
          m_nVol1 = f_objLorvaDexTPContributorsFOREXTouchline.m_nTotalTradedQty + ((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nTotalTradedQty;
        }
        if (f_objLorvaDexNCXTouchline != null)
        {
          // The NCX expiry counts seconds from 1 January 1980, not from the 1970 origin used for
          // MCXSE. The same 86400 would print as 02JAN1980. AddSeconds throws
          // ArgumentOutOfRangeException if the result falls outside the DateTime range.
          DateTime origin = new DateTime(1980, 01, 01);
          string l_strNCX_Code = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNCXTouchline.m_btSymbol);
          string l_strNCXExpiryDate = origin.AddSeconds(f_objLorvaDexNCXTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();
          string m_strTPExpiryDateWithNCX_Code = l_strNCX_Code + " " + l_strNCXExpiryDate;
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCXTouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNCXTouchline.m_nFTCode;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          // As in the MCXSE path, the description array is replaced by the ASCII bytes of "symbol
          // date".
          m_btFTDescription = UTF8Encoding.ASCII.GetBytes(m_strTPExpiryDateWithNCX_Code);
          m_nExpiryDate = f_objLorvaDexNCXTouchline.m_nExpiryDate;
          // NCX best buy and best sell come from element 0 of separate arrays and are scaled to 4
          // decimal places.
          m_nBid2 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice / 10000.0, 4);
          m_nAsk2 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice / 10000.0, 4);
          m_nLTP2 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice / 10000.0, 4);
          m_nVol2 = f_objLorvaDexNCXTouchline.m_nTotalTradedQty;
        }
      }
      else
      {
        // NCX first: NCX takes slot 1 and its header is copied before the forex block overwrites
        // it.
        if (f_objLorvaDexNCXTouchline != null)
        {
          DateTime origin = new DateTime(1980, 01, 01);
          string l_strNCX_Code = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNCXTouchline.m_btSymbol);
          string l_strNCXExpiryDate = origin.AddSeconds(f_objLorvaDexNCXTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();
          string m_strTPExpiryDateWithNCX_Code = l_strNCX_Code + " " + l_strNCXExpiryDate;
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCXTouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNCXTouchline.m_nFTCode;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_btFTDescription = UTF8Encoding.ASCII.GetBytes(m_strTPExpiryDateWithNCX_Code);
          m_nExpiryDate = f_objLorvaDexNCXTouchline.m_nExpiryDate;
          m_nBid1 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice / 10000.0, 4);
          m_nAsk1 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice / 10000.0, 4);
          m_nLTP1 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice / 10000.0, 4);
          m_nVol1 = f_objLorvaDexNCXTouchline.m_nTotalTradedQty;
        }
        // Forex goes to slot 2 with the same forward-plus-spot formula and no header test.
        if (f_objLorvaDexTPContributorsFOREXTouchline != null)
        {
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader);
          m_nFTCode = f_objLorvaDexTPContributorsFOREXTouchline.m_nFTCode;
          Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, m_btFTSymbolDesc, 0, 41);

          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_nBid2 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_nBestBuyOrderPrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nBestBuyOrderPrice / 10000.0), 4);
          m_nAsk2 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_nBestSellOrderPrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nBestSellOrderPrice / 10000.0), 4);
          m_nLTP2 = Math.Round((f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice / 1000000.0) + (((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice / 10000.0), 4);
          m_nVol2 = f_objLorvaDexTPContributorsFOREXTouchline.m_nTotalTradedQty + ((CLorvaDexTPContributorsFOREXTouchline)m_objTPContributeForexSpotHash[l_strFOREXFAOKeyInfo]).m_nTotalTradedQty;
        }
      }
      // Change set 1 plus bid-bid and ask-ask, slot 1 minus slot 2, only when both touchlines are
      // present.
      if (f_objLorvaDexTPContributorsFOREXTouchline != null && f_objLorvaDexNCXTouchline != null)
      {
        if (m_nBid1 > 0 && m_nAsk2 > 0)
        {
          m_nBid_Ask_1_Change = m_nBid1 - m_nAsk2;
          m_nBid_Ask_1_PercentChange = ((m_nBid1 - m_nAsk2) / m_nBid1) * 100;
        }
        if (m_nBid1 > 0 && m_nLTP2 > 0)
        {
          m_nBid_LTP_1_Change = m_nBid1 - m_nLTP2;
          m_nBid_LTP_1_PercentChange = ((m_nBid1 - m_nLTP2) / m_nBid1) * 100;
        }
        if (m_nAsk1 > 0 && m_nBid2 > 0)
        {
          m_nAsk_Bid_1_Change = m_nAsk1 - m_nBid2;
          m_nAsk_Bid_1_PercentChange = ((m_nAsk1 - m_nBid2) / m_nAsk1) * 100;
        }
        if (m_nAsk1 > 0 && m_nLTP2 > 0)
        {
          m_nAsk_LTP_1_Change = m_nAsk1 - m_nLTP2;
          m_nAsk_LTP_1_PercentChange = ((m_nAsk1 - m_nLTP2) / m_nAsk1) * 100;
        }
        if (m_nLTP1 > 0 && m_nBid2 > 0)
        {
          m_nLTP_Bid_1_Change = m_nLTP1 - m_nBid2;
          m_nLTP_Bid_1_PercentChange = ((m_nLTP1 - m_nBid2) / m_nLTP1) * 100;
        }
        if (m_nLTP1 > 0 && m_nAsk2 > 0)
        {
          m_nLTP_Ask_1_Change = m_nLTP1 - m_nAsk2;
          m_nLTP_Ask_1_PercentChange = ((m_nLTP1 - m_nAsk2) / m_nLTP1) * 100;
        }
        if (m_nLTP1 > 0 && m_nLTP2 > 0)
        {
          m_nLTP_LTP_1_Change = m_nLTP1 - m_nLTP2;
          m_nLTP_LTP_1_PercentChange = ((m_nLTP1 - m_nLTP2) / m_nLTP1) * 100;
        }
        if (m_nBid1 > 0 && m_nBid2 > 0)
        {
          m_nBID_BID_1_Change = m_nBid1 - m_nBid2;
          m_nBID_BID_1_PercentChange = ((m_nBid1 - m_nBid2) / m_nBid1) * 100;
        }
        if (m_nAsk1 > 0 && m_nAsk2 > 0)
        {
          m_nASK_ASK_1_Change = m_nAsk1 - m_nAsk2;
          m_nASK_ASK_1_PercentChange = ((m_nAsk1 - m_nAsk2) / m_nAsk1) * 100;
        }
      }
    }
    /// <summary>
    /// Pairs an MCXSE currency touchline with an NCX touchline, both scaled to 4 decimal places and
    /// both given a "symbol date" description. MCXSE dates count from 1970 and NCX dates from 1980.
    /// This overload does not set m_nExpiryDate. Slot 1 is MCXSE only for the MCXSE segment with
    /// the FUTCUR instrument, and NCX otherwise.
    /// </summary>
    public void CopyFrom( CTickerPlantMCXSETouchline f_objLorvaDexMCXSETouchline,CTickerPlantNCXFAOTouchline f_objLorvaDexNCXTouchline, int f_nFirstSegment, int f_nFirstInstrument)
    {
      // Both conditions are required here, an AND test unlike the OR test in the forex pairings.
      if (f_nFirstSegment == (int)ENTickerPlantSegments.ACRONYMMCXSE && f_nFirstInstrument == (int)ENInstrumentType.INSTRUMENTTYPEFUTCUR)
      {
        if (f_objLorvaDexMCXSETouchline != null)
        {
          // The MCXSE description is built first, and the NCX block below replaces it when the NCX
          // touchline is also present.
          DateTime origin = new DateTime(1970, 01, 01);
          string l_strMCXSECODE = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btMCXSEDisplaySymbol);
          string l_strMCXSEExpiryDate = origin.AddSeconds(f_objLorvaDexMCXSETouchline.m_nMCXSEContractExpiry).ToString("ddMMMyyyy").ToUpper();
          string m_strTPExpiryDateWithMCXSECode = l_strMCXSECODE + " " + l_strMCXSEExpiryDate;
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSETouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexMCXSETouchline.m_nFTCode;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_btFTDescription = UTF8Encoding.ASCII.GetBytes(m_strTPExpiryDateWithMCXSECode);
          m_nBid1 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidRate / 10000.0, 4);
          m_nAsk1 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskRate / 10000.0, 4);
          m_nLTP1 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate / 10000.0, 4);
          m_nVol1 = f_objLorvaDexMCXSETouchline.m_nMCXSETotalVolumeTraded;
        }
        // NCX fills slot 2. Its description, header and code overwrite the MCXSE ones because this
        // block runs later.
        if (f_objLorvaDexNCXTouchline != null)
        {
          DateTime origin = new DateTime(1980, 01, 01);
          string l_strNCX_Code = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNCXTouchline.m_btSymbol);
          string l_strNCXExpiryDate = origin.AddSeconds(f_objLorvaDexNCXTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();
          string m_strTPExpiryDateWithNCX_Code = l_strNCX_Code + " " + l_strNCXExpiryDate;
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCXTouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNCXTouchline.m_nFTCode;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_btFTDescription = UTF8Encoding.ASCII.GetBytes(m_strTPExpiryDateWithNCX_Code);
          m_nBid2 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice / 10000.0, 4);
          m_nAsk2 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice / 10000.0, 4);
          m_nLTP2 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice / 10000.0, 4);
          m_nVol2 = f_objLorvaDexNCXTouchline.m_nTotalTradedQty;
        }
      }
      else
      {
        // NCX first: NCX fills slot 1 and MCXSE, running afterwards, supplies the final header,
        // code and description.
        if (f_objLorvaDexNCXTouchline != null)
        {
          DateTime origin = new DateTime(1980, 01, 01);
          string l_strNCX_Code = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexNCXTouchline.m_btSymbol);
          string l_strNCXExpiryDate = origin.AddSeconds(f_objLorvaDexNCXTouchline.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();
          string m_strTPExpiryDateWithNCX_Code = l_strNCX_Code + " " + l_strNCXExpiryDate;
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexNCXTouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexNCXTouchline.m_nFTCode;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_btFTDescription = UTF8Encoding.ASCII.GetBytes(m_strTPExpiryDateWithNCX_Code);
          m_nBid1 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice / 10000.0, 4);
          m_nAsk1 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice / 10000.0, 4);
          m_nLTP1 = Math.Round(f_objLorvaDexNCXTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice / 10000.0, 4);
          m_nVol1 = f_objLorvaDexNCXTouchline.m_nTotalTradedQty;
        }
        if (f_objLorvaDexMCXSETouchline != null)
        {
          DateTime origin = new DateTime(1970, 01, 01);
          string l_strMCXSECODE = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexMCXSETouchline.m_btMCXSEDisplaySymbol);
          string l_strMCXSEExpiryDate = origin.AddSeconds(f_objLorvaDexMCXSETouchline.m_nMCXSEContractExpiry).ToString("ddMMMyyyy").ToUpper();
          string m_strTPExpiryDateWithMCXSECode = l_strMCXSECODE + " " + l_strMCXSEExpiryDate;
          m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexMCXSETouchline.m_objTickerPlantMsgHeader);
          m_nFTCode = f_objLorvaDexMCXSETouchline.m_nFTCode;
          m_nMsgType = (int)ENMessageAction.NEWSNAPSHOTMSG;
          m_btFTDescription = UTF8Encoding.ASCII.GetBytes(m_strTPExpiryDateWithMCXSECode);
          m_nBid2 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestBid[0].m_nBestBidRate / 10000.0, 4);
          m_nAsk2 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEBestAsk[0].m_nBestAskRate / 10000.0, 4);
          m_nLTP2 = Math.Round(f_objLorvaDexMCXSETouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate / 10000.0, 4);
          m_nVol2 = f_objLorvaDexMCXSETouchline.m_nMCXSETotalVolumeTraded;
        }
      }
      // Change set 1 with bid-bid and ask-ask, slot 1 minus slot 2, divided by the slot 1 price.
      // It is skipped unless both touchlines were passed in.
      if (f_objLorvaDexNCXTouchline != null && f_objLorvaDexMCXSETouchline != null)
      {
        if (m_nBid1 > 0 && m_nAsk2 > 0)
        {
          m_nBid_Ask_1_Change = m_nBid1 - m_nAsk2;
          m_nBid_Ask_1_PercentChange = ((m_nBid1 - m_nAsk2) / m_nBid1) * 100;
        }
        if (m_nBid1 > 0 && m_nLTP2 > 0)
        {
          m_nBid_LTP_1_Change = m_nBid1 - m_nLTP2;
          m_nBid_LTP_1_PercentChange = ((m_nBid1 - m_nLTP2) / m_nBid1) * 100;
        }
        if (m_nAsk1 > 0 && m_nBid2 > 0)
        {
          m_nAsk_Bid_1_Change = m_nAsk1 - m_nBid2;
          m_nAsk_Bid_1_PercentChange = ((m_nAsk1 - m_nBid2) / m_nAsk1) * 100;
        }
        if (m_nAsk1 > 0 && m_nLTP2 > 0)
        {
          m_nAsk_LTP_1_Change = m_nAsk1 - m_nLTP2;
          m_nAsk_LTP_1_PercentChange = ((m_nAsk1 - m_nLTP2) / m_nAsk1) * 100;
        }
        if (m_nLTP1 > 0 && m_nBid2 > 0)
        {
          m_nLTP_Bid_1_Change = m_nLTP1 - m_nBid2;
          m_nLTP_Bid_1_PercentChange = ((m_nLTP1 - m_nBid2) / m_nLTP1) * 100;
        }
        if (m_nLTP1 > 0 && m_nAsk2 > 0)
        {
          m_nLTP_Ask_1_Change = m_nLTP1 - m_nAsk2;
          m_nLTP_Ask_1_PercentChange = ((m_nLTP1 - m_nAsk2) / m_nLTP1) * 100;
        }
        if (m_nLTP1 > 0 && m_nLTP2 > 0)
        {
          m_nLTP_LTP_1_Change = m_nLTP1 - m_nLTP2;
          m_nLTP_LTP_1_PercentChange = ((m_nLTP1 - m_nLTP2) / m_nLTP1) * 100;
        }
        if (m_nBid1 > 0 && m_nBid2 > 0)
        {
          m_nBID_BID_1_Change = m_nBid1 - m_nBid2;
          m_nBID_BID_1_PercentChange = ((m_nBid1 - m_nBid2) / m_nBid1) * 100;
        }
        if (m_nAsk1 > 0 && m_nAsk2 > 0)
        {
          m_nASK_ASK_1_Change = m_nAsk1 - m_nAsk2;
          m_nASK_ASK_1_PercentChange = ((m_nAsk1 - m_nAsk2) / m_nAsk1) * 100;
        }
      }
    }
  }
}
