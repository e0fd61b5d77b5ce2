namespace BriroDor
{
    /// <summary>
    /// CPreferences: names the main program reads as CPreferences.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CPreferences
    {
        public const int MAX_NUMBER_OF_RECORDER_IN_CONTROL_BCRAST = 50;
        public const int SEGMENT_ID_NCDEX_SPOT = 1;
        public const int SEGMENT_ID_OF_PRECIOUSMETAL = 13;  // the precious metals' feed segment (the spot keys 13|1|FTCode|symbol)
        public const int BC_CONTROL_BCAST_MARKETWATCH_TYPE = 3;
        public const int CONTROL_BCAST_MESSAGE_BURST_RATE = 4;
        public const int NCDEX_BID_ASK = 5;
        public const int PM_DEPTH = 1;  // their instrument type, as the keys and the privilege pair (13, 1) take it
        public const int MAX_PRECIOUSMETAL_EXLOCALSYMBOL = 21;
        public const int NCDEX_SPOT_MAX_SYMBOL = 11;
        public const int SIZE_FOR_QTYUNIT_IN_BYTES = 21;
        public const int SIZE_FOR_PRICEUNIT_IN_BYTES = 21;
    }
}
