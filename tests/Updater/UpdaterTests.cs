/*
 * Builds a temporary startup folder holding Updater.exe, two library files and their previous
 * version info, plus a server folder served over HTTP by a local download service on a free
 * loopback port. Each test puts zips in the server folder and runs the updater under mono, with a
 * short-lived process standing as the terminal. It then reads the files and the day's error log
 * back. Dispose stops the service and deletes the whole root.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using WebServicesStandIn;
using Xunit;

namespace Tests.Updater
{
    // Updater.exe copied into a startup folder of its own (which holds no BriroDor.exe, so no terminal is started) and run
    // as the terminal runs it (CMDITerminalApp.PostLoginPrivilegesAndVersion.cs), against the web services' stand-in serving the newer version.
    // Paths are spelled as the updater spells them (startup + "\" + name).
    public class UpdaterTests : IDisposable
    {
        private const string OLD_VERSION_INFO = "<NewDataSet><Table><sDLLName>TickerPlant_NSE.dll</sDLLName><sVersionNo>1.0.0.1</sVersionNo></Table>"
            + "<Table><sDLLName>TickerPlant_BSE.dll</sDLLName><sVersionNo>1.0.0.1</sVersionNo></Table></NewDataSet>";
        /// <summary>
        /// A new Guid per instance keeps each test's folders apart, since xUnit makes a new
        /// instance for each test.
        /// </summary>
        private readonly string m_strRoot = Path.Combine(Path.GetTempPath(), "Updater" + Guid.NewGuid().ToString("N"));
        private readonly string m_strStartup;
        private readonly string m_strServer;
        private readonly string m_strUrl;
        private readonly CWebServicesStandIn m_objStandIn;

        public UpdaterTests()
        {
            m_strStartup = Path.Combine(m_strRoot, "startup");
            m_strServer = Path.Combine(m_strRoot, "server");
            Directory.CreateDirectory(m_strStartup);
            Directory.CreateDirectory(m_strServer);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater.exe"), Path.Combine(m_strStartup, "Updater.exe"));
            File.WriteAllText(m_strStartup + "\\TickerPlant_NSE.dll", "NSE 1.0.0.1");
            File.WriteAllText(m_strStartup + "\\TickerPlant_BSE.dll", "BSE 1.0.0.1");
            File.WriteAllText(m_strStartup + "\\PreviousVersionInfo.xml", OLD_VERSION_INFO);

            // Binding port 0 lets the system choose a free port. The listener is stopped at once
            // so the service can bind that port itself.
            TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
            objListener.Start();
            int nPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
            objListener.Stop();
            m_strUrl = "http://127.0.0.1:" + nPort + "/DownloadWebService/WELNORIXDownloadWebService.asmx";
            m_objStandIn = new CWebServicesStandIn(nPort, m_strServer, 4096);
            m_objStandIn.Start();
        }

        public void Dispose()
        {
            m_objStandIn.Stop();
            Directory.Delete(m_strRoot, true);
        }

        // A zip of one entry, as the download service serves the files.
        private void ServeZip(string f_strZipName, string f_strEntryName, string f_strContent)
        {
            using (ZipArchive objZip = new ZipArchive(File.Create(Path.Combine(m_strServer, f_strZipName)), ZipArchiveMode.Create))
            using (StreamWriter objWriter = new StreamWriter(objZip.CreateEntry(f_strEntryName).Open()))
            {
                objWriter.Write(f_strContent);
            }
        }

        // The terminal's five arguments, with the id of a terminal process that is ending.
        private void RunUpdater()
        {
            // The sleep process exits after about a second, giving the updater the id of a
            // terminal that is ending.
            Process objTerminal = Process.Start(new ProcessStartInfo("sleep", "1") { UseShellExecute = false });
            Process objUpdater = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(m_strStartup, "Updater.exe") + "\" False " + objTerminal.Id + " False " + m_strUrl + " False") { UseShellExecute = false });
            // A run longer than a minute fails the test instead of hanging it.
            Assert.True(objUpdater.WaitForExit(60000));
        }

        private string ErrorLog()
        {
            // The log's name carries today's date as dd-MM-yy. An absent log reads as an empty
            // string, so a Contains check on it then fails.
            string strLog = m_strStartup + "\\Updater_Log\\" + DateTime.Now.ToString("dd-MM-yy") + "_UpdaterErrorLog.log";
            return File.Exists(strLog) ? File.ReadAllText(strLog) : "";
        }

        [Fact]
        public void ChangedFileIsReplacedAndTheNewVersionInfoKept()
        {
            string strNewVersionInfo = OLD_VERSION_INFO.Replace("<sVersionNo>1.0.0.1</sVersionNo></Table><Table>", "<sVersionNo>1.0.0.2</sVersionNo></Table><Table>");
            ServeZip("VersionInfo.zip", "VersionInfo.xml", strNewVersionInfo);
            ServeZip("TickerPlant_NSE.zip", "TickerPlant_NSE.dll", "NSE 1.0.0.2");

            RunUpdater();

            Assert.Equal("NSE 1.0.0.2", File.ReadAllText(m_strStartup + "\\TickerPlant_NSE.dll"));
            Assert.Equal("BSE 1.0.0.1", File.ReadAllText(m_strStartup + "\\TickerPlant_BSE.dll"));
            Assert.Equal(strNewVersionInfo, File.ReadAllText(m_strStartup + "\\PreviousVersionInfo.xml"));
            Assert.Contains("BriroDor.exe not started", ErrorLog());
        }

        // Both files changed, one of them missing on the server: the one that came is not installed either.
        [Fact]
        public void MissingDownloadLeavesTheFilesAsTheyWere()
        {
            ServeZip("VersionInfo.zip", "VersionInfo.xml", OLD_VERSION_INFO.Replace("1.0.0.1", "1.0.0.2"));
            ServeZip("TickerPlant_NSE.zip", "TickerPlant_NSE.dll", "NSE 1.0.0.2");

            RunUpdater();

            Assert.Equal("NSE 1.0.0.1", File.ReadAllText(m_strStartup + "\\TickerPlant_NSE.dll"));
            Assert.Equal("BSE 1.0.0.1", File.ReadAllText(m_strStartup + "\\TickerPlant_BSE.dll"));
            Assert.Equal(OLD_VERSION_INFO, File.ReadAllText(m_strStartup + "\\PreviousVersionInfo.xml"));
            Assert.Contains("GetDownloadData failed for File : TickerPlant_BSE.zip", ErrorLog());
        }
    }
}
