/*
 * Holds one news item: a time, a serial number and a headline.
 */
using System;

namespace BriroDor
{
    public struct FlareNewsStruct
    {
        public Int32 m_nNewsTime;
        public Int32 m_nSerialNo;
        public String m_strNewsHeadline;
    }
}
