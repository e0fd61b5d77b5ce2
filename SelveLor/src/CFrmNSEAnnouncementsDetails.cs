/*
 * Shows one NSE announcement in a window: a read-only header with symbol and caption, and the
 * announcement body, stored as bytes and shown as styled HTML in a WebBrowser. Each constructor
 * stores its data and sets m_nIsFiltered: 0 means the first row of a DataView is the source, 1
 * means values passed in directly. The Load handler reads that flag, builds the window text,
 * header and HTML, and attaches the print handlers. Print and Print Preview both go through the
 * one m_PrintDocument. Each printed page gets a centred title, a logo, two right-aligned footer
 * lines, and a print of the browser document.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using FennoRel;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;

namespace SelveLor
{
    public partial class CFrmNSEAnnouncementsDetails : frmUIBase
    {
        #region DECLARATIONS

        // Constants Declaration[Image resource name, Tag for form title])
        private const string INFOFEED_MARKETVIEW_LOGO_FILE_NAME = "Market_View.gif";
        /// <summary>
        /// Assigned to Tag in Load, before the caption is built.
        /// </summary>
        private const string INFOFEED_WINDOW_TITLE = "NSE Announcement Detail ";
        
        private PrintDocument m_PrintDocument;
        private PrintDialog m_PrintDialog;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private PrintPreviewDialog m_PrintPreviewDialog;
        private WebBrowser m_WebBrowserDetail;
        private Panel m_PanelAnnouncements;

        private CTickerPlantRichTextBox m_RichTextBoxHeader;

        // Variable Declarations
        public string m_strFormName = "CFrmNSEAnnouncements";

        /// <summary>
        /// Holds the announcement row when m_nIsFiltered is 0; only row 0 is read.
        /// </summary>
        public DataView m_objNSEAnnouncementsDataView = new DataView();
        /// <summary>
        /// Reset to 0 by BeginPrint and set in PrintPage to decide HasMorePages.
        /// </summary>
        private int m_nCheckPrint;
        /// <summary>
        /// 0 for the DataView constructor and 1 for the explicit-values constructor; Load branches
        /// on it.
        /// </summary>
        private short m_nIsFiltered;
        /// <summary>
        /// Raw announcement body, decoded as ASCII in Load.
        /// </summary>
        private byte[] m_btFullText;
        private string m_strCaption;
        private string m_strSymbol;
        private string m_strDateTime;

        //HTML RELATED STRING
        private string INFOFEED_BGCOLOR_HTML_TAG = "<body bgcolor=Black>";
        /// <summary>
        /// Looked for in the body; each match is replaced by the font style below.
        /// </summary>
        private string INFOFEED_FORECOLOR_HTML_TAG = "style=color:White";
        private string INFOFEED_FORECOLOR_FONT_HTML_TAG = "style='font-size:8.25pt;font-family:Tahoma;color:White'";
        /// <summary>
        /// Opening span wrapped around a body that lacks the white color style; closed by the span
        /// end tag.
        /// </summary>
        private string INFOFEED_FORECOLOR_FOR_NORMAL_TEXT_HTML_TAG = "<span style='font-size:8.25pt;font-family:Tahoma;color:White'>";
        private string INFOFEED_SPAN_END_HTML_TAG = "</span>";

        #endregion DECLARATIONS

        #region CONSTRUCTOR

        public CFrmNSEAnnouncementsDetails(DataView f_objNSEAnnouncementsDataView, string f_strDateTime)
        {
            InitializeComponent();
            // Size is taken from m_nWidth and m_nHeight, not from the designer ClientSize of 596
            // by 249.
            this.Size = new Size(m_nWidth, m_nHeight);
            this.m_nIsFiltered =0;
            this.m_objNSEAnnouncementsDataView = f_objNSEAnnouncementsDataView;
            this.m_strDateTime = f_strDateTime;
        }
        /// <summary>
        /// For callers that already have the fields; no DataView is needed, and the window text
        /// uses the caption rather than the symbol.
        /// </summary>
        public CFrmNSEAnnouncementsDetails(string f_strDateTime,string f_strSymbol, string f_strCaption,byte[] f_btFullText)
        {
            InitializeComponent();
            this.Size = new Size(m_nWidth, m_nHeight);
            this.m_nIsFiltered = 1;
            this.m_strSymbol = f_strSymbol;
            this.m_btFullText = f_btFullText;
            this.m_strCaption = f_strCaption;
            this.m_strDateTime = f_strDateTime;
        }
        #endregion CONSTRUCTOR

        #region PRIVATE METHODS

        private void FrmNSEAnnouncementsDetails_Load(object sender, EventArgs e)
        {
            this.Tag = INFOFEED_WINDOW_TITLE;
            string strTitle;
            byte[] btFullText;
            string strDetail = "";
            // Handlers are attached here, so printing depends on Load having run; Print and
            // Preview share this document, so both reach them.
            m_PrintDocument.BeginPrint += new PrintEventHandler(this.m_PrintDocument_BeginPrint);
            m_PrintDocument.PrintPage += new PrintPageEventHandler(this.m_PrintDocument_PrintPage);

            if (m_nIsFiltered == 1)
            {
                this.Text = this.Text + " : " + m_strCaption + " " + m_strDateTime;
                strTitle = m_strSymbol + " : " + m_strCaption;
                btFullText = m_btFullText;
            }
            else
            {
                // Needs at least one row: an empty view makes Rows[0] throw. Columns sSymbol,
                // sCaption and xFullText must exist, and xFullText must hold a byte array for the
                // cast below.
                this.Text = this.Text + " : " + m_objNSEAnnouncementsDataView.ToTable().Rows[0]["sSymbol"] + " " + this.m_strDateTime;
                strTitle = m_objNSEAnnouncementsDataView.ToTable().Rows[0]["sSymbol"] + " : " + m_objNSEAnnouncementsDataView.ToTable().Rows[0]["sCaption"];
                btFullText = (byte[])m_objNSEAnnouncementsDataView.ToTable().Rows[0]["xFullText"];
            }

            // Encoding.ASCII turns any byte above 127 into '?', so non-ASCII characters show as
            // question marks.
            strDetail = System.Text.Encoding.ASCII.GetString(btFullText);

            // The body tag goes after the announcement text, not before it.
            strDetail = strDetail + this.INFOFEED_BGCOLOR_HTML_TAG;
            // If the text already sets white text, every occurrence gets Tahoma 8.25pt added;
            // otherwise the whole text is wrapped in a span with that style. Either way the text
            // matches the header font size.
            if (strDetail.Contains(this.INFOFEED_FORECOLOR_HTML_TAG))
            {
                strDetail = strDetail.Replace(this.INFOFEED_FORECOLOR_HTML_TAG, this.INFOFEED_FORECOLOR_FONT_HTML_TAG);
            }
            else
            {
                string strTemp = this.INFOFEED_FORECOLOR_FOR_NORMAL_TEXT_HTML_TAG;
                strTemp = strTemp + strDetail;
                strTemp = strTemp + this.INFOFEED_SPAN_END_HTML_TAG;
                strDetail = strTemp;
            }
            this.m_WebBrowserDetail.Visible = true;
            this.m_WebBrowserDetail.DocumentText = strDetail;
            this.m_WebBrowserDetail.IsWebBrowserContextMenuEnabled = false;
            
            // The header is a single 33-pixel strip, so line breaks become spaces; "ABC :
            // Board\nMeeting" becomes "ABC : Board Meeting".
            if(strTitle.Contains("\n"))
            {
                strTitle = strTitle.Replace("\n", " ");
            }
            // When the title is empty, the header keeps the empty text set in the designer.
            if(strTitle != "")
            {
                m_RichTextBoxHeader.Text = strTitle;
 
           }
            // Focus goes to the header, which carries the Print/Preview context menu; the
            // browser's own menu is turned off.
            m_RichTextBoxHeader.Focus();
        }
        private void m_PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            // These PageSettings values are in hundredths of an inch. Letter paper is 850 by 1100,
            // with default margins of 100.
            int nPaperWidth = m_PrintDocument.DefaultPageSettings.PaperSize.Width;
            int nPaperHeight = m_PrintDocument.DefaultPageSettings.PaperSize.Height;
            int nMarginLeft = m_PrintDocument.DefaultPageSettings.Margins.Left;
            int nMarginTop = m_PrintDocument.DefaultPageSettings.Margins.Top;
            int nMarginRight = m_PrintDocument.DefaultPageSettings.Margins.Right;
            int nMarginBottom = m_PrintDocument.DefaultPageSettings.Margins.Bottom;

            float nPositionHeight = 40.0F;

            string strHeading = "Terminal Version  9.0.1.0";
            string strTitle = this.Text;

            StringFormat objFormat = new StringFormat();
            objFormat.Trimming = StringTrimming.Word;
            Font objFontCaption = new Font("Tahoma", 10, FontStyle.Bold, GraphicsUnit.Point);

            objFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            objFormat.Alignment = StringAlignment.Center;
            // The title box runs between the margins and is one line high; with the Letter figures
            // it starts at x=100 and is 650 wide, with the text centred.
            RectangleF objRect = new RectangleF(nMarginLeft, nPositionHeight, nPaperWidth - nMarginRight - nMarginLeft, g.MeasureString(strTitle, objFontCaption).Height);

            g.DrawString(strTitle, objFontCaption, Brushes.Blue, objRect, objFormat);
            nPositionHeight = nPositionHeight + g.MeasureString(strTitle, objFontCaption).Height;
            objFontCaption.Dispose();
            // This replaces the height reached after the title: the logo and footer go near the
            // bottom, at 1100-100-100-20 = 880 for the Letter example.
            nPositionHeight = nPaperHeight - nMarginBottom - nMarginTop - 20;

            string abc = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            // The resource name is the assembly name plus ".Market_View.gif". If it is not
            // embedded, the stream is null and the Bitmap constructor throws.
            System.IO.Stream objLogoStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(abc + ".Market_View.gif");
            Bitmap strMarketViewImage = new Bitmap(objLogoStream);
            // The logo is drawn stretched to 120 by 40 at the left margin.
            g.DrawImage(strMarketViewImage, nMarginLeft, nPositionHeight, 120, 40);
            strMarketViewImage.Dispose();
            objLogoStream.Dispose();
            objFormat.Dispose();
            objFormat = new StringFormat();
            objFormat.Trimming = StringTrimming.Word;
            objFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            objFormat.Alignment = StringAlignment.Far;

            Font objFont = new Font("Tahoma", 8, FontStyle.Bold, GraphicsUnit.Point);
            // The version line is right-aligned, on the same row as the logo.
            objRect = new RectangleF(nMarginLeft, nPositionHeight, nPaperWidth - nMarginRight - nMarginLeft, g.MeasureString(strHeading, objFont).Height);
            g.DrawString(strHeading, objFont, Brushes.Black, objRect, objFormat);
            nPositionHeight = nPositionHeight + g.MeasureString(strHeading, objFont).Height;

            strHeading = "LorvaDex Ltd";
            objFormat.Dispose();
            objFormat = new StringFormat();
            objFormat.Trimming = StringTrimming.Word;
            // NoWrap is left out here, so this line can wrap inside the box.
            objFormat.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            objFormat.Alignment = StringAlignment.Far;

            objFont.Dispose();
            objFont = new Font("Tahoma", 8, FontStyle.Bold, GraphicsUnit.Point);
            objRect = new RectangleF(nMarginLeft, nPositionHeight, nPaperWidth - nMarginRight - nMarginLeft, g.MeasureString(strHeading, objFont).Height);
            g.DrawString(strHeading, objFont, Brushes.Black, objRect, objFormat);
            nPositionHeight = nPositionHeight + g.MeasureString(strHeading, objFont).Height;
            objFont.Dispose();
            objFormat.Dispose();
           
            // The browser prints its HTML itself, separately from the Graphics drawn above.
            this.m_WebBrowserDetail.Print();
            m_nCheckPrint = m_WebBrowserDetail.DocumentText.Length;
            // m_nCheckPrint has just been set to this same length, so the two sides are equal,
            // HasMorePages becomes false and one page is produced.
            if (m_nCheckPrint < m_WebBrowserDetail.DocumentText.Length) e.HasMorePages = true; else e.HasMorePages = false;           
        }
        /// <summary>
        /// Runs before the first page of each print or preview, resetting the page counter.
        /// </summary>
        private void m_PrintDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            m_nCheckPrint = 0;
        }

       

        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // The print starts only when the dialog closes with OK; the dialog writes its printer
            // choice into m_PrintDocument.
            if (m_PrintDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) m_PrintDocument.Print();
        }
       
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // The preview renders pages by raising PrintPage on the shared document.
            m_PrintPreviewDialog.ShowDialog(this);

        }
       
        private void m_LabelHeader_Click(object sender, EventArgs e)
        {

        }
       
       /// <summary>
       /// Clicking the form background moves focus back to the header, as at the end of Load.
       /// </summary>
       private void CFrmNSEAnnouncementsDetails_Click(object sender,EventArgs e)
       {
           m_RichTextBoxHeader.Focus();
       }
               
        #endregion PRIVATE METHODS
    }
}
