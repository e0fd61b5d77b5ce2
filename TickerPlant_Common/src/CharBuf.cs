/*
 * Holds bytes with a length and one extra zero byte after the last byte. SetBuffer and SetString
 * replace the contents. AppendBuffer and AppendString grow them by allocating a new array and
 * copying both parts into it. GetBuffer, GetLength and GetString read them back.
 */
using System;
using System.Text;

namespace TickerPlant_Common
{
    public class CharBuf
    {
        private byte[] m_btBuffer;
        private int m_nLength;

        public CharBuf()
        {
            m_btBuffer = null;
            m_nLength = 0;
            SetBuffer(Encoding.ASCII.GetBytes(""), 0);
        }

        public CharBuf(byte[] fbtBuffer, int f_nLength)
        {
            m_btBuffer = null;
            m_nLength = 0;
            SetBuffer(fbtBuffer, f_nLength);
        }

        /// <summary>
        /// Copies the first f_nLength bytes of the argument, so Buffer.BlockCopy throws if the
        /// argument is shorter; the stored array is f_nLength + 1 bytes long.
        /// </summary>
        public void SetBuffer(byte[] fbtBuffer, int f_nLength)
        {
            byte[] btTempBuffer;

            btTempBuffer = m_btBuffer;
            m_btBuffer = new byte[f_nLength + 1];
            Buffer.BlockCopy(fbtBuffer, 0, m_btBuffer, 0, f_nLength);
            // add NULL character for safe ending
            m_btBuffer[f_nLength] = Convert.ToByte('\0');
            m_nLength = f_nLength;
            if (btTempBuffer != null)
            {
                btTempBuffer = null;
            }
        }

        public void AppendBuffer(byte[] fbtBuffer, int f_nLength)
        {
            byte[] btTempBuffer;
            btTempBuffer = m_btBuffer;
            m_btBuffer = new byte[m_nLength + f_nLength + 1];
            Buffer.BlockCopy(btTempBuffer, 0, m_btBuffer, 0, m_nLength);
            Buffer.BlockCopy(fbtBuffer, 0, m_btBuffer, m_nLength, f_nLength);
            // add NULL character for safe ending
            m_btBuffer[m_nLength + f_nLength] = Convert.ToByte('\0');
            m_nLength = m_nLength + f_nLength;
            btTempBuffer = null;
        }

        public byte[] GetBuffer()
        {
            return m_btBuffer;
        }

        public int GetLength()
        {
            return m_nLength;
        }

        /// <summary>
        /// Encodes as ASCII, one byte per character, so characters outside ASCII become '?'; the
        /// new array's last byte stays 0 as allocated.
        /// </summary>
        public void SetString(string fstrString)
        {
            int nLen;
            byte[] btTempBuffer;

            btTempBuffer = m_btBuffer;
            nLen = fstrString.Length;
            m_btBuffer = new byte[nLen + 1];
            Buffer.BlockCopy(Encoding.ASCII.GetBytes(fstrString), 0, m_btBuffer, 0, nLen);
            m_nLength = nLen;
        }

        public void AppendString(string fstrString)
        {
            int nLen;
            byte[] btTempBuffer;

            btTempBuffer = m_btBuffer;
            nLen = fstrString.Length;
            m_btBuffer = new byte[m_nLength + nLen + 1];
            Buffer.BlockCopy(btTempBuffer, 0, m_btBuffer, 0, m_nLength);
            Buffer.BlockCopy(Encoding.ASCII.GetBytes(fstrString), 0, m_btBuffer, m_nLength, nLen);
            m_nLength = m_nLength + nLen;
        }

        /// <summary>
        /// Decodes the whole array, including the trailing zero byte, so the string ends with a
        /// '\0' character; for "AB" it returns three characters.
        /// </summary>
        public string GetString()
        {
            return Encoding.ASCII.GetString(m_btBuffer);
        }
    }
}
