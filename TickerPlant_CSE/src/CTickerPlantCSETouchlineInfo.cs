/*
 * Holds the fullest touchline record for a CSE equity instrument. It has the live touchline fields
 * plus identifiers (short symbol, ISIN, issue type, description), previous-session, weekly,
 * monthly, 52-week and lifetime values, and figures such as share count, book value and face
 * value. The layout is sequential with Pack = 1, so field order and the fixed array sizes define
 * the marshaled bytes. As a CGeneralMessage it reports a constant segment id and message code and
 * the header's instrument type. The constructor allocates every buffer and nested object, and
 * CopyFrom overwrites an existing instance in place.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_CSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class CTickerPlantCSETouchlineInfo:CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=26)]
        public Byte[] m_btSymbol;
        public CTickerPlantCSEEQOHLC m_objTickerPlantCSEEQOHLC;
        public Int32 m_nNoOfTrades;
        public Int32 m_nTotalTradedVolume;
        public Int32 m_nTotalTradedValue;
        public Int32 m_nLTQ;
        public Int32 m_nLTP;
        /// <summary>
        /// These two fields sit between m_nLTP and m_nNetChange. Up to m_nPriceMultiplier they are
        /// the only layout difference from CTickerPlantCSEEQNOMDTouchline, so fields from
        /// m_nNetChange onward sit eight bytes later here than in that class.
        /// </summary>
        public Int32 m_nTotalBuyQty;
        public Int32 m_nTotalSellQty;
        public Int32 m_nNetChange;
        public Int32 m_nLastTradedTime;
        public Byte m_btTradeValueFlag;
        public Byte m_btTrend;
        public Int32 m_nLowPx;
        public Int32 m_nHighPx;
        /// <summary>
        /// A fixed block of five depth entries. The constructor and CopyFrom both rely on exactly
        /// five.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public CTickerPlantCSEEQBestBuySell[] m_objTickerPlantCSEEQBestBuySell;
        public Int32 m_nPreviousClosePrice;
        public Int32 m_nForeignBuys;
        public Int32 m_nForeignSales;
        public Int32 m_nTotalTurnover;
        public Int16 m_nPriceMultiplier;
        /// <summary>
        /// From here the record extends the touchline block with identifier strings as fixed byte
        /// buffers: 26 bytes for the short symbol, 51 for the ISIN and 26 for the issue type
        /// description.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst= 26)]
        public Byte[] m_btShortSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst= 51)]
        public Byte[] m_btISIN;
        public Int32 m_nPriceTicks;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst= 26)]
        public Byte[] m_btIssueTypeDescription;
        public Int32 m_nPrevLTP;
        public Int32 m_nPrevOpenPrice;
        public Int32 m_nPrevHighPrice;
        public Int32 m_nPrevLowPrice;
        public Int32 m_nPrevClosePrice;
        public Int32 m_nPrevNoOfTrades;
        public Int32 m_nPrevTotalTradedQty;
        /// <summary>
        /// Trade values for the previous session and the week are Double and take eight bytes each,
        /// while the matching quantities stay Int32.
        /// </summary>
        public Double m_nPrevTotalTradeValue;
        public Int32 m_nWeekTotalTradedQty;
        public Double m_nWeekTotalTradeValue;
        public Int32 m_nWeekClosePrice;
        public Int32 m_nWeekHighPrice;
        public Int32 m_nWeekLowPrice;
        public Int32 m_nMonthHighPrice;
        public Int32 m_nMonthLowPrice;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nLifeTimeHighPrice;
        public Int32 m_nLifeTimeLowPrice;
        /// <summary>
        /// m_nNoOfShare and m_nNetSalesTTM are Double and keep fractions. m_nBookValue between them
        /// is a four-byte Int32, so the packed offsets alternate widths here.
        /// </summary>
        public Double m_nNoOfShare;
        public Int32 m_nBookValue;
        public Double m_nNetSalesTTM;
        public Int32 m_nWeek52HighMsgTimeStamp;
        public Int32 m_nWeek52LowMsgTimeStamp;
        public Int32 m_nFaceValue;
        public Int32 m_nAllTimeNoOfTrades;
        public Int32 m_nAllTimeTurnover;
        public Int32 m_nAllTimeVolume;
        /// <summary>
        /// The 101-byte description is the last field, so its size changes only the total record
        /// length, not any other offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst= 101)]
        public Byte[] m_btSymbolDescription;

        /// <summary>
        /// A constant, independent of the header's m_nSegmentId.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 59;
        }

        /// <summary>
        /// Reads the header, so it reflects whatever was last copied or marshaled into it.
        /// </summary>
        public override Int32 GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns the same fixed code as CTickerPlantCSEEQNOMDTouchline, so this value alone does
        /// not tell the two record types apart.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            return 1;
        }

        /// <summary>
        /// Every array length here must match its SizeConst, because CopyFrom copies fixed counts
        /// (26, 51 and 101 bytes, and five depth levels) into these buffers.
        /// </summary>
        public CTickerPlantCSETouchlineInfo()
        {
            m_objTickerPlantCSEEQOHLC = new CTickerPlantCSEEQOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btSymbol = new Byte[26];
            m_btISIN = new Byte[51];
            m_btShortSymbol = new Byte[26];
            m_btIssueTypeDescription = new Byte[26];
            m_objTickerPlantCSEEQBestBuySell = new CTickerPlantCSEEQBestBuySell[5];
            for (int i = 0; i < 5; i++) m_objTickerPlantCSEEQBestBuySell[i] = new CTickerPlantCSEEQBestBuySell();
            m_btSymbolDescription = new Byte[101];
        }

        /// <summary>
        /// The header copy is delegated to the header's CopyFrom. The five depth levels and the
        /// OHLC members are assigned one by one into the target's existing objects, and the scalars
        /// are assigned directly. The five byte buffers are block-copied last with fixed lengths.
        /// If any source buffer is shorter than its count, Buffer.BlockCopy throws after every
        /// scalar field has been overwritten, which leaves a mixed record.
        /// </summary>
        public void CopyFrom(CTickerPlantCSETouchlineInfo f_objTickerPlantCSETouchlineInfo)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCSETouchlineInfo.m_objTickerPlantMsgHeader);
            // The bound is fixed at five, matching the constructor. A source depth array with
            // fewer entries throws IndexOutOfRangeException partway through this loop.
            for(int i = 0; i < 5; i++)
            {
                m_objTickerPlantCSEEQBestBuySell[i].m_nBuyLeavesQty = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQBestBuySell[i].m_nBuyLeavesQty;
                m_objTickerPlantCSEEQBestBuySell[i].m_nBuyPrice = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQBestBuySell[i].m_nBuyPrice;
                m_objTickerPlantCSEEQBestBuySell[i].m_nBuyPricePoints = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQBestBuySell[i].m_nBuyPricePoints;
                m_objTickerPlantCSEEQBestBuySell[i].m_nBuySplits = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQBestBuySell[i].m_nBuySplits;
                m_objTickerPlantCSEEQBestBuySell[i].m_nSellLeavesQty = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQBestBuySell[i].m_nSellLeavesQty;
                m_objTickerPlantCSEEQBestBuySell[i].m_nSellPrice = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQBestBuySell[i].m_nSellPrice;
                m_objTickerPlantCSEEQBestBuySell[i].m_nSellPricePoints = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQBestBuySell[i].m_nSellPricePoints;
                m_objTickerPlantCSEEQBestBuySell[i].m_nSellSplits = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQBestBuySell[i].m_nSellSplits;
            }
            m_objTickerPlantCSEEQOHLC.m_nClosePrice = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQOHLC.m_nClosePrice;
            m_objTickerPlantCSEEQOHLC.m_nHighPrice = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQOHLC.m_nHighPrice;
            m_objTickerPlantCSEEQOHLC.m_nLowPrice = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQOHLC.m_nLowPrice;
            m_objTickerPlantCSEEQOHLC.m_nOpenPrice = f_objTickerPlantCSETouchlineInfo.m_objTickerPlantCSEEQOHLC.m_nOpenPrice;
            m_nForeignBuys = f_objTickerPlantCSETouchlineInfo.m_nForeignBuys;
            m_nForeignSales = f_objTickerPlantCSETouchlineInfo.m_nForeignSales;
            m_nFTCode = f_objTickerPlantCSETouchlineInfo.m_nFTCode;
            m_nHighPx = f_objTickerPlantCSETouchlineInfo.m_nHighPx;
            m_nLastTradedTime = f_objTickerPlantCSETouchlineInfo.m_nLastTradedTime;
            m_nLowPx = f_objTickerPlantCSETouchlineInfo.m_nLowPx;
            m_nLTP = f_objTickerPlantCSETouchlineInfo.m_nLTP;
            m_nLTQ = f_objTickerPlantCSETouchlineInfo.m_nLTQ;
            m_nNetChange = f_objTickerPlantCSETouchlineInfo.m_nNetChange;
            m_nNoOfTrades = f_objTickerPlantCSETouchlineInfo.m_nNoOfTrades;
            m_nPreviousClosePrice = f_objTickerPlantCSETouchlineInfo.m_nPreviousClosePrice;
            m_nPriceTicks = f_objTickerPlantCSETouchlineInfo.m_nPriceTicks;
            m_nPriceMultiplier = f_objTickerPlantCSETouchlineInfo.m_nPriceMultiplier;
            m_nTotalBuyQty = f_objTickerPlantCSETouchlineInfo.m_nTotalBuyQty;
            m_nTotalSellQty = f_objTickerPlantCSETouchlineInfo.m_nTotalSellQty;
            m_nTotalTradedValue = f_objTickerPlantCSETouchlineInfo.m_nTotalTradedValue;
            m_nTotalTradedVolume = f_objTickerPlantCSETouchlineInfo.m_nTotalTradedVolume;
            m_nTotalTurnover = f_objTickerPlantCSETouchlineInfo.m_nTotalTurnover;
            m_btTradeValueFlag = f_objTickerPlantCSETouchlineInfo.m_btTradeValueFlag;
            m_btTrend = f_objTickerPlantCSETouchlineInfo.m_btTrend;
            m_nPrevLTP = f_objTickerPlantCSETouchlineInfo.m_nPrevLTP;
            m_nPrevOpenPrice = f_objTickerPlantCSETouchlineInfo.m_nPrevOpenPrice;
            m_nPrevHighPrice = f_objTickerPlantCSETouchlineInfo.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantCSETouchlineInfo.m_nPrevLowPrice;
            m_nPrevClosePrice = f_objTickerPlantCSETouchlineInfo.m_nPrevClosePrice;
            m_nPrevNoOfTrades = f_objTickerPlantCSETouchlineInfo.m_nPrevNoOfTrades;
            m_nPrevTotalTradedQty = f_objTickerPlantCSETouchlineInfo.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantCSETouchlineInfo.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objTickerPlantCSETouchlineInfo.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantCSETouchlineInfo.m_nWeekTotalTradeValue;
            m_nWeekClosePrice = f_objTickerPlantCSETouchlineInfo.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantCSETouchlineInfo.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantCSETouchlineInfo.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantCSETouchlineInfo.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantCSETouchlineInfo.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantCSETouchlineInfo.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantCSETouchlineInfo.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantCSETouchlineInfo.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantCSETouchlineInfo.m_nLifeTimeLowPrice;
            m_nNoOfShare = f_objTickerPlantCSETouchlineInfo.m_nNoOfShare;
            m_nBookValue = f_objTickerPlantCSETouchlineInfo.m_nBookValue;
            m_nNetSalesTTM = f_objTickerPlantCSETouchlineInfo.m_nNetSalesTTM;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantCSETouchlineInfo.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantCSETouchlineInfo.m_nWeek52LowMsgTimeStamp;
            m_nFaceValue = f_objTickerPlantCSETouchlineInfo.m_nFaceValue;
            m_nAllTimeNoOfTrades = f_objTickerPlantCSETouchlineInfo.m_nAllTimeNoOfTrades;
            m_nAllTimeTurnover = f_objTickerPlantCSETouchlineInfo.m_nAllTimeTurnover;
            m_nAllTimeVolume = f_objTickerPlantCSETouchlineInfo.m_nAllTimeVolume;
            // The counts equal the declared sizes: 101 for the description, 26 for the symbol, 26
            // for the short symbol, 51 for the ISIN and 26 for the issue type.
            Buffer.BlockCopy(f_objTickerPlantCSETouchlineInfo.m_btSymbolDescription, 0, m_btSymbolDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantCSETouchlineInfo.m_btSymbol, 0, m_btSymbol, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantCSETouchlineInfo.m_btShortSymbol, 0, m_btShortSymbol, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantCSETouchlineInfo.m_btISIN, 0, m_btISIN, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantCSETouchlineInfo.m_btIssueTypeDescription, 0, m_btIssueTypeDescription, 0, 26);
        }
    }
}
