namespace BriroDor
{
    /// <summary>
    /// PacketConstants: names the main program reads as PacketConstants.X and no file holds (written from their callers, GUIDE
    /// "small names that differ"). Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class PacketConstants
    {
        public const int MS_ID_ICE = 1;
        public const int MS_ID_NSE = 2;
        public const int MS_ID_NYMEX = 3;
        public const int MS_ID_NCDEX = 4;
        public const int MS_ID_MCX = 5;
        public const int MS_ID_LME = 6;
        public const int MS_ID_DCE = 7;
        public const int MS_ID_ACE = 8;
        public const int MS_ID_USE = 9;
        public const int MS_ID_COMEX = 10;
        public const int MS_ID_ICEX = 11;
        public const int MS_ID_CSE = 12;
        public const int MS_ID_BSE = 13;
    }
}
