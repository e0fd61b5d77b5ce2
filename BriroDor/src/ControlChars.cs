namespace BriroDor
{
    /// <summary>
    /// ControlChars: names the main program reads as ControlChars.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ControlChars
    {
        public const int Pipe = 1;
    }
}
