using System;

namespace TickerPlant_Global
{
    /// <summary>
    /// Segments and their instrument types as the time and sales window keys a feed message (the header's
    /// GetSegmentId / GetInstrumentType compared with these): the feed's segment ids (as the UI's
    /// ENUM_TICKERPLANT_SEGMENT_ID and CCommonConstants.TerminalMessageSegment number them) and each
    /// segment's instrument types (its futures and options 1; LME metal 1, plastic 2, steel 3; MCX-SX
    /// currency 1, equity 3, derivatives 4; ICE futures 1, commodity 2, Europe futures 3, Europe
    /// commodity 4; CME currency 1, interest rate 2; Bursa Malaysia commodity 1, commodity spread 2,
    /// financial 3, financial spread 4; DGCX futures 1, FNO 2). No file gives ICE's EEU futures (2,
    /// the one ICE type left) or NCDEX's spot-and-futures contract exchange ('N', the normal market byte
    /// the other NCDEX keys take).
    /// </summary>
    public class CGlobal
    {
        public static class INDIAN_EXCHANGES
        {
            public const int SE_MCX = 2;
            public const int SE_BSE = 3;
            public const int SE_NSEEQ = 4;
            public const int SE_COMEX = 5;
            public const int SE_LME = 7;
            public const int SE_NYMEX = 8;
            public const int SE_NCDEXFAO = 9;
            public const int SE_DGCX = 10;
            public const int SE_NMCE = 15;
            public const int SE_CCIL = 24;
            public const int SE_MCXSX = 34;
            public const int SE_NCXFAO = 35;
            public const int SE_BCX = 36;
            public const int SE_SGX = 45;
            public const int SE_ICE = 46;
            public const int SE_CME = 49;
            public const int SE_BURSAMALAYSIA = 50;
            public const int SE_SMX = 52;
            public const int SE_LIFFE = 54;
            public const int SE_GBOT = 55;
            public const int SE_BFX = 56;
            public const int SE_DCE = 57;
            public const int SE_CSE = 59;
            public const int SE_ACE = 60;
            public const int SE_ICEX = 66;
            public const int SE_BSECOM = 69;
        }

        public static class ICEX_IN_INSTRUMENT_TYPE { public const int FAO = 1; }
        public static class BSECOM_INSTRUMENT_TYPE { public const int CURRENCYDERIVATIVES = 1; }
        public static class BSE_IN_INSTRUMENT_TYPE { public const int CASH_DEPENDENT = 1; }
        public static class MCX_IN_INSTRUMENT_TYPE { public const int FAO = 1; }
        public static class ACE_IN_INSTRUMENT_TYPE { public const int FAO = 1; }
        public static class COMEX_IN_INSTRUMENT_TYPE { public const int FTCMP = 1; }
        public static class NYMEX_IN_INSTRUMENT_TYPE { public const int FTCMP = 1; }
        public static class LME_IN_INSTRUMENT_TYPE { public const int METAL = 1; public const int PLASTIC = 2; public const int STEEL = 3; }
        public static class MCXSX_IN_INSTRUMENT_TYPE { public const int FAO = 1; public const int CASH = 3; public const int DERV = 4; }
        public static class NCX_IN_INSTRUMENT_TYPE { public const int FAO = 1; }
        public static class ICE_IN_INSTRUMENT_TYPE { public const int FUTURES = 1; public const int EEU_FUTURES = 2; public const int EUROPE_FUTURES = 3; public const int EUROPE_COMMODITY = 4; }
        public static class SGX_IN_INSTRUMENT_TYPE { public const int FAO = 1; }
        public static class NMCE_IN_INSTRUMENT_TYPE { public const int FAO = 1; }
        public static class CME_IN_INSTRUMENT_TYPE { public const int CURFAO = 1; public const int CURIRD = 2; }
        public static class BURSAMALAYSIA_IN_INSTRUMENT_TYPE { public const int COMMODITY_FAO = 1; public const int COMMODITY_SPREAD = 2; public const int FINANCIAL_FAO = 3; public const int FINANCIAL_SPREAD = 4; }
        public static class SMX_IN_INSTRUMENT_TYPE { public const int FAO = 1; }
        public static class DGCX_IN_INSTRUMENT_TYPE { public const int FAO = 1; public const int FNO = 2; }
        public static class LIFFE_IN_INSTRUMENT_TYPE { public const int LIFFE_FAO = 1; }
        public static class BFX_IN_INSTRUMENT_TYPE { public const int BFX_FAO = 1; }
        public static class GBOT_IN_INSTRUMENT_TYPE { public const int GBOT_FAO = 1; }
        public static class BCX_IN_INSTRUMENT_TYPE { public const int BCX_F = 1; }
        public static class DCE_IN_INSTRUMENT_TYPE { public const int DCE_FAO = 1; }
        public static class CSE_IN_INSTRUMENT_TYPE { public const int CASH_DEPENDENT = 1; }
        public enum NCDEX_IN_CONTRACT_EXCHANFE : byte { SpotAndFutures = (byte)'N' }
    }
}
