using System;
using System.Globalization;
using System.IO;
using System.Text;
using TickerPlant_Common;
using Xunit;

namespace Tests.OleDb
{
    /// <summary>
    /// A scrip master as the masters service ships it: a dBASE IV table (.dbf) in the terminal's masters folder,
    /// which the code spells "MarketViewTerminalMasters\" (under Mono one name in the start-up folder).
    /// </summary>
    internal static class MasterTable
    {
        public const string FOLDER = "MarketViewTerminalMasters";

        /// <summary>
        /// Opens the data layer on the masters folder, as the terminal does at start-up.
        /// </summary>
        public static void OpenDataLayer()
        {
            Assert.Equal(0, CDataLayer.InitializeDataLayer(FOLDER));
            Assert.NotNull(CDataLayer.DataLayer);
        }

        /// <summary>
        /// Writes FOLDER\table.dbf. Fields are "name type length decimals", comma separated (C, N, D or L); a
        /// record whose first value is "*" is written marked deleted.
        /// </summary>
        public static void Write(string f_strTable, string f_strFields, params object[][] f_arrRecords)
        {
            string[] arrFields = f_strFields.Split(',');
            int nHeaderLength = 32 + 32 * arrFields.Length + 1, nRecordLength = 1;
            MemoryStream objStream = new MemoryStream();
            BinaryWriter objWriter = new BinaryWriter(objStream);

            objWriter.Write(new byte[] { 0x03, 124, 1, 15 });
            objWriter.Write(f_arrRecords.Length);
            objWriter.Write((short)nHeaderLength);
            objWriter.Write((short)0);
            objWriter.Write(new byte[17]);
            objWriter.Write((byte)0x57);
            objWriter.Write(new byte[2]);
            foreach (string strField in arrFields)
            {
                string[] arrParts = strField.Trim().Split(' ');
                byte[] btDescriptor = new byte[32];
                Encoding.ASCII.GetBytes(arrParts[0].ToUpperInvariant()).CopyTo(btDescriptor, 0);
                btDescriptor[11] = (byte)arrParts[1][0];
                btDescriptor[16] = byte.Parse(arrParts[2]);
                btDescriptor[17] = byte.Parse(arrParts[3]);
                objWriter.Write(btDescriptor);
                nRecordLength += btDescriptor[16];
            }
            objWriter.Write((byte)0x0D);

            foreach (object[] arrRecord in f_arrRecords)
            {
                bool bDeleted = "*".Equals(arrRecord[0]);
                objWriter.Write((byte)(bDeleted ? '*' : ' '));
                for (int nField = 0; nField < arrFields.Length; nField++)
                {
                    string[] arrParts = arrFields[nField].Trim().Split(' ');
                    int nLength = int.Parse(arrParts[2]);
                    object objValue = arrRecord[bDeleted ? nField + 1 : nField];
                    string strText;
                    switch (arrParts[1])
                    {
                        case "N":
                            strText = Convert.ToDecimal(objValue).ToString("F" + arrParts[3], CultureInfo.InvariantCulture).PadLeft(nLength);
                            break;
                        case "D":
                            strText = ((DateTime)objValue).ToString("yyyyMMdd");
                            break;
                        case "L":
                            strText = (bool)objValue ? "T" : "F";
                            break;
                        default:
                            strText = ((string)objValue).PadRight(nLength);
                            break;
                    }
                    objWriter.Write(Encoding.ASCII.GetBytes(strText.Substring(0, nLength)));
                }
            }
            objWriter.Write((byte)0x1A);
            objWriter.Flush();

            byte[] btFile = objStream.ToArray();
            BitConverter.GetBytes((short)nRecordLength).CopyTo(btFile, 10);
            Directory.CreateDirectory(FOLDER);
            File.WriteAllBytes(FOLDER + "\\" + f_strTable + ".dbf", btFile);
        }
    }
}
