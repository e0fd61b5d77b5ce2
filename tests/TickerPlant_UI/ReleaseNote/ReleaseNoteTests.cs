/*
 * Builds a one-file zip in memory and checks that the release note window fetches it through its
 * download event, writes the unpacked page to the startup folder and deletes the zip. The handler
 * serves bytes from the offset after the last '=' of the filter, at most half the zip plus one
 * byte per call. It flags the part that reaches the end, so the window has to ask again from the
 * offset it has reached until that flag is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // Help/Release Note: the window downloads ReleaseNotes.zip from the server part by part through the main
    // program, unpacks it in the startup folder and shows ReleaseNotes.htm.
    public class ReleaseNoteTests
    {
        // A zip of one file stored as it is, as the release server packs it.
        private static byte[] StoredZip(string f_strName, byte[] f_btData)
        {
            // This is CRC-32 as zip records it: start at all ones, shift each byte through the
            // reflected polynomial bit by bit, then invert; the same value goes into both headers
            // below.
            uint nCrc = 0xFFFFFFFF;
            foreach (byte btByte in f_btData)
            {
                nCrc ^= btByte;
                for (int i = 0; i < 8; i++)
                {
                    nCrc = (nCrc & 1) != 0 ? (nCrc >> 1) ^ 0xEDB88320 : nCrc >> 1;
                }
            }
            nCrc = ~nCrc;
            byte[] btName = Encoding.ASCII.GetBytes(f_strName);
            using (MemoryStream objStream = new MemoryStream())
            using (BinaryWriter objWriter = new BinaryWriter(objStream))
            {
                // Local file header: signature, version needed, flags and method 0 (stored), then
                // zero time and date, the CRC, and compressed and uncompressed sizes, which are
                // equal since nothing is compressed.
                objWriter.Write(0x04034b50); objWriter.Write((short)20); objWriter.Write((short)0); objWriter.Write((short)0);
                objWriter.Write(0); objWriter.Write(nCrc); objWriter.Write(f_btData.Length); objWriter.Write(f_btData.Length);
                objWriter.Write((short)btName.Length); objWriter.Write((short)0); objWriter.Write(btName); objWriter.Write(f_btData);
                // The central directory starts here; its offset and size go into the end record,
                // which is how a reader finds the entry.
                int nCentral = (int)objStream.Position;
                objWriter.Write(0x02014b50); objWriter.Write((short)20); objWriter.Write((short)20); objWriter.Write((short)0); objWriter.Write((short)0);
                objWriter.Write(0); objWriter.Write(nCrc); objWriter.Write(f_btData.Length); objWriter.Write(f_btData.Length);
                objWriter.Write((short)btName.Length); objWriter.Write((short)0); objWriter.Write((short)0); objWriter.Write((short)0); objWriter.Write((short)0);
                objWriter.Write(0); objWriter.Write(0); objWriter.Write(btName);
                int nCentralSize = (int)objStream.Position - nCentral;
                // End record: disk numbers 0, one entry on this disk and one in total, then the
                // directory's size and offset and an empty comment.
                objWriter.Write(0x06054b50); objWriter.Write((short)0); objWriter.Write((short)0); objWriter.Write((short)1); objWriter.Write((short)1);
                objWriter.Write(nCentralSize); objWriter.Write(nCentral); objWriter.Write((short)0);
                objWriter.Flush();
                return objStream.ToArray();
            }
        }

        [Fact]
        public void NoteIsDownloadedInPartsUnpackedAndShown()
        {
            string strNote = "<html><body>Release 9.0.1: ticker audio, workspace manager</body></html>";
            byte[] btZip = StoredZip("ReleaseNotes.htm", Encoding.ASCII.GetBytes(strNote));
            string strNoteFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ReleaseNotes.htm";
            // Deleted first so the read below proves this run's window wrote the page.
            File.Delete(strNoteFile);

            List<string> arrRequests = new List<string>();
            using (CFrmReleaseNote objNote = new CFrmReleaseNote())
            {
                // The main program's download answers: the zip in two parts, the second one marked complete.
                objNote.m_eventGetReleaseNoteFileFromDownload += (byte[] f_btFilter, out byte[] f_btData, out int f_nFileSize, out short f_nComplete) =>
                {
                    string strFilter = Encoding.ASCII.GetString(f_btFilter);
                    arrRequests.Add(strFilter);
                    int nIndex = Convert.ToInt32(strFilter.Substring(strFilter.LastIndexOf('=') + 1));
                    // For a 200-byte zip, offset 0 gives min(200, 101) = 101 bytes and offset 101
                    // gives min(99, 101) = 99; since 101 + 99 = 200, that part is flagged
                    // complete, so two requests cover any length.
                    int nLength = Math.Min(btZip.Length - nIndex, btZip.Length / 2 + 1);
                    f_btData = new byte[nLength];
                    Buffer.BlockCopy(btZip, nIndex, f_btData, 0, nLength);
                    f_nFileSize = btZip.Length;
                    f_nComplete = (short)(nIndex + nLength == btZip.Length ? 1 : 0);
                };
                objNote.Show();
                // There is only one pump before the asserts, so the download and the unpacking
                // must be done by then.
                Application.DoEvents();

                int nFirst = btZip.Length / 2 + 1;
                Assert.Equal(new[] { "0=2|1=ReleaseNotes.zip|2=0", "0=2|1=ReleaseNotes.zip|2=" + nFirst }, arrRequests);
                Assert.Equal(strNote, File.ReadAllText(strNoteFile));
                // The downloaded zip is removed once unpacked.
                Assert.False(File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ReleaseNotes.zip"));
                objNote.Close();
            }
            File.Delete(strNoteFile);
        }
    }
}
