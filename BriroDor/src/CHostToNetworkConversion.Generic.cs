using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Network form of any control-broadcast request record (the index and query-module requests that have no
        /// converter of their own): the record is laid out as it marshals (Pack = 1) and every number in it (header,
        /// message tag, record count and the fields of every profile entry) is put in network byte order, as
        /// the written-out converters do field by field (doubles as HostToNetworkDouble). The first MsgLength
        /// bytes (header, fixed fields and the records in use) go into f_btMessage. Returns 0, or -1 if the record
        /// cannot be laid out.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg<T>(T f_stMessage, ref byte[] f_btMessage) where T : struct
        {
            int l_nSize = Marshal.SizeOf(typeof(T));
            byte[] l_btRecord = new byte[l_nSize];
            IntPtr l_ptrRecord = Marshal.AllocCoTaskMem(l_nSize);
            try
            {
                Marshal.StructureToPtr(f_stMessage, l_ptrRecord, false);
                Marshal.Copy(l_ptrRecord, l_btRecord, 0, l_nSize);
            }
            catch (Exception)
            {
                return -1;
            }
            finally
            {
                Marshal.FreeCoTaskMem(l_ptrRecord);
            }
            SwapToNetworkOrder(typeof(T), l_btRecord, 0);
            if (f_btMessage == null)
            {
                f_btMessage = new byte[l_nSize];
            }
            Buffer.BlockCopy(l_btRecord, 0, f_btMessage, 0, Math.Min(l_nSize, f_btMessage.Length));
            return 0;
        }

        // Reverses, in the laid-out record, the bytes of each number of type f_objType placed at f_nBase.
        private static void SwapToNetworkOrder(Type f_objType, byte[] f_btRecord, int f_nBase)
        {
            foreach (FieldInfo l_objField in f_objType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                int l_nOffset = f_nBase + (int)Marshal.OffsetOf(f_objType, l_objField.Name);
                Type l_objFieldType = l_objField.FieldType;
                if (l_objFieldType.IsArray)
                {
                    Type l_objElementType = l_objFieldType.GetElementType();
                    MarshalAsAttribute l_objMarshalAs = (MarshalAsAttribute)Attribute.GetCustomAttribute(l_objField, typeof(MarshalAsAttribute));
                    if (l_objMarshalAs == null || l_objElementType == typeof(byte) || l_objElementType == typeof(sbyte) || l_objElementType == typeof(char))
                        continue;
                    int l_nElementSize = Marshal.SizeOf(l_objElementType);
                    for (int l_nIndex = 0; l_nIndex < l_objMarshalAs.SizeConst; l_nIndex++)
                        SwapValue(l_objElementType, f_btRecord, l_nOffset + l_nIndex * l_nElementSize);
                }
                else
                {
                    SwapValue(l_objFieldType, f_btRecord, l_nOffset);
                }
            }
        }

        private static void SwapValue(Type f_objType, byte[] f_btRecord, int f_nOffset)
        {
            if (f_objType.IsEnum)
                f_objType = Enum.GetUnderlyingType(f_objType);
            if (f_objType == typeof(double))
            {
                Array.Reverse(f_btRecord, f_nOffset, 8);
            }
            else if (f_objType == typeof(short) || f_objType == typeof(ushort) || f_objType == typeof(int) || f_objType == typeof(uint)
                     || f_objType == typeof(long) || f_objType == typeof(ulong) || f_objType == typeof(float))
            {
                if (BitConverter.IsLittleEndian)
                    Array.Reverse(f_btRecord, f_nOffset, Marshal.SizeOf(f_objType));
            }
            else if (f_objType.IsValueType && !f_objType.IsPrimitive)
            {
                SwapToNetworkOrder(f_objType, f_btRecord, f_nOffset);
            }
        }
    }
}
