/*
 * Packed pair of 32-bit timestamps, one for login version info and one for version info, eight
 * bytes in all.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_Common
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)] 
    public struct tagTerminalLoginVersionInfoTimeStamp
    {
		public int LoginVersionInfoTimeStamp;/*NTIME LoginVersionInfoTimeStamp;*/
		public int VersionInfoTimeStamp;/*NTIME VersionInfoTimeStamp;*/
    };
}
