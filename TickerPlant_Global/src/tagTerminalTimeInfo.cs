/*
 * Lays out 25 packed 32-bit integers in declaration order, 100 bytes in all, at the offsets noted
 * beside each field. Each of the time info wrapper structs in this namespace embeds it as its only
 * field, so all of them share this layout.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_Global
{
    /// <summary>
    /// Pack = 1 keeps the ints contiguous; adding, removing or reordering a field shifts every
    /// later offset noted here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalTimeInfo
    {
        /// <summary>
        /// Day blocks repeat max time, min time, record count: current day, then first through
        /// sixth day.
        /// </summary>
        public int FullMaxTime;             // 0
        public int FullMaxNoOfRecords;      // 4
        public int CurrentDayMaxTime;       // 8
        public int CurrentDayMinTime;       // 12
        public int CurrentDayNoOfRecords;   // 16
        public int FirstDayMaxTime;         // 20
        public int FirstDayMinTime;         // 24
        public int FirstDayNoOfRecords;     // 28
        public int SecondDayMaxTime;        // 32
        public int SecondDayMinTime;        // 36
        public int SecondDayNoOfRecords;    // 40
        public int ThirdDayMaxTime;         // 44
        public int ThirdDayMinTime;         // 48
        public int ThirdDayNoOfRecords;     // 52
        public int FourthDayMaxTime;        // 56
        public int FourthDayMinTime;        // 60
        public int FourthDayNoOfRecords;    // 64
        public int FifthDayMaxTime;         // 68
        public int FifthDayMinTime;         // 72
        public int FifthDayNoOfRecords;     // 76
        public int SixthDayMaxTime;         // 80
        public int SixthDayMinTime;         // 84
        public int SixthDayNoOfRecords;     // 88
        public int TotalNoOfRecords;        // 92
        public int VersionNo;				// 96
    }
}
