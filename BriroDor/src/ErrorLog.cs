namespace BriroDor
{
    /// <summary>
    /// ErrorLog: names the main program reads as ErrorLog.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ErrorLog
    {
        public const int ERROR_SEVERITY_ALERT = 1;
        public const int ERROR_TO_BE_LOGGED = 1;
    }
}
