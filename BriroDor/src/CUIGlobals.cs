namespace BriroDor
{
    /// <summary>
    /// CUIGlobals: names the main program reads as CUIGlobals.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CUIGlobals
    {
        public const int ERROR_MSG = 1;
        // Alert message type of a scrip quote (chosen): CMDITerminalApp.ProcessAlertDelete.cs switches on it beside the literal types 2 (index), 3 (indices),
        // 7 (forex) and the chosen holder types (BSE_UI.TYPE_GENIOI 1 …), so it stands at 901 as the other moved labels.
        public const int SCRIP_QUOTE = 901;
    }
}
