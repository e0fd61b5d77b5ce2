using System;

namespace ZALVORIX
{
    /// <summary>
    /// Growing byte buffer that the converter reads RTF words into and writes HTML into: b holds
    /// the bytes, len how many of them are used. A string goes in one byte per character (the low
    /// 8 bits), as the converter turns its text into bytes. Bytes past len are always 0, so a
    /// look at b[1] or b[2] of a short word reads 0.
    /// </summary>
    public class ByteClass
    {
        public byte[] b;
        public int len;

        public ByteClass() : this(16)
        {
        }

        public ByteClass(int size)
        {
            b = new byte[Math.Max(size, 16)];
            len = 0;
        }

        private void Grow(int f_nAdd)
        {
            if (len + f_nAdd > b.Length)
            {
                byte[] l_btNew = new byte[Math.Max(b.Length * 2, len + f_nAdd)];
                Buffer.BlockCopy(b, 0, l_btNew, 0, len);
                b = l_btNew;
            }
        }

        public void Add(byte f_btValue)
        {
            Grow(1);
            b[len++] = f_btValue;
        }

        public void Add(string f_strValue)
        {
            Grow(f_strValue.Length);
            for (int i = 0; i < f_strValue.Length; i++)
            {
                b[len++] = (byte)f_strValue[i];
            }
        }

        public void Add(ByteClass f_objValue)
        {
            Grow(f_objValue.len);
            Buffer.BlockCopy(f_objValue.b, 0, b, len, f_objValue.len);
            len += f_objValue.len;
        }

        public void Clear()
        {
            Array.Clear(b, 0, len);
            len = 0;
        }

        public string ByteToString()
        {
            char[] l_chText = new char[len];
            for (int i = 0; i < len; i++)
            {
                l_chText[i] = (char)b[i];
            }
            return new string(l_chText);
        }
    }
}
