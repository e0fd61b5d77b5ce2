using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;


namespace ZALVORIX {
	/// <summary>
	/// Encoding type of output file
	/// </summary>
	public enum eEncoding {
		/// <summary>
		/// Codepage 1250 windows-1250, East European
		/// </summary>
		Windows_1250 = 0,
		/// <summary>
		/// Codepage 1251 windows-1251, Cyrillic
		/// </summary>
		Windows_1251 = 1,
		/// <summary>
		/// Codepage 1252 windows-1252, Latin 1
		/// </summary>
		Windows_1252 = 2,
		/// <summary>
		/// Codepage 1253 windows-1253, Greek
		/// </summary>
		Windows_1253 = 3,
		/// <summary>
		/// Codepage 1254 windows-1254, Turkish
		/// </summary>
		Windows_1254 = 4,
		/// <summary>
		/// Codepage 1255 windows-1255, Hebrew
		/// </summary>
		Windows_1255 = 5,
		/// <summary>
		/// Codepage 1256 windows-1256, Arabic
		/// </summary>
		Windows_1256 = 6,
		/// <summary>
		/// Codepage 1257 windows-1257, Baltic
		/// </summary>
		Windows_1257 = 7,
		/// <summary>
		/// Codepage 1258 windows-1258, Vietnamese
		/// </summary>
		Windows_1258 = 8,
		/// <summary>
		/// Codepage ISO-8859-1, Latin 1
		/// </summary>
		ISO_8859_1 = 9,
		/// <summary>
		/// Codepage ISO-8859-2, Latin 2
		/// </summary>
		ISO_8859_2 = 10,
		/// <summary>
		/// Codepage ISO-8859-3, Latin 3
		/// </summary>
		ISO_8859_3 = 11,
		/// <summary>
		/// Codepage ISO-8859-4, Baltic
		/// </summary>
		ISO_8859_4 = 12,
		/// <summary>
		/// Codepage ISO-8859-5, Cyrillic
		/// </summary>
		ISO_8859_5 = 13,
		/// <summary>
		/// Codepage ISO-8859-6, Arabic
		/// </summary>
		ISO_8859_6 = 14,
		/// <summary>
		/// Codepage ISO-8859-7, Greek
		/// </summary>
		ISO_8859_7 = 15,
		/// <summary>
		/// Codepage ISO-8859-8, Hebrew
		/// </summary>
		ISO_8859_8 = 16,
		/// <summary>
		/// Codepage ISO_8859-9, Turkish
		/// </summary>
		ISO_8859_9 = 17,
		/// <summary>
		/// Codepage KOI8-R, Russian
		/// </summary>
		KOI8_R = 18,
		/// <summary>
		/// Codepage UTF-8, Unicode
		/// </summary>
		UTF_8 = 19
	}
	/// <summary>
	/// Font conversion mode
	/// </summary>
	public enum eFont {
		/// <summary>
		/// Enable font conversion
		/// </summary>
		Enable = 0,
		/// <summary>
		/// Disable font conversion
		/// </summary>
		Disable = 1
	}
	public enum eHtmlParts {
		/// <summary>
		///
		///A complete html document including the head part 
		/// </summary>
		Html_completely = 0,
		/// <summary>
		///
		///Content of the document body only 
		/// </summary>
		Html_body = 1
	}
	public enum eTags
	{
		p = 0,
		div = 1
	}
	/// <summary>
	/// Type of images. Convert to PNG, JPEG and GIF;
	/// You have to convert during the convert process (ConvertFile, ConvertDir, ConvertString), 
	/// because there is no access to image source.
	/// </summary>
	public enum eImageFormat {
		/// <summary>
		/// Convert image to PNG
		/// </summary>
		png = 0,
		/// <summary>
		/// Convert image to JPEG
		/// </summary>
		jpg = 1,
		/// <summary>
		/// Convert image to GIF
		/// </summary>
		gif = 2
	}
	/// <summary>
	/// Output type of a file
	/// </summary>
	public enum eOutputFormat {
		/// <summary>
		/// HTML 3.2
		/// </summary>
		HTML_32 = 0,
		/// <summary>
		/// HTML 4.01 Strict
		/// </summary>
		HTML_401 = 1,
		/// <summary>
		/// XHTML 1.0 Strict
		/// </summary>
		XHTML_10 = 2,
		/// <summary>
		/// Plain text format
		/// </summary>
		Text = 3
	}
	/// <summary>
	/// Type of table border created from RTF
	/// </summary>
	public enum eTableBorderType {
		/// <summary>
		///
		///Hide all table borders in html output 
		/// </summary>
		Hidden = 0,
		/// <summary>
		///
		///Display all cell borders 
		/// </summary>
		Visible = 1,
		/// <summary>
		///
		///Exact convert the table borders from RTF 
		/// </summary>
		SameAsInRtf = 2
	}
	/// <summary>
	/// Type of table cell width
	/// </summary>
	public enum eTableWidthType {
		/// <summary>
		///
		///Table cell widths are in pixels 
		/// </summary>
		Pixels = 0,
		/// <summary>
		///
		///Table cell widths in percents 
		/// </summary>
		Percents = 1
	}

	/// <summary>
	/// Converts rtf documents to html.
	/// </summary>
	public class Converter {
		private eOutputFormat _OutputFormat = eOutputFormat.HTML_32;
		private eTagStylet _TagStyle = new eTagStylet();
		private eTextStyle _TextStyle = new eTextStyle();
		private eEncoding _Encoding;
		private eImageStyle _ImageStyle;
		private string _DestFile;
		private string _Serial;
		private int _Progress;

		private TableStyleClass _TableStyle;
		public static string FilePath;
		public static string DestPath;

		public Converter() {
			// This overrides the field initializer, so XHTML 1.0 is the real default output
			// format, not HTML 3.2.
			this._OutputFormat = eOutputFormat.XHTML_10;
			this._Encoding = eEncoding.Windows_1250;
			this._ImageStyle = new eImageStyle();
			this._TableStyle = new TableStyleClass();
			this._Serial = "000000000000000";
			this._DestFile = "";
			this.TableStyle.BorderType = eTableBorderType.Visible;
		}

		public string DestFile {
			set {
				// Setting DestFile also pushes the path into ImageStyle; assigning a new
				// ImageStyle afterwards drops that path until DestFile is set again.
				this.ImageStyle.DestFile = value;
				this._DestFile = value;
			}
			get {
				return this._DestFile;
			}
		}

		public eEncoding Encoding {
			set {
				this._Encoding = value;
			}
			get {
				return this._Encoding;
			}
		}

		public eHtmlParts HtmlParts {
			get {
				return this.TextStyle._HtmlParts;
			}
			set {
				this.TextStyle._HtmlParts = value;
			}
		}

		public eImageStyle ImageStyle {
			set {
				this._ImageStyle = value;
			}
			get {
				return this._ImageStyle;
			}
		}

		public eOutputFormat OutputFormat {
			set {
				this._OutputFormat = value;
			}
			get {
				return this._OutputFormat;
			}
		}

		private int ProgressConvert {
			get {
				return this._Progress;
			}
		}

		public string Serial {
			set {
				this._Serial = value;
				// Serial is mirrored into TextStyle here; replacing TextStyle afterwards keeps the
				// old TextStyle's serial out of the new one.
				this.TextStyle.Serial = value;
			}
			get {
				return this._Serial;
			}
		}

		public TableStyleClass TableStyle {
			set {
				this._TableStyle = value;
			}
			get {
				return this._TableStyle;
			}
		}

		public eTagStylet TagStyle {
			set {
				this._TagStyle = value;
			}
			get {
				return this._TagStyle;
			}
		}

		public eTextStyle TextStyle {
			set {
				this._TextStyle = value;
			}
			get {
				return this._TextStyle;
			}
		}

		/// <summary>
		/// Read file and after that convert string has done
		/// </summary>
		/// <param name="inputFileName">Description for inputFileName</param>
		/// <param name="outputFileName">Description for outputFileName</param>
		/// <param name="f_objImgCol">Collection of images</param>
		/// <returns>int</returns>
		public int ConvertFile(string inputFileName, string outputFileName, ref ZALVORIX.mht.mhtImageCollection f_objImgCol) {
			string _str;

			try {
				// Read file in string
				FileInfo _fileInfo = new FileInfo(inputFileName);
				// The reader is closed only on success; an exception from ReadToEnd leaves the
				// stream open and returns 1.
				StreamReader _reader = _fileInfo.OpenText();
				_str = _reader.ReadToEnd();
				_reader.Close();
			} catch {
				// Return codes: 1 means the input could not be read, 3 means conversion or writing
				// threw; otherwise the WriteToFile code is passed through.
				return 1;
			}

			try {
				// DestFile must be set before ConvertString runs so that ImageStyle already knows
				// the output path while images are produced.
				this.DestFile = outputFileName;
				// ConvertString returns "" on any internal failure, so a failed conversion
				// surfaces here as code 3 from WriteToFile's empty-string check, not as an
				// exception.
				return WriteToFile(outputFileName, ConvertString(_str, ref f_objImgCol));
			} catch {
				return 3;
			}
		}

		/// <summary>
		/// Read a rtf file into a string
		/// </summary>
		/// <param name="inputFileName">Description for inputFileName</param>
		/// <param name="f_objImgCol">Collection of images</param>
		/// <returns>string</returns>
		public string ConvertFileToString(string inputFileName, ref ZALVORIX.mht.mhtImageCollection f_objImgCol) {
			string _str;

			try {
				// Read file in string
				FileInfo _fileInfo = new FileInfo(inputFileName);
				StreamReader _reader = _fileInfo.OpenText();
				_str = _reader.ReadToEnd();
				_reader.Close();
			} catch {
				// Both read and conversion failures return "", so callers cannot tell them apart.
				return "";
			}

			try {
				return ConvertString(_str, ref f_objImgCol);
			} catch {
				return "";
			}
		}

		/// <summary>
		/// Convert string and image data in to html string and Image class list
		/// </summary>
		/// <param name="inputString">Description for inputString</param>
		/// <param name="f_objImgCol">Collection of images</param>
		public string ConvertString(string inputString, ref ZALVORIX.mht.mhtImageCollection f_objImgCol) {
			System.Collections.ArrayList _arImages = new System.Collections.ArrayList();
			string _str = this.ConvertString(inputString, _arImages, ref f_objImgCol);

			for (int ix = 0; ix < _arImages.Count; ix++) {
				// Each image is saved under its Cid used as a file path, relative to the current
				// directory unless Cid holds a full path. A format other than png, jpg or gif
				// saves nothing.
				string _cid = ((WELNORIXImage)_arImages[ix]).Cid;

				switch (this.ImageStyle.ImagesFormat) {
					case eImageFormat.png:
						((WELNORIXImage)_arImages[ix]).Img.Save(_cid, ImageFormat.Png);
						break;

					case eImageFormat.jpg:
						((WELNORIXImage)_arImages[ix]).Img.Save(_cid, ImageFormat.Jpeg);
						break;

					case eImageFormat.gif:
						((WELNORIXImage)_arImages[ix]).Img.Save(_cid, ImageFormat.Gif);
						break;
				}
			}

			return _str;
		}

		public string ConvertString(string inputString, System.Collections.ArrayList arImages, ref ZALVORIX.mht.mhtImageCollection f_objImgCol) {
			try {
				Rtf2Html _rtf2Html = new Rtf2Html();
				return _rtf2Html.Rtf2HtmlConvert(inputString, this.TagStyle, this.TextStyle,
					this.ImageStyle, this.Encoding, this.OutputFormat, arImages, this.TableStyle, ref _Progress, ref f_objImgCol);
			} catch {
				// Every exception is swallowed and turned into an empty string.
				return "";
			}
		}

		/// <summary>
		/// Convert only string and image data in to html string and Image class list
		/// </summary>
		/// <param name="inputString">Description for inputString</param>
		/// <param name="arImages">html string and List of Images(type is WELNORIXImage)</param>
		public string ConvertString(string inputString, System.Collections.ArrayList arImages, int FormatSpaces, ref ZALVORIX.mht.mhtImageCollection f_objImgCol) {
			try {
				Rtf2Html _rtf2Html = new Rtf2Html();
				string _returnValue = _rtf2Html.Rtf2HtmlConvert(inputString, this.TagStyle, this.TextStyle,
					this.ImageStyle, this.Encoding, this.OutputFormat, arImages, this.TableStyle, ref _Progress, ref f_objImgCol);
				// Angle brackets that the text held already escaped come out escaped twice; they are
				// turned back into the single-escaped form, so they show as text. For example
				// "&amp;lt;b&amp;gt;" becomes "&lt;b&gt;".
				_returnValue = _returnValue.Replace("&amp;lt;", "&lt;");
				_returnValue = _returnValue.Replace("&amp;gt;", "&gt;");
				return _returnValue;
			} catch {
				return "";
			}
		}

		/// <summary>
		/// Convert string and write directly to the file
		/// </summary>
		/// <param name="inputString">Convert string in html and save to a file</param>
		/// <param name="outputFileName">Description for outputFileName</param>
		/// <returns>int</returns>
		public int ConvertStringToFile(string inputString, string outputFileName, ref ZALVORIX.mht.mhtImageCollection f_objImgCol) {
			try {
				this.DestFile = outputFileName;
				string str = this.ConvertString(inputString, ref f_objImgCol);
				return WriteToFile(outputFileName, str);
			} catch {
				return 3;
			}
		}

		private byte[] StringToByte(string inputString) {
			int len = inputString.Length;
			byte[] B = new byte[len];

			for (int ix = 0; ix < len; ix++) {
				// Keeps only the low byte of each UTF-16 code unit, so a character above 255 is
				// truncated. For example 'Ā' (0x0100) is written as 0x00. The Encoding property is
				// not applied here.
				B[ix] = (byte)inputString[ix];
			}

			return B;
		}

		private int WriteToFile(string fileName, byte[] Value) {
			try {
				if (Value == null) {
					return 1;
				}

				// Arrays shorter than two bytes are refused with code 3, as is an empty string in
				// the string overload.
				if (Value.Length < 2) {
					return 3;
				}

				// The old file is deleted first because OpenWrite does not truncate; writing a
				// shorter result over an existing file would otherwise leave stale trailing bytes.
				// File.Delete raises no error when the file does not exist.
				File.Delete(fileName);
				using (FileStream fs = File.OpenWrite(fileName)) {
					fs.Write(Value, 0, Value.Length);
				}
			} catch {
				// Any IO error maps to code 2.
				return 2;
			}

			return 0;
		}

		private int WriteToFile(string fileName, string str) {
			try {
				if (str == null) {
					return 1;
				}

				if (str == "") {
					return 3;
				}

				byte[] B = this.StringToByte(str);
				File.Delete(fileName);
				using (FileStream fs = File.OpenWrite(fileName)) {
					fs.Write(B, 0, B.Length);
				}
			} catch {
				return 2;
			}

			return 0;
		}
	}
}
