using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Xml;
using DraroNia;
using TickerPlant_Common;
using WebServicesStandIn;
using Xunit;

namespace Tests.DraroNia
{
    // The settings migration the main program runs after an update (CMDITerminalApp's post-login worker): CMigrator
    // reads the previous version from the program folder's VersionConfig.Xml and takes the user's files up to 9.0.1.0
    // version by version, replacing each master a version changed with the one the download web service gives (the
    // stand-in on 127.0.0.1, at the DownloadMastersWebService setting of the tests' App.config). A master the service
    // does not have is reported in the application error log; the migration still reaches the latest version.
    public class MigratorTests : IDisposable
    {
        private const int STAND_IN_PORT = 18014;
        private static readonly string m_strStartup = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        private static readonly string m_strVersionFile = m_strStartup + "\\VersionConfig.Xml";
        private static readonly string m_strMasters = m_strStartup + "\\MarketViewTerminalMasters\\";
        private static readonly string[] m_arrMasters = { "NSEEQScripMaster", "BSEEQScripMaster", "MCXSEIRDScripMaster" };
        private readonly string m_strServer = Path.Combine(Path.GetTempPath(), "MigratorServer" + Guid.NewGuid().ToString("N"));
        private readonly CWebServicesStandIn m_objStandIn;

        public MigratorTests()
        {
            Directory.CreateDirectory(m_strServer);
            Directory.CreateDirectory(m_strStartup + "\\MarketViewTerminalMasters");
            m_objStandIn = new CWebServicesStandIn(STAND_IN_PORT, m_strServer, 4096);
            m_objStandIn.Start();
        }

        public void Dispose()
        {
            m_objStandIn.Stop();
            Directory.Delete(m_strServer, true);
            File.Delete(m_strVersionFile);
            foreach (string strMaster in m_arrMasters)
                File.Delete(m_strMasters + strMaster + ".dbf");
        }

        // The previous version's files: VersionConfig.Xml naming it, and its masters.
        private static void InstallPreviousVersion(string f_strVersion)
        {
            File.WriteAllText(m_strVersionFile, "<Config><PREVVERSION>" + f_strVersion + "</PREVVERSION></Config>");
            foreach (string strMaster in m_arrMasters)
                File.WriteAllText(m_strMasters + strMaster + ".dbf", "old " + strMaster);
        }

        // A master as the download service holds it: <name>.zip with the file <name> inside.
        private void PublishMaster(string f_strName)
        {
            using (ZipArchive objZip = new ZipArchive(File.Create(Path.Combine(m_strServer, f_strName + ".zip")), ZipArchiveMode.Create))
            using (StreamWriter objWriter = new StreamWriter(objZip.CreateEntry(f_strName).Open()))
                objWriter.Write("new " + f_strName);
        }

        private static string MigratedVersion()
        {
            XmlDocument objDocument = new XmlDocument();
            objDocument.LoadXml(File.ReadAllText(m_strVersionFile));
            return objDocument.GetElementsByTagName("PREVVERSION")[0].InnerText;
        }

        private static short Migrate()
        {
            tagProxyRegistryValuesStructure stNoProxy = new tagProxyRegistryValuesStructure
            {
                ProxyRemoteAddressRegistryValue = "", ProxyUserIdRegistryValue = "", ProxyUserPasswordRegistryValue = ""
            };
            return new CMigrator().StartMigrationUtility(true, true, stNoProxy);
        }

        [Fact]
        public void TakesAPreviousVersionsFilesToTheLatestVersionWithTheNewMasters()
        {
            InstallPreviousVersion("3.0.0.9");
            foreach (string strMaster in m_arrMasters)
                PublishMaster(strMaster);

            Assert.Equal(0, Migrate());

            // 4.0.0.0 replaced the NSE and BSE equity masters, 4.0.0.7 the MCX-SX interest rate master; then up to 9.0.1.0.
            Assert.Equal("9.0.1.0", MigratedVersion());
            foreach (string strMaster in m_arrMasters)
            {
                Assert.Equal("new " + strMaster, File.ReadAllText(m_strMasters + strMaster + ".dbf"));
                Assert.False(File.Exists(m_strMasters + strMaster));
                Assert.False(File.Exists(m_strMasters + strMaster + ".zip"));
            }
        }

        // 3.0.0.5 replaced the CCIL CROMS master: a terminal left at 3.0.0.4 takes the new one, one at 3.0.0.5 keeps its own;
        // both go on to the latest version.
        [Theory]
        [InlineData("3.0.0.4", "new FTPCCILCROMSScripMaster")]
        [InlineData("3.0.0.5", "old CCILCROMSScripMaster")]
        public void TheCCILMasterIsReplacedOnceOnTheWayFrom3004(string f_strVersion, string f_strMaster)
        {
            InstallPreviousVersion(f_strVersion);
            File.WriteAllText(m_strMasters + "CCILCROMSScripMaster", "old CCILCROMSScripMaster");
            PublishMaster("FTPCCILCROMSScripMaster");
            try
            {
                Assert.Equal(0, Migrate());

                Assert.Equal("9.0.1.0", MigratedVersion());
                Assert.Equal(f_strMaster, File.ReadAllText(m_strMasters + "CCILCROMSScripMaster"));
            }
            finally
            {
                File.Delete(m_strMasters + "CCILCROMSScripMaster");
            }
        }

        [Fact]
        public void AMasterTheServiceLacksIsReportedAndTheMigrationGoesOn()
        {
            InstallPreviousVersion("4.0.0.7");
            // Today's application error log, and its numbered copies once it passes its size (CErrorLog rolls it over).
            string strLogFolder = (string)typeof(CErrorLog).GetField("m_strErrorLogPath", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(new CErrorLog());
            string strLogPattern = DateTime.Now.ToString("dd-MM-yy") + "-AppErrorLog*.log";
            Dictionary<string, long> objLengths = new Dictionary<string, long>();
            foreach (string strFile in Directory.GetFiles(strLogFolder, strLogPattern))
                objLengths[strFile] = new FileInfo(strFile).Length;

            Assert.Equal(0, Migrate());

            Assert.Equal("9.0.1.0", MigratedVersion());
            Assert.False(File.Exists(m_strMasters + "MCXSEIRDScripMaster.dbf"));
            Assert.Equal("old NSEEQScripMaster", File.ReadAllText(m_strMasters + "NSEEQScripMaster.dbf"));   // 4.0.0.0 is behind it
            string strLogged = "";
            foreach (string strFile in Directory.GetFiles(strLogFolder, strLogPattern))
            {
                using (FileStream objLog = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    long nLength;
                    objLog.Seek(objLengths.TryGetValue(strFile, out nLength) ? nLength : 0, SeekOrigin.Begin);
                    strLogged += new StreamReader(objLog).ReadToEnd();
                }
            }
            Assert.Contains("DownLoadMasters() Failed,  File :MCXSEIRDScripMaster", strLogged);
        }
    }
}
