/*
 * Lays out the BSE EQ additional-info message: a shared header, then one scrip's identity, prices,
 * corporate actions, quarterly results, shareholding and running sums, with one-byte packing so
 * each field follows the last with no gap. The body after the header is 427 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_BSE
{
    /// <summary>
    /// BSE EQ additional info (previous day, 52-week, lifetime, corporate and shareholding figures of
    /// one scrip), packed with no padding. The field types are those of CTickerPlantBSEEQAdditional.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQAdditionalInfo
    {
        /// <summary>
        /// Offsets below count from the end of this header, whose size comes from
        /// tagInfoFeedMsgHeader.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        public Int32 ScripCode;
        /// <summary>
        /// ScripId, GroupName and ISIN take 13, 3 and 21 bytes at offsets 8, 21 and 24, leaving
        /// FaceValue at the odd offset 45.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ScripId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] GroupName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        public Int32 FaceValue;
        public Int32 MarketLot;
        public Int32 EPSTTM;
        /// <summary>
        /// This Double sits at offset 57 with no alignment; default packing would pad it to 64 and
        /// shift every later field, so Pack = 1 must stay.
        /// </summary>
        public Double NoOfShare;
        public Int32 BookValue;
        public Double NetSalesTTM;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 Week52HighMsgTimeStamp;
        public Int32 Week52LowMsgTimeStamp;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
        public Int32 LifeTimeHighMsgTimeStamp;
        public Int32 LifeTimeLowMsgTimeStamp;
        public Int32 PrevTotalTradedQty;
        public Double PrevTotalTradeValue;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PrevATP;
        public Int32 PrevLTP;
        public Int32 PreviousToPreviousDayClose;
        public Double PrevImpliedVolatility;
        public Double PrevDelta;
        public Int32 PrevDeliverableQuantity;
        public Double PrevBeta;
        public Int32 BuyVolume;
        public Int32 SellVolume;
        public Int32 DivExDate;
        public Int32 DivRecordDate;
        public Int32 DivDeclaredDate;
        public Int32 DivPayDate;
        public Int32 LastFYDPS;
        public Int32 LastDPS;
        /// <summary>
        /// 26 inline bytes at offsets 205 to 230, after the four dividend dates and two DPS fields;
        /// NextCorpDate follows at 231.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] NextCorpType;
        public Int32 NextCorpDate;
        /// <summary>
        /// Twenty Int32s in five groups of four quarters (NetProfit, PerGPM, PerNPM, NetSales and
        /// EPS) run from offset 235 to 314.
        /// </summary>
        public Int32 NetProfitQ1;
        public Int32 NetProfitQ2;
        public Int32 NetProfitQ3;
        public Int32 NetProfitQ4;
        public Int32 PerGPMQ1;
        public Int32 PerGPMQ2;
        public Int32 PerGPMQ3;
        public Int32 PerGPMQ4;
        public Int32 PerNPMQ1;
        public Int32 PerNPMQ2;
        public Int32 PerNPMQ3;
        public Int32 PerNPMQ4;
        public Int32 NetSalesQ1;
        public Int32 NetSalesQ2;
        public Int32 NetSalesQ3;
        public Int32 NetSalesQ4;
        public Int32 EPSQ1;
        public Int32 EPSQ2;
        public Int32 EPSQ3;
        public Int32 EPSQ4;
        /// <summary>
        /// Twelve shareholding Int32s from offset 315 to 362, then eight weekly and monthly prices
        /// from 363 to 394.
        /// </summary>
        public Int32 PerSHPPromoter;
        public Int32 PerSHPInstitutions;
        public Int32 PerSHPMF;
        public Int32 PerSHPInsurance;
        public Int32 PerSHPGOI;
        public Int32 PerSHPFII;
        public Int32 PerSHPIndividual;
        public Int32 PerSHPCorporates;
        public Int32 PerSHPNRIOCB;
        public Int32 PerSHPFDI;
        public Int32 PerSHPCustodians;
        public Int32 PerSHPOther;
        public Int32 CalnWkOpenPrice;
        public Int32 CalnWkHighPrice;
        public Int32 CalnWkLowPrice;
        public Int32 CalnPrevWkClosePrice;
        public Int32 MonthOpenPrice;
        public Int32 MonthHighPrice;
        public Int32 MonthLowPrice;
        public Int32 PrevMonthClosePrice;
        /// <summary>
        /// Four Int64s at 395, 403, 411 and 419, eight bytes each, end the body at 427 bytes.
        /// </summary>
        public Int64 SumOf19Days;
        public Int64 SumOf49Days;
        public Int64 SumOf99Days;
        public Int64 SumOf199Days;
    }
}
