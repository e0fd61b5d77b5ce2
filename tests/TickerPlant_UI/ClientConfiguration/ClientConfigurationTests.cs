using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // Tools/Configuration: the feed server's address and port typed in the Network - Settings dialog are saved in
    // ClientConfiguration.xml (its LBS entry, "ip:port:0"), the main program is told to start again with them, and
    // the next dialog shows them.
    public class ClientConfigurationTests
    {
        /// <summary>
        /// One full save attempt: both boxes are filled before OK runs, so the handler always sees
        /// the pair together. The test reads the messages it raises from the MessageBoxCatcher that
        /// is open at the time.
        /// </summary>
        private static void Type(CFrmClientConfiguration f_objConfig, string f_strIP, string f_strPort)
        {
            FormFields.Get<TextBox>(f_objConfig, "m_TxtBoxServerIP").Text = f_strIP;
            FormFields.Get<TextBox>(f_objConfig, "m_TxtBoxPort").Text = f_strPort;
            FormFields.Call(f_objConfig, "m_BtnOk_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void ServerAddressIsSavedAndShownAgainAndAnEmptyAddressOrBigPortIsRefused()
        {
            // File.Delete does nothing when the file is absent, so this is safe on a first run. It
            // makes the first dialog start with no saved entry.
            string strFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ClientConfiguration.xml";
            File.Delete(strFile);
            try
            {
                int nInitialised = 0;
                using (CFrmClientConfiguration objConfig = new CFrmClientConfiguration())
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    // Counts requests to start the main program again. Only the accepted third
                    // attempt should raise one, hence the count of 1 checked below.
                    objConfig.m_eventInitializeTerminalApp += (sender, e) => nInitialised++;
                    objConfig.Show();
                    Type(objConfig, "", "7000");
                    Type(objConfig, "127.0.0.1", "70000");
                    // Neither refused attempt, the empty address or the 70000 port, may have
                    // written the file.
                    Assert.False(File.Exists(strFile));
                    Type(objConfig, "127.0.0.1", "7000");
                    Assert.Equal(new[] { "The IP Address can not be Empty", "Port Number Must be Less Than 65535",
                                         "Network - Settings Updated Successfully" }, objBoxes.Texts);
                }
                Assert.Equal(1, nInitialised);

                // The XML is read back as a DataSet. The entries sit in the first row of its first
                // table.
                DataSet objSaved = new DataSet();
                using (FileStream objStream = new FileStream(strFile, FileMode.Open, FileAccess.Read))
                {
                    objSaved.ReadXml(objStream);
                }
                Assert.Equal("127.0.0.1:7000:0", objSaved.Tables[0].Rows[0]["LBS"]);
                Assert.Equal("127.0.0.1:7000:0", objSaved.Tables[0].Rows[0]["Remote-Addr"]);

                // A second change rewrites the same entries.
                using (CFrmClientConfiguration objConfig = new CFrmClientConfiguration())
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    objConfig.Show();
                    // A fresh dialog loads its boxes from the file just written.
                    Assert.Equal("127.0.0.1", FormFields.Get<TextBox>(objConfig, "m_TxtBoxServerIP").Text);
                    Assert.Equal("7000", FormFields.Get<TextBox>(objConfig, "m_TxtBoxPort").Text);
                    Type(objConfig, "127.0.0.1", "7100");
                }
                using (CFrmClientConfiguration objConfig = new CFrmClientConfiguration())
                {
                    objConfig.Show();
                    Assert.Equal("7100", FormFields.Get<TextBox>(objConfig, "m_TxtBoxPort").Text);
                }
            }
            finally
            {
                // Runs even when an assert fails, so no file leaks into other tests.
                File.Delete(strFile);
            }
        }
    }
}
