namespace BriroDor
{
    /// <summary>
    /// ExchangeSegments: names the main program reads as ExchangeSegments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ExchangeSegments
    {
        public const int CMECURIRD = 36;
        public const int eCCIL = 34;
        public const int eNSE = 1;
        public const int eTPCONTRIBUTORS = 33;
        public const int eTULLETT_PRIME = 35;
        public const int eBURSA = 4;
        public const int eMCXSX = 5;
        public const int eICE = 6;
        public const int eLME = 7;
        public const int eBSE = 8;
        public const int eECOIND = 9;
        public const int eINTL_FOREX = 10;
        public const int eCBOT = 11;
        public const int eNCX = 12;
        public const int eCME = 13;
        public const int eDGCX = 14;
        public const int eNCDEX = 3;
        public const int eMCX = 2;
        public const int eSMX = 15;
        public const int eBCX = 16;
        public const int eBSEINX = 17;
        public const int eNMCE = 18;
        public const int eMONEY_MARKET = 19;
        public const int ePM = 20;
        public const int eLIFFE = 21;
        public const int eACE = 22;
        public const int eBFX = 23;
        public const int eSGX = 24;
        public const int eDCE = 25;
        public const int eCSE = 26;
        public const int eGBOT = 27;
        public const int eNYMEX = 28;
        public const int eCOMEX = 29;
        public const int eFIMMDA = 30;
        public const int QM_MOV_AVG = 31;
        public const int eGLOBALINDICES = 32;
    }
}
