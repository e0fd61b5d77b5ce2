namespace TickerPlant_NSE
{
    /// <summary>
    /// Message codes of the NSE F&amp;O spread control broadcast requests the main program (046) sends (profile and
    /// touchline, add and delete). No file gives their numbers: they follow InfoFeedNSEFAOMsgCode's last code (216),
    /// as that enum asks new codes to be appended, four distinct values the feed stand-in must answer to.
    /// </summary>
    public static class tagNSEFAOSpreadCntrlBCastMsgCode
    {
        public const int FEEDMSG_NSEFAOSPREADPROFILE_CNTRL_BCAST_REQ = 217;
        public const int FEEDMSG_NSEFAOSPREADPROFILE_CNTRL_BCAST_DEL_REQ = 218;
        public const int FEEDMSG_NSEFAOSPREADTOUCHLINE_CNTRL_BCAST_REQ = 219;
        public const int FEEDMSG_NSEFAOSPREADTOUCHLINE_CNTRL_BCAST_DEL_REQ = 220;
    }

    /// <summary>
    /// Filter tags of the NSE F&amp;O web-service requests of the main program (046): the trading dates and the contract
    /// list send "&lt;TradBookEvnt&gt; = 1". No file numbers the tag; 1 makes the filter "1 = 1", which narrows
    /// nothing, as both requests ask for every row of their segment.
    /// </summary>
    public enum tagNSEFAOBCAST
    {
        TradBookEvnt = 1
    }
}
