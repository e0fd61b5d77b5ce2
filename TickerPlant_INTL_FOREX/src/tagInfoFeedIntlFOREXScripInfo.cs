/*
 * Pairs the feed header with a 127-byte scrip detail of symbols, timestamps, flags and a
 * description, both packed with no padding so the marshalled layout matches the declared widths.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
	[StructLayout(LayoutKind.Sequential,Pack = 1 )]
	public struct tagInfoFeedIntlFOREXScripDetail
	{
		public System.Int32 FTCode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] 
		public System.Byte[] Symbol;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)] 
		public System.Byte[] ExchangeSymbol;
		public System.Int32 LastUpdateTime;
		public System.Int32 CreationTime;
		public System.Int32 UpdateFlag;
		/// <summary>
		/// Four bytes here, twice the Int16 width the other scrip detail record uses for this
		/// field.
		/// </summary>
		public System.Int32 RealTimeProcessFlag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
		public System.Byte[] Description;
	}

	[StructLayout(LayoutKind.Sequential,Pack = 1 )]
	public struct tagInfoFeedIntlFOREXScripInfo
	{
		public tagInfoFeedMsgHeader InfoFeedMsgHeader;
		public tagInfoFeedIntlFOREXScripDetail ScripDetail;
	}
}
