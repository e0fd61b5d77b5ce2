/*
 * Builds the HTML detail view of a news story from the first row of a result set, copies this
 * form's colour and font properties into CUIFunctions with fallbacks for empty values, applies a
 * saved heading style for the current news source and filter from the filter XML file, and opens a
 * story on a grid double-click. After a double-click opens the story, its key is added to the
 * read-status table, which is then handed by reference to the write event. Every method logs
 * exceptions instead of raising them, and the short-returning methods give 0 on success and -1 on
 * failure.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_UI;
using System.Drawing;
using System.IO;
using FennoRel;
using TickerPlant_Common;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region DisplayCMOTS News(Public)

        /// <summary>
        /// This function is used to Display CMOTS News.
        /// </summary>
        /// <param name="f_DataViewFilteredNews">Contains the CMOTS News Filtered Data.</param>
        /// <returns>0 on success st -1 for failure.</returns>   
        short DisplayCMOTSNews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            try
            {
                string strHeadline = "";
                string strNewsTime = "";
                string strNews = "";
                string strNewsDate = "";
                // Both blocks need at least one table with at least one row; for an empty DataSet
                // the method returns 0 and leaves f_strDetailNews as the caller passed it.
                if (f_DataViewFilteredNews.Tables.Count > 0 && f_DataViewFilteredNews.Tables[0].Rows.Count > 0)
                {
                    strNewsTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();
                    strNewsDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();

                    // With a zero offset, date D and time T give "D T IST"; with any other offset
                    // the label is left off, giving "D T".
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        strNewsTime = strNewsDate + " " + strNewsTime + " IST";
                    }
                    else
                    {
                        strNewsTime = strNewsDate + " " + strNewsTime;
                    }
                }

                if (f_DataViewFilteredNews.Tables.Count > 0 && f_DataViewFilteredNews.Tables[0].Rows.Count > 0)
                {
                    strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString();
                    // The "\r\n" pair is removed before the single characters so it goes as one
                    // unit; the headline must end up on a single line inside the pre block.
                    strHeadline = strHeadline.Replace("\r\n", "");
                    strHeadline = strHeadline.Replace("\n", "");
                    strHeadline = strHeadline.Replace("\r", "");

                    strNews = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString();
                    // The newline is turned into <br> before the carriage return is dropped, so
                    // "a\r\nb" becomes "a\r<br>b" and then "a<br>b".
                    strNews = strNews.Replace("\b", "<br>");
                    strNews = strNews.Replace("\n", "<br>");
                    strNews = strNews.Replace("\r", "");
                    // Replace is case-sensitive, so only upper-case <BR> from the source text is
                    // removed; the lower-case <br> tags inserted above are kept.
                    strNews = strNews.Replace("<BR>", "");
                    // Paragraph tags are lower-cased first so that the <p> replacement below
                    // catches both spellings.
                    strNews = strNews.Replace("<P>", "<p>");
                    strNews = strNews.Replace("</P>", "</p>");
                    strNews = strNews.Replace("' '", "");
                    // "; " is handled before ";" so the space after a semicolon is consumed: "a;
                    // b" becomes "a<br />b", not "a<br /> b".
                    strNews = strNews.Replace("; ", "<br />");
                    strNews = strNews.Replace(";", "<br />");
                    // Each <p> closes the previous paragraph and opens an indented one; the
                    // wrapper built below opens the first paragraph, so the inserted </p> tags
                    // have something to close.
                    strNews = strNews.Replace("<p>", "</p><p>&nbsp;&nbsp;&nbsp;");
                    strNews = strNews.Replace("?", "&quot;");

                    // Only the headline is HTML-encoded; the story is inserted as markup. The pre
                    // element opened here is closed only after the story div, at the end of the
                    // next lines.
                    strHeadline = "<pre style=\"word-wrap:break-word; width:680px;font-size: 12pt \"" + "><B>" + System.Net.WebUtility.HtmlEncode(strHeadline) + "</b>";
                    strNews = "<div style=\"font-family: Courier New;font-size:9pt\"><BR><p>&nbsp;&nbsp;&nbsp;" + strNews + "</div>";
                    strNews = strHeadline + strNews + "</pre>";
                    f_strDetailNews = strNews;
                }
                return 0;
            }
             catch (Exception exp)
            {
                // On an exception, f_strDetailNews keeps whatever value it had when the failing
                // line was reached.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayCMOTSNews()", exp.Message, (short)MessageType.Exception);
                return -1;
            }
        }

        #endregion

        #region m_ToolStripMenuItemVisualSettings_Click - m_ToolStripMenuItemVisualSettings_Click

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                SetVisualSettings objSetVisualSettings = SetVisualSettingsEvent;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_ToolStripMenuItemVisualSettings_Click()", exp.Message, (short)MessageType.Exception);
            }
        }
        #endregion

        #region SetPropertyColor - SetPropertyColor(Private)

        /// <summary>
        /// SetPropertyColor 
        /// </summary>
        private void SetPropertyColor()
        {
            try
            {
                // Row, flash and special-news colours, the font setting and the extra spacing are
                // copied as they are, with no check for empty values; only the label settings
                // below fall back to defaults.
                CUIFunctions.EvenRowForeColor = EvenRowForeColor;
                CUIFunctions.EvenRowBackColor = EvenRowBackColor;
                CUIFunctions.OddRowForeColor = OddRowForeColor;
                CUIFunctions.OddRowBackColor = OddRowBackColor;

                CUIFunctions.FlashNewsForeColor = FlashNewsForeColor;
                CUIFunctions.FlashNewsBackColor = FlashNewsBackColor;
                CUIFunctions.SpecialNewsForeColor = SpecialNewsForeColor;
                CUIFunctions.SpecialNewsBackColor = SpecialNewsBackColor;

                CUIFunctions.FontSetting = FontSetting;
                CUIFunctions.NewsExtraSpacing = m_nExtraSpacing;

                // IsEmpty is true only for Color.Empty, so a transparent or named colour is still
                // copied as set.
                if (LblBackColor.IsEmpty)
                {
                    CUIFunctions.LblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                else
                {
                    CUIFunctions.LblBackColor = LblBackColor;
                }

                if (LblForeColor.IsEmpty)
                {
                    CUIFunctions.LblForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                else
                {
                    CUIFunctions.LblForeColor = LblForeColor;
                }

                // A null label font falls back to Tahoma at 12 points with style value 1, which is
                // FontStyle.Bold.
                if (LblFont == null)
                {
                    CUIFunctions.LblFont = new Font("Tahoma", Convert.ToSingle("12"),
                                                                (FontStyle)Convert.ToInt32("1"));
                }
                else
                {
                    CUIFunctions.LblFont = LblFont;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "SetPropertyColor()", exp.Message, (short)MessageType.Exception);
            }
        }

        #endregion


        #region LoadDefaultSettings

        /// <summary>
        /// This function loads default preferences
        /// </summary>
        /// <param name="f_bLoadPreference">if falsedont load preferences for this window.</param>
        /// <returns>0 on success and -1 on failure</returns>
        short LoadDefaultSettings(ref bool f_bLoadPreference)
        {
            try
            {
                XmlDocument objNewsSettingsXmlDoc = new XmlDocument();
                string strDefaultFilterName = "";

                // The news source selects the element name under the Default node; a source not
                // listed here leaves the name as an empty string.
                switch (NewsSource)
                {
                    case "ALL":
                        strDefaultFilterName = "DefaultALLNews";
                        break;
                    case "DowJones":
                        strDefaultFilterName = "DefaultDJNews";
                        break;
                    case "Moneylife":
                        strDefaultFilterName = "DefaultTPCNews";
                        break;
                    case "TickerNews":
                        strDefaultFilterName = "DefaultTPNews";
                        break;
                    case "PTI":
                        strDefaultFilterName = "DefaultPTINews";
                        break;
                    case "AgriWatch":
                        strDefaultFilterName = "DefaultAWNews";
                        break;
                    case "BSE":
                        strDefaultFilterName = "DefaultBSENews";
                        break;
                    default:
                        break;
                }
                // If the file is missing, nothing is applied, f_bLoadPreference keeps the caller's
                // value and the method still returns 0.
                if (File.Exists(m_strNewsFilterFilePath))
                {
                    objNewsSettingsXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));

                    XmlElement root = objNewsSettingsXmlDoc.DocumentElement;
                    string MarketWatchName = "Default";
                    // The lookup path is root, then Default, then the source element, then an
                    // element named after FilterName; each step stops quietly when its node is
                    // missing.
                    XmlNode objXmlSelectNode = root.SelectSingleNode(MarketWatchName);
                    if (objXmlSelectNode != null)
                    {
                        XmlNode objSelectMarketWatchNode = objXmlSelectNode.SelectSingleNode(strDefaultFilterName);
                        if (objSelectMarketWatchNode != null)
                        {
                            string strDefaultWatchName1 = FilterName;
                            // This is a plain text check on the whole element, so it can match an
                            // attribute or nested text; the child lookup below must still find an
                            // element with that exact name.
                            if (objSelectMarketWatchNode.OuterXml.Contains(strDefaultWatchName1))
                            {
                                XmlNode objSelectMarketWatchColumnsNode = objSelectMarketWatchNode.SelectSingleNode(strDefaultWatchName1);
                                if (objSelectMarketWatchColumnsNode != null)
                                {
                                    // False tells the caller that a saved style for this filter
                                    // was found, so preferences are not to be loaded for this
                                    // window.
                                    f_bLoadPreference = false;                                    
                                    ReadFilterXMLNodeFontSetting(objSelectMarketWatchColumnsNode);
                                    // The heading box takes LblBackColor, LblForeColor and LblFont
                                    // right after the node is read, so these properties must
                                    // already hold this filter's values.
                                    m_TxtBoxHeading.BackColor = LblBackColor;
                                    m_TxtBoxHeading.ForeColor = LblForeColor;
                                    m_TxtBoxHeading.Font = LblFont;
                                    // The panel height is set after the font change, so the panel
                                    // follows the text box's height under the new font.
                                    m_PanelHeading.Height = m_TxtBoxHeading.Height;
                                    
                                }
                            }
                        }
                    }
                }
                return 0;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " LoadDefaultSettings()", exp.Message, (short)MessageType.Exception);
                return -1;
            }
        }

        #endregion


        #region m_DataGridViewNews_CellContentDoubleClick

        /// <summary>
        /// CellContent DoubleClick
        /// </summary>
        /// <param name="sender">Contains a reference to the control/object that raised the event.</param>
        /// <param name="e">Contains the event data.</param>
        private void m_DataGridViewNews_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the column header row gives RowIndex -1 and is ignored.
                if (e.RowIndex == -1)
                    return;

                // A click on an empty cell is ignored unless it is in the Attachment or Status
                // column, whose cells can be empty and still open the story.
                if (!((m_DataGridViewNews.Columns[e.ColumnIndex].HeaderText == "Attachment") || (m_DataGridViewNews.Columns[e.ColumnIndex].HeaderText == "Status")) && (
                    m_DataGridViewNews.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) == null)
                    return;
                string strKey = Convert.ToString(m_DataGridViewNews.Rows[e.RowIndex].Cells["sKey"].Value);
                int nHeadlineColumnID = -1;
                GetHeadLineColumnID(ref nHeadlineColumnID);

                string strHeadline = Convert.ToString(m_DataGridViewNews.Rows[e.RowIndex].Cells["sHeadline"].Value);
                int m_nNewsType = Convert.ToInt32(m_DataGridViewNews.Rows[e.RowIndex].Cells["sNewsType"].Value);
                OpenNewsDetails(strKey, strHeadline, m_nNewsType);

                string strSelectedKey = Convert.ToString(m_DataGridViewNews.Rows[e.RowIndex].Cells["sKey"].Value);

                // A key is added only once, so double-clicking a story that is already read does
                // not raise the write event again.
                if (!m_objHashTableNewsStatus.Contains(strSelectedKey))
                {
                    m_objHashTableNewsStatus.Add(strSelectedKey, "Read");
                    m_eventWriteFromHashTable(ref m_objHashTableNewsStatus);
                }
                // The Status cell is cleared on the first selected row, which is not always the
                // clicked row; the column check keeps grids without a Status column from throwing.
                if ((m_DataGridViewNews.SelectedRows.Count > 0) && (m_DataGridViewNews.Columns.Contains("Status")))
                    m_DataGridViewNews["Status", m_DataGridViewNews.SelectedRows[0].Index].Value = null;

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_MenuItemDetailNews_Click()", exp.Message, (short)MessageType.Exception);
            }
        }
        #endregion
    }
}
