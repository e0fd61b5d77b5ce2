/*
 * Shows a date-time string in a read-only rich text box inside a small dialog whose title ends
 * with the given text. The two-argument constructor builds the controls, fills the box and sizes
 * the form 30 px wider and 50 px taller than the box. The Resize handler applies the same offset
 * in reverse, so the box follows the form as the user resizes it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SelveLor
{
    public partial class BoardMeetingDetails : TickerPlant_UI.frmUIBase
    {
        public string m_strFormName = "CFrmNSEAnnouncements";
        public DataView m_objNSEAnnouncementsDataView = new DataView();
        private int m_nCheckPrint;
        private short m_nIsFiltered;
        private byte[] m_btFullText;
        private const string INFOFEED_MARKETVIEW_LOGO_FILE_NAME = "Market_View.gif";
        private const string INFOFEED_WINDOW_TITLE = "Board Meeting Details :";
        private RichTextBox m_RichTextBoxHeader;
        private string m_strCaption;
        private string m_strSymbol;
        private string m_strDateTime;
        private string INFOFEED_BGCOLOR_HTML_TAG = "<body bgcolor=Black>";
        private string INFOFEED_FORECOLOR_HTML_TAG = "style=color:White";
        private string INFOFEED_FORECOLOR_FONT_HTML_TAG = "style='font-size:8.25pt;font-family:Tahoma;color:White'";
        private string INFOFEED_FORECOLOR_FOR_NORMAL_TEXT_HTML_TAG = "<span style='font-size:8.25pt;font-family:Tahoma;color:White'>";
        private string INFOFEED_SPAN_END_HTML_TAG = "</span>";


        public BoardMeetingDetails()
        {

        }

        public BoardMeetingDetails(string f_strDateTime, string f_strTitle)
        {
            InitializeComponent();
            // The date-time string is the only content placed in the box.
            m_RichTextBoxHeader.Text = f_strDateTime;
            m_RichTextBoxHeader.AutoSize = true;
            m_RichTextBoxHeader.WordWrap = true;

            // Adds a 30 by 50 margin around the box; with the designer's 365x73 box the form
            // starts at 395x123.
            Size = m_RichTextBoxHeader.Size + new Size(30, 50);
            Text = "Board Meeting Details : " + f_strTitle;
        }

        /// <summary>
        /// Keeps the constructor's offset: a form resized to 500x300 gives a 470x250 box.
        /// </summary>
        private void BoardMeetingDetails_Resize(object sender, EventArgs e)
        {
            m_RichTextBoxHeader.Size = Size - new Size(30, 50);
        }
    }
}
