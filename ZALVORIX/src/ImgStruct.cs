namespace ZALVORIX
{
	/// <summary>
	/// Structure to hold an image found in rtf
	/// </summary>
	public class ImgStruct
	{
		public float bposx;
		
		public float bposy;
		
		public float dposx;
		
		public float dposy;
		
		public int ePosRtf;
		
		public int heigth;
		
		public ByteClass image;
		
		public int typeImage;
		
		public int width;
		/// <summary>
		/// Structure to hold the image
		/// </summary>
		public ImgStruct()
		{
			width = 0;
			heigth = 0;

			bposx = 0.0F;
			bposy = 0.0F;
			// Default scale factors are 1.0 and offsets 0.0, so an image built without arguments
			// is drawn unscaled at the origin.
			dposx = 1.0F;
			dposy = 1.0F;

			ePosRtf = 0;
			typeImage = 0;

			image = new ByteClass();
		}

		public ImgStruct(float bx, float by, float dx, float dy, 
			int w, int h, int endPosRtf, int typeImg, ByteClass img)
		{
			width = w;
			heigth = h;
			bposx = bx;
			bposy = by;
			dposx = dx;
			dposy = dy;
			ePosRtf = endPosRtf;
			typeImage = typeImg;
			// Copies the bytes of img into a new ByteClass instead of keeping the caller's object.
			image = new ByteClass();
			image.Add(img);
		}
	}
}
