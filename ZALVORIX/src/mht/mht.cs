using System;
using System.IO;
using System.Text;
using System.Drawing.Imaging;

namespace ZALVORIX.mht
{
	/// <summary>
	/// Builds an MHT (MIME multipart/related) page from converted HTML and its images: the HTML
	/// goes as the first part, unencoded, so its text stays readable in the page, and each image
	/// follows in base64 under the Content-Location that the HTML's img elements name.
	/// </summary>
	public class mht
	{
		private string m_strBoundary = "----=_NextPart_" + Guid.NewGuid().ToString("N");

		/// <summary>
		/// The parts of the page, each opened by the boundary line, and the closing boundary.
		/// </summary>
		public string convertWebControlToMHTString(string f_strHtml, mhtImageCollection f_objImages)
		{
			StringBuilder l_sbParts = new StringBuilder();
			l_sbParts.Append("--" + m_strBoundary + "\r\n");
			l_sbParts.Append("Content-Type: text/html\r\n");
			l_sbParts.Append("Content-Transfer-Encoding: 8bit\r\n\r\n");
			l_sbParts.Append(f_strHtml + "\r\n\r\n");
			if (f_objImages != null)
			{
				foreach (mhtImage l_objImage in f_objImages)
				{
					l_sbParts.Append("--" + m_strBoundary + "\r\n");
					l_sbParts.Append("Content-Type: " + MimeType(l_objImage.ImageFormat) + "\r\n");
					l_sbParts.Append("Content-Transfer-Encoding: base64\r\n");
					l_sbParts.Append("Content-Location: " + l_objImage.ContentLocation + "\r\n\r\n");
					string l_strBase64 = Convert.ToBase64String(l_objImage.Image);
					for (int i = 0; i < l_strBase64.Length; i += 76)
					{
						l_sbParts.Append(l_strBase64.Substring(i, Math.Min(76, l_strBase64.Length - i)) + "\r\n");
					}
					l_sbParts.Append("\r\n");
				}
			}
			l_sbParts.Append("--" + m_strBoundary + "--\r\n");
			return l_sbParts.ToString();
		}

		/// <summary>
		/// Puts the message headers (multipart/related, of HTML, with this page's boundary) before
		/// the parts, writes the page to the file and returns it. A file that cannot be written
		/// leaves the page to the caller all the same.
		/// </summary>
		public string sendMHTFile(string f_strParts, string f_strFileName)
		{
			string l_strPage = "MIME-Version: 1.0\r\n" +
				"Content-Type: multipart/related;\r\n\ttype=\"text/html\";\r\n\tboundary=\"" + m_strBoundary + "\"\r\n\r\n" +
				"This is a multi-part message in MIME format.\r\n\r\n" + f_strParts;
			try
			{
				File.WriteAllText(f_strFileName, l_strPage, Encoding.GetEncoding("ISO-8859-1"));
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
			return l_strPage;
		}

		private static string MimeType(ImageFormat f_objFormat)
		{
			if (f_objFormat == null) return "application/octet-stream";
			if (f_objFormat.Guid == ImageFormat.Png.Guid) return "image/png";
			if (f_objFormat.Guid == ImageFormat.Gif.Guid) return "image/gif";
			if (f_objFormat.Guid == ImageFormat.Bmp.Guid) return "image/bmp";
			return "image/jpeg";
		}
	}
}
