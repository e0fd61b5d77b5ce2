using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using ZALVORIX;
using ZALVORIX.mht;
using Xunit;

namespace Tests.RtfToHtml
{
    /// <summary>
    /// RTF news stories converted as the news windows do: Converter.ConvertString into HTML and
    /// its images, then mht builds the page from them.
    /// </summary>
    public class ZALVORIXTests
    {
        /// <summary>A 3 x 2 red PNG as the hex that RTF \pict data holds.</summary>
        private static string PngHex()
        {
            using (Bitmap objBitmap = new Bitmap(3, 2))
            using (MemoryStream objStream = new MemoryStream())
            {
                for (int x = 0; x < 3; x++) for (int y = 0; y < 2; y++) objBitmap.SetPixel(x, y, Color.Red);
                objBitmap.Save(objStream, ImageFormat.Png);
                return BitConverter.ToString(objStream.ToArray()).Replace("-", "").ToLower();
            }
        }

        private static string Story()
        {
            return @"{\rtf1\ansi\deff0{\fonttbl{\f0\fswiss Arial;}{\f1\fmodern Courier New;}}" +
                @"{\colortbl;\red255\green0\blue0;}" +
                @"{\info{\title Hidden title}}" +
                @"\pard\plain\f0\fs20 Sensex {\b rose 2%} & closed \cf1 higher\cf0 .\par" +
                @"\trowd\cellx1440\cellx2880\pard\intbl Symbol\cell Close\cell\row" +
                @"\trowd\cellx1440\cellx2880\pard\intbl INFY\cell 1520\cell\row" +
                @"\pard {\*\shppict{\pict\pngblip\picw3\pich2\picwgoal900\pichgoal600 " + PngHex() + @"}}{\nonshppict{\pict\wmetafile8 0102}}\par}";
        }

        [Fact]
        public void RtfStoryBecomesHtmlWithBoldTextTableAndPicture()
        {
            Converter objConverter = new Converter();
            mhtImageCollection objImages = new mhtImageCollection();
            ArrayList arImages = new ArrayList();

            string strHtml = objConverter.ConvertString(Story(), arImages, 0, ref objImages);

            // XHTML page, text escaped, the info group left out
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"Windows-1250\"?>", strHtml);
            Assert.Contains("<body>", strHtml);
            Assert.Contains("Sensex ", strHtml);
            Assert.Contains("&amp; closed ", strHtml);
            Assert.DoesNotContain("Hidden title", strHtml);
            Assert.DoesNotContain("Arial;", strHtml.Substring(strHtml.IndexOf("<body>")));
            // the bold run has its own class whose rule sets the weight; the red run the colour
            Assert.Contains("span.st2 \r\n\t{font-family: Arial; font-size: 10pt; color: #000000; font-weight: bold; }", strHtml);
            Assert.Contains("<span class=\"st2\">rose 2%</span>", strHtml);
            Assert.Contains("color: #ff0000;", strHtml);
            // a 2 x 2 table, cells 1440 twips = 96 px wide
            Assert.Contains("<table border=\"1\"", strHtml);
            Assert.Contains("<td width=\"96\"><span class=\"st1\">INFY</span></td><td width=\"96\"><span class=\"st1\">1520</span></td></tr>", strHtml);
            Assert.Equal(2, strHtml.Split(new[] { "<tr>" }, StringSplitOptions.None).Length - 1);
            // the PNG, not the metafile copy, as JPEG image 1 sized 900 x 600 twips = 60 x 40 px
            Assert.Contains("<img src=\"c:\\images\\image1.jpg\" width=\"60\" height=\"40\" alt=\"\" />", strHtml);
            Assert.Single(objImages);
            mhtImage objImage = (mhtImage)objImages[0];
            Assert.Equal("c:\\images\\image1.jpg", objImage.ContentLocation);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { objImage.Image[0], objImage.Image[1] });
            Assert.Single(arImages);
        }

        [Fact]
        public void ParagraphStyleFromTheStylesheetFormatsItsText()
        {
            // Word's stylesheet: a heading style, and a character style in a \* group
            mhtImageCollection objImages = new mhtImageCollection();
            string strHtml = new Converter().ConvertString(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}{\colortbl;\red255\green0\blue0;}" +
                @"{\stylesheet{\s0 Normal;}{\s1\b\cf1 heading 1;}{\*\cs10 Default Paragraph Font;}}" +
                @"\pard\s1 Results\par\pard\plain\s0 Sensex closed higher.\par}", new ArrayList(), 0, ref objImages);

            Assert.Contains("span.st1 \r\n\t{font-family: Arial; font-size: 12pt; color: #ff0000; font-weight: bold; }", strHtml);
            Assert.Contains("<span class=\"st1\">Results</span>", strHtml);
            Assert.Contains("<span class=\"st2\">Sensex closed higher.</span>", strHtml);
        }

        [Fact]
        public void AngleBracketsAndBracesInTheStoryStayText()
        {
            // instrument codes in angle brackets, one written as entities; a footer in italics whose text holds braces
            mhtImageCollection objImages = new mhtImageCollection();
            string strHtml = new Converter().ConvertString(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}" +
                @"\pard Reliance Industries <RELI.NS> rose; Infosys &lt;INFY.NS&gt; fell.\par" +
                @"\pard{\i FOOTER Source: exchange \{NSE\}}\par\pard{\b Markets close at 15:30.}\par}", new ArrayList(), 0, ref objImages);

            Assert.Contains("Reliance Industries &lt;RELI.NS&gt; rose; Infosys &lt;INFY.NS&gt; fell.", strHtml);
            // only the footer's own rule is replaced; the bold rule, the head's end and the text after it stay
            Assert.Contains("span.st2{ font-family: Courier New; font-size: 9pt; color: #000000; }", strHtml);
            Assert.Contains("font-weight: bold; }", strHtml);
            Assert.Contains("<body>", strHtml);
            Assert.Contains("<br> Source: exchange {NSE}</span>", strHtml);
        }

        [Fact]
        public void MhtPageHoldsTheHtmlAndEachImageUnderItsLocation()
        {
            mhtImageCollection objImages = new mhtImageCollection();
            string strHtml = new Converter().ConvertString(Story(), new ArrayList(), 0, ref objImages);
            mht objMht = new mht();

            string strPage = objMht.sendMHTFile(objMht.convertWebControlToMHTString(strHtml, objImages), "ZalvorixTest.mht");

            Assert.Equal(strPage, File.ReadAllText("ZalvorixTest.mht", Encoding.GetEncoding("ISO-8859-1")));
            string strBoundary = strPage.Substring(strPage.IndexOf("boundary=\"") + 10);
            strBoundary = strBoundary.Substring(0, strBoundary.IndexOf('"'));
            string[] arParts = strPage.Split(new[] { "--" + strBoundary }, StringSplitOptions.None);
            // headers, the html part, the image part, and the closing "--"
            Assert.Equal(4, arParts.Length);
            Assert.Contains("Content-Type: multipart/related;", arParts[0]);
            Assert.Contains("Content-Type: text/html", arParts[1]);
            Assert.Contains(strHtml, arParts[1]);
            Assert.Contains("Content-Transfer-Encoding: base64\r\nContent-Location: c:\\images\\image1.jpg\r\n\r\n", arParts[2]);
            string strBase64 = arParts[2].Substring(arParts[2].IndexOf("\r\n\r\n") + 4).Replace("\r\n", "");
            Assert.Equal(((mhtImage)objImages[0]).Image, Convert.FromBase64String(strBase64));
            Assert.Equal("--\r\n", arParts[3]);
        }

        [Fact]
        public void PlainTextOutputAndUnreadableInput()
        {
            Converter objConverter = new Converter();
            objConverter.OutputFormat = eOutputFormat.Text;
            mhtImageCollection objImages = new mhtImageCollection();
            // Unicode characters, a tab, table cells and a hidden run
            string strText = objConverter.ConvertString(@"{\rtf1\ansi\uc1 Caf\u233?\tab x{\v secret}\par\trowd\cellx100\cellx200\intbl a\cell b\cell\row}",
                new ArrayList(), 0, ref objImages);
            Assert.Equal("Caf\u00e9\tx\r\na\tb\t\r\n", strText);
            // a file that does not exist cannot be read: code 1
            Assert.Equal(1, objConverter.ConvertFile("NoSuchStory.rtf", "NoSuchStory.htm", ref objImages));
        }
    }
}
