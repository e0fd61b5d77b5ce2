/*
 * Builds the terminal's ticker tool strip: two profile buttons, an embedded web browser that shows
 * the ticker page, and an on/off button, each wired to its handler. It also holds a Deflate
 * decompression helper that logs any failure and returns null. CreateTicker sets the on/off icon
 * and then hands the portfolio to ProcessTickerInfo. The process working set is trimmed after the
 * strip is built, and again when a loaded ticker page reports its applet as not initialized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        // following for unzip commpressed request
        public byte[] DecompressData(byte[] f_btcompressedData)
        {
            // Stays null if any step throws, so callers must check for null rather than catch an
            // exception.
            byte[] returnbyte = null;
            try
            {
                System.IO.MemoryStream memstreamCompressedData;
                memstreamCompressedData = new System.IO.MemoryStream(f_btcompressedData);
                memstreamCompressedData.Seek(0, System.IO.SeekOrigin.Begin);
                // The input must be raw Deflate data. leaveOpen is true, so closing the Deflate
                // stream does not close the memory stream, which is closed on its own further
                // down.
                using (System.IO.Compression.DeflateStream objdefstreamDecompress = new System.IO.Compression.DeflateStream(memstreamCompressedData, System.IO.Compression.CompressionMode.Decompress, true))
                {
                    // Whatever ReadFullStream returns from the Deflate stream becomes the method's
                    // result.
                    returnbyte = ReadFullStream(objdefstreamDecompress);
                    objdefstreamDecompress.Flush();
                    objdefstreamDecompress.Close();
                }
                memstreamCompressedData.Flush();
                memstreamCompressedData.Close();
            }
            catch (Exception exc)
            {
                // After logging at level 1, control falls through and null is returned.
                CErrorLog.WriteLog("web service interface.cs", "DecompressData", exc.Message, (short)1);
            }
            return returnbyte;
        }

        private void IntializeTickerToolBar()
        {
            m_ToolStripTickerTools = new CLorvaDexToolStrip();
            // The strip uses the same colour as the profile buttons, so they blend into the bar.
            m_ToolStripTickerTools.BackColor = Color.FromArgb(75, 34, 35); 

            m_BtnProfileTicker = new ToolStripButton();
            m_BtnProfileTicker.BackColor = Color.FromArgb(75, 34, 35);
            m_BtnProfileTicker.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_BtnProfileTicker.Size = new Size(100, 28);
            m_BtnProfileTicker.Image = BriroDor.Properties.Resources.profile_button;
            m_BtnProfileTicker.Name = "m_BtnProfileTicker";
            m_BtnProfileTicker.ToolTipText = "Ticker Profile";
            // With scaling off, each image is drawn at its own size rather than fitted to the
            // button.
            m_BtnProfileTicker.ImageScaling = ToolStripItemImageScaling.None;
            m_BtnProfileTicker.Click += new EventHandler(m_BtnProfileTicker_Click);
            m_ToolStripTickerTools.Items.Add(m_BtnProfileTicker);

            m_BtnCreateTickerProfile = new ToolStripButton();
            m_BtnCreateTickerProfile.BackColor = Color.FromArgb(75, 34, 35);
            m_BtnCreateTickerProfile.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_BtnCreateTickerProfile.Image = BriroDor.Properties.Resources.MW_Profile;
            m_BtnCreateTickerProfile.Name = "m_BtnCreateTickerProfile";
            m_BtnCreateTickerProfile.ImageScaling = ToolStripItemImageScaling.None;
            m_BtnCreateTickerProfile.Size = new Size(35, 28);
            m_BtnCreateTickerProfile.ToolTipText = "Ticker Portfolio";
            m_BtnCreateTickerProfile.Click += new EventHandler(m_BtnCreateTickerProfile_Click);
            m_ToolStripTickerTools.Items.Add(m_BtnCreateTickerProfile);

            m_WebBrowserTicker = new WebBrowser();
            m_WebBrowserTicker.MinimumSize = new Size(20, 20);
            m_WebBrowserTicker.Name = "m_WebBrowserTicker";
            // With script errors suppressed, errors in the ticker page do not open dialogs over
            // the terminal.
            m_WebBrowserTicker.ScriptErrorsSuppressed = true;
            m_WebBrowserTicker.ScrollBarsEnabled = false;
            // The height of 28 matches the buttons, so the browser fills one row of the strip.
            m_WebBrowserTicker.Size = new Size(866, 28);
            m_WebBrowserTicker.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(m_WebBrowserTicker_DocumentCompleted);
            m_WebBrowserTicker.Url = new Uri(("" ), UriKind.Relative);
            // A ToolStrip holds only ToolStripItems, so the browser control must be wrapped in a
            // host before it is added.
            m_ToolStripControlHostWebBrowser = new ToolStripControlHost(m_WebBrowserTicker);
            m_ToolStripTickerTools.Items.Add(m_ToolStripControlHostWebBrowser);

            m_BtnTickerOff = new ToolStripButton();
            m_BtnTickerOff.BackColor = Color.Black;
            m_BtnTickerOff.Dock = DockStyle.Right;
            m_BtnTickerOff.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_BtnTickerOff.Image = BriroDor.Properties.Resources.stop;
            m_BtnTickerOff.Name = "m_BtnTickerOff";
            m_BtnTickerOff.Size = new Size(32, 28);
            m_BtnTickerOff.ToolTipText = "Ticker On/Off";
            m_BtnTickerOff.ImageScaling = ToolStripItemImageScaling.None;
            m_BtnTickerOff.Click += new EventHandler(m_BtnTickerOff_Click);
            m_ToolStripTickerTools.Items.Add(m_BtnTickerOff);

            CCommonFunctions.SetProcessWorkingSetToMinMemory();
        }

        private void m_WebBrowserTicker_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Both checks are needed, because a missing Document or a missing "Ticker" element
            // would make the calls below throw.
            if ((m_WebBrowserTicker.Document != null) && (m_WebBrowserTicker.Document.GetElementById("Ticker")) != null)
            {
                // This runs the element's isAppletInitialized script member. Convert.ToInt16 turns
                // a null result into 0, so a missing answer also trims memory, while a result of 1
                // skips the trim.
                if (Convert.ToInt16(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("isAppletInitialized")) == 0)
                    CCommonFunctions.SetProcessWorkingSetToMinMemory(); 
            }
        }

        /// <summary>
        /// Returns 0 on success and -1 when ProcessTickerInfo reports -1.
        /// </summary>
        private short CreateTicker(string f_strPortfolioName)
        {
            // The on/off button shows the stop icon before processing starts, so the icon stays
            // even if processing fails.
            m_BtnTickerOff.Image = BriroDor.Properties.Resources.stop;
            if (-1 == ProcessTickerInfo(f_strPortfolioName))
            {
                CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME, "CreateTicker()", "ProcessTickerInfo() failed.", (short)1);
                return -1;
            }
            return 0;
        }
    }
}
