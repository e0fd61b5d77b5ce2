/*
 * Holds one image for MHT output as its raw bytes, the content location string it is filed under,
 * and its System.Drawing image format.
 */
using System.Drawing;

namespace ZALVORIX.mht
{
	public class mhtImage
	{

		/// <summary>
		/// Stores each argument as given, with no checks, so null bytes or a null location are
		/// kept.
		/// </summary>
		public mhtImage(byte[] Image, string ContentLocation,
			System.Drawing.Imaging.ImageFormat ImageFormat)
		{
			this.Image = Image;
			this.ContentLocation = ContentLocation;
			this.ImageFormat = ImageFormat;
		}

		private byte[] _Image;
		public byte[] Image
		{
			get{return  _Image;}
			set{_Image = value;}
		}

		private string _ContentLocation;
		public string ContentLocation
		{
			get{return  _ContentLocation;}
			set{_ContentLocation = value;}
		}

		private System.Drawing.Imaging.ImageFormat _ImageFormat;
		public System.Drawing.Imaging.ImageFormat ImageFormat
		{
			get{return  _ImageFormat;}
			set{_ImageFormat = value;}
		}
	}
}
