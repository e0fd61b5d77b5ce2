/*
 * Displays one BSE announcement as a one-line header of symbol and caption above a web browser
 * control that shows the announcement's HTML body, restyled to white Tahoma text on black. Two
 * constructors pick the data source: one takes a DataView whose first row supplies sSymbol,
 * dtDateTime, sCaption and xFullText, and the other takes those values directly. m_nIsFiltered
 * records which constructor ran, so that Load reads from the right source. Load builds the title,
 * header and HTML and wires the print events, and any exception there is shown in a message box.
 * PrintPage draws the title, a logo and footer lines, then prints the browser's document.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FennoRel;
using System.Drawing;
using System.Drawing.Printing;

namespace SelveLor
{
    public partial class CFrmBSEAnnouncementsDetails : TickerPlant_UI.frmUIBase
    {
        public string m_strFormName = "CFrmBSEAnnouncements";
        public DataView m_objBSEAnnouncementsDataView = new DataView();
        private int m_nCheckPrint;
        /// <summary>
        /// Set to 0 when the data comes from the DataView and to 1 when it comes from the separate
        /// values; Load branches on it.
        /// </summary>
        private short m_nIsFiltered;
        private byte[] m_btFullText;
        private const string INFOFEED_MARKETVIEW_LOGO_FILE_NAME = "Market_View.gif";
        private const string INFOFEED_WINDOW_TITLE = "BSE Announcement Detail ";
        private string m_strCaption;
        private string m_strSymbol;
        private string m_strDateTime;
        /// <summary>
        /// Appended after the announcement HTML so the page background is black.
        /// </summary>
        private string INFOFEED_BGCOLOR_HTML_TAG = "<body bgcolor=Black>";
        private string INFOFEED_FORECOLOR_HTML_TAG = "style=color:White";
        /// <summary>
        /// Replaces a bare white-colour style found in the HTML, so that styled text also gets the
        /// 8.25pt Tahoma font.
        /// </summary>
        private string INFOFEED_FORECOLOR_FONT_HTML_TAG = "style='font-size:8.25pt;font-family:Tahoma;color:White'";
        /// <summary>
        /// Opens a span that wraps the HTML when it carries no colour style of its own; the span is
        /// closed by the tag on the next line.
        /// </summary>
        private string INFOFEED_FORECOLOR_FOR_NORMAL_TEXT_HTML_TAG = "<span style='font-size:8.25pt;font-family:Tahoma;color:White'>";
        private string INFOFEED_SPAN_END_HTML_TAG = "</span>";
        public CFrmBSEAnnouncementsDetails(DataView f_objBSEAnnouncementsDataView)
        {
            InitializeComponent();
            // The initial size comes from the width and height fields of the base form.
            Size = new Size(base.m_nWidth, base.m_nHeight);
            m_nIsFiltered = 0;
            m_objBSEAnnouncementsDataView = f_objBSEAnnouncementsDataView;
        }
        public CFrmBSEAnnouncementsDetails(string f_strDateTime, string f_strSymbol, string f_strCaption, byte[] f_btFullText)
        {
            InitializeComponent();
            Size = new Size(base.m_nWidth, base.m_nHeight);
            m_nIsFiltered = 1;
            m_strSymbol = f_strSymbol;
            m_btFullText = f_btFullText;
            m_strCaption = f_strCaption;
            m_strDateTime = f_strDateTime;
        }
        private void CFrmBSEAnnouncementsDetails_Load(object sender, EventArgs e)
        {
            try
            {
                //Intialising the form control variable
                Tag = INFOFEED_WINDOW_TITLE;
                // The handlers are attached here rather than in the designer; BeginPrint resets
                // the page counter before PrintPage runs.
                m_PrintDocument.BeginPrint += new PrintEventHandler(m_PrintDocument_BeginPrint);
                m_PrintDocument.PrintPage += new PrintPageEventHandler(m_PrintDocument_PrintPage);
                string l_strHeader;
                byte[] l_objFullText;
                if (m_nIsFiltered == 1)
                {
                    // With the designer title, this gives "BSE Announcements Details : <caption>
                    // <date-time>".
                    Text = Text + " : " + m_strCaption + " " + m_strDateTime;
                    l_strHeader = m_strSymbol + " : " + m_strCaption;
                    l_objFullText = m_btFullText;
                }
                else
                {
                    // Only the first row of the view is used, and ToTable builds a new table on
                    // each call; an empty view throws here and the catch shows the message.
                    Text = Text + " : " + m_objBSEAnnouncementsDataView.ToTable().Rows[0]["sSymbol"].ToString() + " " + m_objBSEAnnouncementsDataView.ToTable().Rows[0]["dtDateTime"].ToString();
                    l_strHeader = m_objBSEAnnouncementsDataView.ToTable().Rows[0]["sSymbol"].ToString()
                               + " : " + m_objBSEAnnouncementsDataView.ToTable().Rows[0]["sCaption"].ToString();
                    // The xFullText column must hold a byte array; a DBNull value fails the cast
                    // and ends up in the catch.
                    l_objFullText = (byte[])m_objBSEAnnouncementsDataView.ToTable().Rows[0]["xFullText"];
                }
                // ASCII decoding turns any byte above 127 into '?', so non-ASCII characters in the
                // HTML do not survive.
                string l_strFullText = System.Text.ASCIIEncoding.ASCII.GetString(l_objFullText);
                l_strFullText = l_strFullText + INFOFEED_BGCOLOR_HTML_TAG;
                // When the HTML already has a white colour style, only the font is added;
                // otherwise the whole text, including the appended body tag, is wrapped in a white
                // Tahoma span.
                if (l_strFullText.Contains(INFOFEED_FORECOLOR_HTML_TAG)) //check whether forecolor tag exist or not
                {
                    l_strFullText = l_strFullText.Replace(INFOFEED_FORECOLOR_HTML_TAG, INFOFEED_FORECOLOR_FONT_HTML_TAG);
                }
                else
                {
                    string l_strForeColorAddedFullText = INFOFEED_FORECOLOR_FOR_NORMAL_TEXT_HTML_TAG;
                    l_strForeColorAddedFullText = l_strForeColorAddedFullText + l_strFullText;
                    l_strForeColorAddedFullText = l_strForeColorAddedFullText + INFOFEED_SPAN_END_HTML_TAG;
                    l_strFullText = l_strForeColorAddedFullText;
                }
                m_WebBrowserDetail.Visible = true;
                m_WebBrowserDetail.DocumentText = l_strFullText;
                m_WebBrowserDetail.IsWebBrowserContextMenuEnabled = false;
                // Newlines become spaces so that the header stays on one line in the 33-pixel-high
                // box docked at the top.
                if (l_strHeader.Contains("\n"))
                {
                    l_strHeader = l_strHeader.Replace("\n", " ");
                }
                if (l_strHeader != "")
                {
                    m_RichTextBoxHeader.Text = l_strHeader;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, INFOFEED_WINDOW_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void m_PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            //Get graphics object
            Graphics l_objGraphics = e.Graphics;

            //Get paper size
            int l_nPageWidth = m_PrintDocument.DefaultPageSettings.PaperSize.Width;
            // Paper size and margins come from DefaultPageSettings in hundredths of an inch, not
            // from the settings passed in e.
            int l_nPageHeight = m_PrintDocument.DefaultPageSettings.PaperSize.Height;

            //Define and calculate required values
            float l_fPageHeightPosition = 40;
            int l_nLeftMargin = m_PrintDocument.DefaultPageSettings.Margins.Left;
            int l_nTopMargin = m_PrintDocument.DefaultPageSettings.Margins.Top;
            int l_nRightMargin = m_PrintDocument.DefaultPageSettings.Margins.Right;
            int l_nBottomMargin = m_PrintDocument.DefaultPageSettings.Margins.Bottom;

            //Get Header and define its font
            string l_strHeaderText = this.Text;
            StringFormat l_objHeaderTextDrawFormat = new StringFormat();
            l_objHeaderTextDrawFormat.Trimming = StringTrimming.Word;
            Font l_objHeaderBoldFont = new Font("Tahoma", 10, FontStyle.Bold, GraphicsUnit.Point);
            l_objHeaderTextDrawFormat.FormatFlags = StringFormatFlags.NoWrap
                                        | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            l_objHeaderTextDrawFormat.Alignment = StringAlignment.Center;
            // The title is centred across the width between the margins; for example, an 850-wide
            // page with 100 margins gives 650.
            RectangleF l_objHeaderBoldRcf = new RectangleF(l_nLeftMargin, l_fPageHeightPosition,
                            (l_nPageWidth - l_nRightMargin - l_nLeftMargin), l_objGraphics.MeasureString(l_strHeaderText, l_objHeaderBoldFont).Height);

            //Draw header
            l_objGraphics.DrawString(l_strHeaderText,
                            l_objHeaderBoldFont, Brushes.Blue, l_objHeaderBoldRcf, l_objHeaderTextDrawFormat);
            l_fPageHeightPosition = l_fPageHeightPosition + l_objGraphics.MeasureString(l_strHeaderText, l_objHeaderBoldFont).Height;
            l_objHeaderBoldFont.Dispose();
            l_objHeaderTextDrawFormat.Dispose();
            // The footer block is anchored near the bottom: a page 1100 high with 100 margins puts
            // it at 1100 - 100 - 100 - 20 = 880, whatever the height of the title.
            l_fPageHeightPosition = l_nPageHeight - l_nBottomMargin - l_nTopMargin - 20;

            const string c_strMarketViewLogo = INFOFEED_MARKETVIEW_LOGO_FILE_NAME;
            string l_strAssemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            // The logo is read from an embedded resource named "<assembly name>.Market_View.gif";
            // if it is missing, the null stream makes the Bitmap constructor throw, and this
            // handler does not catch that.
            System.IO.Stream l_objLogoStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(l_strAssemblyName + "." + c_strMarketViewLogo);
            // The logo is drawn 120 by 40 at the left margin, at the footer position.
            Bitmap masterPage = new Bitmap(l_objLogoStream);

            //create bitmap and draw on page base
            l_objGraphics.DrawImage(masterPage,
                                        l_nLeftMargin, l_fPageHeightPosition, 120, 40);
            masterPage.Dispose();
            l_objLogoStream.Dispose();

            string l_strFooterText = "Terminal Version  9.0.1.0";
            StringFormat l_objFooterTextDrawFormat = new StringFormat();
            l_objFooterTextDrawFormat.Trimming = StringTrimming.Word;
            l_objFooterTextDrawFormat.FormatFlags = StringFormatFlags.NoWrap
                                        | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            // Far alignment right-aligns the text within the margin width, so it sits on the same
            // line as the logo but on the opposite side.
            l_objFooterTextDrawFormat.Alignment = StringAlignment.Far;
            Font l_objFooterBoldFont = new Font("Tahoma", 8, FontStyle.Bold, GraphicsUnit.Point);
            RectangleF l_objFooterBoldRcf = new RectangleF(l_nLeftMargin, l_fPageHeightPosition,
                            (l_nPageWidth - l_nRightMargin - l_nLeftMargin), l_objGraphics.MeasureString(l_strFooterText, l_objFooterBoldFont).Height);

            //Draw footer text
            l_objGraphics.DrawString(l_strFooterText,
                            l_objFooterBoldFont, Brushes.Black, l_objFooterBoldRcf, l_objFooterTextDrawFormat);
            // Moves the position down by one line of text, so the next footer line is drawn below
            // this one.
            l_fPageHeightPosition = l_fPageHeightPosition + l_objGraphics.MeasureString(l_strFooterText, l_objFooterBoldFont).Height;

            //Get footer text and define its font to print footer seal
            l_strFooterText = "LorvaDex Ltd";
            l_objFooterTextDrawFormat.Dispose();
            l_objFooterTextDrawFormat = new StringFormat();
            l_objFooterTextDrawFormat.Trimming = StringTrimming.Word;
            // This second footer line drops NoWrap, so a long text may wrap within the margin
            // width.
            l_objFooterTextDrawFormat.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            l_objFooterTextDrawFormat.Alignment = StringAlignment.Far;
            l_objFooterBoldFont.Dispose();
            l_objFooterBoldFont = new Font("Tahoma", 8, FontStyle.Bold, GraphicsUnit.Point);
            l_objFooterBoldRcf = new RectangleF(l_nLeftMargin, l_fPageHeightPosition,
                            (l_nPageWidth - l_nRightMargin - l_nLeftMargin), l_objGraphics.MeasureString(l_strFooterText, l_objFooterBoldFont).Height);

            //Draw footer text
            l_objGraphics.DrawString(l_strFooterText,
                            l_objFooterBoldFont, Brushes.Black, l_objFooterBoldRcf, l_objFooterTextDrawFormat);
            l_fPageHeightPosition = l_fPageHeightPosition + l_objGraphics.MeasureString(l_strFooterText, l_objFooterBoldFont).Height;
            l_objFooterBoldFont.Dispose();
            l_objFooterTextDrawFormat.Dispose();
            // The HTML goes to the printer through the browser control's own print path, apart
            // from the page drawn above.
            m_WebBrowserDetail.Print();
            // Because the counter was just set to the current document length, the test below is
            // false and HasMorePages ends as false.
            m_nCheckPrint = m_WebBrowserDetail.DocumentText.Length;
            if (m_nCheckPrint < m_WebBrowserDetail.DocumentText.Length)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }

        /// <summary>
        /// Runs once before the first page of each print job.
        /// </summary>
        private void m_PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            m_nCheckPrint = 0;
        }
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
        }
    }
}
