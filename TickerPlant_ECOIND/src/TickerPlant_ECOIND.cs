/*
 * Declares fixed-layout structs that mirror binary feed messages for economic-calendar events and
 * Indian economic indicators. Each struct uses sequential, one-byte-packed layout, so interop
 * marshalling places fields back to back in declaration order with no padding. Text fields are
 * fixed-length byte arrays whose lengths are set by SizeConst, and no character encoding is
 * applied to them. Most message structs begin with the common header and then carry a single
 * record, a fixed block of records, or a touchline update.
 */
using System;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using System.Data.SqlClient;

namespace TickerPlant_ECOIND
{
	#region ECODAY

	/// <summary>
	/// Holds a block of exactly ten detail records. The array always takes ten slots in the
	/// marshalled layout, whatever NumberOfRecords holds, so the block is 38,510 bytes (10 × 3,851)
	/// after the header and the count. Assign an array of ten elements before marshalling.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedECONDayMultiScripInfo
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public int NumberOfRecords;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10, ArraySubType = UnmanagedType.Struct)]
		public tagInfoFeedECONDayScripDetail[] ScripDetail;
	}

	/// <summary>
	/// Header followed by one detail record, the single-record counterpart of the ten-record block
	/// above.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedECONDayScripInfo
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public tagInfoFeedECONDayScripDetail ScripDetail;
	}

	/// <summary>
	/// With single-byte packing this record is 3,851 bytes: 12 ints give 48 bytes and the byte
	/// arrays give 3,803. Reordering fields or changing any SizeConst moves every later offset and
	/// changes the size of each containing struct.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedECONDayScripDetail
	{
		public int FTCode;
		/// <summary>
		/// Each byte array must be created at its declared length before marshalling to unmanaged
		/// memory. Turning these bytes into strings is left to the caller.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventTypeIdList;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 201, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventCategory;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventCountryName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventLocation;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventCurrencySymbol;
		public int EventHeaderId;
		public int EventFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventImportance;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventUnitName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventFrequencyName;
		public int EventReportFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventReportFSNNo;
		public int EventNewsFlag;
		public int EventSectorCode;
		public int EventHouseCode;
		public int EventRepeatFlag;
		public int CreationTime;
		public int LastUpdateTime;
		public int UpdateFlag;   // Serves as EventUpdateFlag
		public int SerialNo;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 201, ArraySubType = UnmanagedType.U1)]
		public Byte[] FootNotes;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventName;
		/// <summary>
		/// EventDescription accounts for 3,001 of the record's 3,851 bytes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3001, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventDescription;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] UniqueSymbol;
	}

	/// <summary>
	/// Touchline for one event: the header, identifiers, dates, values, and an embedded block of
	/// remaining event attributes. That block comes last, so its layout sets the tail of this
	/// struct.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedECONDayTouchline
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public int FTCode;	// Internal FTCode
		public int EventHeaderId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventCountryName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventFrequencyName;
		public int EventInsertDate;
		public int EventStartDate;
		public int EventEndDate;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventTimeZone;
		public int EventActual;
		/// <summary>
		/// PriceMultiplier is a double here, taking 8 bytes, while both India structs declare it as
		/// int, taking 4. Use the matching type for each message, or the offsets of later fields
		/// will be wrong.
		/// </summary>
		public double PriceMultiplier;
		public int EventForecast;
		public int EventPrevious;
		public int EventRevised;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventUnitName;
		public int LastUpdateTime;
		public tagInfoFeedRestEconDayInfo InfoFeedRestEconDay;
	}

	/// <summary>
	/// The request carries only the header and a LastUpdateTime value.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedECONDayScripMasterDownloadReq
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public int LastUpdateTime;
	}

	#region ECONWORLD PROFILE
	/// <summary>
	/// Request message holding up to 50 profile entries. The array always takes 50 × 110 = 5,500
	/// bytes, however many entries NoOfRecords reports.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedECONDayWorldCntrlBCastReqMsg
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		/// <summary>
		/// MessageTag is a 2-byte Int16. Because of single-byte packing, NoOfRecords follows it
		/// directly, with no padding to a 4-byte boundary.
		/// </summary>
		public Int16 MessageTag;
		public int NoOfRecords;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
		public tagInfoFeedECONDayWorldProfileReq[] ECONDayWorldProfileReq;
	}

	/// <summary>
	/// Each entry is 110 bytes: two ints (8 bytes) plus two 51-byte name arrays.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedECONDayWorldProfileReq
	{
		public int FTCode;
		public int EventHeaderId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventCountryName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventFrequencyName;
	}
	#endregion

	#endregion

	#region ECODAY INDIA

	/// <summary>
	/// Header followed by one India indicator detail record.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedECONDayIndiaScripInfo
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public tagInfoFeedECONDayIndiaScripDetail ScripDetail;
	}

	/// <summary>
	/// With single-byte packing this record is 836 bytes: 12 ints (48), one double (8), and byte
	/// arrays totalling 780.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedECONDayIndiaScripDetail
	{
		public int FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
		public Byte[] Symbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
		public Byte[] SymbolDescription;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
		public Byte[] ParentSymbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
		public Byte[] ParentSymbolDescription;
		public int IndicatorCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
		public Byte[] IndicatorShortName;
		/// <summary>
		/// The other byte-array lengths follow the same pattern as this field, which the existing
		/// comment gives as 100 characters in 101 bytes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
		public Byte[] IndicatorLongName;  // 100 Characters
		/// <summary>
		/// Weight is the only double in the record, and it sits unaligned right after a 101-byte
		/// array. Single-byte packing allows this.
		/// </summary>
		public double Weight;
		public int PriceMultiplier;
		public int IndicatorDate;
		public int ShowChart;
		public int RowId;
		public int RowOrder;
		public int CategoryType;
		public int IndicatorType;
		public int ColumnOrder;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
		public Byte[] IndicatorLocation;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
		public Byte[] IndicatorCurrencySymbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 201, ArraySubType = UnmanagedType.U1)]
		public Byte[] FootNotes;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] Source;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
		public Byte[] IndicatorPeriodName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] IndicatorFrequencyName;
		public int CreationTime;
		public int LastUpdateTime;
	}

	/// <summary>
	/// Touchline update for one India indicator. IndicatorActual, IndicatorForecast,
	/// IndicatorPrevious, NetChange and PercentChange are all ints, carried alongside the int
	/// PriceMultiplier.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedECONDayIndiaTouchline
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public int FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
		public Byte[] Symbol;
		public int IndicatorActual;
		public int IndicatorForecast;
		public int IndicatorPrevious;
		public int NetChange;
		public int PercentChange;
		public int PriceMultiplier;
		public int IndicatorCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
		public Byte[] IndicatorPeriodName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] IndicatorFrequencyName;
		public int LastUpdateTime;
	}

	/// <summary>
	/// Event attributes embedded at the end of the economic-event touchline. Several fields repeat
	/// ones in the event detail record, but they appear here in a different order, so the two
	/// layouts cannot be copied into each other byte for byte.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct tagInfoFeedRestEconDayInfo
	{
		public int EventFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventLocation;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventCurrencySymbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 201, ArraySubType = UnmanagedType.U1)]
		public Byte[] FootNotes;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventTypeIdList;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 201, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventCategory;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventImportance;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
		public Byte[] Source;		
		public int SerialNo;
		public int UpdateFlag;  // Serves as EventUpdateFlag
		public int EventReportFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventReportFSNNo;
		public int EventNewsFlag;
		public int EventSectorCode;
		public int EventHouseCode;
		public int EventRepeatFlag;
		public int CreationTime;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
		public Byte[] EventPeriodName;
		/// <summary>
		/// This 2-byte field ends the struct. Packing adds no trailing padding, so the embedding
		/// touchline ends exactly at this field.
		/// </summary>
		public Int16 UpdateIndication;
	}

	#endregion	
}
