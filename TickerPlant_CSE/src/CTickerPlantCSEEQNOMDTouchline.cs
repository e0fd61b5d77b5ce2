/*
 * Holds a touchline snapshot for one CSE equity instrument in a packed sequential layout: code,
 * symbol, OHLC, trade totals, last trade details, five levels of best buy and sell, and foreign
 * flow figures. Like the other CGeneralMessage types here, it returns a constant segment id and
 * message code and takes the instrument type from the header. The constructor builds every nested
 * object and all five depth entries, so CopyFrom can overwrite them in place without allocating.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class CTickerPlantCSEEQNOMDTouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public Byte[] m_btSymbol;
        public CTickerPlantCSEEQOHLC m_objTickerPlantCSEEQOHLC;
        public Int32 m_nNoOfTrades;
        public Int32 m_nTotalTradedVolume;
        public Int32 m_nTotalTradedValue;
        public Int32 m_nLTQ;
        public Int32 m_nLTP;
        public Int32 m_nNetChange;
        public Int32 m_nLastTradedTime;
        /// <summary>
        /// These two single-byte fields sit between Int32s. With Pack = 1 they add exactly two
        /// bytes and no padding, so m_nLowPx starts right after m_btTrend.
        /// </summary>
        public Byte m_btTradeValueFlag;
        public Byte m_btTrend;
        public Int32 m_nLowPx;
        public Int32 m_nHighPx;
        /// <summary>
        /// The depth array must stay at length five: the constructor creates exactly five entries
        /// and CopyFrom indexes 0 through 4 on both source and target.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public CTickerPlantCSEEQBestBuySell[] m_objTickerPlantCSEEQBestBuySell;
        public Int32 m_nPreviousClosePrice;
        public Int32 m_nForeignBuys;
        public Int32 m_nForeignSales;
        public Int32 m_nTotalTurnover;
        public Int16 m_nPriceMultiplier;
 
        /// <summary>
        /// A constant that ignores the header's m_nSegmentId.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 59;
        }

        public override Int32 GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// A fixed message code that does not read the header.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            return 1;
        }
        public CTickerPlantCSEEQNOMDTouchline()
        {
            m_objTickerPlantCSEEQOHLC = new CTickerPlantCSEEQOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btSymbol = new Byte[26];
            // Each slot gets its own object. An array of null references would make CopyFrom fail
            // on the first depth level.
            m_objTickerPlantCSEEQBestBuySell = new CTickerPlantCSEEQBestBuySell[5];
            for (int i = 0; i < 5; i++) m_objTickerPlantCSEEQBestBuySell[i] = new CTickerPlantCSEEQBestBuySell();
        }

        /// <summary>
        /// Header copying is delegated to the header's own CopyFrom. The depth levels and the OHLC
        /// are copied member by member into the target's existing objects, so those nested objects
        /// stay distinct from the source's. Both records must have five depth entries.
        /// </summary>
        public void CopyFrom(CTickerPlantCSEEQNOMDTouchline f_objTickerPlantCSEEQNOMDTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantMsgHeader);
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantCSEEQBestBuySell[i].m_nBuyLeavesQty = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nBuyLeavesQty;
                m_objTickerPlantCSEEQBestBuySell[i].m_nBuyPrice = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nBuyPrice;
                m_objTickerPlantCSEEQBestBuySell[i].m_nBuyPricePoints = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nBuyPricePoints;
                m_objTickerPlantCSEEQBestBuySell[i].m_nBuySplits = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nBuySplits;
                m_objTickerPlantCSEEQBestBuySell[i].m_nSellLeavesQty = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nSellLeavesQty;
                m_objTickerPlantCSEEQBestBuySell[i].m_nSellPrice = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nSellPrice;
                m_objTickerPlantCSEEQBestBuySell[i].m_nSellPricePoints = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nSellPricePoints;
                m_objTickerPlantCSEEQBestBuySell[i].m_nSellSplits = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQBestBuySell[i].m_nSellSplits;
            }
            m_objTickerPlantCSEEQOHLC.m_nClosePrice = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQOHLC.m_nClosePrice;
            m_objTickerPlantCSEEQOHLC.m_nHighPrice = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQOHLC.m_nHighPrice;
            m_objTickerPlantCSEEQOHLC.m_nLowPrice = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQOHLC.m_nLowPrice;
            m_objTickerPlantCSEEQOHLC.m_nOpenPrice = f_objTickerPlantCSEEQNOMDTouchline.m_objTickerPlantCSEEQOHLC.m_nOpenPrice;
            m_nForeignBuys = f_objTickerPlantCSEEQNOMDTouchline.m_nForeignBuys;
            m_nForeignSales = f_objTickerPlantCSEEQNOMDTouchline.m_nForeignSales;
            m_nFTCode = f_objTickerPlantCSEEQNOMDTouchline.m_nFTCode;
            // Array.Copy uses the target's length, 26 from the constructor. A source symbol
            // shorter than that throws, and a longer one contributes only its first 26 bytes.
            Array.Copy(f_objTickerPlantCSEEQNOMDTouchline.m_btSymbol, m_btSymbol, m_btSymbol.Length);
            m_nHighPx = f_objTickerPlantCSEEQNOMDTouchline.m_nHighPx;
            m_nLastTradedTime = f_objTickerPlantCSEEQNOMDTouchline.m_nLastTradedTime;
            m_nLowPx = f_objTickerPlantCSEEQNOMDTouchline.m_nLowPx;
            m_nLTP = f_objTickerPlantCSEEQNOMDTouchline.m_nLTP;
            m_nLTQ = f_objTickerPlantCSEEQNOMDTouchline.m_nLTQ;
            m_nNetChange = f_objTickerPlantCSEEQNOMDTouchline.m_nNetChange;
            m_nNoOfTrades = f_objTickerPlantCSEEQNOMDTouchline.m_nNoOfTrades;
            m_nPreviousClosePrice = f_objTickerPlantCSEEQNOMDTouchline.m_nPreviousClosePrice;
            m_nPriceMultiplier = f_objTickerPlantCSEEQNOMDTouchline.m_nPriceMultiplier;
            m_nTotalTradedValue = f_objTickerPlantCSEEQNOMDTouchline.m_nTotalTradedValue;
            m_nTotalTradedVolume = f_objTickerPlantCSEEQNOMDTouchline.m_nTotalTradedVolume;
            m_nTotalTurnover = f_objTickerPlantCSEEQNOMDTouchline.m_nTotalTurnover;
            m_btTradeValueFlag = f_objTickerPlantCSEEQNOMDTouchline.m_btTradeValueFlag;
            m_btTrend = f_objTickerPlantCSEEQNOMDTouchline.m_btTrend;
        }
    }
}
