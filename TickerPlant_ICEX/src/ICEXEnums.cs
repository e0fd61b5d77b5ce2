namespace TickerPlant_ICEX
{
	/// <summary>
	/// Return codes, log category and touchline instrument types of the ICEX stores: they return
	/// NO_ERROR (0) or ERROR (-1), their IsKeyExist answers FOUND (1) or NOT_FOUND (0), and they key
	/// futures touchlines under instrument type 1 and spot touchlines under 2.
	/// </summary>
	public class ErrorCodes
	{
		public enum Error_Codes
		{
			NO_ERROR = 0,
			ERROR = -1,
			NOT_FOUND = 0,
			FOUND = 1
		}

		/// <summary>
		/// Log flag of the stores' failures (the application log, flag 1).
		/// </summary>
		public enum ErrorCategory
		{
			ERROR = 1
		}

		public enum Instrument_Type
		{
			ICEX_FAO_TOUCHLINE = 1,
			ICEX_SPOT_TOUCHLINE = 2
		}
	}

	/// <summary>
	/// Log flags of the ICEX data-info class: failures of look-ups (MSG_ID_LOG), of responses
	/// (MSG_ID_RESPONSE) and warnings (MODE.Warn) all go to the application log (flag 1).
	/// </summary>
	public class Globals
	{
		public class eMsgConst
		{
			public enum MODE
			{
				Warn = 1
			}

			public class MSG_ID_LOG
			{
				public const short Type = 1;
			}

			public class MSG_ID_RESPONSE
			{
				public const short Type = 1;
			}
		}
	}

	/// <summary>
	/// Segment and instrument types the ICEX contract records carry: the ICEX segment (66, as the
	/// touchline stores key it), futures (1) and spot (2).
	/// </summary>
	public enum ENUM_TICKERPLANT_IDENTIFIERS
	{
		SEGMENTID_ICEX_FUTCUR = 66,
		INSTRUMENTTYPE_IDF = 1,
		INSTRUMENTTYPE_EDF = 2
	}

	/// <summary>
	/// Log flags named after the process that logs (the application log, flag 1).
	/// </summary>
	public enum ENUM_TICKERPLANT_PROCESSNAME
	{
		ENUM_ICEX_IBROADCAST_ADAPTER = 1,
		ENUM_MCX_TELNETSERVER = 1
	}
}
