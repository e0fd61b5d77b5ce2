/*
 * Builds a printable HTML copy of a terminal window's element, writes it to PrintPage.html under
 * the application startup path, and shows it in a docked browser whose File menu prints it. The
 * static CheckPrintNews flag, set by the caller before construction, chooses the path. In news
 * mode the element's src is resolved against the configured WebPath and loaded in a hidden
 * browser, and its completion handler rewrites the file from two news divs. Otherwise the
 * element's outer HTML has images and links removed, its CSS classes swapped for inline styles,
 * and a red header added. Both paths end with the shared footer and the same file path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using TickerPlant_Global;
using FennoRel;
using System.IO;
using System.Text.RegularExpressions;
using System.Configuration;
using TickerPlant_Common;
using System.Collections.Specialized;

namespace TickerPlant_UI
{
    public class CFrmPrintPage : Form
    {
        private WebBrowser m_WebBrowserNewsDetail;
        private String m_strPrintText;
        private string m_strFooter;
        private string m_strHeader;
        private HtmlElement m_objHtmlEle;       
        /// <summary>
        /// Shared by every instance: it is read once in the constructor, so it must be set before
        /// the form is created; it is cleared once a news page has been written or when no element
        /// was passed.
        /// </summary>
        static private bool m_bCheckPrintNews;
        private IContainer components = null;
        private PrintPreviewDialog m_PrintPreviewDialog;
        private PrintDialog m_PrintDialog;
        private PageSetupDialog m_PageSetupDialog;
        private PrintDocument m_PrintDocument;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem m_FileToolStripMenuItem;
        private ToolStripMenuItem m_PageSetUpMenuItem;
        private ToolStripMenuItem m_PrintPreviewMenuItem;
        private ToolStripMenuItem m_PrintMenuItem;
        private WebBrowser m_objWebBrowserPrint;

        public static bool CheckPrintNews
        {
            get { return m_bCheckPrintNews; }
            set { m_bCheckPrintNews = value; }
        }
        /// <summary>
        /// Separate from the designer's m_PrintDocument; only the preview dialog uses it, through
        /// the PrintPage handler attached in Load.
        /// </summary>
        private PrintDocument document = new PrintDocument();
        /// <summary>
        /// Every instance writes to this same file, which is why the constructor deletes any
        /// earlier copy first.
        /// </summary>
        String m_strPrintFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\PrintPage.html"; 
        public CFrmPrintPage(HtmlElement f_strPageDocument, String f_strHeader)
        {
            InitializeComponent();
            Size l_SizeMDISize;
            int l_nMdiWidth;
            int l_nMdiHeight;
            int l_nFormWidth;
            int l_nFormHeight;
            string l_strNewsUrl;
            StreamWriter l_FilePrintContent;
            l_SizeMDISize = CUIFunctions.MDISize;
            l_nMdiWidth = l_SizeMDISize.Width;
            l_nMdiHeight = CUIFunctions.MDISize.Height;
            // The form takes three quarters of the MDI width and half its height: a 1600 x 900 MDI
            // area gives a 1200 x 450 form.
            l_nFormWidth = Convert.ToInt32((double)l_nMdiWidth * 0.75);
            l_nFormHeight = Convert.ToInt32((double)l_nMdiHeight * 0.5);
            Size = new Size(l_nFormWidth, l_nFormHeight);
            if (System.IO.File.Exists(m_strPrintFilePath))
            {
                File.Delete(m_strPrintFilePath);
            }
            m_strHeader = f_strHeader;
            // The header is wrapped in a red 14px span; only the element path uses it, and the
            // news page is printed without it.
            m_strHeader = "<span style = \"color : red;font-size : 14px;\">" + f_strHeader + "</span>";
            // The footer is built before either branch because both the element path and the news
            // completion handler append it.
            m_strFooter = "<table style=\"width:100% cellpadding=1px cellspacing=1px\">";
            m_strFooter += "<tr><td align=left style=\"vertical-align: middle width: 15%; border-bottom: #000066 1px solid height: 13px\">";
            m_strFooter += "<img src=\"";
            m_strFooter += CCommonConstants.TERMINAL_APP_STARTUP_PATH + "/Images/Logo_Home_TM.bmp\" style=\"width: 120px; height: 40px\" /></td>";
            m_strFooter += "<td style=\"width: 85%; border-bottom: #000066 1px solid; height: 13px\" valign=\"middle\" align=center>";
            m_strFooter += "<asp:Label ID=\"Label2\" Font-Size=11px ForeColor=black><b>LorvaDex Terminal version 1.0.0.0</b></asp:Label><br />&nbsp ";
            m_strFooter += "<asp:Label ID=m_lblProductName Font-Size=11px ForeColor=black>Northwind Market Data Ltd</asp:Label><asp:Label ID=Label1 Font-Size=7px ForeColor=black><b></b></asp:Label> </td></tr></table>";
            if (CheckPrintNews)
            {
                HtmlElement l_objNewsHtmlEle = f_strPageDocument;
                if (l_objNewsHtmlEle != null)
                {
                    // The src value is a path relative to the configured WebPath. The page loads
                    // asynchronously, so m_strPrintText stays null here and the file written below
                    // starts as an empty page until the news handler rewrites it.
                    l_strNewsUrl = l_objNewsHtmlEle.GetAttribute("src").ToString();
                    PrintNews(l_strNewsUrl);
                }
                else
                {
                    // With no element there is nothing to load, so the flag is cleared and only
                    // the footer is printed.
                    CheckPrintNews = false;
                    m_strPrintText = "<HTML>" + m_strFooter + "</HTML>";
                }
            }
            else
            {
                // Kept for the preview's PrintPage handler, which draws this element's plain text;
                // the news path never sets it.
                m_objHtmlEle = f_strPageDocument;
                m_strPrintText = f_strPageDocument.OuterHtml.ToString();
                // The non-greedy match removes each IMG tag up to its first '>': "<IMG
                // src=a.gif><B>x</B>" becomes "<B>x</B>". The footer logo is added after this
                // step, so it survives.
                m_strPrintText = Regex.Replace(m_strPrintText, "<IMG.*?>", "", RegexOptions.IgnoreCase);
                m_strPrintText = "<HTML>" + m_strHeader + m_strPrintText + m_strFooter + "</HTML>";

                // This is a case-sensitive text swap. "OVERFLOW: auto" becomes "relative: auto",
                // which is not a CSS property, so the overflow setting no longer applies.
                m_strPrintText = m_strPrintText.Replace("OVERFLOW", "relative");
                m_strPrintText = m_strPrintText.Replace("bgColor=#ffffff", "");
                m_strPrintText = m_strPrintText.Replace("BACKGROUND-COLOR: #ffffff", "");
                // These are plain case-sensitive substring replacements, so they only match the
                // unquoted form class=Name. Order matters wherever one name is a prefix of
                // another. TableHeadersDetails must run before TableHeaders, and TableHeaders
                // before TableHead; tdHeads must run before td. Otherwise
                // "class=TableHeadersDetails" would become the TableHeaders style followed by a
                // stray "Details". The Alt3 to Alt5 patterns also need a trailing space.
                m_strPrintText = m_strPrintText.Replace("class=TableBodyAlt1", "style= \"font-size:12px;COLOR: #000000; TEXT-INDENT: 2px;BACKGROUND-COLOR: #dcdcdc;\"");
                m_strPrintText = m_strPrintText.Replace("class=TableBodyAlt2", "style= \"font-size:12px;COLOR: #000000; TEXT-INDENT: 2px;BACKGROUND-COLOR: #f0f8ff;\"");
                m_strPrintText = m_strPrintText.Replace("class=TableBodyAlt3 ", "style=\"BORDER-RIGHT:#989990 1px solid;BORDER-bottom: #989990 1px solid;FONT-WEIGHT: normal;FONT-SIZE: 8pt;COLOR: #000000;TEXT-INDENT: 2px;FONT-FAMILY: Tahoma, Verdana, Arial;HEIGHT: 21px;BACKGROUND-COLOR: #fafbed;TEXT-DECORATION: none\"");
                m_strPrintText = m_strPrintText.Replace("class=TableBodyAlt4 ", "style=\"BORDER-RIGHT: #989990 1px solid;BORDER-bottom: #989990 1px solid;FONT-WEIGHT: normal;FONT-SIZE: 8pt;COLOR: #000000;TEXT-INDENT: 2px;FONT-FAMILY: Tahoma, Verdana, Arial;HEIGHT: 21px;BACKGROUND-COLOR: #dfe1de;TEXT-DECORATION: none\"");
                m_strPrintText = m_strPrintText.Replace("class=TableBodyAlt5 ", "style=\"BORDER-RIGHT: #989990 1px solid;BORDER-bottom: #989990 1px solid;FONT-WEIGHT: normal;FONT-SIZE: 8pt;COLOR: #000000;TEXT-INDENT: 2px;FONT-FAMILY: Tahoma, Verdana, Arial;HEIGHT: 15px;BACKGROUND-COLOR: #dcdcdc;TEXT-DECORATION: none\"");
                m_strPrintText = m_strPrintText.Replace("class=TableBodyAlt6", "style=\"BORDER-RIGHT: #989990 1px solid;BORDER-bottom: #989990 1px solid;FONT-WEIGHT: normal;FONT-SIZE: 8pt;COLOR: #000000;TEXT-INDENT: 2px;FONT-FAMILY: Tahoma, Verdana, Arial;HEIGHT: 15px;BACKGROUND-COLOR: #f0f8ff;TEXT-DECORATION: none\"");
                m_strPrintText = m_strPrintText.Replace("class=mhead1", "style=\"BORDER-RIGHT: #939393 1px solid;FONT-SIZE: 8pt;COLOR: #AE1E1C;BORDER-BOTTOM: #939393 1px solid;FONT-FAMILY: Tahoma, Verdana, Arial;HEIGHT: 20px;BACKGROUND-COLOR: white;TEXT-DECORATION: none;\"");
                m_strPrintText = m_strPrintText.Replace("class=market6", "style=\"BORDER-RIGHT: #7d7d7d 1px solid;FONT-SIZE: 10pt;COLOR: #ffff00;BORDER-BOTTOM: #7d7d7d 1px solid;FONT-FAMILY: Tahoma;BACKGROUND-COLOR: #454545;ForeColor=#FFFF80;TEXT-DECORATION: none\"");
                m_strPrintText = m_strPrintText.Replace("class=TableHeadersDetails", "style=\"BORDER-RIGHT: 1px;BORDER-TOP: 1px;FONT-WEIGHT: normal;FONT-SIZE: 8pt;BORDER-LEFT: 1px;TEXT-INDENT: 2px;BORDER-BOTTOM: 1px;FONT-FAMILY: Tahoma, Verdana, Arial;HEIGHT: 18px;TEXT-DECORATION: none\"");
                m_strPrintText = m_strPrintText.Replace("class=TableHeaders", "bgColor=#BD1D25 style= \"font-size:12px ; color:white\"");
                m_strPrintText = m_strPrintText.Replace("class=TableHead", "bgColor=#FFE0AA style= \"font-size:13px ; color:black\"");
                m_strPrintText = m_strPrintText.Replace("class=TableSubHeaders", "style=\"BORDER-RIGHT: 1px;BORDER-TOP: 1px;FONT-WEIGHT: bold;FONT-SIZE: 8pt;BORDER-LEFT: 1px;COLOR: #000000;TEXT-INDENT: 2px;BORDER-BOTTOM: 1px;FONT-FAMILY: Tahoma, Verdana, Arial;HEIGHT: 18px;BACKGROUND-COLOR: #dfe1de;TEXT-DECORATION: none\"");
                m_strPrintText = m_strPrintText.Replace("class=link2", "style=\"FONT-SIZE: 8pt;COLOR: #000000;FONT-FAMILY: Tahoma, Verdana, Arial;\"");
                m_strPrintText = m_strPrintText.Replace("class=link1", "style=\"FONT-SIZE: 8pt;COLOR: #000000;FONT-FAMILY: Tahoma, Verdana, Arial;\"");
                m_strPrintText = m_strPrintText.Replace("class=tdHeads", "style=\"FONT-WEIGHT: normal;FONT-SIZE: 16px;FONT-FAMILY: Arial, Helvetica, sans-serif;TEXT-DECORATION: none\"");
                m_strPrintText = m_strPrintText.Replace("class=td", "style=\"FONT-SIZE: 8pt;COLOR: #000000;FONT-FAMILY: Tahoma, Verdana, Arial;TEXT-DECORATION: none;\"");
                m_strPrintText = m_strPrintText.Replace("class=tableHeaderGetQuotes", "style=\"FONT-SIZE: 10px;COLOR: #435472;FONT-FAMILY: Tahoma, Verdana, Arial;HEIGHT: 15px;background-color:#dcdcdc;border-bottom: gray 1px solid;border-right: gray 1px solid;TEXT-DECORATION: bold;\"");
                m_strPrintText = m_strPrintText.Replace("class=TableBodyGetQuotes", "style=\"FONT-SIZE: 10px;COLOR: #435472;TEXT-INDENT: 2px;FONT-FAMILY: Tahoma, Verdana, Arial;HEIGHT: 15px;BACKGROUND-COLOR: #f0f8ff;border-bottom: gray 1px solid; border-right: gray 1px solid;TEXT-DECORATION: none\"");
                m_strPrintText = m_strPrintText.Replace("class=HeaderMain", "style=\"color:#00324a;font-size:8pt;font-weight:bold;font-family:Tahoma, Verdana, Arial;\"");
                // Removing only the "href=" text leaves <A href="x.aspx"> as <A "x.aspx">, so the
                // link target is gone and only the link text prints.
                m_strPrintText = Regex.Replace(m_strPrintText, "href=", "", RegexOptions.IgnoreCase);

            }

            // StreamWriter overwrites the file. It is closed before Navigate so the browser reads
            // fully flushed content.
            l_FilePrintContent = new StreamWriter(m_strPrintFilePath);
            l_FilePrintContent.WriteLine(m_strPrintText);
            l_FilePrintContent.Close();
            m_objWebBrowserPrint.Navigate(m_strPrintFilePath);
        }
        /// <summary>
        /// Reading WebPath with ToString throws if the key is absent from the app settings. The
        /// handler is attached before Navigate so that completion cannot be missed.
        /// </summary>
        private void PrintNews(String f_strNewsUrl)
        {
            m_WebBrowserNewsDetail = new WebBrowser();
            NameValueCollection l_appConfig = ConfigurationSettings.AppSettings;
            string l_strWebPath = l_appConfig["WebPath"].ToString();
            m_WebBrowserNewsDetail.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(m_WebBrowserNewsDetail_DocumentCompleted);
            m_WebBrowserNewsDetail.Navigate(l_strWebPath + "/" + f_strNewsUrl);
        }

        /// <summary>
        /// DocumentCompleted can fire more than once for one navigation, for example once per
        /// frame. Only a document that contains the hidden textbox id is treated as the finished
        /// news page. If either div is missing, that part is simply left empty.
        /// </summary>
        private void m_WebBrowserNewsDetail_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            StreamWriter l_FilePrintContent;
            if (m_WebBrowserNewsDetail.Document.GetElementById(CUIConstants.TICKERPLANT_HIDDEN_TEXTBOX_ID) != null)
            {
                string l_strPrintText = "";
                HtmlElement objHeadElement = m_WebBrowserNewsDetail.Document.GetElementById("m_DivSubCategorySeparate");
                if (objHeadElement != null)
                {
                    l_strPrintText = objHeadElement.OuterHtml.ToString();
                }
                HtmlElement objBodyElement = m_WebBrowserNewsDetail.Document.GetElementById("m_DivNews");
                if (objBodyElement != null)
                {
                    l_strPrintText = l_strPrintText + objBodyElement.OuterHtml.ToString();
                }
                // The news file has no red header: it holds the sub-category block, the news body
                // and the shared footer.
                l_strPrintText = "<HTML>" + l_strPrintText + m_strFooter + "</HTML>";
                l_FilePrintContent = new StreamWriter(m_strPrintFilePath);
                l_FilePrintContent.WriteLine(l_strPrintText);
                l_FilePrintContent.Close();
                m_objWebBrowserPrint.Navigate(m_strPrintFilePath);
                // Clearing the flag here means the next form opens in element mode unless the
                // caller sets it again.
                CheckPrintNews = false;
            }
        }

        /// <summary>
        /// Wires the preview's PrintPage handler and keeps the preview window from shrinking below
        /// 375 x 250.
        /// </summary>
        private void CFrmPrintPage_Load(object sender, EventArgs e)
        {
            document.PrintPage += new PrintPageEventHandler(document_PrintPage);
            m_PrintPreviewDialog.MinimumSize = new Size(375, 250);
            m_PrintPreviewDialog.UseAntiAlias = true;
        }
        /// <summary>
        /// Draws the element's plain outer text in 35pt Arial from the page's top-left corner.
        /// HasMorePages is never set, so the preview shows a single page.
        /// </summary>
        void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            System.Drawing.Font printFont = new System.Drawing.Font("Arial", 35, System.Drawing.FontStyle.Regular);
            StringFormat printFormat = new StringFormat();
            printFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            e.Graphics.DrawString(m_objHtmlEle.OuterText, printFont, Brushes.Black, 0, 0, printFormat);
        }
        /// <summary>
        /// The print dialog only acts as a confirmation. WebBrowser.Print prints the loaded file
        /// without receiving the dialog's selections. A missing printer is reported instead of
        /// thrown.
        /// </summary>
        private void m_PrintMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_PrintDialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_objWebBrowserPrint.Print();
                }
            }
            catch (InvalidPrinterException)
            {
                CTopMostMessageBox.Show("Before you can perform printer-related tasks such as page setup or printing a document, you need to install a printer.", "Printing Error");
            }
        }

        /// <summary>
        /// Reached only through the Print Preview menu item, which InitializeComponent hides.
        /// </summary>
        private void m_PrintPreviewMenuItem_Click(object sender, EventArgs e)
        {
            document.DocumentName = "Northwind Market Data Limited";
            this.m_PrintPreviewDialog.Document = document;
            this.m_PrintPreviewDialog.ShowDialog(this);
        }

        private void m_PageSetUpMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // New PageSettings and PrinterSettings are created on every open, so earlier
                // choices are not carried into the dialog. The chosen values are read into locals
                // only; a missing printer is reported and any other exception is ignored.
                m_PageSetupDialog.PageSettings = new PageSettings();
                m_PageSetupDialog.PrinterSettings = new PrinterSettings();
                m_PageSetupDialog.ShowNetwork = false;

                DialogResult result = m_PageSetupDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    Margins marg = m_PageSetupDialog.PageSettings.Margins;
                    PaperSize size = m_PageSetupDialog.PageSettings.PaperSize;
                    bool landscape = m_PageSetupDialog.PageSettings.Landscape;
                    string printerName = m_PageSetupDialog.PrinterSettings.PrinterName;
                    PrintRange printingRange = m_PageSetupDialog.PrinterSettings.PrintRange;
                }
            }
            catch (InvalidPrinterException)
            {
                CTopMostMessageBox.Show("Before you can perform printer-related tasks such as page setup or printing a document, you need to install a printer.", "Printing Error");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The hidden news browser is created in code rather than in components, so it is unhooked
        /// and disposed here separately.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (m_WebBrowserNewsDetail != null))
            {
                m_WebBrowserNewsDetail.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(m_WebBrowserNewsDetail_DocumentCompleted);
                m_WebBrowserNewsDetail.Dispose();
                m_WebBrowserNewsDetail = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a File menu holding Page SetUp, a hidden Print Preview and Print, above
        /// a browser docked to fill the form with its context menu and shortcuts off and script
        /// errors suppressed.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CFrmPrintPage));
            this.m_PrintPreviewDialog = new PrintPreviewDialog();
            this.m_PrintDialog = new PrintDialog();
            this.m_PageSetupDialog = new PageSetupDialog();
            this.m_PrintDocument = new PrintDocument();
            this.menuStrip1 = new MenuStrip();
            this.m_FileToolStripMenuItem = new ToolStripMenuItem();
            this.m_PageSetUpMenuItem = new ToolStripMenuItem();
            this.m_PrintPreviewMenuItem = new ToolStripMenuItem();
            this.m_PrintMenuItem = new ToolStripMenuItem();
            this.m_objWebBrowserPrint = new WebBrowser();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PrintPreviewDialog
            // 
            this.m_PrintPreviewDialog.AutoScrollMargin = new Size(0, 0);
            this.m_PrintPreviewDialog.AutoScrollMinSize = new Size(0, 0);
            this.m_PrintPreviewDialog.ClientSize = new Size(400, 300);
            this.m_PrintPreviewDialog.Enabled = true;
            this.m_PrintPreviewDialog.Icon = ((Icon)(resources.GetObject("m_PrintPreviewDialog.Icon")));
            this.m_PrintPreviewDialog.Name = "m_PrintPreviewDialog";
            this.m_PrintPreviewDialog.UseAntiAlias = true;
            this.m_PrintPreviewDialog.Visible = false;
            // 
            // m_PrintDialog
            // 
            this.m_PrintDialog.UseEXDialog = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.m_FileToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(591, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // m_FileToolStripMenuItem
            // 
            this.m_FileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.m_PageSetUpMenuItem,
            this.m_PrintPreviewMenuItem,
            this.m_PrintMenuItem});
            this.m_FileToolStripMenuItem.Name = "m_FileToolStripMenuItem";
            this.m_FileToolStripMenuItem.Size = new Size(37, 20);
            this.m_FileToolStripMenuItem.Text = "File";
            // 
            // m_PageSetUpMenuItem
            // 
            this.m_PageSetUpMenuItem.Name = "m_PageSetUpMenuItem";
            this.m_PageSetUpMenuItem.Size = new Size(143, 22);
            this.m_PageSetUpMenuItem.Text = "Page SetUp";
            this.m_PageSetUpMenuItem.Click += new EventHandler(this.m_PageSetUpMenuItem_Click);
            // 
            // m_PrintPreviewMenuItem
            // 
            this.m_PrintPreviewMenuItem.Name = "m_PrintPreviewMenuItem";
            this.m_PrintPreviewMenuItem.Size = new Size(143, 22);
            this.m_PrintPreviewMenuItem.Text = "Print Preview";
            this.m_PrintPreviewMenuItem.Visible = false;
            this.m_PrintPreviewMenuItem.Click += new EventHandler(this.m_PrintPreviewMenuItem_Click);
            // 
            // m_PrintMenuItem
            // 
            this.m_PrintMenuItem.Name = "m_PrintMenuItem";
            this.m_PrintMenuItem.Size = new Size(143, 22);
            this.m_PrintMenuItem.Text = "Print";
            this.m_PrintMenuItem.Click += new EventHandler(this.m_PrintMenuItem_Click);
            // 
            // m_objWebBrowserPrint
            // 
            this.m_objWebBrowserPrint.Dock = DockStyle.Fill;
            this.m_objWebBrowserPrint.IsWebBrowserContextMenuEnabled = false;
            this.m_objWebBrowserPrint.Location = new Point(0, 24);
            this.m_objWebBrowserPrint.MinimumSize = new Size(20, 20);
            this.m_objWebBrowserPrint.Name = "m_objWebBrowserPrint";
            this.m_objWebBrowserPrint.ScriptErrorsSuppressed = true;
            this.m_objWebBrowserPrint.Size = new Size(591, 346);
            this.m_objWebBrowserPrint.TabIndex = 2;
            this.m_objWebBrowserPrint.WebBrowserShortcutsEnabled = false;
            // 
            // CFrmPrintPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(591, 370);
            this.Controls.Add(this.m_objWebBrowserPrint);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CFrmPrintPage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Print Page";
            this.Load += new EventHandler(this.CFrmPrintPage_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
