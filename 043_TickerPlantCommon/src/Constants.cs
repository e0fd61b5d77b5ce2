using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids and message codes that the exchange parts name under TickerPlant_Common.Constants.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Segment ids of the feed (the segment id of the message header).
        /// </summary>
        public enum enSegmentId
        {
            NGDX = 10
        }

        /// <summary>
        /// Message codes the DGCX FNO messages report: the FNO additional info (90040) and the
        /// FNO no-market-data touchline (8).
        /// </summary>
        public enum enMsgCode
        {
            FAOTouchline = 8,
            FAOAdditional = 90040
        }

        /// <summary>
        /// NSE segment id (4), as the NSE stores key their records.
        /// </summary>
        public enum SegmentID
        {
            NSEFO = 4
        }

        /// <summary>
        /// Instrument type of the NSE futures and options (2), as the NSE F&amp;O stores key them.
        /// </summary>
        public enum InstrumentType
        {
            FUTIDX_FUTSTK_OPTIDX_OPTSTK = 2
        }

        /// <summary>
        /// Place of a contract among the expiries of its symbol, as the symbol lists mark it.
        /// </summary>
        public enum TWSCSVFileFields
        {
            NEAR = 1,
            NEXT = 2,
            FAR = 3
        }

        /// <summary>
        /// NCDEX scrip master: its segment id (EXCHANGE, 9), the multicast message category
        /// (MCAST), its instrument types (FUTURE 1, SPOT 2), the place of a contract among its
        /// symbol's expiries (NEAR/NEXT/FAR_MONTH, as TWSCSVFileFields) and the log flags of
        /// its failures (CRITICAL and MAJOR write to the NCDEX log, flag 7).
        /// </summary>
        public const int EXCHANGE = 9;
        public const int MCAST = 1;
        public const int FUTURE = 1;
        public const int SPOT = 2;
        public const int NEAR_MONTH = 1;
        public const int NEXT_MONTH = 2;
        public const int FAR_MONTH = 3;
        public const short CRITICAL = 7;
        public const short MAJOR = 7;

        /// <summary>
        /// MCX-SX index store: its return codes, the answers of its IsKeyExist (YES 1, NO 0),
        /// the segment (34) and instrument type (debt, 5) of its keys, the separator of their
        /// parts and the log flag of its failures (the MCX-SX log, flag 17).
        /// </summary>
        public const Int16 SUCCESS = 0;
        public const Int16 FAILURE = -1;
        public const Int16 YES = 1;
        public const Int16 NO = 0;
        public const int MCXSE_SEGMENTID = 34;
        public const int MCXSE_DEBT_INSTRUMENT_TYPE = 5;
        public const char KEY_SEPERATOR = '|';
        public const short LOG_ERROR = 17;

        /// <summary>
        /// Answers of the ECOIND world scrip store's IsKeyExist (it returns SUCCESS/FAILURE too).
        /// </summary>
        public const Int16 IS_KEY_PRESENT = 1;
        public const Int16 IS_KEY_NOT_PRESENT = 0;
    }
}
