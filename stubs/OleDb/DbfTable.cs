// Part of the stand-in for the Visual FoxPro OLE DB provider (see OleDbStandIn.cs): reads a dBASE III/IV table
// (.dbf) and writes an empty one, as "create table" makes it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Data.OleDb
{
    internal sealed class DbfField
    {
        internal string m_strName;
        internal char m_chType;
        internal int m_nLength;
        internal int m_nDecimals;

        // The SQLite column type that holds the field's values.
        internal string SqlType
        {
            get
            {
                switch (m_chType)
                {
                    case 'N':
                    case 'F':
                        return m_nDecimals == 0 ? "INTEGER" : "DOUBLE";
                    case 'D':
                        return "DATETIME";
                    case 'L':
                        return "BOOLEAN";
                    default:
                        return "TEXT";
                }
            }
        }
    }

    internal static class DbfTable
    {
        private static readonly Encoding m_objEncoding = Encoding.GetEncoding(28591);

        /// <summary>
        /// Reads the fields and the records not marked deleted. The header gives the record count (offset 4), the
        /// header length (8) and the record length (10); 32-byte field descriptors (name 0-10, type 11, length 16,
        /// decimals 17) follow up to 0x0D; each record starts with '*' when deleted, else ' '. Field names come back
        /// lower-case; C is a string without its padding, N and F a number (blank is 0), D a date (blank is null),
        /// L a bool.
        /// </summary>
        internal static List<object[]> Read(string f_strPath, List<DbfField> f_lstFields)
        {
            byte[] btFile = File.ReadAllBytes(f_strPath);
            int nRecords = BitConverter.ToInt32(btFile, 4);
            int nHeaderLength = BitConverter.ToUInt16(btFile, 8);
            int nRecordLength = BitConverter.ToUInt16(btFile, 10);

            for (int nPos = 32; nPos + 32 <= nHeaderLength && btFile[nPos] != 0x0D; nPos += 32)
            {
                int nNameLength = 0;
                while (nNameLength < 11 && btFile[nPos + nNameLength] != 0)
                    nNameLength++;
                f_lstFields.Add(new DbfField
                {
                    m_strName = m_objEncoding.GetString(btFile, nPos, nNameLength).Trim().ToLowerInvariant(),
                    m_chType = (char)btFile[nPos + 11],
                    m_nLength = btFile[nPos + 16],
                    m_nDecimals = btFile[nPos + 17]
                });
            }

            List<object[]> lstRecords = new List<object[]>();
            for (int nRecord = 0; nRecord < nRecords; nRecord++)
            {
                int nPos = nHeaderLength + nRecord * nRecordLength;
                if (nPos + nRecordLength > btFile.Length)
                    break;
                if (btFile[nPos] == '*')
                    continue;

                object[] arrValues = new object[f_lstFields.Count];
                nPos++;
                for (int nField = 0; nField < f_lstFields.Count; nField++)
                {
                    DbfField objField = f_lstFields[nField];
                    string strText = m_objEncoding.GetString(btFile, nPos, objField.m_nLength).TrimEnd(' ', '\0');
                    nPos += objField.m_nLength;
                    arrValues[nField] = objField.m_chType == 'C' ? strText : ToValue(objField, strText.Trim());
                }
                lstRecords.Add(arrValues);
            }
            return lstRecords;
        }

        private static object ToValue(DbfField f_objField, string f_strText)
        {
            switch (f_objField.m_chType)
            {
                case 'N':
                case 'F':
                    long nValue;
                    double dblValue;
                    if (f_strText.Length == 0)
                        return f_objField.m_nDecimals == 0 ? (object)0L : 0.0;
                    if (f_objField.m_nDecimals == 0 && long.TryParse(f_strText, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue))
                        return nValue;
                    if (double.TryParse(f_strText, NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue))
                        return dblValue;
                    return DBNull.Value;
                case 'D':
                    DateTime dtValue;
                    if (DateTime.TryParseExact(f_strText, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue))
                        return dtValue;
                    return DBNull.Value;
                case 'L':
                    return f_strText.Length > 0 && "TtYy".IndexOf(f_strText[0]) >= 0;
                default:
                    return f_strText;
            }
        }

        /// <summary>
        /// Writes a table with the given fields and no records (dBASE III form).
        /// </summary>
        internal static void WriteEmpty(string f_strPath, List<DbfField> f_lstFields)
        {
            int nHeaderLength = 32 + 32 * f_lstFields.Count + 1;
            int nRecordLength = 1;
            foreach (DbfField objField in f_lstFields)
                nRecordLength += objField.m_nLength;

            byte[] btFile = new byte[nHeaderLength + 1];
            DateTime dtToday = DateTime.Today;
            btFile[0] = 0x03;
            btFile[1] = (byte)(dtToday.Year - 1900);
            btFile[2] = (byte)dtToday.Month;
            btFile[3] = (byte)dtToday.Day;
            BitConverter.GetBytes((ushort)nHeaderLength).CopyTo(btFile, 8);
            BitConverter.GetBytes((ushort)nRecordLength).CopyTo(btFile, 10);
            for (int nField = 0; nField < f_lstFields.Count; nField++)
            {
                int nPos = 32 + 32 * nField;
                byte[] btName = m_objEncoding.GetBytes(f_lstFields[nField].m_strName.ToUpperInvariant());
                Array.Copy(btName, 0, btFile, nPos, Math.Min(btName.Length, 10));
                btFile[nPos + 11] = (byte)f_lstFields[nField].m_chType;
                btFile[nPos + 16] = (byte)f_lstFields[nField].m_nLength;
                btFile[nPos + 17] = (byte)f_lstFields[nField].m_nDecimals;
            }
            btFile[nHeaderLength - 1] = 0x0D;
            btFile[nHeaderLength] = 0x1A;
            File.WriteAllBytes(f_strPath, btFile);
        }
    }
}
