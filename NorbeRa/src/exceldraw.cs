/*
 * Declares the managed types this program uses for native and COM interop around Excel. These are
 * delegate signatures, a byte-packed mirror of the DGCX FNO scrip message, Win32 window style
 * flags and the COM IMessageFilter interface. tagInfoFeedDGCXFNOScripInfo puts a
 * tagInfoFeedMsgHeader in front of the 1936-byte detail struct, whose field order and array sizes
 * match the copies made by CTickerPlantDGCXFNOScripInfo.CopyFrom. None of these types runs code of
 * its own; they take effect only when other code marshals buffers into them or passes them to
 * Windows or COM.
 */
using System;
using System.Windows.Forms;


//include excel
using System.Runtime.InteropServices;
using Excel=Microsoft.Office.Interop.Excel;
using TickerPlant_Common;

namespace NorbeRa
{
    /// <summary>
    /// Carries everything one write needs in a single call: the strings, the target worksheet, the
    /// starting row and column, the column range, the row limit and a two-dimensional key array,
    /// plus an integer flag.
    /// </summary>
    public delegate void AddDataToEXCELAysnc(int f_nonlineflag ,string[] f_strdataStringArray , Excel.Worksheet f_objCurrentWorksheet, int f_nRowStart, int f_nColStart ,int f_nColRange , int f_nMaxRows, object [,] f_objKeyArray);
    public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);
    /// <summary>
    /// Takes only the event arguments, so work queued through this delegate has no sender to
    /// consult.
    /// </summary>
    public delegate void ExecuteFunctionAsync(DataReceivedEventArgs e);
    /// <summary>
    /// The integer tells the handler which kind of close is happening.
    /// </summary>
    public delegate void ExitClearance(int closeType);
    /// <summary>
    /// The application is passed by ref so a handler can supply or replace the Excel instance that
    /// the caller then uses.
    /// </summary>
    public delegate void GetExcelInstanceEventHandler(object sender, ref Excel.Application f_objExcelApplication);

    /// <summary>
    /// Pack = 1 removes all padding, so the native size is the plain sum of the fields, 1936 bytes.
    /// For example, FTCode (4) plus Instrument (16) ends at offset 20, and LastUpdateTime closes
    /// the record at 1936. ByValArray makes each byte array an inline block of exactly SizeConst
    /// bytes, so changing any field's order or size moves every offset after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedDGCXFNOScripDetail
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public int InstrumentId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingUniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251, ArraySubType = UnmanagedType.U1)]
        public byte[] CommodityGroup;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251, ArraySubType = UnmanagedType.U1)]
        public byte[] CommodityAsset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251, ArraySubType = UnmanagedType.U1)]
        public byte[] NameOfInstrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public int StrikePrice;
        public int ExpiryDate;

        public int AdjustedClosingPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        public int ContractMultiplier;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingQuantityUnit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 251, ArraySubType = UnmanagedType.U1)]
        public byte[] ContractDescription;

        public int OrderBookID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved2;
        public int ContractSize;
        public int TradableLot;
        public int PriceTick;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] NearMonthContract;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] FarMonthContract;
        public int ContractStartDate;
        public int ContractEndDate;
        public int TenderStartDate;
        public int TenderEndDate;
        public int DeliveryStartDate;
        public int DeliveryEndDate;

        public int Reserved3;

        /// <summary>
        /// A single byte, so with no padding RegularBuyMargin starts at the unaligned offset 1656,
        /// directly after this field at 1655.
        /// </summary>
        public Byte MarginIndicator;
        public int RegularBuyMargin;
        public int RegularSellMargin;
        public int SpecialBuyMargin;
        public int SpecialSellMargin;
        public int TenderBuyMargin;
        public int TenderSellMargin;
        public int DeliveryBuyMargin;
        public int DeliverySellMargin;
        public int LimitForAllClient;
        public int LimitForOnlyAllClient;
        public int LimitForOnlyAllOwn;
        public int LimitPerClientAccount;
        public int LimitPerOwnAccount;
        public byte Reserved4;
        public Byte RecordDeleted;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] DeliveryMonth;

        public int PriceNumerator;
        public int PriceDenominator;
        public int GeneralNumerator;
        public int GeneralDenominator;
        /// <summary>
        /// A two-byte short, followed directly by the 33-byte DisplaySymbol block.
        /// </summary>
        public short RealTimeProcessFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
        public byte[] DisplaySymbol;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] Description;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.U1)]
        public byte[] SpreadMonth;
        public short TPPrecision;
        public short PriceMultiplier;
        public short StrikePriceMultiplier;
        public int LastUpdateTime;

    }

    /// <summary>
    /// The header comes first and the detail follows inline, so the detail begins at an offset
    /// equal to the header's marshalled size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfoFeedDGCXFNOScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedDGCXFNOScripDetail ScripDetail;

    }



    /// <summary>
    /// As in Win32, WS_GROUP and WS_MINIMIZEBOX share 0x00020000, and WS_TABSTOP and WS_MAXIMIZEBOX
    /// share 0x00010000. A value holding either bit therefore matches both names. WS_OVERLAPPED is
    /// 0, which HasFlag reports as present in every value.
    /// </summary>
    [Flags]
    public enum WindowStyleFlags : uint
    {
        WS_OVERLAPPED = 0x00000000,
        WS_POPUP = 0x80000000,
        WS_CHILD = 0x40000000,
        WS_MINIMIZE = 0x20000000,
        WS_VISIBLE = 0x10000000,
        WS_DISABLED = 0x08000000,
        WS_CLIPSIBLINGS = 0x04000000,
        WS_CLIPCHILDREN = 0x02000000,
        WS_MAXIMIZE = 0x01000000,
        WS_BORDER = 0x00800000,
        WS_DLGFRAME = 0x00400000,
        WS_VSCROLL = 0x00200000,
        WS_HSCROLL = 0x00100000,
        WS_SYSMENU = 0x00080000,
        WS_THICKFRAME = 0x00040000,
        WS_GROUP = 0x00020000,
        WS_TABSTOP = 0x00010000,
        WS_MINIMIZEBOX = 0x00020000,
        WS_MAXIMIZEBOX = 0x00010000
    }

    /// <summary>
    /// WS_EX_LEFT, WS_EX_LTRREADING and WS_EX_RIGHTSCROLLBAR are 0, so Enum.HasFlag returns true
    /// for them on any value. To test the layout, test their opposites instead: WS_EX_RIGHT,
    /// WS_EX_RTLREADING and WS_EX_LEFTSCROLLBAR.
    /// </summary>
    [Flags]
    public enum ExtendedWindowStyleFlags
    {
        WS_EX_DLGMODALFRAME = 1,
        WS_EX_NOPARENTNOTIFY = 4,
        WS_EX_TOPMOST = 8,
        WS_EX_ACCEPTFILES = 16,
        WS_EX_TRANSPARENT = 32,
        WS_EX_MDICHILD = 64,
        WS_EX_TOOLWINDOW = 128,
        WS_EX_WINDOWEDGE = 256,
        WS_EX_CLIENTEDGE = 512,
        WS_EX_CONTEXTHELP = 1024,
        WS_EX_RIGHT = 4096,
        WS_EX_LEFT = 0,
        WS_EX_RTLREADING = 8192,
        WS_EX_LTRREADING = 0,
        WS_EX_LEFTSCROLLBAR = 16384,
        WS_EX_RIGHTSCROLLBAR = 0,
        WS_EX_CONTROLPARENT = 65536,
        WS_EX_STATICEDGE = 131072,
        WS_EX_APPWINDOW = 262144,
        WS_EX_LAYERED = 524288,
        WS_EX_NOINHERITLAYOUT = 1048576, // Disable inheritence of mirroring by children
        WS_EX_LAYOUTRTL = 4194304, // Right to left mirroring
        WS_EX_COMPOSITED = 33554432,
        WS_EX_NOACTIVATE = 134217728
    }

    /// <summary>
    /// The fixed GUID identifies the standard OLE IMessageFilter interface. COM consults it about
    /// incoming calls, about calls a busy server rejected, and about messages that arrive while an
    /// outgoing call waits. Because the interface is IUnknown-based, the declaration order of the
    /// three methods defines their slots and must not change.
    /// </summary>
    [ComImport,
    Guid("00000016-0000-0000-C000-000000000046"),
    System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown),
    System.Runtime.InteropServices.ComConversionLoss]
    public interface IMessageFilter
    {


        /// <summary>
        /// PreserveSig returns the int result as is, instead of turning a failure HRESULT into an
        /// exception. lpInterfaceInfo is marshalled as a native array of INTERFACEINFO.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int HandleInComingCall([System.Runtime.InteropServices.In]
	        uint dwCallType, [System.Runtime.InteropServices.In]
	        IntPtr htaskCaller, [System.Runtime.InteropServices.In]
	        uint dwTickCount,
	        [MarshalAs(UnmanagedType.LPArray), System.Runtime.InteropServices.In]
	        INTERFACEINFO[] lpInterfaceInfo);

        /// <summary>
        /// Called after a server rejects an outgoing call; dwRejectType reports the kind of
        /// rejection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int RetryRejectedCall([System.Runtime.InteropServices.In]
	    IntPtr htaskCallee, [System.Runtime.InteropServices.In]
	    uint dwTickCount, [System.Runtime.InteropServices.In]
	    uint dwRejectType);

        /// <summary>
        /// Called when a message arrives while an outgoing call is still waiting for its reply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int MessagePending([System.Runtime.InteropServices.In]
	        IntPtr htaskCallee, [System.Runtime.InteropServices.In]
	        uint dwTickCount,
	        [System.Runtime.InteropServices.In]
	        uint dwPendingType);
    }
    /// <summary>
    /// Describes the target of an incoming call: punk is marshalled as an IUnknown pointer, iid
    /// names the interface and wMethod the method. Pack = 4 limits each field's alignment to 4
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INTERFACEINFO
    {
        [MarshalAs(UnmanagedType.IUnknown)]
        public object punk;
        public Guid iid;
        public ushort wMethod;
    }
  


}
