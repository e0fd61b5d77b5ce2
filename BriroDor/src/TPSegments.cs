namespace BriroDor
{
    /// <summary>
    /// TPSegments: names the main program reads as TPSegments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TPSegments
    {
        public const int NSE = 4;
        public const int TP_CCIL = 1;
        public const int FOREX = 12;
        public const int Tullett = 41;
        public const int MCXSE_R = 2;
        public const int ICE = 46;
        public const int BMX_SEGMENT = 3;
        public const int LME = 7;
        public const int MONEYMARKET = 30;
        public const int CME_SEGMENT = 49;
        public const int MCX = 2;
        public const int ECOIND_SEGMENT = 4;
        public const int NSECUR = 5;
        public const int CBOT_SEGMENT = 6;
        public const int SGX = 45;
        public const int NSECOM = 68;
        public const int NCDEX = 9;
        public const int DGCX_SEGMENT = 7;
        public const int ICEX = 66;
        public const int BSECOM = 69;
        public const int BSE = 3;
        public const int NYMEX = 8;
        public const int GLOBALINDICES = 42;
        public const int LIFFE_SEGMENT = 8;
        public const int COMEX = 5;
        public const int FIMMDA = 26;
        public const int USE_SEGMENT = 9;
        public const int BFX = 56;
        public const int CSE = 59;
        public const int GBOT_SEGMENT = 10;
        public const int INTL_Spot = 13;
        public const int BSEINX = 64;
        public const int SMX_SEGMENT = 11;
        public const int DCE_SEGMENT = 12;
        public const int FUTCOM_SEGMENT = 2;
        public const int FBIL = 67;
        public const int ACE_SEGMENT = 13;
    }
}
