namespace BriroDor
{
    /// <summary>
    /// E_CommandIds: names the main program reads as E_CommandIds.X and no file holds (written from their callers, GUIDE
    /// "small names that differ"). Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class E_CommandIds
    {
        public const string FID_CMT_MSGSEQ_NO = "FID_CMT_MSGSEQ_NO";
        public const string FID_CMT_NET_PROFIT_LOSS = "FID_CMT_NET_PROFIT_LOSS";
        public const string FID_HT_VOLUME = "FID_HT_VOLUME";
        public const string FID_CMT_USERID = "FID_CMT_USERID";
        public const string FID_CMT_MESSAGE_SENT_TIME = "FID_CMT_MESSAGE_SENT_TIME";
        public const string FID_DATA_LENGTH = "FID_DATA_LENGTH";
        public const string FID_CMT_MSG_NUMBER = "FID_CMT_MSG_NUMBER";
        public const string FID_CMT_SUB_SERVICE_INST_NO = "FID_CMT_SUB_SERVICE_INST_NO";
        public const string FID_TURN_OVER_IN = "FID_TURN_OVER_IN";
        public const string FID_CMT_FULLNAME = "FID_CMT_FULLNAME";
        public const string FID_IT = "FID_IT";
        public const string FID_CMT_RELOGIN_PASSWORD = "FID_CMT_RELOGIN_PASSWORD";
        public const string FID_CMT_NORMALISED_ID = "FID_CMT_NORMALISED_ID";
        public const string FID_SESSION_INDIACTOR = "FID_SESSION_INDIACTOR";
        public const string FID_CMT_RELOGIN_PRICE = "FID_CMT_RELOGIN_PRICE";
        public const string FID_CMT_RELOGIN_TIME = "FID_CMT_RELOGIN_TIME";
        public const string FID_MC = "FID_MC";
        public const string FID_SYM_INST_INDICATOR = "FID_SYM_INST_INDICATOR";
        public const string FID_TIME = "FID_TIME";
        public const string FID_TYPE_NO = "FID_TYPE_NO";
        public const string FID_CMT_SERVICE_VECTOR = "FID_CMT_SERVICE_VECTOR";
        public const string FID_CMT_MESSAGE = "FID_CMT_MESSAGE";
        public const string FID_SEGMENT_ID = "FID_SEGMENT_ID";
        public const string FID_CMT_RELOGIN_QTY = "FID_CMT_RELOGIN_QTY";
        public const string FID_CMT_SUB_SERVICE_ID = "FID_CMT_SUB_SERVICE_ID";
        public const string FID_CMT_COMP_ID = "FID_CMT_COMP_ID";
        public const string FID_CMT_INIT_TIME = "FID_CMT_INIT_TIME";
        public const string FID_CMT_INTRNL_MSG_LNGTH = "FID_CMT_INTRNL_MSG_LNGTH";
        public const string FID_CMT_SERVICE_NAME = "FID_CMT_SERVICE_NAME";
        public const string FID_CMT_SYMBOL = "FID_CMT_SYMBOL";
        public const string FID_MESSAGE_LENGHT = "FID_MESSAGE_LENGHT";
        public const string FID_FT_CODE = "FID_FT_CODE";
        public const string FID_CMT_SUB_SERVICE_NAME = "FID_CMT_SUB_SERVICE_NAME";
    }
}
