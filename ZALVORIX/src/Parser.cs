using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZALVORIX.mht;

namespace ZALVORIX
{
    /// <summary>
    /// Turns the body of an RTF document (or of one header or footer group) into HTML or plain
    /// text, after Pages.FirstView has read the font, colour and style tables into the
    /// TextFormat. Paragraphs become p or div elements (eTagStylet), character formatting
    /// becomes span classes whose rules go to tf.arStyleList (inline styles in a header or
    /// footer, HTML 3.2 tags for HTML_32), table rows become table elements and PNG or JPEG
    /// pictures become img elements whose images go to arImg and the MHT image collection.
    /// </summary>
    public class Parser
    {
        /// <summary>
        /// Character formatting of one RTF group; '{' saves a copy and '}' restores it.
        /// </summary>
        private class CharState
        {
            public bool bold, italic, uline, strike, hidden;
            public int font = -1, fs = 0, color = 0, superSub = 0, uc = 1;

            public CharState Clone()
            {
                return (CharState)this.MemberwiseClone();
            }
        }

        private byte[] m_rtf;
        private int m_pos, m_end;
        private TextFormat m_tf;
        private PageProperties m_pp;
        private ByteClass m_out;
        private ByteClass m_par = new ByteClass();
        private eTagStylet m_tags;
        private eTextStyle m_ts;
        private eImageStyle m_ims;
        private eOutputFormat m_eo;
        private TableStyleClass m_tbls;
        private ArrayList m_arImg;
        private mhtImageCollection m_imgCol;
        private CharState m_cur = new CharState();
        private string m_strOpenKey = "";
        private string m_strCloseTags = "";
        private int m_nAlign = 0;
        private int m_nSkipChars = 0;
        private bool m_bIgnorable = false;
        private bool m_bInTbl, m_bTableOpen, m_bRowOpen, m_bRowBorders;
        private int m_nCell = 0;
        private List<int> m_arCellX = new List<int>();

        /// <summary>
        /// Destinations whose text is not part of the body (tables read by FirstView, document
        /// information, headers and footers parsed on their own, the picture kept for old
        /// readers, field instructions).
        /// </summary>
        private static readonly string[] m_arSkipGroups = { "fonttbl", "colortbl", "stylesheet", "info", "header", "headerl", "headerr",
            "headerf", "footer", "footerl", "footerr", "footerf", "listtable", "listoverridetable", "rsidtbl", "generator", "xmlnstbl",
            "themedata", "colorschememapping", "latentstyles", "datastore", "pgdsctbl", "nonshppict", "fldinst", "pntxta", "pntxtb", "revtbl" };

        /// <summary>
        /// Parses rtfByte from tf.posRtf up to (not including) posEnd and appends the result to
        /// to. The progress goes from 0 to 100 as the parse moves on.
        /// </summary>
        public void ParseLineCorrect(byte[] rtfByte, int posEnd, PageProperties pp, TextFormat tf, ByteClass to, eTagStylet tags,
            eTextStyle ts, eImageStyle ims, eOutputFormat eo, ArrayList arImg, Table oTable, TableStyleClass tbls, ref int progress,
            ref mhtImageCollection f_objImgCol)
        {
            m_rtf = rtfByte;
            m_end = Math.Min(posEnd, rtfByte.Length);
            m_pos = tf.posRtf;
            m_tf = tf;
            m_pp = pp;
            m_out = to;
            m_tags = tags;
            m_ts = ts;
            m_ims = ims;
            m_eo = eo;
            m_tbls = tbls;
            m_arImg = arImg;
            m_imgCol = f_objImgCol;
            Stack<CharState> l_stkState = new Stack<CharState>();
            int l_nStart = m_pos;

            while (m_pos < m_end)
            {
                byte c = m_rtf[m_pos];
                if (c == '{')
                {
                    l_stkState.Push(m_cur.Clone());
                    m_pos++;
                }
                else if (c == '}')
                {
                    if (l_stkState.Count > 0)
                    {
                        m_cur = l_stkState.Pop();
                    }
                    m_bIgnorable = false;
                    m_pos++;
                }
                else if (c == '\\')
                {
                    ReadControl();
                }
                else
                {
                    if (c != '\r' && c != '\n')
                    {
                        Text(c);
                    }
                    m_pos++;
                }
                progress = (m_end > l_nStart) ? (int)((long)(m_pos - l_nStart) * 100 / (m_end - l_nStart)) : 100;
            }

            if (m_par.len > 0)
            {
                EndParagraph();
            }
            CloseTable();
            tf.posRtf = m_pos;
            progress = 100;
        }

        /// <summary>
        /// Reads the control word or symbol at m_pos (a backslash) and acts on it.
        /// </summary>
        private void ReadControl()
        {
            if (m_pos + 1 >= m_end)
            {
                m_pos = m_end;
                return;
            }
            byte c = m_rtf[m_pos + 1];
            if (!((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')))
            {
                m_pos += 2;
                switch ((char)c)
                {
                    case '\'':
                        if (m_pos + 2 <= m_end)
                        {
                            int l_nValue = HexValue(m_rtf[m_pos]) * 16 + HexValue(m_rtf[m_pos + 1]);
                            m_pos += 2;
                            Text((byte)l_nValue);
                        }
                        break;
                    case '{':
                    case '}':
                    case '\\':
                        Text(c);
                        break;
                    case '~':
                        Inline("&nbsp;", " ");
                        break;
                    case '_':
                        Text((byte)'-');
                        break;
                    case '*':
                        m_bIgnorable = true;
                        break;
                    case '\r':
                    case '\n':
                        EndParagraph();
                        break;
                }
                return;
            }

            int l_nWordStart = ++m_pos;
            while (m_pos < m_end && ((m_rtf[m_pos] >= 'a' && m_rtf[m_pos] <= 'z') || (m_rtf[m_pos] >= 'A' && m_rtf[m_pos] <= 'Z')))
            {
                m_pos++;
            }
            string l_strWord = System.Text.Encoding.ASCII.GetString(m_rtf, l_nWordStart, m_pos - l_nWordStart);
            bool l_bHasParam = false;
            bool l_bNegative = false;
            int l_nParam = 0;
            if (m_pos < m_end && m_rtf[m_pos] == '-')
            {
                l_bNegative = true;
                m_pos++;
            }
            while (m_pos < m_end && m_rtf[m_pos] >= '0' && m_rtf[m_pos] <= '9')
            {
                l_nParam = l_nParam * 10 + (m_rtf[m_pos] - '0');
                l_bHasParam = true;
                m_pos++;
            }
            if (l_bNegative)
            {
                l_nParam = -l_nParam;
            }
            if (m_pos < m_end && m_rtf[m_pos] == ' ')
            {
                m_pos++;
            }

            if (m_bIgnorable)
            {
                m_bIgnorable = false;
                if (l_strWord != "shppict")
                {
                    SkipGroup();
                    return;
                }
            }
            if (Array.IndexOf(m_arSkipGroups, l_strWord) >= 0)
            {
                SkipGroup();
                return;
            }
            Word(l_strWord, l_bHasParam, l_nParam);
        }

        private void Word(string f_strWord, bool f_bHasParam, int f_nParam)
        {
            bool l_bOn = !f_bHasParam || f_nParam != 0;
            switch (f_strWord)
            {
                case "par": EndParagraph(); break;
                case "line": Inline((m_eo == eOutputFormat.XHTML_10) ? "<br />" : "<br>", "\r\n"); break;
                case "tab": Inline("&nbsp;&nbsp;&nbsp;&nbsp;", "\t"); break;
                case "b": m_cur.bold = l_bOn; break;
                case "i": m_cur.italic = l_bOn; break;
                case "ul": m_cur.uline = l_bOn; break;
                case "ulnone": m_cur.uline = false; break;
                case "strike": m_cur.strike = l_bOn; break;
                case "v": m_cur.hidden = l_bOn; break;
                case "super": m_cur.superSub = 1; break;
                case "sub": m_cur.superSub = 2; break;
                case "nosupersub": m_cur.superSub = 0; break;
                case "f": m_cur.font = f_nParam; break;
                case "fs": m_cur.fs = f_nParam; break;
                case "cf": m_cur.color = f_nParam; break;
                case "uc": m_cur.uc = f_nParam; break;
                case "plain":
                    int l_nUc = m_cur.uc;
                    m_cur = new CharState();
                    m_cur.uc = l_nUc;
                    break;
                case "pard": m_nAlign = 0; m_bInTbl = false; break;
                case "ql": m_nAlign = 0; break;
                case "qc": m_nAlign = 1; break;
                case "qr": m_nAlign = 2; break;
                case "qj": m_nAlign = 3; break;
                case "intbl": m_bInTbl = true; break;
                case "trowd": m_arCellX.Clear(); m_bRowBorders = false; break;
                case "cellx": m_arCellX.Add(f_nParam); break;
                case "clbrdrt":
                case "clbrdrb":
                case "clbrdrl":
                case "clbrdrr": m_bRowBorders = true; break;
                case "cell": EndCell(); break;
                case "row": EndRow(); break;
                case "u":
                    Unicode(f_nParam < 0 ? f_nParam + 65536 : f_nParam);
                    m_nSkipChars = m_cur.uc;
                    break;
                case "bullet": Unicode(0x2022); break;
                case "emdash": Unicode(0x2014); break;
                case "endash": Unicode(0x2013); break;
                case "lquote": Unicode(0x2018); break;
                case "rquote": Unicode(0x2019); break;
                case "ldblquote": Unicode(0x201C); break;
                case "rdblquote": Unicode(0x201D); break;
                case "bin": m_pos += Math.Max(f_nParam, 0); break;
                case "pict": Picture(); break;
            }
        }

        /// <summary>
        /// Moves m_pos to the '}' that closes the group it is in, so the main loop restores the
        /// formatting of the enclosing group.
        /// </summary>
        private void SkipGroup()
        {
            int l_nDepth = 1;
            while (m_pos < m_end)
            {
                byte c = m_rtf[m_pos];
                if (c == '\\')
                {
                    m_pos += 2;
                    continue;
                }
                if (c == '{')
                {
                    l_nDepth++;
                }
                else if (c == '}' && --l_nDepth == 0)
                {
                    return;
                }
                m_pos++;
            }
        }

        private static int HexValue(byte c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            return 0;
        }

        /// <summary>
        /// One character of text in the current formatting, escaped for HTML. Characters that
        /// stand in for a \u character just read are dropped.
        /// </summary>
        private void Text(byte c)
        {
            if (m_nSkipChars > 0)
            {
                m_nSkipChars--;
                return;
            }
            string l_strText = ((char)c).ToString();
            if (m_eo != eOutputFormat.Text)
            {
                if (c == '&') l_strText = "&amp;";
                else if (c == '<') l_strText = "&lt;";
                else if (c == '>') l_strText = "&gt;";
                else if (c == ' ' && m_par.len > 0 && m_par.b[m_par.len - 1] == ' ') l_strText = "&nbsp;";
            }
            Inline(l_strText, l_strText);
        }

        private void Unicode(int f_nCode)
        {
            Inline("&#" + f_nCode + ";", (f_nCode < 256) ? ((char)f_nCode).ToString() : "?");
        }

        /// <summary>
        /// Adds text (f_strHtml, or f_strText for plain text output) to the paragraph, in a span of
        /// the current formatting. Hidden text is dropped.
        /// </summary>
        private void Inline(string f_strHtml, string f_strText)
        {
            if (m_cur.hidden)
            {
                return;
            }
            OpenContext();
            if (m_eo == eOutputFormat.Text)
            {
                m_par.Add(f_strText);
                return;
            }
            string l_strKey = StyleOf(m_cur);
            if (l_strKey != m_strOpenKey)
            {
                CloseSpan();
                OpenSpan(l_strKey);
            }
            m_par.Add(f_strHtml);
        }

        /// <summary>
        /// The CSS declarations of a formatting: font (unless font conversion is disabled), size
        /// in points (\fs counts half points; 12 pt or the text style's size when unset),
        /// colour from the colour table, weight, style, decoration and vertical alignment.
        /// </summary>
        private string StyleOf(CharState f_objState)
        {
            string l_strStyle = "";
            if (m_ts.Font == eFont.Enable)
            {
                foreach (structName l_objFont in m_tf.arFontList)
                {
                    if (l_objFont.item == f_objState.font || (f_objState.font == -1 && l_objFont == m_tf.arFontList[0]))
                    {
                        l_strStyle += "font-family: " + l_objFont.fontName + "; ";
                        break;
                    }
                }
            }
            double l_dblSize = (f_objState.fs > 0) ? f_objState.fs / 2.0 : ((m_ts.FontSize > 0) ? m_ts.FontSize : 12);
            l_strStyle += "font-size: " + l_dblSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt; ";
            if (m_tf.arColorList.Count > 0)
            {
                int l_nColor = (f_objState.color >= 0 && f_objState.color < m_tf.arColorList.Count) ? f_objState.color : 0;
                l_strStyle += "color: #" + ((structName)m_tf.arColorList[l_nColor]).fontName + "; ";
            }
            if (f_objState.bold) l_strStyle += "font-weight: bold; ";
            if (f_objState.italic) l_strStyle += "font-style: italic; ";
            if (f_objState.uline || f_objState.strike)
            {
                l_strStyle += "text-decoration:" + (f_objState.uline ? " underline" : "") + (f_objState.strike ? " line-through" : "") + "; ";
            }
            if (f_objState.superSub != 0) l_strStyle += "vertical-align: " + (f_objState.superSub == 1 ? "super" : "sub") + "; ";
            return l_strStyle;
        }

        /// <summary>
        /// Opens the span of a formatting: a class numbered after its rule in tf.arStyleList, an
        /// inline style in a header or footer (whose rules would not reach the document's style
        /// block), or font, b, i, u, strike, sup and sub tags in HTML 3.2.
        /// </summary>
        private void OpenSpan(string f_strKey)
        {
            m_strOpenKey = f_strKey;
            if (m_eo == eOutputFormat.HTML_32)
            {
                string l_strFace = "";
                int l_nAt = f_strKey.IndexOf("font-family: ");
                if (l_nAt >= 0)
                {
                    l_nAt += 13;
                    l_strFace = " face=\"" + f_strKey.Substring(l_nAt, f_strKey.IndexOf(';', l_nAt) - l_nAt) + "\"";
                }
                int l_nColor = f_strKey.IndexOf("color: #");
                string l_strOpen = "<font" + l_strFace + ((l_nColor >= 0) ? " color=\"" + f_strKey.Substring(l_nColor + 7, 7) + "\"" : "") + ">";
                m_strCloseTags = "</font>";
                foreach (string[] l_arTag in new[] { new[] { "bold", "b" }, new[] { "italic", "i" }, new[] { "underline", "u" },
                    new[] { "line-through", "strike" }, new[] { "super", "sup" }, new[] { "sub;", "sub" } })
                {
                    if (f_strKey.Contains(l_arTag[0]))
                    {
                        l_strOpen += "<" + l_arTag[1] + ">";
                        m_strCloseTags = "</" + l_arTag[1] + ">" + m_strCloseTags;
                    }
                }
                m_par.Add(l_strOpen);
                return;
            }
            m_strCloseTags = "</span>";
            if (m_tf.getParamParagraph)
            {
                m_par.Add("<span style=\"" + f_strKey.TrimEnd() + "\">");
                return;
            }
            int l_nIndex = m_tf.arStyleList.IndexOf(f_strKey);
            if (l_nIndex < 0)
            {
                l_nIndex = m_tf.arStyleList.Add(f_strKey);
            }
            m_par.Add("<span class=\"" + m_ts.StyleName + (m_ts.StartCSSNumber + l_nIndex) + "\">");
        }

        private void CloseSpan()
        {
            if (m_strOpenKey != "")
            {
                m_par.Add(m_strCloseTags);
                m_strOpenKey = "";
            }
        }

        /// <summary>
        /// Before any content: a table whose paragraphs ended is closed; a paragraph in a table
        /// opens the table and its row when they are not open yet.
        /// </summary>
        private void OpenContext()
        {
            if (m_bTableOpen && !m_bInTbl)
            {
                CloseTable();
            }
            if (m_bInTbl)
            {
                if (!m_bTableOpen)
                {
                    int l_nBorder = (m_tbls.BorderType == eTableBorderType.Visible || (m_tbls.BorderType == eTableBorderType.SameAsInRtf && m_bRowBorders)) ? 1 : 0;
                    m_out.Add((m_eo == eOutputFormat.Text) ? "" : "<table border=\"" + l_nBorder + "\" cellspacing=\"0\" cellpadding=\"2\">\r\n");
                    m_bTableOpen = true;
                }
                if (!m_bRowOpen)
                {
                    m_out.Add((m_eo == eOutputFormat.Text) ? "" : "<tr>");
                    m_bRowOpen = true;
                    m_nCell = 0;
                }
            }
        }

        /// <summary>
        /// \par: outside a table the paragraph goes out as a p or div element with its alignment
        /// (an empty one holds a non-breaking space); in a table cell it ends with a line break.
        /// </summary>
        private void EndParagraph()
        {
            OpenContext();
            CloseSpan();
            if (m_eo == eOutputFormat.Text)
            {
                if (m_bInTbl)
                {
                    m_par.Add("\r\n");
                }
                else
                {
                    m_out.Add(m_par);
                    m_out.Add("\r\n");
                    m_par.Clear();
                }
                return;
            }
            if (m_bInTbl)
            {
                m_par.Add((m_eo == eOutputFormat.XHTML_10) ? "<br />" : "<br>");
                return;
            }
            string l_strTag = m_tags.Tags.ToString();
            string[] l_arAlign = { "left", "center", "right", "justify" };
            m_out.Add("<" + l_strTag);
            if (m_nAlign != 0)
            {
                m_out.Add((m_eo == eOutputFormat.HTML_32) ? " align=\"" + l_arAlign[m_nAlign] + "\"" : " style=\"text-align: " + l_arAlign[m_nAlign] + ";\"");
            }
            m_out.Add(">");
            if (m_par.len == 0)
            {
                m_out.Add("&nbsp;");
            }
            m_out.Add(m_par);
            m_out.Add("</" + l_strTag + ">\r\n");
            m_par.Clear();
        }

        /// <summary>
        /// \cell: the cell's text goes out as a td whose width comes from the row's \cellx
        /// boundaries (twips turned to pixels, or to percents of the row).
        /// </summary>
        private void EndCell()
        {
            m_bInTbl = true;
            OpenContext();
            CloseSpan();
            if (m_eo == eOutputFormat.Text)
            {
                m_out.Add(m_par);
                m_out.Add("\t");
                m_par.Clear();
                m_nCell++;
                return;
            }
            string l_strWidth = "";
            if (m_nCell < m_arCellX.Count)
            {
                int l_nTwips = m_arCellX[m_nCell] - ((m_nCell > 0) ? m_arCellX[m_nCell - 1] : 0);
                l_strWidth = (m_tbls.WidthType == eTableWidthType.Percents && m_arCellX[m_arCellX.Count - 1] > 0)
                    ? " width=\"" + (l_nTwips * 100 / m_arCellX[m_arCellX.Count - 1]) + "%\""
                    : " width=\"" + m_pp.Tw2Px(l_nTwips) + "\"";
            }
            m_out.Add("<td" + l_strWidth + ">");
            m_out.Add(m_par);
            m_out.Add("</td>");
            m_par.Clear();
            m_nCell++;
        }

        private void EndRow()
        {
            if (m_bRowOpen)
            {
                m_out.Add((m_eo == eOutputFormat.Text) ? "\r\n" : "</tr>\r\n");
                m_bRowOpen = false;
            }
        }

        private void CloseTable()
        {
            if (m_bTableOpen)
            {
                EndRow();
                m_out.Add((m_eo == eOutputFormat.Text) ? "" : "</table>\r\n");
                m_bTableOpen = false;
            }
        }

        /// <summary>
        /// \pict: reads the picture's hex data and size words up to the end of its group. A PNG
        /// or JPEG picture is turned into the image format of eImageStyle, named after the image
        /// folder, sub folder, file name and the next image number, added to arImg and to the
        /// MHT image collection under that name, and put in the text as an img element sized
        /// from \picwgoal and \pichgoal (twips, scaled by \picscalex and \picscaley).
        /// </summary>
        private void Picture()
        {
            ImageFormat l_objSource = null;
            int l_nWidthGoal = 0, l_nHeightGoal = 0, l_nScaleX = 100, l_nScaleY = 100;
            System.Text.StringBuilder l_sbHex = new System.Text.StringBuilder();
            int l_nDepth = 1;
            while (m_pos < m_end)
            {
                byte c = m_rtf[m_pos];
                if (c == '{')
                {
                    l_nDepth++;
                    m_pos++;
                }
                else if (c == '}')
                {
                    if (--l_nDepth == 0)
                    {
                        break;
                    }
                    m_pos++;
                }
                else if (c == '\\')
                {
                    int l_nStart = ++m_pos;
                    while (m_pos < m_end && m_rtf[m_pos] >= 'a' && m_rtf[m_pos] <= 'z') m_pos++;
                    string l_strWord = System.Text.Encoding.ASCII.GetString(m_rtf, l_nStart, m_pos - l_nStart);
                    int l_nParam = 0;
                    while (m_pos < m_end && m_rtf[m_pos] >= '0' && m_rtf[m_pos] <= '9')
                    {
                        l_nParam = l_nParam * 10 + (m_rtf[m_pos++] - '0');
                    }
                    if (l_strWord.Length == 0) m_pos++;
                    if (l_strWord == "pngblip") l_objSource = ImageFormat.Png;
                    else if (l_strWord == "jpegblip") l_objSource = ImageFormat.Jpeg;
                    else if (l_strWord == "picwgoal") l_nWidthGoal = l_nParam;
                    else if (l_strWord == "pichgoal") l_nHeightGoal = l_nParam;
                    else if (l_strWord == "picscalex") l_nScaleX = l_nParam;
                    else if (l_strWord == "picscaley") l_nScaleY = l_nParam;
                }
                else
                {
                    if (l_nDepth == 1 && Uri.IsHexDigit((char)c)) l_sbHex.Append((char)c);
                    m_pos++;
                }
            }

            if (l_objSource == null || m_cur.hidden || m_eo == eOutputFormat.Text)
            {
                return;
            }
            byte[] l_btPicture = new byte[l_sbHex.Length / 2];
            for (int i = 0; i < l_btPicture.Length; i++)
            {
                l_btPicture[i] = (byte)(HexValue((byte)l_sbHex[2 * i]) * 16 + HexValue((byte)l_sbHex[2 * i + 1]));
            }
            Image l_objImage;
            try
            {
                l_objImage = Image.FromStream(new MemoryStream(l_btPicture));
            }
            catch (ArgumentException)
            {
                return;
            }
            ImageFormat l_objFormat = (m_ims.ImagesFormat == eImageFormat.png) ? ImageFormat.Png : (m_ims.ImagesFormat == eImageFormat.gif) ? ImageFormat.Gif : ImageFormat.Jpeg;
            MemoryStream l_objOut = new MemoryStream();
            l_objImage.Save(l_objOut, l_objFormat);

            m_tf.imgNumName++;
            string l_strName = m_tf.imgFolder + m_tf.imgSubFolder + m_tf.imgFileName + m_tf.imgNumName + m_tf.imgFileType;
            m_arImg.Add(new WELNORIXImage(l_strName, l_objImage, l_objFormat));
            m_imgCol.Add(new mhtImage(l_objOut.ToArray(), l_strName, l_objFormat));

            int l_nWidth = (l_nWidthGoal > 0) ? l_nWidthGoal * l_nScaleX / 100 / 15 : l_objImage.Width;
            int l_nHeight = (l_nHeightGoal > 0) ? l_nHeightGoal * l_nScaleY / 100 / 15 : l_objImage.Height;
            OpenContext();
            m_par.Add("<img src=\"" + l_strName + "\" width=\"" + l_nWidth + "\" height=\"" + l_nHeight + "\" alt=\"\"" +
                ((m_eo == eOutputFormat.XHTML_10) ? " />" : ">"));
        }
    }
}
