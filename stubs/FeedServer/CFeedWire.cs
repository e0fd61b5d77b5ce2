// Part of the stand-in for the feed server and its log-on balancer (see CFeedServer.cs): the bytes on the wire.
// - Framing between the feed library (stubs/WebInfoFeedCommCli) and this server, both ways: a 4-byte big-endian length
//   L, then L bytes. From the terminal: one zlib compress()-format block (RFC 1950: 2-byte header, deflate, adler32) of
//   the message that CommCli(SEND_INFO) was given. To the terminal: one such block holding one or more messages back to
//   back, each beginning with its tagInfoFeedMsgHeader whose MsgLength counts the whole message.
// - A message is a structure of the parts (Pack = 1) as Marshal lays it out, with its numbers in network byte order, as
//   the terminal's CHostToNetworkConversion / CNetworkToHostConversion (046) put them: header, counts and every
//   integer and double field of the structures used here (a field the terminal leaves alone is named in f_objKeep).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using TickerPlant_Common;

namespace FeedServer
{
    internal static class CFeedWire
    {
        // The header's marshalled size; every message begins with it.
        internal static readonly int HEADER_SIZE = Marshal.SizeOf(typeof(tagInfoFeedMsgHeader));

        #region Framing and zlib

        // Reads one frame; null when the peer has closed.
        internal static byte[] ReadFrame(Stream f_objStream)
        {
            byte[] l_btLength = ReadExactly(f_objStream, 4);
            if (null == l_btLength)
            {
                return null;
            }
            int l_nLength = (l_btLength[0] << 24) | (l_btLength[1] << 16) | (l_btLength[2] << 8) | l_btLength[3];
            if (l_nLength < 0 || l_nLength > 16 * 1024 * 1024)
            {
                throw new InvalidDataException("Frame length " + l_nLength + " out of range.");
            }
            return ReadExactly(f_objStream, l_nLength);
        }

        internal static void WriteFrame(Stream f_objStream, byte[] f_btPayload)
        {
            byte[] l_btFrame = new byte[4 + f_btPayload.Length];
            l_btFrame[0] = (byte)(f_btPayload.Length >> 24);
            l_btFrame[1] = (byte)(f_btPayload.Length >> 16);
            l_btFrame[2] = (byte)(f_btPayload.Length >> 8);
            l_btFrame[3] = (byte)f_btPayload.Length;
            Buffer.BlockCopy(f_btPayload, 0, l_btFrame, 4, f_btPayload.Length);
            f_objStream.Write(l_btFrame, 0, l_btFrame.Length);
            f_objStream.Flush();
        }

        private static byte[] ReadExactly(Stream f_objStream, int f_nCount)
        {
            byte[] l_btBuffer = new byte[f_nCount];
            int l_nRead = 0;
            while (l_nRead < f_nCount)
            {
                int l_nGot = f_objStream.Read(l_btBuffer, l_nRead, f_nCount - l_nRead);
                if (l_nGot <= 0)
                {
                    return null;
                }
                l_nRead += l_nGot;
            }
            return l_btBuffer;
        }

        // zlib compress(): header 78 9C, raw deflate, adler32 of the data (big-endian).
        internal static byte[] ZlibCompress(byte[] f_btData)
        {
            MemoryStream l_objOut = new MemoryStream();
            l_objOut.WriteByte(0x78);
            l_objOut.WriteByte(0x9C);
            using (DeflateStream l_objDeflate = new DeflateStream(l_objOut, CompressionMode.Compress, true))
            {
                l_objDeflate.Write(f_btData, 0, f_btData.Length);
            }
            uint l_nAdler = Adler32(f_btData);
            l_objOut.WriteByte((byte)(l_nAdler >> 24));
            l_objOut.WriteByte((byte)(l_nAdler >> 16));
            l_objOut.WriteByte((byte)(l_nAdler >> 8));
            l_objOut.WriteByte((byte)l_nAdler);
            return l_objOut.ToArray();
        }

        // zlib uncompress(): checks the header (deflate, no preset dictionary) and the adler32 of what comes out.
        internal static byte[] ZlibUncompress(byte[] f_btData)
        {
            if (f_btData.Length < 6 || (f_btData[0] & 0x0F) != 8 || ((f_btData[0] << 8) | f_btData[1]) % 31 != 0 || (f_btData[1] & 0x20) != 0)
            {
                throw new InvalidDataException("Not a zlib block.");
            }
            MemoryStream l_objOut = new MemoryStream();
            using (DeflateStream l_objInflate = new DeflateStream(new MemoryStream(f_btData, 2, f_btData.Length - 6), CompressionMode.Decompress))
            {
                l_objInflate.CopyTo(l_objOut);
            }
            byte[] l_btResult = l_objOut.ToArray();
            int l_nEnd = f_btData.Length - 4;
            uint l_nExpected = ((uint)f_btData[l_nEnd] << 24) | ((uint)f_btData[l_nEnd + 1] << 16) | ((uint)f_btData[l_nEnd + 2] << 8) | f_btData[l_nEnd + 3];
            if (Adler32(l_btResult) != l_nExpected)
            {
                throw new InvalidDataException("zlib block fails its adler32 check.");
            }
            return l_btResult;
        }

        private static uint Adler32(byte[] f_btData)
        {
            uint l_nA = 1, l_nB = 0;
            foreach (byte l_bt in f_btData)
            {
                l_nA = (l_nA + l_bt) % 65521;
                l_nB = (l_nB + l_nA) % 65521;
            }
            return (l_nB << 16) | l_nA;
        }

        #endregion Framing and zlib

        #region Structures and byte order

        // The header in host order, read from the start of a message.
        internal static tagInfoFeedMsgHeader ReadHeader(byte[] f_btMessage, int f_nOffset)
        {
            byte[] l_btHeader = new byte[HEADER_SIZE];
            Buffer.BlockCopy(f_btMessage, f_nOffset, l_btHeader, 0, HEADER_SIZE);
            return FromNetwork<tagInfoFeedMsgHeader>(l_btHeader, 0, HEADER_SIZE);
        }

        // A structure read from its network-order bytes; a message shorter than the structure (a request that sends
        // only the records it uses) leaves the rest zero.
        internal static T FromNetwork<T>(byte[] f_btMessage, int f_nOffset, int f_nLength) where T : struct
        {
            return (T)FromNetwork(typeof(T), f_btMessage, f_nOffset, f_nLength);
        }

        internal static object FromNetwork(Type f_objType, byte[] f_btMessage, int f_nOffset, int f_nLength)
        {
            int l_nSize = Marshal.SizeOf(f_objType);
            byte[] l_btRecord = new byte[l_nSize];
            Buffer.BlockCopy(f_btMessage, f_nOffset, l_btRecord, 0, Math.Min(l_nSize, f_nLength));
            SwapFields(f_objType, l_btRecord, 0, "", null);
            IntPtr l_ptrRecord = Marshal.AllocCoTaskMem(l_nSize);
            try
            {
                Marshal.Copy(l_btRecord, 0, l_ptrRecord, l_nSize);
                return Marshal.PtrToStructure(l_ptrRecord, f_objType);
            }
            finally
            {
                Marshal.FreeCoTaskMem(l_ptrRecord);
            }
        }

        // The first f_nLength bytes of a structure in network order (f_objKeep: fields the terminal does not swap).
        internal static byte[] ToNetwork(object f_objRecord, int f_nLength, ICollection<string> f_objKeep)
        {
            Type l_objType = f_objRecord.GetType();
            int l_nSize = Marshal.SizeOf(l_objType);
            byte[] l_btRecord = new byte[l_nSize];
            IntPtr l_ptrRecord = Marshal.AllocCoTaskMem(l_nSize);
            try
            {
                Marshal.StructureToPtr(f_objRecord, l_ptrRecord, false);
                Marshal.Copy(l_ptrRecord, l_btRecord, 0, l_nSize);
            }
            finally
            {
                Marshal.FreeCoTaskMem(l_ptrRecord);
            }
            SwapFields(l_objType, l_btRecord, 0, "", f_objKeep);
            if (f_nLength == l_nSize)
            {
                return l_btRecord;
            }
            byte[] l_btMessage = new byte[f_nLength];
            Buffer.BlockCopy(l_btRecord, 0, l_btMessage, 0, f_nLength);
            return l_btMessage;
        }

        // Reverses the bytes of every number of a laid-out structure (nested structures and arrays of them too);
        // f_strPath names the field as the touchlines file does (InfoFeedMCXBestBid.OrderCount).
        private static void SwapFields(Type f_objType, byte[] f_btRecord, int f_nBase, string f_strPath, ICollection<string> f_objKeep)
        {
            foreach (FieldInfo l_objField in f_objType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                int l_nOffset = f_nBase + (int)Marshal.OffsetOf(f_objType, l_objField.Name);
                string l_strPath = f_strPath + l_objField.Name;
                if (null != f_objKeep && f_objKeep.Contains(l_strPath))
                {
                    continue;
                }
                Type l_objFieldType = l_objField.FieldType;
                if (l_objFieldType.IsArray)
                {
                    MarshalAsAttribute l_objMarshalAs = (MarshalAsAttribute)Attribute.GetCustomAttribute(l_objField, typeof(MarshalAsAttribute));
                    Type l_objElement = l_objFieldType.GetElementType();
                    if (null == l_objMarshalAs || l_objElement == typeof(byte) || l_objElement == typeof(sbyte) || l_objElement == typeof(char))
                    {
                        continue;
                    }
                    int l_nElementSize = Marshal.SizeOf(l_objElement);
                    for (int l_nIndex = 0; l_nIndex < l_objMarshalAs.SizeConst; l_nIndex++)
                    {
                        SwapValue(l_objElement, f_btRecord, l_nOffset + l_nIndex * l_nElementSize, l_strPath + ".", f_objKeep);
                    }
                }
                else
                {
                    SwapValue(l_objFieldType, f_btRecord, l_nOffset, l_strPath + ".", f_objKeep);
                }
            }
        }

        private static void SwapValue(Type f_objType, byte[] f_btRecord, int f_nOffset, string f_strPath, ICollection<string> f_objKeep)
        {
            if (f_objType.IsEnum)
            {
                f_objType = Enum.GetUnderlyingType(f_objType);
            }
            if (f_objType.IsPrimitive)
            {
                int l_nSize = Marshal.SizeOf(f_objType);
                if (l_nSize > 1 && BitConverter.IsLittleEndian)
                {
                    Array.Reverse(f_btRecord, f_nOffset, l_nSize);
                }
            }
            else if (f_objType.IsValueType)
            {
                SwapFields(f_objType, f_btRecord, f_nOffset, f_strPath, f_objKeep);
            }
        }

        // The text of a fixed byte field, up to its first NUL.
        internal static string Text(byte[] f_btField)
        {
            if (null == f_btField)
            {
                return "";
            }
            int l_nEnd = Array.IndexOf(f_btField, (byte)0);
            return Encoding.ASCII.GetString(f_btField, 0, l_nEnd < 0 ? f_btField.Length : l_nEnd).Trim();
        }

        // A fixed byte field of f_nSize holding f_strText (cut to fit, NUL-padded).
        internal static byte[] Field(string f_strText, int f_nSize)
        {
            byte[] l_btField = new byte[f_nSize];
            byte[] l_btText = Encoding.ASCII.GetBytes(f_strText ?? "");
            Buffer.BlockCopy(l_btText, 0, l_btField, 0, Math.Min(l_btText.Length, f_nSize));
            return l_btField;
        }

        internal static bool SameBytes(byte[] f_btFirst, byte[] f_btSecond)
        {
            if (f_btFirst.Length != f_btSecond.Length)
                return false;
            for (int l_nIndex = 0; l_nIndex < f_btFirst.Length; l_nIndex++)
                if (f_btFirst[l_nIndex] != f_btSecond[l_nIndex])
                    return false;
            return true;
        }

        // SizeConst of a fixed array field of a structure.
        internal static int SizeConst(Type f_objType, string f_strField)
        {
            FieldInfo l_objField = f_objType.GetField(f_strField);
            return ((MarshalAsAttribute)Attribute.GetCustomAttribute(l_objField, typeof(MarshalAsAttribute))).SizeConst;
        }

        #endregion Structures and byte order
    }
}
