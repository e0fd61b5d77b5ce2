/*
 * Rewrites font-size entries in the news document text held in m_strFileText, either to preference
 * sizes or one point up or down for zoom; the zoom paths then write the text to the temp file and
 * re-navigate the browser to it. Each entry is a LORVADEX_DETAILNEWS_FONT_SIZE marker, then the
 * first "e" at or after it, then the size (optionally with a colon) up to the next
 * LORVADEX_DETAILNEWS_POINT_STRING. For Ticker News, the first marker after "id=TickerNews" is the
 * header and the other markers are body. The browser handlers turn NewsLinking links into
 * m_objEventGetTopNewsFromDeatilWindow calls, and WndProc keeps the MDI child's own maximize state
 * and restore bounds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace NorviNor
{
    public partial class CFrmNewsBuzzDetail : frmUIBase,IGeneralUIWindow
    {
        #region Functions


            #region Zoom IN and Zoom Out

        // This function Load Pereferance Setting to Word Document Font Size for News & Buzz ,Ticker News, 
        private string ShowDetailWithPreferanceSetting(int f_nPreferanceHeaderSize, int f_nPreferanceBodySize)
        {
            // The first marker always takes the header size. If the next marker comes before
            // "<body>", it and the one after it take the body size, and a fourth marker, if
            // present, takes the header size again. Otherwise only that next marker takes the body
            // size. The edited text is stored back in m_strFileText and also returned.
            try
            {
                int nStartIndex = 0, nPointIndex = 0, nCount = 0;
                String strFont = "";
                // The search starts at the beginning of the text, so the first marker in the
                // document is treated as the header.
                nStartIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE);
                if (nStartIndex == -1)
                {
                    // With no marker at all, a header-size entry is inserted right after the first
                    // "New;" (the +4 skips its four characters), and the body gets no entry. For
                    // example, a header preference of 12 inserts the marker, then ":12", then the
                    // point string.
                    m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("New;") + 4, LORVADEX_DETAILNEWS_FONT_SIZE + ":" + f_nPreferanceHeaderSize + LORVADEX_DETAILNEWS_POINT_STRING);
                    return m_strFileText;
                }
                else
                {

                    nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex);
                    // nCount is the length of the size text, which runs from just past the first
                    // "e" at or after the marker up to the point string. For example, if that span
                    // reads ":11", nCount is 3 and strFont becomes "11" once the colon is removed.
                    nCount = nPointIndex - (m_strFileText.IndexOf("e", nStartIndex) + 1);
                    strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nStartIndex) + 1, nCount);

                    if (strFont.Contains(":"))
                        strFont = strFont.Replace(":", "");
                    strFont.Trim();

                    // Remove Old Header Font
                                
                            m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nStartIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex) - (m_strFileText.IndexOf("e", nStartIndex) + 1));

                            // Insert New Header Font
                            m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nStartIndex) + 1, ":" + f_nPreferanceHeaderSize);

                            // callig body font
                            nStartIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, nPointIndex);

                    // The next marker was searched from the point index recorded before the header
                    // edit, so it cannot be the header again. A marker before "<body>" is handled
                    // here as body, body and footer, and one at or after "<body>" goes to the else
                    // branch. A missing marker gives -1, which is below any found "<body>" index,
                    // so it enters this branch and stops at the inner check.
                    if (nStartIndex < m_strFileText.IndexOf("<body>"))
                    {

                        if (nStartIndex != -1)
                        {

                            // The search continues after the header marker, so this first body
                            // rewrite lands on the marker that follows the header.
                            nStartIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, nPointIndex);
                            if (nStartIndex == -1)
                                return m_strFileText;
                            // This is the same parse used for the header, applied to the first
                            // body marker: its old size text is removed and replaced by ":" plus
                            // the body size.
                            nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex);
                            nCount = nPointIndex - (m_strFileText.IndexOf("e", nStartIndex) + 1);
                            strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nStartIndex) + 1, nCount);

                            if (strFont.Contains(":"))
                                strFont = strFont.Replace(":", "");
                            strFont.Trim();


                            // Remove Old Body Font
                            m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nStartIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex) - (m_strFileText.IndexOf("e", nStartIndex) + 1));

                            // Insert New Body Font
                            m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nStartIndex) + 1, ":" + f_nPreferanceBodySize);

                            // Next Body Font
                            nStartIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, nPointIndex);
                            // The second body marker is read without a -1 check on nStartIndex. If
                            // no further marker exists, IndexOf receives -1 as a start index and
                            // throws, and the catch below returns an empty string.
                            nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex);
                            nCount = nPointIndex - (m_strFileText.IndexOf("e", nStartIndex) + 1);
                            strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nStartIndex) + 1, nCount);

                            if (strFont.Contains(":"))
                                strFont = strFont.Replace(":", "");
                            strFont.Trim();

                            m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nStartIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex) - (m_strFileText.IndexOf("e", nStartIndex) + 1));
                            m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nStartIndex) + 1, ":" + f_nPreferanceBodySize);

                            // Another marker after the second body entry is treated as a footer
                            // and is given the header size rather than the body size.
                            nStartIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, nPointIndex);

                            if (nStartIndex != -1)
                            {
                                // Add support for footer size

                                nStartIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, nPointIndex);
                                if (nStartIndex != -1)
                                {
                                    nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex);
                                    nCount = nPointIndex - (m_strFileText.IndexOf("e", nStartIndex) + 1);
                                    strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nStartIndex) + 1, nCount);

                                    if (strFont.Contains(":"))
                                        strFont = strFont.Replace(":", "");
                                    strFont.Trim();


                                    // Remove Old Footer Font

                                    m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nStartIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex) - (m_strFileText.IndexOf("e", nStartIndex) + 1));
                                    // Insert New Footer Font

                                    m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nStartIndex) + 1, ":" + f_nPreferanceHeaderSize);
                                }
                            }

                        }
                    }
                    else // adding code for body font for ticker
                    {
                        // In this branch the marker after the header lies at or past "<body>", so
                        // only that one entry is set to the body size.
                        nStartIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, nPointIndex);
                        if (nStartIndex != -1)
                        {
                            nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex);
                            nCount = nPointIndex - (m_strFileText.IndexOf("e", nStartIndex) + 1);
                            strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nStartIndex) + 1, nCount);

                            if (strFont.Contains(":"))
                                strFont = strFont.Replace(":", "");
                            strFont.Trim();


                            // Remove Old Body Font
                            m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nStartIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex) - (m_strFileText.IndexOf("e", nStartIndex) + 1));

                            // Insert New Body Font
                            m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nStartIndex) + 1, ":" + f_nPreferanceBodySize);
                        }

                    }
                }
                // Every path that does not insert a new entry ends here, and the caller receives
                // the same text now held in m_strFileText.
                return m_strFileText;
            }
            catch (Exception ex)
            {
                // Any parsing or index failure is logged and an empty string is returned.
                // m_strFileText keeps whatever edits were made before the failure.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " LoadPreferanceForNewsDetail()", ex.Message, 3);
                return "";
            }

        }

        // This function reads the minimum header and body font sizes of the Ticker News document
        private string CalCulateMinimumFontSizeFromFileForTickerNews()
        {
            // Reads the body and header sizes from the Ticker News text into m_nMinBodySize and
            // m_nMinHeaderSize without changing the text. The return value is either the document
            // text or an empty string.
            try
            {
                int nStartIndex = 0, nPointIndex = 0, nCount = 0;
                String strFont = "";
                string strDupFont = "";

                // No font size in document, use default sizes
                if ((m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, nStartIndex + 10)) == -1)
                {
                    // The search starts at index 10, so a marker that appears only within the
                    // first ten characters also counts as absent. In that case both minimums
                    // default to 9.
                    m_nMinHeaderSize = 9;
                    m_nMinBodySize = 9;
                    return "";
                }
                string[] strStringToSplit = { LORVADEX_DETAILNEWS_FONT_SIZE };
                // The split is used only to count markers: the loop runs once per marker plus one,
                // so its last pass normally finds no marker.
                System.String[] strSplit = m_strFileText.Split(strStringToSplit, StringSplitOptions.None);

                // Searches length of string
                for (int s = 0; s < strSplit.Length; s++)
                {

                    // Get Start Index for Font tag
                    nStartIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, nStartIndex + 10);
                    // Each search starts 10 characters past the previous marker's start, so
                    // markers closer together than that are skipped. When none remain, the text is
                    // returned with the fields holding the last values read.
                    if (nStartIndex == -1)
                        return m_strFileText;


                    // Getting end index of font
                    if (nStartIndex != m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, m_strFileText.IndexOf("id=TickerNews")))
                    {
                        // Any marker other than the first one after "id=TickerNews" counts as
                        // body. Each one overwrites m_nMinBodySize, so the last body marker read
                        // wins; for example, body markers of 10 then 11 leave 11.
                        nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex);
                        nCount = nPointIndex - (m_strFileText.IndexOf("e", nStartIndex) + 1);

                        // Getting Actual font size count
                        strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nStartIndex) + 1, nCount);

                        if (strFont.Contains(":"))
                            strFont = strFont.Replace(":", "");
                        strDupFont = strFont.Trim();

                        // Convert.ToInt32 throws on text that is not a whole number, such as an
                        // empty span. The catch then leaves both fields as they were already set.
                        m_nMinBodySize = Convert.ToInt32(strDupFont);
                    }
                    else
                    {
                        // The header marker is located directly from "id=TickerNews", which by the
                        // test above is the same position as nStartIndex.
                        int nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, m_strFileText.IndexOf("id=TickerNews"));
                        nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nIndex);
                        nCount = nPointIndex - (m_strFileText.IndexOf("e", nIndex) + 1);

                        // Getting Actual font size count
                        strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nIndex) + 1, nCount);
                        if (strFont.Contains(":"))
                            strFont = strFont.Replace(":", "");
                        strDupFont = strFont.Trim();
                        m_nMinHeaderSize = Convert.ToInt32(strDupFont);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged here and the method falls through to return an empty string.
                // These include a missing "id=TickerNews", where a start index of -1 makes IndexOf
                // throw, and a non-numeric size.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "CalCulateMinimumFontSizeFromFileForTickerNews()", ex.Message, 3);
            }


            return "";
        }


        // This function Load Pereferance Setting to Word Document Font Size for Ticker News
        private string ShowDetailWithPreferanceSettingForTickerNews(int f_nPreferanceHeaderSize, int f_nPreferanceBodySize)
        {
            // Applies preference sizes to the Ticker News layout: the first marker after
            // "id=TickerNews" gets the header size, and each other marker the search reaches gets
            // the body size. This method has no try/catch, so any exception raised by the string
            // calls reaches the caller.
            int nStartIndex = 0, nPointIndex = 0, nCount = 0, nIndex = 0;
            string strFont = "";


            string[] strStringToSplit = { LORVADEX_DETAILNEWS_FONT_SIZE };
            // The split is taken before any edits and only sets how many passes the loop makes.
            System.String[] strSplit = m_strFileText.Split(strStringToSplit, StringSplitOptions.None);

            // Without any marker, a header-size entry is inserted after the first "New;", stored
            // in m_strFileText and returned, and no body entry is written.
            if (m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE) == -1)
            {
                return m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("New;") + 4, LORVADEX_DETAILNEWS_FONT_SIZE + ":" + f_nPreferanceHeaderSize + LORVADEX_DETAILNEWS_POINT_STRING);

            }
            
            // Searches length of string
            for (int s = 0; s < strSplit.Length; s++)
            {

                // Get Start Index for Font tag
                nStartIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, nStartIndex + 10);
                // Edits always happen after the marker's start, so nStartIndex stays a valid
                // starting point for the next search even when the size text changes length.
                if (nStartIndex == -1)
                    return m_strFileText;

                // Getting end index of font
                if (nStartIndex != m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, m_strFileText.IndexOf("id=TickerNews")))
                {
                    // In the body branch, the span from the first "e" up to the point string is
                    // replaced with ":" plus the body size; for example, ":10" becomes ":12" for a
                    // body preference of 12.
                    nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex);
                    nCount = nPointIndex - (m_strFileText.IndexOf("e", nStartIndex) + 1);

                    // Getting Actual font size count
                    strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nStartIndex) + 1, nCount);

                    if (strFont.Contains(":"))
                        strFont = strFont.Replace(":", "");
                    strFont.Trim();

                    // Remove Old Body font
                    m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nStartIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex) - (m_strFileText.IndexOf("e", nStartIndex) + 1));

                    // Insert New Body Font
                    m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nStartIndex) + 1, ":" + f_nPreferanceBodySize);

                }
                else
                {
                    // By the test above, nIndex equals nStartIndex here; the header span is
                    // replaced with ":" plus the header size.
                    nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, m_strFileText.IndexOf("id=TickerNews"));
                    nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nIndex);
                    nCount = nPointIndex - (m_strFileText.IndexOf("e", nIndex) + 1);

                    // Getting Actual font size count
                    strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nIndex) + 1, nCount);
                    if (strFont.Contains(":"))
                        strFont = strFont.Replace(":", "");
                    strFont.Trim();

                    // Remove Old Heading Font
                    m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nIndex) - (m_strFileText.IndexOf("e", nIndex) + 1));

                    // Insert New Heading Font

                    m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nIndex) + 1, ":" + f_nPreferanceHeaderSize);
                }        

            }

            // The loop normally exits through the -1 return above; this return covers a loop that
            // ends first.
            return m_strFileText;
        }

        private void ApplyZoomInClickForTickerNews()
        {
            // Raises each Ticker News size by one point. When a temp file path is set, it then
            // writes the text to that file and reloads the browser. The preference fields track
            // the sizes so the limit checks below can stop further zooming.
            int nStartIndex = 0, nPointIndex = 0, nCount = 0;
            String strFont = "";
            string strDupFont = "";
            string[] strStringToSplit = { LORVADEX_DETAILNEWS_FONT_SIZE };
            System.String[] strSplit = m_strFileText.Split(strStringToSplit, StringSplitOptions.None);

            // When a body maximum is set, zoom stops once the header preference reaches its
            // maximum or the body preference exceeds its maximum. With m_nMaxBodySize at 0, only
            // the header limit applies. For example, a header preference of 14 with
            // m_nMaxHeaderSize 14 returns without any change.
            if (m_nMaxBodySize != 0)
            {
                if (m_nHeaderFontSizeFromPreferanceSetting >= m_nMaxHeaderSize || m_nBodyFontSizeFromPreferanceSetting > m_nMaxBodySize)
                    return;
            }
            else if (m_nHeaderFontSizeFromPreferanceSetting >= m_nMaxHeaderSize)
                return;

            // Searches length of string
            for (int s = 0; s < strSplit.Length; s++)
            {

                // Get Start Index for Font tag
                nStartIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, nStartIndex + 10);

                // The loop stops at the first failed search. The header marker is visited too, but
                // it is left unchanged here.
                if (nStartIndex == -1)
                    break;


                // Getting end index of font
                nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex);
                nCount = nPointIndex - (m_strFileText.IndexOf("e", nStartIndex) + 1);

                // Getting Actual font size count
                strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nStartIndex) + 1, nCount);

                if (strFont.Contains(":"))
                    strFont = strFont.Replace(":", "");
                strDupFont = strFont.Trim();

                // Only body markers are changed inside the loop; the first marker after
                // "id=TickerNews" is handled after the loop.
                if (m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, m_strFileText.IndexOf("id=TickerNews")) != nStartIndex)
                {
                    // When the stored body preference is larger than the document size, the entry
                    // is written as preference + 1 and the field is put back to its old value. For
                    // example, preference 12 with document 10 writes ":13", and the field stays
                    // 12.
                    if (m_nBodyFontSizeFromPreferanceSetting > Convert.ToInt32(strDupFont))
                    {
                        m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(m_nBodyFontSizeFromPreferanceSetting) + 1;

                        // Remove Old Body font 
                        m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nStartIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex) - (m_strFileText.IndexOf("e", nStartIndex) + 1));
                        // Insert New Body Font
                        m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nStartIndex) + 1, ":" + m_nBodyFontSizeFromPreferanceSetting);
                        m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(m_nBodyFontSizeFromPreferanceSetting) - 1;
                    }
                    else
                    {
                        // Otherwise the entry becomes document size + 1 and the field takes the
                        // old document size. For example, document 10 with preference 8 writes
                        // ":11", and the field becomes 10.
                        strDupFont = Convert.ToString(Convert.ToInt32(strDupFont) + 1);
                        m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nStartIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex) - (m_strFileText.IndexOf("e", nStartIndex) + 1));
                        m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nStartIndex) + 1, ":" + strDupFont);
                        strDupFont = Convert.ToString(Convert.ToInt32(strDupFont) - 1);
                        m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(strDupFont);
                    }
                }

            }

            // The header is updated, and the file rewritten and reloaded, only when a temp file
            // path exists. Without one, only the body entries in m_strFileText change.
            if (m_strTempMhtFilePath != null)
            {

                int nsIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, m_strFileText.IndexOf("id=TickerNews"));
                nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nsIndex);
                nCount = nPointIndex - (m_strFileText.IndexOf("e", nsIndex) + 1);

                // Getting Actual font size count
                strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nsIndex) + 1, nCount);
                if (strFont.Contains(":"))
                    strFont = strFont.Replace(":", "");
                strDupFont = strFont.Trim();

                // The header preference rises by one from itself when it is larger than the
                // document header size, otherwise from the document size. Unlike the body field,
                // it keeps the raised value. For example, document 12 with preference 11 sets the
                // field to 13 and writes ":13".
                if (m_nHeaderFontSizeFromPreferanceSetting > Convert.ToInt32(strDupFont))
                {
                    m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(m_nHeaderFontSizeFromPreferanceSetting) + 1;
                }
                else
                {
                    m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(strDupFont) + 1;
                }
                Convert.ToInt32(strDupFont);
                // Remove Old Header Font
                m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nsIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nsIndex) - (m_strFileText.IndexOf("e", nsIndex) + 1));

                // Insert New Header Font
                m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nsIndex) + 1, ":" + m_nHeaderFontSizeFromPreferanceSetting);

                string strTempFileName = m_strTempMhtFilePath;
                // The old file is deleted and recreated at the same path, and the edited text is
                // written into it as ASCII bytes.
                System.IO.File.Delete(m_strTempMhtFilePath);
                System.IO.FileStream file2 = System.IO.File.Create(strTempFileName);

                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(m_strFileText);
                file2.Write(buffer, 0, m_strFileText.Length);
                m_WebBrowserNewsDetail.Refresh();

                // The browser is pointed at the rewritten temp file so the new sizes are shown.
                m_WebBrowserNewsDetail.Navigate((strTempFileName));
                file2.Close();


            }

            // This runs on every call that passes the limit checks, even when there is no temp
            // file path.
            AttachNavigation();
        }

        private void ApplyZoomOutClickForTickerNews()
        {

            // Mirrors the zoom-in path with each step reversed: sizes drop by one, and the limits
            // checked are m_nMinHeaderSize and m_nMinBodySize, which
            // CalCulateMinimumFontSizeFromFileForTickerNews sets.
            int nStartIndex = 0, nPointIndex = 0, nCount = 0;
            String strFont = "";
            string strDupFont = "";
            string[] strStringToSplit = { LORVADEX_DETAILNEWS_FONT_SIZE };
            System.String[] strSplit = m_strFileText.Split(strStringToSplit, StringSplitOptions.None);

            // Zoom-out stops once the header preference is at or below m_nMinHeaderSize. When a
            // body maximum is set, it also stops once a nonzero body preference is at or below
            // m_nMinBodySize; a body preference of 0 never blocks. For example, a minimum of 9
            // with a header preference of 9 returns at once.
            if (m_nMaxBodySize != 0)
            {
                if (m_nHeaderFontSizeFromPreferanceSetting <= m_nMinHeaderSize || (m_nBodyFontSizeFromPreferanceSetting != 0 && m_nBodyFontSizeFromPreferanceSetting <= m_nMinBodySize))
                    return;
            }
            else if (m_nHeaderFontSizeFromPreferanceSetting <= m_nMinHeaderSize)
                return;


            // Searches length of string
            for (int s = 0; s < strSplit.Length; s++)
            {

                // Get Start Index for Font tag
                nStartIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, nStartIndex + 10);

                if (nStartIndex  == -1)
                    break;


                // Getting end index of font
                nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex);
                nCount = nPointIndex - (m_strFileText.IndexOf("e", nStartIndex) + 1);

                // Getting Actual font size count
                strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nStartIndex) + 1, nCount);

                if (strFont.Contains(":"))
                    strFont = strFont.Replace(":", "");
                strDupFont = strFont.Trim();

                if (m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, m_strFileText.IndexOf("id=TickerNews")) != nStartIndex)
                {
                    // When the preference is above the document size, the entry becomes preference
                    // - 1 and the field is restored. For example, preference 12 with document 10
                    // writes ":11", and the field stays 12.
                    if (m_nBodyFontSizeFromPreferanceSetting > Convert.ToInt32(strDupFont))
                    {
                        m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(m_nBodyFontSizeFromPreferanceSetting) - 1;

                        // Remove Old Body font 
                        m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nStartIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex) - (m_strFileText.IndexOf("e", nStartIndex) + 1));
                        // Insert New Body Font
                        m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nStartIndex) + 1, ":" + m_nBodyFontSizeFromPreferanceSetting);
                        m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(m_nBodyFontSizeFromPreferanceSetting) + 1;
                    }
                    else
                    {
                        // Otherwise the entry becomes document size - 1 and the field takes the
                        // old document size. For example, document 10 with preference 8 writes
                        // ":9" and sets the field to 10.
                        strDupFont = Convert.ToString(Convert.ToInt32(strDupFont) - 1);
                        m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nStartIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nStartIndex) - (m_strFileText.IndexOf("e", nStartIndex) + 1));
                        m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nStartIndex) + 1, ":" + strDupFont);
                        strDupFont = Convert.ToString(Convert.ToInt32(strDupFont) + 1);
                        m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(strDupFont);
                    }
                }

            }

            if (m_strTempMhtFilePath != null)
            {
                // The body field is lowered by 2 before the header step. Traced: document 10 with
                // preference 8 leaves the field at 10 after the loop, then 8 here; preference 12
                // over document 10 ends at 10.
                m_nBodyFontSizeFromPreferanceSetting = m_nBodyFontSizeFromPreferanceSetting - 2;
                int nsIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, m_strFileText.IndexOf("id=TickerNews"));
                nPointIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nsIndex);
                nCount = nPointIndex - (m_strFileText.IndexOf("e", nsIndex) + 1);

                // Getting Actual font size count
                strFont = m_strFileText.Substring(m_strFileText.IndexOf("e", nsIndex) + 1, nCount);
                if (strFont.Contains(":"))
                    strFont = strFont.Replace(":", "");
                strDupFont = strFont.Trim();

                // Like zoom-in, the header field drops by one from itself if it is larger than the
                // document header size, otherwise from the document size, and the result is
                // written. For example, document 12 with preference 11 writes ":11".
                if (m_nHeaderFontSizeFromPreferanceSetting > Convert.ToInt32(strDupFont))
                {
                    m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(m_nHeaderFontSizeFromPreferanceSetting) - 1;
                }
                else
                {
                    m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(strDupFont) - 1;
                }
                // Remove Old Header Font
                m_strFileText = m_strFileText.Remove(m_strFileText.IndexOf("e", nsIndex) + 1, m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, nsIndex) - (m_strFileText.IndexOf("e", nsIndex) + 1));

                // Insert New Header Font
                m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", nsIndex) + 1, ":" + m_nHeaderFontSizeFromPreferanceSetting);

                string strTempFileName = m_strTempMhtFilePath;
                System.IO.File.Delete(m_strTempMhtFilePath);
                System.IO.FileStream file2 = System.IO.File.Create(strTempFileName);

                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(m_strFileText);
                file2.Write(buffer, 0, m_strFileText.Length);
                m_WebBrowserNewsDetail.Refresh();

                m_WebBrowserNewsDetail.Navigate((strTempFileName));
                file2.Close();

            }
            AttachNavigation();
        }






            #endregion

            #region Webbrowser Events
        private void m_WebBrowserNewsDetail_Move(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every navigation with a non-empty URI brings this form to the front. Only a last path
        /// segment containing "NewsLinking" is cancelled and turned into a request.
        /// </summary>
        private void m_WebBrowserNewsDetail_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                if (Convert.ToString(e.Url.AbsoluteUri).Trim() != "")
                {
                    String[] strArr = e.Url.AbsoluteUri.Split('/');
                    // The last "/" segment holds the link call. For example,
                    // NewsLinking('FSN',123) splits on "(" into two parts, ")" then leaves
                    // 'FSN',123, the quotes are dropped, and the comma split gives "FSN" and
                    // "123".
                    string strHref = strArr[strArr.Length - 1];
                    base.BringToFront();
                    if (strHref.Contains("NewsLinking"))
                    {
                        // The navigation is cancelled even when no subscriber is attached, so
                        // these links never load in the browser.
                        e.Cancel = true;
                        if (m_objEventGetTopNewsFromDeatilWindow != null)
                        {
                            String[] strTemparr = strHref.Split('(');
                            // Only a segment with exactly one "(" is parsed; other forms are
                            // dropped after being cancelled.
                            if (strTemparr.Length == 2)
                            {
                                string[] strIDS = strTemparr[1].Split(')');
                                String[] strNumbers = strIDS[0].Replace("'", "").Split(',');
                                if (strNumbers[0].Trim() == "FSN")
                                {
                                    // For FSN, the id goes in the first argument with 0 in the
                                    // second, as in (123, 0, "FSN : 123", this); for NEWSID, the
                                    // id goes in the second argument. A non-numeric id makes
                                    // Convert.ToInt32 throw, and the catch logs it.
                                    m_objEventGetTopNewsFromDeatilWindow(Convert.ToInt32(strNumbers[1].Trim()), 0, "FSN : " + strNumbers[1].Trim(), this);
                                }
                                else if (strNumbers[0].Trim() == "NEWSID")
                                {
                                    m_objEventGetTopNewsFromDeatilWindow(0, Convert.ToInt32(strNumbers[1].Trim()), "NEWSID : " + strNumbers[1].Trim(), this);
                                }
                                
                            }

                        }
                    }
                }

                // Re-attaches the handler after each navigation so that repeated events do not add
                // further copies of it through this method.
                AttachNavigation();

            }
            catch (Exception ex)
            {
                AttachNavigation();
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "m_WebBrowserNewsDetail_Navigating()", ex.Message, 1);
            }

        }

        /// <summary>
        /// After each completed navigation the handler is re-attached; AttachNavigation does
        /// nothing while Document is null.
        /// </summary>
        private void m_WebBrowserNewsDetail_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            try
            {
                AttachNavigation();
            }
            catch (Exception ex)
            {
                AttachNavigation();
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "m_WebBrowserNewsDetail_Navigated()", ex.Message, 1);
            }

        }

        /// <summary>
        /// Attaches the Navigating handler only when the browser exists, is not disposed and has a
        /// Document. Removing before adding means a call made while the handler is already attached
        /// does not add a second copy, and removing a handler that is not attached does nothing.
        /// </summary>
        private void AttachNavigation()
        {
            try
            {
                if (m_WebBrowserNewsDetail != null && !m_WebBrowserNewsDetail.IsDisposed && m_WebBrowserNewsDetail.Document != null)
                {

                    m_WebBrowserNewsDetail.Navigating -= new WebBrowserNavigatingEventHandler(m_WebBrowserNewsDetail_Navigating);

                    m_WebBrowserNewsDetail.Navigating += new WebBrowserNavigatingEventHandler(m_WebBrowserNewsDetail_Navigating);

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "AttachNavigation()", ex.Message, 1);                
            }
        }
        #endregion
        #endregion

        #region Allow only to maximize the window from System Window Menu ...Base and Ticker

        //SHOW WINDOW IN MAXIMIZE STATE
        // Changed the Window Size based on Message Received
        protected override void WndProc(ref Message m)
        {
            // Only the 0x112 message of an MDI child is intercepted, and each wParam value below
            // gets its own handling. Returning early keeps the base class from acting on the
            // command.
            if (IsMdiChild && m.Msg == 0x112)
            {
                // 0xf030 toggles the window. When not maximized, it clears the minimized flag,
                // marks the window maximized and leaves the sizing to MaximizeWindowEvent
                // subscribers. When already maximized, it puts back the saved size and location.
                // In both cases the base handling is skipped.
                if ((int)m.WParam == 0xf030)
                {
                    if (!m_bMaximize)
                    {

                        if (m_bMinimize)
                            m_bMinimize = false;
                        m_bMaximize = true;

                        MaximizeWindowEvent.Invoke(this);
                        return;
                    }
                    else
                    {
                        this.Size = m_objRestoreSize;
                        this.Location = m_objLocation;
                        m_bMaximize = false;
                        return;
                    }
                }
                else if ((int)m.WParam == 0xf020)
                {
                    // For 0xf020, the flags switch to minimized and not maximized, and the message
                    // still reaches base.WndProc.
                    if (!m_bMinimize)
                        m_bMinimize = true;
                    m_bMaximize = false;
                }
                else if ((int)m.WParam == 0xf032)
                {
                    // 0xf032 follows the same toggle as 0xf030, and it also clears the minimized
                    // flag on the restore path.
                    if (!m_bMaximize)
                    {
                        if (m_bMinimize)
                            m_bMinimize = false;

                        m_bMaximize = true;
                        MaximizeWindowEvent.Invoke(this);
                        return;
                    }
                    else
                    {
                        if (m_bMinimize)
                            m_bMinimize = false;
                        this.Size = m_objRestoreSize;
                        this.Location = m_objLocation;
                        m_bMaximize = false;
                        return;
                    }
                }
                else if ((int)m.WParam == 0xf012)
                {
                    // For 0xf012 and the values 0xf001 to 0xf008, the command is swallowed while
                    // maximized. Otherwise, unless minimized, the current size and location are
                    // saved as restore bounds before base.WndProc acts, so the snapshot holds the
                    // bounds from before the move or resize.
                    if (m_bMaximize)
                        return;
                    if (!m_bMinimize)
                    {
                        m_objRestoreSize = this.Size;
                        m_objLocation = this.Location;
                    }

                }
                else if ((int)m.WParam == 0xf003)
                {
                    if (m_bMaximize)
                        return;
                    if (!m_bMinimize)
                    {
                        m_objRestoreSize = this.Size;
                        m_objLocation = this.Location;
                    }
                }
                else if ((int)m.WParam == 0xf001)
                {
                    if (m_bMaximize)
                        return;
                    if (!m_bMinimize)
                    {
                        m_objRestoreSize = this.Size;
                        m_objLocation = this.Location;
                    }
                }
                else if ((int)m.WParam == 0xf002)
                {
                    if (m_bMaximize)
                        return;
                    if (!m_bMinimize)
                    {
                        m_objRestoreSize = this.Size;
                        m_objLocation = this.Location;
                    }
                }
                else if ((int)m.WParam == 0xf004)
                {
                    if (m_bMaximize)
                        return;
                    if (!m_bMinimize)
                    {
                        m_objRestoreSize = this.Size;
                        m_objLocation = this.Location;
                    }
                }
                else if ((int)m.WParam == 0xf005)
                {
                    if (m_bMaximize)
                        return;
                    if (!m_bMinimize)
                    {
                        m_objRestoreSize = this.Size;
                        m_objLocation = this.Location;
                    }
                }
                else if ((int)m.WParam == 0xf006)
                {
                    if (m_bMaximize)
                        return;
                    if (!m_bMinimize)
                    {
                        m_objRestoreSize = this.Size;
                        m_objLocation = this.Location;
                    }

                }
                else if ((int)m.WParam == 0xf007)
                {
                    if (m_bMaximize)
                        return;
                    if (!m_bMinimize)
                    {
                        m_objRestoreSize = this.Size;
                        m_objLocation = this.Location;
                    }

                }
                else if ((int)m.WParam == 0xf008)
                {
                    if (m_bMaximize)
                        return;
                    if (!m_bMinimize)
                    {
                        m_objRestoreSize = this.Size;
                        m_objLocation = this.Location;
                    }

                }
                else if ((int)m.WParam == 0xf120)
                {
                    // 0xf120 is ignored while maximized. Otherwise the window leaves the minimized
                    // state and takes the saved bounds before base.WndProc runs.
                    if (m_bMaximize)
                        return;
                    m_bMinimize = false;
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                }

            }

            // Messages not returned from above get the default handling, and this includes every
            // message of a form that is not an MDI child.
            base.WndProc(ref m);
        }
        #endregion
    }
}
