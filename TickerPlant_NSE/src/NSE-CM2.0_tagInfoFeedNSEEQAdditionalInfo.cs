/*
 * Declares the fixed-layout record for an equity's extended reference data: prior-session prices
 * and volumes, weekly, monthly, 52-week and lifetime ranges, fundamentals, dividend and
 * corporate-action dates, quarterly results, shareholding percentages and running sums. Every
 * field follows the shared tagInfoFeedMsgHeader in declaration order, so a raw buffer maps onto
 * this struct only if its bytes appear in exactly this sequence and at exactly these widths. The
 * inline byte arrays make the struct non-blittable, so it has to go through Marshal calls such as
 * PtrToStructure, StructureToPtr and SizeOf rather than being pinned and read directly.
 */
namespace TickerPlant_NSE
{
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    /// <summary>
    /// Pack=1 removes all alignment padding, so PrevLTP starts at the byte right after the 1-byte
    /// MarketType. Marshal.SizeOf is therefore the plain sum of the field widths, and inserting,
    /// removing or retyping any field shifts the offset of every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagInfoFeedNSEEQAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        /// <summary>
        /// This is a 16-byte (0x10) inline symbol. Together with FTCode (4 bytes), Series (3 bytes)
        /// and MarketType (1 byte), it places PrevLTP 24 bytes past the end of the header.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x10, ArraySubType=UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3, ArraySubType=UnmanagedType.U1)]
        public byte[] Series;
        public byte MarketType;
        public int PrevLTP;
        public int PrevOpenPrice;
        public int PrevHighPrice;
        public int PrevLowPrice;
        public int PreviousToPreviousDayClose;
        public int PrevATP;
        public int PrevWAP;
        public int PrevNoOfTrades;
        public int PrevTotalTradedQty;
        /// <summary>
        /// This field and the other double fields take 8 bytes each, while the neighbouring int
        /// fields take 4. A width mismatch with the incoming bytes misaligns everything after it.
        /// </summary>
        public double PrevTotalTradeValue;
        public int WeekTotalTradedQty;
        public double WeekTotalTradeValue;
        public int WeekClosePrice;
        public int WeekHighPrice;
        public int WeekLowPrice;
        public int MonthHighPrice;
        public int MonthLowPrice;
        public int Week52HighPrice;
        public int Week52LowPrice;
        public int LifeTimeHighPrice;
        public int LifeTimeLowPrice;
        public int EPSTTM;
        public double NoOfShare;
        public int BookValue;
        public double NetSalesTTM;
        public int Week52HighMsgTimeStamp;
        public int Week52LowMsgTimeStamp;
        public int FaceValue;
        /// <summary>
        /// This is fixed 21-byte (0x15) inline text. PtrToStructure always yields an array of
        /// exactly SizeConst length, so any unused trailing bytes come through unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x15, ArraySubType=UnmanagedType.U1)]
        public byte[] ISIN;
        /// <summary>
        /// This field takes 26 bytes (0x1a) inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x1a, ArraySubType=UnmanagedType.U1)]
        public byte[] SecurityDesc;
        public int RegularLot;
        public int PriceTick;
        public double IssuedCapital;
        public int FreezePercent;
        public double PrevImpliedVolatility;
        public double PrevDelta;
        public int PrevDeliverableQuantity;
        public double PrevBeta;
        public int LifeTimeHighMsgTimeStamp;
        public int LifeTimeLowMsgTimeStamp;
        public int BuyVolume;
        public int SellVolume;
        public int Reserved3;
        public int Reserved4;
        /// <summary>
        /// This field takes 24 bytes (0x18) inline, and the 8-byte Reserved8 follows it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x18, ArraySubType=UnmanagedType.U1)]
        public byte[] DPRRating;
        public double Reserved8;
        public int DivExDate;
        public int DivRecordDate;
        public int DivDeclaredDate;
        public int LastFYDPS;
        public int LastDPS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0x1a, ArraySubType=UnmanagedType.U1)]
        public byte[] NextCorpType;
        public int NextCorpDate;
        public int NetProfitQ1;
        public int NetProfitQ2;
        public int NetProfitQ3;
        public int NetProfitQ4;
        public int PerGPMQ1;
        public int PerGPMQ2;
        public int PerGPMQ3;
        public int PerGPMQ4;
        public int PerNPMQ1;
        public int PerNPMQ2;
        public int PerNPMQ3;
        public int PerNPMQ4;
        public int NetSalesQ1;
        public int NetSalesQ2;
        public int NetSalesQ3;
        public int NetSalesQ4;
        public int EPSQ1;
        public int EPSQ2;
        public int EPSQ3;
        public int EPSQ4;
        public int PerSHPPromoter;
        public int PerSHPInstitutions;
        public int PerSHPMF;
        public int PerSHPInsurance;
        public int PerSHPGOI;
        public int PerSHPFII;
        public int PerSHPIndividual;
        public int PerSHPCorporates;
        public int PerSHPNRIOCB;
        public int PerSHPFDI;
        public int PerSHPCustodians;
        public int PerSHPOther;
        public int DivPayDate;
        public int CalnWkOpenPrice;
        public int CalnWkHighPrice;
        public int CalnWkLowPrice;
        public int CalnPrevWkClosePrice;
        public int MonthOpenPrice;
        public int PrevMonthClosePrice;
        /// <summary>
        /// These four running sums are 8-byte longs, unlike the 4-byte int fields around them.
        /// </summary>
        public long SumOf19Days;
        public long SumOf49Days;
        public long SumOf99Days;
        public long SumOf199Days;
        public int VarRates;
        public int PrevWeekHighPrice;
        public int PrevWeekLowPrice;
        public int PrevMonthHighPrice;
        public int PrevMonthLowPrice;
        public int AverageVolumeDays4;
        /// <summary>
        /// This 189-byte (0xbd) trailing reserve is part of the record size reported by
        /// Marshal.SizeOf.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=0xbd, ArraySubType=UnmanagedType.U1)]
        public byte[] Reserved9;
    }
}
