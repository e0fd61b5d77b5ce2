namespace BriroDor
{
    /// <summary>
    /// CControlBCastConst: names the main program reads as CControlBCastConst.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CControlBCastConst
    {
        public const int CONTROL_BCAST_FIXED = 1;
        public const int KEY_STRIKEPRICE_LOCALDB = 10;
        public const int KEY_EXPIRYDATE_LOCALDB = 9;
        public const int KEY_FT_CODE_LOCALDB = 4;
        public const int KEY_ASSET_TOKEN_LOCALDB = 5;
        public const int CONTROL_BCAST_SERVICE_LOST = 2;
        public const int KEY_SYMBOL_LOCALDB = 8;
        public const int CONTROL_BCAST_NONFIXED = 3;
        public const int KEY_OPTION_TYPE_LOCALDB = 6;
        public const int KEY_INSTRUMENT_TYPE_NAME_LOCALDB = 7;
        public const int KEY_INSTRUMENTTYPE_LOCALDB = 12;
        public const int KEY_MODULEID_LOCALDB = 11;
    }
}
