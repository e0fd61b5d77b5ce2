namespace BriroDor
{
    /// <summary>
    /// ScripSegment: names the main program reads as ScripSegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ScripSegment
    {
        public const int segNMCE = 1;
        public const int segNSECD = 2;
        public const int segLME = 3;
        public const int segBSECM = 4;
        public const int segNYMEX = 5;
        public const int segMONEY_MARKET = 6;
        public const int segCCIL = 7;
        public const int segICEX = 8;
        public const int segBSECD = 9;
        public const int segKGBD = 10;
        public const int segAgriDx = 11;
        public const int segAB_GLOBAL_INDICES = 12;
        public const int segNMCE_INDX = 13;
        public const int segINSURANCE = 14;
        public const int segGCM = 15;
        public const int segTULLETT = 16;
        public const int segDGCX = 17;
        public const int segBURSA = 18;
        public const int segDCE = 19;
        public const int segICE = 20;
        public const int segMCX = 21;
        public const int segGLOBAL = 22;
        public const int segFIMMDA = 23;
        public const int segNCDEX_MCX_SX = 24;
        public const int segACE = 25;
        public const int segNSCUS = 26;
        public const int segUIMF = 27;
        public const int segNSEL = 28;
        public const int segLIFFE = 29;
        public const int segMUTUAL_FUND = 30;
        public const int segNCDEX = 31;
        public const int segSGX = 32;
        public const int segCOMEX = 33;
        public const int segBSECUR = 34;
        public const int segCSE = 35;
        public const int segAGRI_WATCH = 36;
        public const int segSMX = 37;
        public const int segNSECM = 38;
    }
}
