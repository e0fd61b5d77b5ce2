using System;

namespace BriroDor
{
    /// <summary>
    /// TP Skin
    /// </summary>
    public enum Skin : int
    {
        /// <summary>
        /// The numeric values may be stored or compared as ints, so keep them when adding skins.
        /// </summary>
        SYSTEM = 0,
        PROFESSIONAL = 1,
        MANGERRENDERMODE = 2,
        OLIVE = 3,
        BROWN = 4,
        MAROON = 5,
        CYAN = 6,
        BLACK = 7,
        /// <summary>
        /// The system colours (CustomProfessionalColors); a value of its own, as no stored setting names it.
        /// </summary>
        DEFAULT = 8
    };

    /// <summary>
    /// To designate up down trend of a symbol
    /// </summary>
    public enum UPDownTrend : int
    {
        /// <summary>
        /// NOTREND is the neutral case, used when neither up nor down applies.
        /// </summary>
        UPTREND = 0,
        DOWNTREND = 1,
        NOTREND = 2
    };

    /// <summary>
    /// These values mirror the Win32 extended window styles, and the flags combine with bitwise OR.
    /// </summary>
    [Flags]
    public enum ExtendedWindowStyleFlags : int
    {
        WS_EX_DLGMODALFRAME = 0x00000001,
        WS_EX_NOPARENTNOTIFY = 0x00000004,
        WS_EX_TOPMOST = 0x00000008,
        WS_EX_ACCEPTFILES = 0x00000010,
        WS_EX_TRANSPARENT = 0x00000020,
        WS_EX_MDICHILD = 0x00000040,
        WS_EX_TOOLWINDOW = 0x00000080,
        WS_EX_WINDOWEDGE = 0x00000100,
        WS_EX_CLIENTEDGE = 0x00000200,
        WS_EX_CONTEXTHELP = 0x00000400,

        WS_EX_RIGHT = 0x00001000,
        /// <summary>
        /// WS_EX_LEFT, WS_EX_LTRREADING and WS_EX_RIGHTSCROLLBAR are zero, the defaults. HasFlag on
        /// them is always true.
        /// </summary>
        WS_EX_LEFT = 0x00000000,
        WS_EX_RTLREADING = 0x00002000,
        WS_EX_LTRREADING = 0x00000000,
        WS_EX_LEFTSCROLLBAR = 0x00004000,
        WS_EX_RIGHTSCROLLBAR = 0x00000000,

        WS_EX_CONTROLPARENT = 0x00010000,
        WS_EX_STATICEDGE = 0x00020000,
        WS_EX_APPWINDOW = 0x00040000,

        WS_EX_LAYERED = 0x00080000,

        WS_EX_NOINHERITLAYOUT = 0x00100000, // Disable inheritence of mirroring by children
        WS_EX_LAYOUTRTL = 0x00400000, // Right to left mirroring

        WS_EX_COMPOSITED = 0x02000000,
        WS_EX_NOACTIVATE = 0x08000000
    }
}
