/*
 * Abstract message base exposing segment id, instrument type and message code.
 */
using System;

namespace TickerPlant_Common
	{
	public abstract class CGeneralMessage
		{
		public abstract Int32 GetSegmentId();
		public abstract Int32 GetInstrumentType();
		public abstract Int32 GetMsgCode();
		}
	}
