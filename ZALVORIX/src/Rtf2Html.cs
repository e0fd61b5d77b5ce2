/*
 * Turns RTF input into HTML 3.2, HTML 4.01 or XHTML 1.0, or, for eOutputFormat.Text, the body
 * alone. The byte overload first works out image naming and stores it in ims and tf. It then runs
 * a Pages first pass and a Parser pass over the bytes to build the body. Finally it stacks a
 * format-specific head, the first header/footer streams, the body and the closing tags into the
 * Html field. The string overload narrows the RTF to bytes, calls the byte overload, widens Html
 * back to a string and patches CSS and margins in that text. The header builders share one charset
 * switch and one CSS rule loop, and the FOOTER fix-up later searches for the span class names that
 * loop writes.
 */
using System;
using System.Text;
using System.Collections;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using ZALVORIX.mht;

namespace ZALVORIX
{
    public class Rtf2Html
    {
        /// <summary>
        /// Output of the latest byte-overload call; each call replaces it, and the string overload
        /// reads its b and len right afterwards, so the two overloads share it per instance.
        /// </summary>
        private ByteClass Html;

        /// <summary>
        /// Each char is narrowed to its low byte going in, and each output byte is widened back to
        /// a char coming out, so this path handles one byte per character; the text result then
        /// gets string-level fix-ups the byte overload does not apply.
        /// </summary>
        public String Rtf2HtmlConvert(String sRtf, eTagStylet tags, eTextStyle ts, eImageStyle ims, eEncoding ee, eOutputFormat eo, ArrayList arImg, TableStyleClass tbls, ref int _Progress, ref mhtImageCollection f_objImgCol)
        {
            int i = sRtf.Length;
            byte[] rtfByte = new byte[i];

            for (int k = 0; k < i; k++)
            {
                rtfByte[k] = (byte)sRtf[k];
            }

            // The byte overload assigns the Html field that the else branch reads; only the first
            // Html.len bytes of its buffer are turned into characters.
            if (Rtf2HtmlConvert(rtfByte, tags, ts, ims, ee, eo, arImg, tbls, ref _Progress, ref f_objImgCol) == null)
            {
                return "";
            }
            else
            {
                char[] res = new char[Html.len];

                for (int k = 0; k < Html.len; k++)
                {
                    res[k] = (char)Html.b[k];
                }

                String sRes = new String(res);

                // Finds the class on the first FOOTER: text between the last '=' and last '>'
                // before it, quotes removed, e.g. <span class="cs3">FOOTER gives "span.cs3".
                // That rule, up to its own closing '}', is replaced by one fixed rule. If no such
                // rule exists, posSpanStart is -1 and the search for its '}' throws.
                if (sRes.Contains("FOOTER"))
                {
                    int posFooter = sRes.IndexOf("FOOTER");
                    int posDeclStyleStart = sRes.LastIndexOf("=", posFooter);
                    int posDeclStyleEnd = sRes.LastIndexOf(">", posFooter);
                    String tmpSpan = sRes.Substring(posDeclStyleStart + 1, posDeclStyleEnd - (posDeclStyleStart + 1));
                    tmpSpan = tmpSpan.Replace("\"", "");
                    tmpSpan = "span." + tmpSpan;

                    int posSpanStart = sRes.IndexOf(tmpSpan);
                    String tmpstr = sRes.Substring(posSpanStart, sRes.IndexOf("}", posSpanStart) + 1 - posSpanStart);
                    String newStyle = tmpSpan + "{ font-family: Courier New; font-size: 9pt; color: #000000; }";
                    sRes = sRes.Replace(tmpstr, newStyle);
                    // Every FOOTER marker becomes a line break, though only the class before the
                    // first one was restyled.
                    sRes = sRes.Replace("FOOTER", "<br>");
                }

                // Checked against the RTF source, not the HTML. List text drops the margin-left:
                // and text-indent: property names everywhere in the output but leaves their
                // values, so the exact-match removals below no longer find their strings.
                if (sRtf.Contains(@"\listtext"))
                {
                    sRes = sRes.Replace("margin-left:", "");
                    sRes = sRes.Replace("text-indent:", "");
                }

                // Removes only these exact declarations, spacing included: 'margin-left: 18pt;'
                // with a space and 'text-indent:36pt;' without one; other values or spacings stay.
                string marginleft = "margin-left: 18pt;";

                sRes = sRes.Replace(marginleft, "");
                
                marginleft = "text-indent:36pt;";

                sRes = sRes.Replace(marginleft, "");

                return sRes;
            }
        }

        private static String ConvertEncoding(String value, System.Text.Encoding src, System.Text.Encoding trg)
        {
            Decoder dec = src.GetDecoder();
            byte[] source = trg.GetBytes(value);
            char[] dest = new char[dec.GetCharCount(source, 0, source.Length)];
            dec.GetChars(source, 0, source.Length, dest, 0);

            return new String(dest);
        }

        /// <summary>
        /// Closing tags are written only for complete documents; for a fragment the result is an
        /// empty ByteClass, so the output ends with the footer stream.
        /// </summary>
        private ByteClass CreateEnd(eTextStyle ts)
        {
            ByteClass res = new ByteClass(30);

            if (ts._HtmlParts == eHtmlParts.Html_completely)
            {
                res.Add("</body>\r\n</html>");
            }

            return res;
        }

        /// <summary>
        /// HTML 4.01 head: the doctype, title and charset meta appear only for complete documents,
        /// while the style block is written in every case, so fragments still carry their CSS.
        /// </summary>
        private ByteClass CreateHeader(eEncoding ee, TextFormat tf, eTextStyle ts)
        {
            ByteClass Header = new ByteClass(80);

            if (ts._HtmlParts == eHtmlParts.Html_completely)
            {
                Header.Add("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">\r\n<html>\r\n");

                //Head
                Header.Add("<head>\r\n<title>" + ts.Title + "</title>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=");

                // Maps the encoding to its charset label; a value outside these cases adds nothing
                // and leaves the charset empty.
                switch (ee)
                {
                    case eEncoding.Windows_1250:
                        Header.Add("Windows-1250");
                        break;
                    case eEncoding.Windows_1251:
                        Header.Add("Windows-1251");
                        break;
                    case eEncoding.Windows_1252:
                        Header.Add("Windows-1252");
                        break;
                    case eEncoding.Windows_1253:
                        Header.Add("Windows-1253");
                        break;
                    case eEncoding.Windows_1254:
                        Header.Add("Windows-1254");
                        break;
                    case eEncoding.Windows_1255:
                        Header.Add("Windows-1255");
                        break;
                    case eEncoding.Windows_1256:
                        Header.Add("Windows-1256");
                        break;
                    case eEncoding.Windows_1257:
                        Header.Add("Windows-1257");
                        break;
                    case eEncoding.Windows_1258:
                        Header.Add("Windows-1258");
                        break;
                    case eEncoding.ISO_8859_1:
                        Header.Add("ISO-8859-1");
                        break;
                    case eEncoding.ISO_8859_2:
                        Header.Add("ISO-8859-2");
                        break;
                    case eEncoding.ISO_8859_3:
                        Header.Add("ISO-8859-3");
                        break;
                    case eEncoding.ISO_8859_4:
                        Header.Add("ISO-8859-4");
                        break;
                    case eEncoding.ISO_8859_5:
                        Header.Add("ISO-8859-5");
                        break;
                    case eEncoding.ISO_8859_6:
                        Header.Add("ISO-8859-6");
                        break;
                    case eEncoding.ISO_8859_7:
                        Header.Add("ISO-8859-7");
                        break;
                    case eEncoding.ISO_8859_8:
                        Header.Add("ISO-8859-8");
                        break;
                    case eEncoding.ISO_8859_9:
                        Header.Add("ISO-8859-9");
                        break;
                    case eEncoding.KOI8_R:
                        Header.Add("KOI8-R");
                        break;
                    case eEncoding.UTF_8:
                        Header.Add("UTF-8");
                        break;
                }

                Header.Add("\">\r\n");
            }

            //Style-Begin
            Header.Add("<style type=\"text/css\">\r\n<!--\r\n");

            // Rule i is named StyleName plus (StartCSSNumber + i): with StyleName cs and
            // StartCSSNumber 1, entries 0 and 1 become span.cs1 and span.cs2. These span names are
            // what the FOOTER fix-up in the string overload searches for.
            for (int i = 0; i < tf.arStyleList.Count; i++)
            {
                Header.Add("span." + ts.StyleName + (ts.StartCSSNumber + i).ToString() + " \r\n\t{");
                Header.Add((String)tf.arStyleList[i]);
                Header.Add("}\r\n");
            }

            Header.Add("-->\r\n");
            Header.Add("</style>\r\n");
            //Style-End

            if (ts._HtmlParts == eHtmlParts.Html_completely)
            {
                Header.Add("</head>\r\n<body>\r\n");
            }

            return Header;
        }

        /// <summary>
        /// The HTML 3.2 head has no style block, so the CSS collected in tf is not written; for a
        /// fragment this adds nothing at all.
        /// </summary>
        private ByteClass CreateHeader32(eEncoding ee, eTextStyle ts)
        {
            ByteClass Header = new ByteClass(80);

            if (ts._HtmlParts == eHtmlParts.Html_completely)
            {
                Header.Add("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 3.2 Transitional//EN\">\r\n<html>\r\n");

                //Head
                Header.Add("<head>\r\n<title>" + ts._Title + "</title>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=");

                switch (ee)
                {
                    case eEncoding.Windows_1250:
                        Header.Add("Windows-1250");
                        break;
                    case eEncoding.Windows_1251:
                        Header.Add("Windows-1251");
                        break;
                    case eEncoding.Windows_1252:
                        Header.Add("Windows-1252");
                        break;
                    case eEncoding.Windows_1253:
                        Header.Add("Windows-1253");
                        break;
                    case eEncoding.Windows_1254:
                        Header.Add("Windows-1254");
                        break;
                    case eEncoding.Windows_1255:
                        Header.Add("Windows-1255");
                        break;
                    case eEncoding.Windows_1256:
                        Header.Add("Windows-1256");
                        break;
                    case eEncoding.Windows_1257:
                        Header.Add("Windows-1257");
                        break;
                    case eEncoding.Windows_1258:
                        Header.Add("Windows-1258");
                        break;
                    case eEncoding.ISO_8859_1:
                        Header.Add("ISO-8859-1");
                        break;
                    case eEncoding.ISO_8859_2:
                        Header.Add("ISO-8859-2");
                        break;
                    case eEncoding.ISO_8859_3:
                        Header.Add("ISO-8859-3");
                        break;
                    case eEncoding.ISO_8859_4:
                        Header.Add("ISO-8859-4");
                        break;
                    case eEncoding.ISO_8859_5:
                        Header.Add("ISO-8859-5");
                        break;
                    case eEncoding.ISO_8859_6:
                        Header.Add("ISO-8859-6");
                        break;
                    case eEncoding.ISO_8859_7:
                        Header.Add("ISO-8859-7");
                        break;
                    case eEncoding.ISO_8859_8:
                        Header.Add("ISO-8859-8");
                        break;
                    case eEncoding.ISO_8859_9:
                        Header.Add("ISO-8859-9");
                        break;
                    case eEncoding.KOI8_R:
                        Header.Add("KOI8-R");
                        break;
                    case eEncoding.UTF_8:
                        Header.Add("UTF-8");
                        break;
                }

                // Head close and body open are written in one piece, since no style block comes
                // between them.
                Header.Add("\">\r\n</head>\r\n<body>\r\n");
            }

            return Header;
        }

        /// <summary>
        /// XHTML 1.0 head: the encoding label is written twice, in the XML declaration and in the
        /// meta tag, from two copies of the same switch. The title follows the meta, and the style
        /// block is written for fragments too.
        /// </summary>
        private ByteClass CreateHeaderXhtml(eEncoding ee, TextFormat tf, eTextStyle ts)
        {
            ByteClass Header = new ByteClass(80);

            if (ts._HtmlParts == eHtmlParts.Html_completely)
            {
                Header.Add("<?xml version=\"1.0\" encoding=\"");

                switch (ee)
                {
                    case eEncoding.Windows_1250:
                        Header.Add("Windows-1250");
                        break;
                    case eEncoding.Windows_1251:
                        Header.Add("Windows-1251");
                        break;
                    case eEncoding.Windows_1252:
                        Header.Add("Windows-1252");
                        break;
                    case eEncoding.Windows_1253:
                        Header.Add("Windows-1253");
                        break;
                    case eEncoding.Windows_1254:
                        Header.Add("Windows-1254");
                        break;
                    case eEncoding.Windows_1255:
                        Header.Add("Windows-1255");
                        break;
                    case eEncoding.Windows_1256:
                        Header.Add("Windows-1256");
                        break;
                    case eEncoding.Windows_1257:
                        Header.Add("Windows-1257");
                        break;
                    case eEncoding.Windows_1258:
                        Header.Add("Windows-1258");
                        break;
                    case eEncoding.ISO_8859_1:
                        Header.Add("ISO-8859-1");
                        break;
                    case eEncoding.ISO_8859_2:
                        Header.Add("ISO-8859-2");
                        break;
                    case eEncoding.ISO_8859_3:
                        Header.Add("ISO-8859-3");
                        break;
                    case eEncoding.ISO_8859_4:
                        Header.Add("ISO-8859-4");
                        break;
                    case eEncoding.ISO_8859_5:
                        Header.Add("ISO-8859-5");
                        break;
                    case eEncoding.ISO_8859_6:
                        Header.Add("ISO-8859-6");
                        break;
                    case eEncoding.ISO_8859_7:
                        Header.Add("ISO-8859-7");
                        break;
                    case eEncoding.ISO_8859_8:
                        Header.Add("ISO-8859-8");
                        break;
                    case eEncoding.ISO_8859_9:
                        Header.Add("ISO-8859-9");
                        break;
                    case eEncoding.KOI8_R:
                        Header.Add("KOI8-R");
                        break;
                    case eEncoding.UTF_8:
                        Header.Add("UTF-8");
                        break;
                }

                Header.Add("\"?>\r\n");
                Header.Add("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n");
                Header.Add("<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");

                //Head
                Header.Add("<head>\r\n<meta http-equiv=\"content-type\" content=\"text/html;charset=");

                switch (ee)
                {
                    case eEncoding.Windows_1250:
                        Header.Add("Windows-1250");
                        break;
                    case eEncoding.Windows_1251:
                        Header.Add("Windows-1251");
                        break;
                    case eEncoding.Windows_1252:
                        Header.Add("Windows-1252");
                        break;
                    case eEncoding.Windows_1253:
                        Header.Add("Windows-1253");
                        break;
                    case eEncoding.Windows_1254:
                        Header.Add("Windows-1254");
                        break;
                    case eEncoding.Windows_1255:
                        Header.Add("Windows-1255");
                        break;
                    case eEncoding.Windows_1256:
                        Header.Add("Windows-1256");
                        break;
                    case eEncoding.Windows_1257:
                        Header.Add("Windows-1257");
                        break;
                    case eEncoding.Windows_1258:
                        Header.Add("Windows-1258");
                        break;
                    case eEncoding.ISO_8859_1:
                        Header.Add("ISO-8859-1");
                        break;
                    case eEncoding.ISO_8859_2:
                        Header.Add("ISO-8859-2");
                        break;
                    case eEncoding.ISO_8859_3:
                        Header.Add("ISO-8859-3");
                        break;
                    case eEncoding.ISO_8859_4:
                        Header.Add("ISO-8859-4");
                        break;
                    case eEncoding.ISO_8859_5:
                        Header.Add("ISO-8859-5");
                        break;
                    case eEncoding.ISO_8859_6:
                        Header.Add("ISO-8859-6");
                        break;
                    case eEncoding.ISO_8859_7:
                        Header.Add("ISO-8859-7");
                        break;
                    case eEncoding.ISO_8859_8:
                        Header.Add("ISO-8859-8");
                        break;
                    case eEncoding.ISO_8859_9:
                        Header.Add("ISO-8859-9");
                        break;
                    case eEncoding.KOI8_R:
                        Header.Add("KOI8-R");
                        break;
                    case eEncoding.UTF_8:
                        Header.Add("UTF-8");
                        break;
                }

                // The meta tag is self-closed, as XHTML requires.
                Header.Add("\" />\r\n");
                Header.Add("<title>" + ts.Title + "</title>\r\n");
            }

            //Style-Begin
            Header.Add("<style type=\"text/css\">\r\n<!--\r\n");

            for (int i = 0; i < tf.arStyleList.Count; i++)
            {
                Header.Add("span." + ts.StyleName + (ts.StartCSSNumber + i).ToString() + " \r\n\t{");
                Header.Add((String)tf.arStyleList[i]);
                Header.Add("}\r\n");
            }

            Header.Add("-->\r\n");
            Header.Add("</style>\r\n");
            //Style-End

            if (ts._HtmlParts == eHtmlParts.Html_completely)
            {
                Header.Add("</head>\r\n<body>\r\n");
            }

            return Header;
        }

        /// <summary>
        /// Main conversion; it fills the Html field and returns its buffer. Image settings are
        /// derived in ims, copied into tf, and both go to the two passes.
        /// </summary>
        public byte[] Rtf2HtmlConvert(byte[] rtfByte, eTagStylet tags, eTextStyle ts, eImageStyle ims, eEncoding ee, eOutputFormat eo, ArrayList arImg,
                                TableStyleClass tbls, ref int _Progress, ref mhtImageCollection  f_objImgCol)
        {
            TextFormat tf             = new TextFormat();
            PageProperties pp         = new PageProperties();

            try
            {
                tf._s = true;
            }
            catch {}

            // With images supplied, references become content IDs: the folder is 'cid:', and the
            // base name and starting number come from the last image's Cid, split into a text
            // prefix and a trailing decimal number.
            if (arImg.Count > 0)
            {
                ims.ImageFolder = "cid:";
                ims.ImageSubFolder = "";
                ims.ImageFileName = ((WELNORIXImage)arImg[arImg.Count - 1]).Cid;

                // Digits are read right to left, with rz as the place value. For Cid img12, '2'
                // adds 2 and '1' adds 10, and i stops at 2 on 'g'; ImageNumStart becomes 12+1=13
                // and ImageFileName becomes img, and the -1 below brings the number back to 12. An
                // all-digit Cid such as 42 leaves an empty base name. A one-character Cid skips
                // the parse.
                int i = ims.ImageFileName.Length - 1;

                if (i > 0)
                {
                    ims.ImageNumStart = 0;

                    int rz = 1;
                    while ( ims.ImageFileName[i] >= '0' && ims.ImageFileName[i] <= '9')
                    {
                        ims.ImageNumStart = ims.ImageNumStart + rz * ((byte)ims.ImageFileName[i] - '0');
                        i--;
                        rz = rz * 10;
                        // Stops once every character has been a digit, before indexing below zero.
                        if (i < 0)
                            break;
                    }

                    ims.ImageNumStart = ims.ImageNumStart + 1;
                }
                ims.ImageSubFolder = "";
                ims.ImageFileName = ims.ImageFileName.Substring(0, i + 1);
            }

            {
                // Runs on every call, with or without images: after the +1 above, the net start is
                // the Cid's own number; otherwise it is the caller's ImageNumStart minus one.
                ims.ImageNumStart -= 1;
            }

            tf.imgSubFolder = ims.ImageSubFolder;
            tf.imgFolder = ims.ImageFolder;
            tf.imgFileName = ims.ImageFileName;

            tf.imgNumName = ims.ImageNumStart;

            // Trailing spaces, then trailing backslashes, are cut so that exactly one backslash is
            // added back below; for example 'C:\out\ ' becomes 'C:\out' and then 'C:\out\'.
            tf.imgSubFolder = tf.imgSubFolder.TrimEnd(' ');
            tf.imgSubFolder = tf.imgSubFolder.TrimEnd('\\');
            tf.imgFolder = tf.imgFolder.TrimEnd(' ');
            tf.imgFolder = tf.imgFolder.TrimEnd('\\');

            // An empty DestFile defaults to the trimmed folder, a backslash and the base name,
            // built before the backslash is appended to the folder.
            if (ims.DestFile == "")
            {
                ims.DestFile = tf.imgFolder + "\\" + tf.imgFileName;
            }

            // Compares ims.ImageFolder, which is exactly 'cid:' when images were given; content-ID
            // references get no trailing backslash.
            if (ims.ImageFolder != "cid:")
            {
                tf.imgSubFolder = tf.imgSubFolder + "\\";
                tf.imgFolder = tf.imgFolder + "\\";
            }
            
            // Any other format leaves tf.imgFileType as TextFormat set it.
            switch (ims.ImagesFormat)
            {
                case eImageFormat.png:
                    tf.imgFileType = ".png";
                    break;
                case eImageFormat.jpg:
                    tf.imgFileType = ".jpg";
                    break;
                case eImageFormat.gif:
                    tf.imgFileType = ".gif";
                    break;
            }
            
            Pages pages               = new Pages();
            Parser pars               = new Parser();
            Table oTable              = new Table();
            
            // Passed by ref together with rtfByte, so FirstView can replace the buffer and its
            // length before ParseLineCorrect reads them.
            int ReadedByte            = rtfByte.Length;

            Html = new ByteClass();
            // Negative font sizes are clamped to zero before the passes read ts.
            if (ts.FontSize < 0) ts.FontSize = 0;

            // Receives the body markup from ParseLineCorrect; it is appended after the head and
            // the header stream.
            ByteClass to = new ByteClass();

            // FirstView must run before ParseLineCorrect: both share tf, pp and the image
            // collection, and the parser works on the bytes FirstView leaves.
            pages.FirstView(ref rtfByte, ref ReadedByte, tf, pp, eo, ims, arImg, tags, ts, tbls, ref _Progress, ref f_objImgCol);
            pars.ParseLineCorrect(rtfByte, ReadedByte, pp, tf, to, tags, ts, ims, eo, arImg, oTable ,tbls, ref _Progress, ref f_objImgCol);

            // The head is built after both passes so that it includes the styles they left in
            // tf.arStyleList; Text output gets no head.
            if (eo == eOutputFormat.XHTML_10)
            {
                Html.Add(CreateHeaderXhtml(ee, tf, ts));
            }
            else if (eo == eOutputFormat.HTML_401)
            {
                Html.Add(CreateHeader(ee, tf, ts));
            }
            else if (eo == eOutputFormat.HTML_32)
            {
                Html.Add(CreateHeader32(ee, ts));
            }

            if (eo != eOutputFormat.Text)
            {
                // Expects the passes to leave at least one entry in tf.HeaderFooter; only entry 0
                // is written, its header before the body and its footer after it.
                Html.Add(((HeaderFooterStruct)tf.HeaderFooter[0]).streamHeader);
            }

            Html.Add(to);

            if (eo != eOutputFormat.Text)
            {
                Html.Add(((HeaderFooterStruct)tf.HeaderFooter[0]).streamFooter);
            }

            if (eo != eOutputFormat.Text)
            {
                Html.Add(CreateEnd(ts));
            }

            // Returns the buffer itself; the string overload pairs it with Html.len to know how
            // many bytes are content.
            return Html.b;
        }
    }
}
