/*
 * Writes AgriWatch scrips through the singleton file class into a folder relative to the working
 * directory. The records are read back one by one, loaded into CAgriWatchScripInfo, and then read
 * out again through the store, which checks that record numbers and fields survive the round trip.
 * A second test checks that a file not a whole number of records long fails the size check, and
 * that a missing master yields an empty list with a 0 result.
 */
using System.IO;
using System.Text;
using TickerPlant_AgriWatch;
using TickerPlant_Common;
using Xunit;

namespace Tests.AgriWatch
{
    /// <summary>
    /// The first test truncates the shared file-class stream before writing, so earlier contents do
    /// not add records.
    /// </summary>
    public class AgriWatchScripMasterTests
    {
        /// <summary>
        /// The last update time is 1000 + FT code, so scrips 11 and 12 get 1011 and 1012. The
        /// largest, 1012, is what GetMaxLastUpdateTime must return. CopyTo throws if a string is
        /// longer than its target array.
        /// </summary>
        private static CTickerPlantAgriWatchScripInfo Scrip(int f_nFTCode, string f_strSymbol, string f_strGrade)
        {
            CTickerPlantAgriWatchScripInfo l_obj = new CTickerPlantAgriWatchScripInfo();
            l_obj.m_objTickerPlantMsgHeader.m_nSegmentId = 29;
            l_obj.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            l_obj.m_objAgriWatchScripDetail.m_nFTCode = f_nFTCode;
            l_obj.m_objAgriWatchScripDetail.m_nLastUpdateTime = 1000 + f_nFTCode;
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(l_obj.m_objAgriWatchScripDetail.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("PULSES").CopyTo(l_obj.m_objAgriWatchScripDetail.m_btGroup, 0);
            Encoding.ASCII.GetBytes(f_strGrade).CopyTo(l_obj.m_objAgriWatchScripDetail.m_btGrade, 0);
            Encoding.ASCII.GetBytes("INDORE").CopyTo(l_obj.m_objAgriWatchScripDetail.m_btLocation, 0);
            return l_obj;
        }

        [Fact]
        public void ScripMasterWrittenAndReadBackThroughFileAndInfoClasses()
        {
            // Relative path, so the folder is created under the current working directory, where
            // the file class keeps its file.
            Directory.CreateDirectory("MarketViewTerminalMasters");
            CGetAgriWatchScripFromFile l_objFile = CGetAgriWatchScripFromFile.GetObj_CGetAgriWatchScripFromFile();
            l_objFile.l_ReadFileAgriWatch.SetLength(0);
            Assert.Equal(0, l_objFile.WriteStructureFromFileStream(1, Scrip(11, "CHANA", "BOLD")));
            Assert.Equal(0, l_objFile.WriteStructureFromFileStream(2, Scrip(12, "TUR", "FAQ")));
            // Flushed so the stream length used by the size check covers both records.
            l_objFile.l_ReadFileAgriWatch.Flush();

            CAgriWatchScripInfo l_objInfo = new CAgriWatchScripInfo();
            // Two whole records make a length that passes the integrity check.
            Assert.Equal(0, l_objInfo.CheckFileSizeIntegrity(l_objFile.l_ReadFileAgriWatch.Length));
            // Records read back one by one through the file class, by 1-based record number.
            CLINKLIST l_objList = new CLINKLIST();
            for (int i = 1; i <= 2; i++)
            {
                CTickerPlantAgriWatchScripInfo l_objRead = new CTickerPlantAgriWatchScripInfo();
                Assert.Equal(0, l_objFile.GetStructureFromFileStream(i, ref l_objRead));
                l_objList.AddNode(l_objRead);
            }

            // READFROMFILE marks the list as read from the master file.
            Assert.Equal(0, l_objInfo.LoadAgriWatchScripMasterFileInfo(l_objList, TransferType.READFROMFILE));
            Assert.Equal(1012, l_objInfo.GetMaxLastUpdateTime());

            // The store keeps only record numbers and reads each scrip back from the file.
            CLINKLIST l_objBack = new CLINKLIST();
            Assert.Equal(0, l_objInfo.GetAgriWatchScripInfo(l_objBack));
            Assert.Equal(2, l_objBack.GetNoOfNodes());
            bool l_bFoundTur = false;
            for (int i = 0; i < 2; i++)
            {
                // Node order is not assumed, so the loop looks for TUR by symbol instead of by
                // position.
                CTickerPlantAgriWatchScripInfo l_obj = (CTickerPlantAgriWatchScripInfo)(i == 0 ? l_objBack.GetFirstNode() : l_objBack.GetNextNode());
                if (CCommonFunctions.RemoveTrailingNullChar(l_obj.m_objAgriWatchScripDetail.m_btSymbol) == "TUR")
                {
                    l_bFoundTur = true;
                    Assert.Equal(12, l_obj.m_objAgriWatchScripDetail.m_nFTCode);
                    // TUR was written to slot 2, so its record number read back through the store
                    // is 2.
                    Assert.Equal(2, l_obj.m_objAgriWatchScripDetail.m_nRecordNo);
                    Assert.Equal("FAQ", CCommonFunctions.RemoveTrailingNullChar(l_obj.m_objAgriWatchScripDetail.m_btGrade));
                }
            }
            Assert.True(l_bFoundTur);
        }

        [Fact]
        public void ShortFileFailsIntegrityAndMissingFileGivesNoRecords()
        {
            CAgriWatchScripInfo l_objInfo = new CAgriWatchScripInfo();
            int l_nRecord = System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfofeedAgriWatchScripInfo));
            // Five bytes short of two records is not a multiple of the record size, so the check
            // returns -1.
            Assert.Equal(-1, l_objInfo.CheckFileSizeIntegrity(l_nRecord * 2 - 5));

            Directory.CreateDirectory("MarketViewTerminalMasters");
            // File.Delete does nothing when the file is absent, so the name is sure to be missing.
            File.Delete(Path.Combine("MarketViewTerminalMasters", "AgriWatchMissing.dat"));
            CLINKLIST l_objList = new CLINKLIST();
            // The missing file gives result 0 with no nodes, not an error.
            Assert.Equal(0, l_objInfo.GetAgriWatchScripMasterFileInfo("AgriWatchMissing.dat", l_objList));
            Assert.Equal(0, l_objList.GetNoOfNodes());
        }
    }
}
