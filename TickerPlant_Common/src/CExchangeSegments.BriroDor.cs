namespace TickerPlant_Common
{
    /// <summary>
    /// Names the main program (046) reads through CExchangeSegments, written once with the
    /// members its callers use. Segment ids are the feed's (ENUM_TICKERPLANT_SEGMENT_ID), array lengths the SizeConst
    /// of the fields they fill; values that no file fixes are chosen distinct within their type.
    /// </summary>
    public partial class CExchangeSegments
    {
        public const int BFX = 56;
        public const int GBOT = 55;
        public const int ICEX = 66;
        public const int USE = 36;
        public const int CSE = 59;
        public const int DCE = 57;
        public const int NSELM = 1;
        public const int DOWJONESNEWS = 70;
        public const int COMEX = 5;
        public const int NYMEX = 8;
        public const int NCX = 35;
        public const int AGRIWATCH = 29;
        public const int NCDEX = 9;
        public const int SPREADSYM = 75;
        public const int LME = 7;
        public const int MCX = 2;
        public const int CMOTSNEWS = 62;
        public const int MCDX = 3;
        public const int MCX_SX = 34;
        public const int MCX_SE = 72;
        public const int CCIL = 24;
        public const int NCS = 76;                  // not the feed's: 4 is NSE's segment (time and sales took NSE keys for NCS's)
        public const int ACE = 60;
        public const int NMCE = 15;
        public const int NSECOM = 68;
        public const int SGX_DC = 73;
        public const int BSEINX = 64;
        public const int BSECOM = 69;
        public const int TGCLSX = 6;
        public const int DGCX = 10;
        public const int SMX = 52;
        public const int ICE = 46;
        public const int BURSAMALAYSIA = 50;
        public const int DJINTERACTIVE = 74;
        public const int LIFFE = 54;
        public const int ECOIND = 38;
    }
}
