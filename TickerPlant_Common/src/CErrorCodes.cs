using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Return codes of the stores (C_OK/C_ERROR, SUCCESS/UNSUCCESSFUL), the answers of their
    /// IsKeyExist (C_TRUE/C_FALSE, IS_DATA_EXIST/IS_DATA_NOT_EXIST) and the log flag they hand
    /// to CErrorLog.WriteLog (APPLICATION_ERROR, the application log). Callers test failures
    /// against -1.
    /// </summary>
    public partial class CErrorCodes
    {
        public const Int16 C_OK = 0;
        public const Int16 C_ERROR = -1;
        public const Int16 C_TRUE = 1;
        public const Int16 C_FALSE = 0;
        public const Int16 SUCCESS = 0;
        public const Int16 UNSUCCESSFUL = -1;
        public const Int16 IS_DATA_EXIST = 1;
        public const Int16 IS_DATA_NOT_EXIST = 0;
        public const Int16 APPLICATION_ERROR = 1;
        /// <summary>
        /// Log flag of the NCDEX index stores' failures (the NCDEX log, flag 7).
        /// </summary>
        public const Int16 SEED_ERROR_INFO = 7;
        /// <summary>
        /// Log flag of the CCIL call and forex spot touchline stores' failures (the CCIL log, flag 18).
        /// </summary>
        public const Int16 EC_CALLTOUCHLINE_FAILURE = 18;
        /// <summary>
        /// Return codes of the TP Contributors scrip store (TP_SUCCESS 0, TP_FAILURE -1) and the
        /// log flag of its failures (the TP Contributors log, flag 14).
        /// </summary>
        public const Int16 TP_SUCCESS = 0;
        public const Int16 TP_FAILURE = -1;
        public const Int16 ERROR_LEVEL_DEBUGLOG = 14;
        /// <summary>
        /// Return codes of the MCX-SX IRD touchline store.
        /// </summary>
        public const Int16 ERROR_SUCCESS = 0;
        public const Int16 ERROR_FAILURE = -1;
        /// <summary>
        /// Failure code of the global indices scrip store (its success is SUCCESS).
        /// </summary>
        public const Int16 ERROR = -1;
    }
}
