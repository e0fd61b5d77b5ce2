/*
 * Defines plain data records for two-leg spread contracts and for corporate bond scrips, plus
 * small quote and price holders used inside them. Each constructor allocates the byte-array text
 * fields at a fixed size, one byte beyond the width noted beside each field, and integer and
 * double fields start at zero. The touchline and additional-info records derive from
 * CGeneralMessage. They report a constant segment id of 4 and constant message codes of 216 and
 * 90045, but read the instrument type from their header. Each CopyFrom overwrites an already
 * constructed record in place from another record of the same type, so both need their header and
 * arrays allocated first.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Static description of one spread contract. Most per-leg fields come in a 1 and a 2 version,
    /// one per leg, alongside values for the spread as a whole. The class has no header, no
    /// CopyFrom and no message code.
    /// </summary>
    public class CTickerPlantNSEFAOSpreadScripDetail
    {
        /// <summary>
        /// One token per leg, stored as plain ints with no range or duplicate check in this record.
        /// </summary>
        public int m_nToken1;
        public int m_nToken2;
        public int m_nFTCode1;
        /// <summary>
        /// Text fields are fixed-size byte arrays rather than strings, and any conversion to string
        /// happens outside this record.
        /// </summary>
        public byte[] m_btInstrumentName1;     // InstrumentName  [6 + 1];
        public byte[] m_btSymbol1;             // Symbol          [10 + 1];
        public byte[] m_btSeries1;             // Series          [2 + 1];
        public int m_nExpiryDate1;         // 0 In case this is not available
        public int m_nStrikePrice1;        // 0 In case this is not available
        public byte[] m_btOptionType1;         //OptionType    [2 + 1];   // CE or PE  ; space in case this is not available
        public int m_nCALevel1;
        public int m_nFTCode2;
        public byte[] m_btInstrumentName2;     // InstrumentName  [6 + 1];
        public byte[] m_btSymbol2;             // Symbol          [10 + 1];
        public byte[] m_btSeries2;             // Series          [2 + 1];
        public int m_nExpiryDate2;         // 0 In case this is not available
        public int m_nStrikePrice2;        // 0 In case this is not available
        public byte[] m_btOptionType2;         //OptionType    [2 + 1];   // CE or PE  ; space in case this is not available
        public int m_nCALevel2;                // CALevel;
        public int m_nReferencePrice;     // Ref Price Spread Contract
        public int m_nDayLowPriceDiffRange; //Dlow  for coloring
        public int m_nDayHighPriceDiffRange; // Dhigh  for coloring
        public int m_nOpLowPriceDiffRange; // Olow  for coloring
        public int m_nOpHighPriceDiffRange; // Ohigh  for coloring
        public int m_nBoardLotQuantity1;   //scrip 1  Board Lot Quanity/Minimum Lot
        public int m_nMinimumLotQuantity1;  // //scrip 1
       
        public int m_nTickSize1;           // Tick Size     / //scrip 1   // 0 in case of lack of backend data
        public int m_nBoardLotQuantity2;   // //scrip 2
        public int m_nMinimumLotQuantity2;  //scrip 2
        public int m_nTickSize2;
        /// <summary>
        /// Kept as a raw byte, so nothing in this record limits the value to 0 or 1.
        /// </summary>
        public byte m_btEligibility;           // boolean value 0/1 
        public byte m_btDeleteFlag;            // boolean value 0/1 
        /// <summary>
        /// Stays at 0 until a caller sets it, because the constructor only allocates the byte
        /// arrays.
        /// </summary>
        public int m_nLastUpdateTime;

        public CTickerPlantNSEFAOSpreadScripDetail()
        {
            // Each text array is its field width plus one byte: 7 for instrument name, 11 for
            // symbol, and 3 for series and option type. Leg 1 and leg 2 get separate arrays, so
            // writing into one leg never changes the other.
            m_btInstrumentName1 = new byte[6 + 1];
            m_btSymbol1 = new byte[10 + 1];
            m_btSeries1 = new byte[2 + 1];
            m_btOptionType1 = new byte[2 + 1];
            m_btInstrumentName2 = new byte[6 + 1];
            m_btSymbol2 = new byte[10 + 1];
            m_btSeries2 = new byte[2 + 1];
            m_btOptionType2 = new byte[2 + 1];


        }
    }

    /// <summary>
    /// One quote level: a price and a quantity on each side. All four fields start at 0, which a
    /// reader cannot tell apart from a real zero price or quantity.
    /// </summary>
    public class CTickerPlantNSEFAOSpreadBestBuySell
    {
        public int m_nBestBuyOrderPrice;       // Best buy Price Value in paisa
        public int m_nBestBuyOrderQty;         // Best bu Order Quantity
        public int m_nBestSellOrderPrice;      // Best Sell Price Value in paisa
        public int m_nBestSellOrderQty;        // Best sell Order Quantity
    }


    /// <summary>
    /// Live market snapshot for a spread contract. It carries both legs' identity, a top quote,
    /// four further quote levels, and session and history prices, and it has no series arrays,
    /// unlike the scrip detail record.
    /// </summary>
    public class CTickerPlantNSEFAOSpreadTouchline : CGeneralMessage
    {
        /// <summary>
        /// Created once in the constructor and overwritten field by field in CopyFrom, never
        /// replaced, so anyone holding this header instance keeps seeing the same object.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode1;
        public byte[] m_btInstrument1;
        public byte[] m_btSymbol1;
        public int m_nExpiryDate1;
        public int m_nStrikePrice1;
        public byte[] m_btOptionType1;
        public int m_nFTCode2;
        public byte[] m_btInstrument2;
        public byte[] m_btSymbol2;
        public int m_nExpiryDate2;
        public int m_nStrikePrice2;
        public byte[] m_btOptionType2;
        /// <summary>
        /// The top quote level. The extended array adds four more, so this field plus that array
        /// give five levels in all.
        /// </summary>
        public CTickerPlantNSEFAOSpreadBestBuySell m_objFeedNSEFAOSpreadBestBuySell;
        public int m_nLastTradedPriceDifference;        // Last Traded Price in paisa
        public int m_nClosePriceDifference;            // Close Price  in paisa
        public int m_nTotalTradedQty;            // Trade Volume
        public int m_nOpeningPriceDifference;               // Open Price in paisa
        public int m_nDayHighPriceDifference;               // High Price in paisa
        public int m_nDayLowPriceDifference;                // Low  Price in paisa
        public int m_nPreviousClosePrice;           // Previous Close price in paisa      
        public int m_nTotalBuyQuantity;             // For MWPL Breach message total buy quantity
        public int m_nTotalSellQuantity;             // For MWPL Breach message total sell quantity
        public int m_nTimeStamp;             // Time stamp at server to calculate retaransmission
        public int m_nContractType;           // Contract Type :: 0=Vanilla / 1=Spread / 2=CustomCalendar / 3=CustomInter
        /// <summary>
        /// Fixed at four entries by the constructor, and CopyFrom loops over exactly four, so a
        /// different size needs both places changed together.
        /// </summary>
        public CTickerPlantNSEFAOSpreadBestBuySell[] m_objNSEFAOSpreadBestBuySellExtended;
        public int m_nPrevOpenPrice;                        // Prev Open price
        public int m_nPrevHighPrice;                        // Prev High price
        public int m_nPrevLowPrice;                         // Prev Low  price
        public int m_nPrevClosePrice;                // Prev Close price
        public int m_nPrevTotalTradedQty;                // Prev Volume
        /// <summary>
        /// A double, unlike the int price fields, despite the m_n prefix.
        /// </summary>
        public double m_nPrevTotalTradeValue;                     // Prev Turnover
        public int m_nWeekTotalTradedQty;                // Weekly Volume
        public double m_nWeekTotalTradeValue;                     // Weekly Turnover
        public int m_nWeekClosePrice; 
        public int m_nWeekHighPrice;                         // 52 Week High price
        public int m_nWeekLowPrice;                          // 52 Week low  price
        public int m_nMonthHighPrice;                         // 5 M High price
        public int m_nMonthLowPrice;                          // 5 M Low Price
        public int m_nWeek52HighPrice;                         // 52 Week High price
        public int m_nWeek52LowPrice;                          // 52 Week low  price
        public int m_nLifeTimeHighPrice;                         // Life high price
        public int m_nLifeTimeLowPrice;                          // Life low price

        public CTickerPlantNSEFAOSpreadTouchline()
        {
            // Builds the header, the six text arrays and every quote object up front, so a freshly
            // constructed touchline can be used directly as the target of CopyFrom.
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btInstrument1 = new byte[6 + 1];
            m_btSymbol1 = new byte[10 + 1];
            m_btOptionType1 = new byte[2 + 1];
            m_btInstrument2 = new byte[6 + 1];
            m_btSymbol2 = new byte[10 + 1];
            m_btOptionType2 = new byte[2 + 1];
            m_objFeedNSEFAOSpreadBestBuySell = new CTickerPlantNSEFAOSpreadBestBuySell();
            // The array is allocated first and each slot afterwards. Without the loop all four
            // slots would be null, and CopyFrom would throw NullReferenceException on its first
            // write into them.
            m_objNSEFAOSpreadBestBuySellExtended = new CTickerPlantNSEFAOSpreadBestBuySell[4];
            for (int i = 0; i < 4; i++)
            {
                m_objNSEFAOSpreadBestBuySellExtended[i] = new CTickerPlantNSEFAOSpreadBestBuySell();
            }
        }
        /// <summary>
        /// Constant 4 regardless of header content; the header's m_nSegmentId is copied by CopyFrom
        /// but not consulted here.
        /// </summary>
        public override int GetSegmentId()
        {
            return 4;
        }
        /// <summary>
        /// Reads the header on every call and casts the value to int, so the result reflects
        /// whatever was last written into the header.
        /// </summary>
        public override int GetInstrumentType()
        {
            return (int)m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        /// <summary>
        /// Constant 216, independent of the header's m_nMsgCode, which CopyFrom sets to whatever
        /// the source held.
        /// </summary>
        public override int GetMsgCode()
        {
            return 216;
        }

        /// <summary>
        /// Overwrites this touchline in place from the argument, keeping this object's own header,
        /// quote and array instances. Only the fields assigned below change. The contract type,
        /// weekly volume, turnover and close, monthly and lifetime ranges, and previous turnover
        /// keep this object's earlier values. A null argument throws NullReferenceException on the
        /// first line, before anything here changes.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEFAOSpreadTouchline f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies exactly 12 bytes of the message version. Both headers' version arrays need at
            // least 12 bytes, or Buffer.BlockCopy throws ArgumentException after the six header
            // scalars above are already overwritten.
            Buffer.BlockCopy(f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderPrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderPrice;
            m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderQty = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objFeedNSEFAOSpreadBestBuySell.m_nBestBuyOrderQty;
            m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderPrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderPrice;
            m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderQty = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objFeedNSEFAOSpreadBestBuySell.m_nBestSellOrderQty;

            // These are byte copies into this touchline's own instrument, option type and symbol
            // arrays, so writing bytes into one touchline does not change the other.
            Buffer.BlockCopy(f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_btInstrument1, 0, m_btInstrument1, 0, 6 + 1);
            Buffer.BlockCopy(f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_btInstrument2, 0, m_btInstrument2, 0, 6 + 1);
            // Counts match the constructor sizes: 7 bytes for instrument, 3 for option type and 11
            // for symbol. A source array shorter than that makes Buffer.BlockCopy throw
            // ArgumentException, leaving this object partly updated.
            Buffer.BlockCopy(f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_btOptionType1, 0, m_btOptionType1, 0, 2 + 1);
            Buffer.BlockCopy(f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_btOptionType2, 0, m_btOptionType2, 0, 2 + 1);
            Buffer.BlockCopy(f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_btSymbol1, 0, m_btSymbol1, 0, 10 + 1);
            Buffer.BlockCopy(f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_btSymbol2, 0, m_btSymbol2, 0, 10 + 1);

            // Each scalar is an independent value copy, so the order of these assignments has no
            // effect on the result.
            m_nClosePriceDifference = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nClosePriceDifference;
            m_nDayHighPriceDifference = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nDayHighPriceDifference;
            m_nDayLowPriceDifference = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nDayLowPriceDifference;
            m_nExpiryDate1 = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nExpiryDate1;
            m_nExpiryDate2 = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nExpiryDate2;
            m_nFTCode1 = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nFTCode1;
            m_nFTCode2 = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nFTCode2;
            m_nLastTradedPriceDifference = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nLastTradedPriceDifference;
            m_nOpeningPriceDifference = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nOpeningPriceDifference;
            // m_nPreviousClosePrice and m_nPrevClosePrice are separate fields, each copied from
            // its own counterpart; neither is derived from the other here.
            m_nPreviousClosePrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nPreviousClosePrice;
            m_nPrevClosePrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nPrevClosePrice;
            m_nPrevHighPrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nPrevLowPrice;
            m_nPrevOpenPrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nPrevOpenPrice;
            m_nPrevTotalTradedQty = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nPrevTotalTradedQty;
            m_nStrikePrice1 = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nStrikePrice1;
            m_nStrikePrice2 = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nStrikePrice2;
            m_nTimeStamp = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nTimeStamp;
            m_nTotalBuyQuantity = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nTotalBuyQuantity;
            m_nTotalSellQuantity = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nTotalSellQuantity;
            m_nTotalTradedQty = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nTotalTradedQty;
            m_nWeek52HighPrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nWeek52LowPrice;
            m_nWeekHighPrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_nWeekLowPrice;

            // The best buy/sell values were copied field by field above, so this object keeps its
            // own best buy/sell instance, separate from the source.
            // The extended depth levels are copied field by field into this object's own four
            // entries, so they stay separate from the source. Both arrays must have at least four
            // non-null entries; the constructor guarantees this for objects built normally.
            for(int i=0;i<4;i++)
            {
                m_objNSEFAOSpreadBestBuySellExtended[i].m_nBestBuyOrderPrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objNSEFAOSpreadBestBuySellExtended[i].m_nBestBuyOrderPrice;
                m_objNSEFAOSpreadBestBuySellExtended[i].m_nBestBuyOrderQty = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objNSEFAOSpreadBestBuySellExtended[i].m_nBestBuyOrderQty;
                m_objNSEFAOSpreadBestBuySellExtended[i].m_nBestSellOrderPrice = f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objNSEFAOSpreadBestBuySellExtended[i].m_nBestSellOrderPrice;
                m_objNSEFAOSpreadBestBuySellExtended[i].m_nBestSellOrderQty= f_objCTickerPlantNSEFAOSpreadOrderUpdateInfo.m_objNSEFAOSpreadBestBuySellExtended[i].m_nBestSellOrderQty;
            }

         }
    }

    /// <summary>
    /// Reference and history data for a spread contract. It holds both legs' identity,
    /// previous-session, weekly, monthly, 52-week and lifetime figures, and per-leg lot and tick
    /// sizes, but no live quote fields.
    /// </summary>
    public class CTickerPlantNSEFAOSpreadAdditionalInfo : CGeneralMessage
    {
        /// <summary>
        /// Named differently from the touchline's header field, so code that handles both types has
        /// to use this name here.
        /// </summary>
        public CTickerPlantMsgHeader m_objInfoFeedMsgHeader;
        public int m_nFTCode1;
        public byte[] m_btSymbol1;
        public byte[] m_btInstrument1;
        public int m_nExpiryDate1;
        public int m_nStrikePrice1;
        public byte[] m_btOptionType1;
        public int m_nFTCode2;
        public byte[] m_btSymbol2;
        public byte[] m_btInstrument2;
        public int m_nExpiryDate2;
        public int m_nStrikePrice2;
        public byte[] m_btOptionType2;
        public int m_nPrevLTP;                       // Prev Close price in paisa      
        public int m_nPrevOpenPrice;                     // Prev Open Price
        public int m_nPrevHighPrice;                     // Prev High Price
        public int m_nPrevLowPrice;                      // Prev Low  Price
        public int m_nPrevClosePrice;                    // Prev Close Price
        public int m_nPrevATP;                       // Prev Turnover  
        public int m_nPrevWAP;                       // Prev WAP
        public int m_nPrevSettlementPrice;                 // Prev Settlement Price
        public int m_nPrevOpenInterest;              // Prev OI
        public int m_nPrevNoOfTrades;                    // Prev No of Trades
        public int m_nPrevTotalTradedQty;                // Prev Volume
        /// <summary>
        /// Double rather than int, like the weekly turnover below; the m_n prefix does not indicate
        /// the type.
        /// </summary>
        public double m_nPrevTotalTradeValue;                     // Prev Turnover
        public int m_nWeekTotalTradedQty;                // Weekly Volume 
        public double m_nWeekTotalTradeValue;                     // Weekly Turnover
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;                         // 52 Week High price
        public int m_nWeekLowPrice;                          // 52 Week low  price
        public int m_nMonthHighPrice;                         // 5 M High price
        public int m_nMonthLowPrice;                          // 5 M Low price
        public int m_nWeek52HighPrice;                         // 52 Week High price
        public int m_nWeek52LowPrice;                          // 52 Week low  price
        public int m_nLifeTimeHighPrice;                         // Life high price
        public int m_nLifeTimeLowPrice;                          // Life low price
        public int m_nMinimumLotQuantity1;
        public int m_nMinimumLotQuantity2;
        public int m_nTickSize1;
        public int m_nTickSize2;
        public CTickerPlantNSEFAOSpreadAdditionalInfo()
        {
            // Creates the header and all six text arrays; every int and double field starts at
            // zero and stays so until CopyFrom or a caller sets it.
            m_objInfoFeedMsgHeader = new CTickerPlantMsgHeader();
            m_btInstrument1 = new byte[6 + 1];
            m_btInstrument2 = new byte[6 + 1];
            m_btSymbol1 = new byte[10 + 1];
            m_btSymbol2 = new byte[10 + 1];
            m_btOptionType1 = new byte[2 + 1];
            m_btOptionType2 = new byte[2 + 1];
        }

        /// <summary>
        /// Same constant segment id of 4 as the touchline record.
        /// </summary>
        public override int GetSegmentId()
        {
            return 4;
        }
        public override int GetInstrumentType()
        {
            return (int)m_objInfoFeedMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Constant 90045, returned whatever the header's own message code holds.
        /// </summary>
        public override int GetMsgCode()
        {
            return 90045;
        }

        /// <summary>
        /// Header fields and scalars are copied by value. The instrument, option type and symbol
        /// bytes are copied into this object's own arrays, so the two objects keep separate byte
        /// buffers.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEFAOSpreadAdditionalInfo f_objTickerPlantNSEFAOSpreadAdditionalInfo)
        {
            // A null argument throws NullReferenceException on this line, before any field of this
            // object has changed.
            m_objInfoFeedMsgHeader.m_nInstrumentType = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_objInfoFeedMsgHeader.m_nInstrumentType;
            m_objInfoFeedMsgHeader.m_nMsgCategory = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_objInfoFeedMsgHeader.m_nMsgCategory;
            m_objInfoFeedMsgHeader.m_nMsgCode = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_objInfoFeedMsgHeader.m_nMsgCode;
            m_objInfoFeedMsgHeader.m_nMsgLength = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_objInfoFeedMsgHeader.m_nMsgLength;
            m_objInfoFeedMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_objInfoFeedMsgHeader.m_nMsgTimeStamp;
            m_objInfoFeedMsgHeader.m_nSegmentId = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_objInfoFeedMsgHeader.m_nSegmentId;
            // Exactly 12 bytes. If either version array is shorter, Buffer.BlockCopy throws
            // ArgumentException after the six header scalars above have already been overwritten,
            // leaving this object partly updated.
            Buffer.BlockCopy(f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_objInfoFeedMsgHeader.m_btMsgVersion, 0, m_objInfoFeedMsgHeader.m_btMsgVersion, 0, 12);

            // Byte copies: after this each object keeps its own arrays.
            Buffer.BlockCopy(f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_btInstrument1, 0, m_btInstrument1, 0, 6 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_btInstrument2, 0, m_btInstrument2, 0, 6 + 1);
            // Byte counts match the constructor sizes: 7 for instrument, 3 for option type and 11
            // for symbol.
            Buffer.BlockCopy(f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_btOptionType1, 0, m_btOptionType1, 0, 2 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_btOptionType2, 0, m_btOptionType2, 0, 2 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_btSymbol1, 0, m_btSymbol1, 0, 10 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_btSymbol2, 0, m_btSymbol2, 0, 10 + 1);

            // Every scalar field of this class is assigned from here down. After the call this
            // object matches the source in value while keeping its own header and arrays.
            m_nExpiryDate1 = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nExpiryDate1;
            m_nExpiryDate2 = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nExpiryDate2;
            m_nFTCode1 = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nFTCode1;
            m_nFTCode2 = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nFTCode2;

            m_nLifeTimeHighPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nLifeTimeLowPrice;
            m_nMinimumLotQuantity1 = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nMinimumLotQuantity1;
            m_nMinimumLotQuantity2 = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nMinimumLotQuantity2;
            m_nMonthHighPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nMonthLowPrice;
            m_nPrevATP = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevATP;
            m_nPrevClosePrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevClosePrice;
            m_nPrevHighPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevLowPrice;
            m_nPrevLTP = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevLTP;
            m_nPrevNoOfTrades = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevNoOfTrades;
            m_nPrevOpenInterest = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevOpenInterest;
            m_nPrevOpenPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevOpenPrice;
            m_nPrevSettlementPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevSettlementPrice;
            m_nPrevTotalTradedQty = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevTotalTradeValue;
            m_nPrevWAP = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nPrevWAP;
            m_nStrikePrice1 = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nStrikePrice1;
            m_nStrikePrice2 = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nStrikePrice2;
            m_nTickSize1 = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nTickSize1;
            m_nTickSize2 = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nTickSize2;
            m_nWeek52HighPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nWeek52LowPrice;
            m_nWeekClosePrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nWeekLowPrice;
            m_nWeekTotalTradedQty = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantNSEFAOSpreadAdditionalInfo.m_nWeekTotalTradeValue;

        
        }
    }

    /// <summary>
    /// Pairs a message header with one corporate bond scrip detail. It does not derive from
    /// CGeneralMessage, so it has no segment id or message code methods of its own.
    /// </summary>
    public class CTickerPlantNSECORPBONDScripInfo 
    {
        
        /// <summary>
        /// Both objects are created in the constructor and written into by CopyFrom rather than
        /// replaced, so references to them stay valid across copies.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantNSECORPBONDScripDetail m_objScripDetail;
        public CTickerPlantNSECORPBONDScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objScripDetail = new CTickerPlantNSECORPBONDScripDetail();
        }

        /// <summary>
        /// Copies the header and then the bond scrip detail. Each byte field is copied with
        /// BlockCopy into this record's own array, so the two records share no text array.
        /// </summary>
        public void CopyFrom(CTickerPlantNSECORPBONDScripInfo f_objTickerPlantNSECORPBONDScripInfo)
        {
            // Header values are plain copies. If the 12-byte version copy below throws,
            // m_nMsgLength keeps its old value while the scalars before it have already been
            // overwritten.
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSECORPBONDScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;


            // The byte counts below match the detail constructor's sizes, for example 30 + 1 = 31
            // for the symbol and 150 + 1 = 151 for the descriptor. A count larger than either
            // array makes BlockCopy throw ArgumentException.
            m_objScripDetail.m_nFTCode = f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbol, 0, m_objScripDetail.m_btFIMSymbol, 0, 30 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btISIN, 0, m_objScripDetail.m_btISIN, 0, 25 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btDescriptor, 0, m_objScripDetail.m_btDescriptor, 0, 150 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbolDescription, 0, m_objScripDetail.m_btFIMSymbolDescription, 0, 100 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMShortSymbolDescription, 0, m_objScripDetail.m_btFIMShortSymbolDescription, 0, 25 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMIndexName, 0, m_objScripDetail.m_btFIMIndexName, 0, 10 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMIndexIdentifier, 0, m_objScripDetail.m_btFIMIndexIdentifier, 0, 15 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMTenor, 0, m_objScripDetail.m_btFIMTenor, 0, 10 + 1);
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMFrequency, 0, m_objScripDetail.m_btFIMFrequency, 0, 15 + 1);
            // Maturity date and coupon rate are ints copied as they are, with no scaling or
            // conversion here.
            m_objScripDetail.m_nFIMMaturityDate = f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFIMMaturityDate;
            m_objScripDetail.m_nFIMCouponRate = f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFIMCouponRate;
            Buffer.BlockCopy(f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMCompanyName, 0, m_objScripDetail.m_btFIMCompanyName, 0, 100 + 1);
            // The price multiplier is a double, copied by value.
            m_objScripDetail.m_nPriceMultiplier = f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nPriceMultiplier;
            m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nLastUpdateTime;
            // Copied together with the FT code above, so the copy keeps the same pairing of the
            // two values.
            m_objScripDetail.m_nRecordNo = f_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nRecordNo;
        }
    }

    /// <summary>
    /// Static description of one corporate bond scrip: code, symbol, ISIN, several text
    /// descriptions, tenor, frequency, maturity, coupon, company name and price multiplier. Every
    /// text field is held in a fixed-size byte array.
    /// </summary>
    public class CTickerPlantNSECORPBONDScripDetail
    {
        public int m_nFTCode;
        public byte[] m_btFIMSymbol;
        public byte[] m_btISIN;
        public byte[] m_btDescriptor;
        public byte[] m_btFIMSymbolDescription;
        public byte[] m_btFIMShortSymbolDescription;
        public byte[] m_btFIMIndexName;
        public byte[] m_btFIMIndexIdentifier;
        public byte[] m_btFIMTenor;
        public byte[] m_btFIMFrequency;
        public int m_nFIMMaturityDate;
        public int m_nFIMCouponRate;
        public byte[] m_btFIMCompanyName;
        /// <summary>
        /// A double despite the m_n prefix used on the int fields.
        /// </summary>
        public double m_nPriceMultiplier;
        public int m_nLastUpdateTime;
        public int m_nRecordNo;     //Offset which get added to FTCode to get the unique field, 
                                    //These two helps in incremental capability in the TickerPlant

        public CTickerPlantNSECORPBONDScripDetail()
        {
            // Each array is its width plus one byte, for example 30 + 1 = 31 here.
            // CORPBONDScripInfo.CopyFrom uses the same counts, so sizes changed here must change
            // there too.
            m_btFIMSymbol = new byte[30 + 1];
            m_btISIN = new byte[25 + 1];
            m_btDescriptor = new byte[150 + 1];
            m_btFIMSymbolDescription = new byte[100 + 1];
            m_btFIMShortSymbolDescription = new byte[25 + 1];
            m_btFIMIndexName = new byte[10 + 1];
            m_btFIMIndexIdentifier = new byte[15 + 1];
            m_btFIMTenor = new byte[10 + 1];
            m_btFIMFrequency = new byte[15 + 1];
            m_btFIMCompanyName = new byte[100 + 1];
        }

    
    }

    /// <summary>
    /// Open, high, low and close held as four ints; nothing in this class sets them, so a new
    /// instance holds zero in all four.
    /// </summary>
    public class CTickerPlantNSECORPBONDOHLC
    {
        public int m_nOpen;       //OHLC price for NSE used during promotion//demotion
        public int m_nHigh;
        public int m_nLow;
        public int m_nClose;
    }









}
