namespace BriroDor
{
    /// <summary>
    /// PacketConstants: names the main program reads as PacketConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    // MS_ID_X is the feed's exchange/segment id (CExchSegment.X): CMDITerminalApp.TimeNSellsBCastDeleteKey.cs switches on a key's first field with these
    // beside literal feed ids (35, 34, 24, 10 …) and hands them to IsUserPrivilegesAllowed.
    public static class PacketConstants
    {
        public const int MS_ID_ICE = 46;
        public const int MS_ID_NSE = 4;
        public const int MS_ID_NYMEX = 8;
        public const int MS_ID_NCDEX = 9;
        public const int MS_ID_MCX = 2;
        public const int MS_ID_LME = 7;
        public const int MS_ID_DCE = 57;
        public const int MS_ID_ACE = 60;
        public const int MS_ID_USE = 36;
        public const int MS_ID_COMEX = 5;
        public const int MS_ID_ICEX = 66;
        public const int MS_ID_CSE = 59;
        public const int MS_ID_BSE = 3;
    }
}
