using System;

namespace ZALVORIX
{
	public class TableStyleClass
	{
		/// <summary>
		/// SameAsInRtf is only the field default; the Converter constructor overrides it with
		/// Visible, so converter output starts with visible borders unless the caller changes it.
		/// </summary>
		private eTableBorderType _bordertype = eTableBorderType.SameAsInRtf;
		private eTableWidthType _widthtype = eTableWidthType.Pixels;

		/// <summary>
		/// Border Type of table
		/// BorderType = eTableBorderType.SameAsInRtf; look in rtf and returns specific border type 
		/// BorderType = eTableBorderType.Visible; all borders are visible together
		/// BorderType = eTableBorderType.Hidden; all borders are hidden to html
		/// </summary>
		public eTableBorderType BorderType
		{
			get
			{
				return this._bordertype;
			}
			set
			{
				this._bordertype = value;
			}
		}

		/// <summary>
		/// Width type of one cell
		/// WidthType = eTableWidthType.Pixels; convert to pixels
		/// WidthType = eTableWidthType.Percents; convert to percent
		/// </summary>
		public eTableWidthType WidthType
		{
			get
			{
				return this._widthtype;
			}
			set
			{
				this._widthtype = value;
			}
		}

		public TableStyleClass()
		{
		}
	}
}
