/*
 * Holds a link address with begin and end x/y positions and a posClose value.
 */
namespace ZALVORIX
{
	public class UrlStruct
	{
		public ByteClass UrlAddres;
		public float bposx;
		public float bposy;
		public float eposx;
		public float eposy;
		public int posClose;

		public UrlStruct()
		{
			UrlAddres = new ByteClass();
			bposx = 0;
			eposx = 0;
			bposy = 0;
			eposy = 0;
			posClose = 0;
		}

		/// <summary>
		/// UrlAddres is a new ByteClass filled from Url, not the caller's object; the arguments
		/// come as begin x, end x, begin y, end y.
		/// </summary>
		public UrlStruct(ByteClass Url, float bx, float ex, float by, float ey, int posCl)
		{
			UrlAddres = new ByteClass();
			UrlAddres.Add(Url);
			bposx = bx;
			eposx = ex;
			bposy = by;
			eposy = ey;
			posClose = posCl;
		}
	}
}
