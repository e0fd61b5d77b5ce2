namespace BriroDor
{
    /// <summary>
    /// TickerPlant_Definitions: names the main program reads as TickerPlant_Definitions.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TickerPlant_Definitions
    {
        public static class EXCH
        {
            public enum Constant
            {
                EXCH_BSE = 0,
                EXCH_MCX = 1,
                EXCH_NCDEX = 2,
                EXCH_NSE = 3,
                EXCH_NCX = 4,
                EXCH_MCXSX = 5
            }
        }
        public static class Common
        {
            public static class Constants
            {
                public const int STATUS_HIGH = 1;
            }
        }
        public static class BSEEQ
        {
            public enum Constant
            {
                SEG_NORMAL_MKT = 0,
                SEG_REPS = 1
            }
        }
        public static class NSEEQ
        {
            public enum Constant
            {
                SEG_NORMAL_MKT = 0,
                SEG_REPS = 1
            }
        }
        public static class NSEFAO
        {
            public enum Constant
            {
                SEG_FUTURES = 1
            }
        }
        public static class MCXSXEQ
        {
            public enum Constant
            {
                SEG_NORMAL_MKT = 0
            }
        }
        public static class NCXFAO
        {
            public enum Constant
            {
                SEG_FUTURES = 0
            }
        }
        public static class MCXSXFAO
        {
            public enum Constant
            {
                SEG_FUTURES = 1
            }
        }
        public static class MCXFAO
        {
            public enum Constant
            {
                SEG_FUTURES = 0
            }
        }
        public static class NCDEXFAO
        {
            public enum Constant
            {
                SEG_FUTURES = 0
            }
        }
    }
}
