namespace ZALVORIX
{
	/// <summary>
	/// Table cell description.
	/// </summary>
	public class Cell
	{
		public int absorb; //vertical position of content frame relative to its
		//neighbouring cells, 0 = no info, 1 = centered, 2 = below

		public int bkcolor; //background colour index, -1 = no info, -2 = transparent
		public int brdr; //borderpresence mask; 0x0f = all (top,bot.left,right) borders, 0 = none at all
		public int btext; //position of text beginning in rich text format source text (with rtftof)
		public bool clmgf; //first cell of merged (horizontally) cells
		public bool clmrg; //content of merged (horizontally) cells
		public bool clvmgf; //first cell of vertically merged cells
		public bool clvmrg; //second..last cells of merged (vertically) cells
		public int[] color; //4 border color indecees, -1 = no info
		public int etext; //position of text end in rich text format source text (with rtftof)
		public int height; //resulting image height or 0
		public double shdng; //cell pixel-raster backgroundcolor saturation, -1.0 = no info
		public int width; // width of border cell frame; negative values used for layout percents
		public int[] widths; //4 border widths
		/// <summary>
		/// Create Cell with default values
		/// </summary>
		public Cell()
		{
			// Both arrays must exist before Clear runs, because Clear writes all four slots of
			// each; index order follows the brdr comment: top, bottom, left, right.
			color = new int[4];
			widths = new int[4];
			this.Clear();
		}

		/// <summary>
		/// Copy content to referenced cell from this object  
		/// </summary>
		/// <param name="cl">Description for cl</param>
		public void CellCopyTo(Cell cl)
		{
			cl.width = this.width;
			cl.height = this.height;
			cl.clmgf = this.clmgf;
			cl.clmrg = this.clmrg;
			cl.clvmgf = this.clvmgf;
			cl.clvmrg = this.clvmrg;
			cl.btext = this.btext;
			cl.etext = this.etext;
			cl.absorb = this.absorb;
			cl.brdr = this.brdr;

			cl.bkcolor = this.bkcolor;
			cl.shdng = this.shdng;

			// Copies element by element into the target's own arrays, so the target never shares
			// color or widths with this cell; the target must come from the constructor so its
			// arrays hold 4 slots.
			for (int ix = 0; ix < 4; ix++)
			{
				cl.color[ix] = this.color[ix];
			}

			for (int ix = 0; ix < 4; ix++)
			{
				cl.widths[ix] = this.widths[ix];
			}
		}

		/// <summary>
		/// Clear cell values to default value
		/// </summary>
		public void Clear()
		{
			width = 0;
			height = 0;

			clmgf = false;
			clmrg = false;
			clvmgf = false;
			clvmrg = false;

			btext = 0;
			etext = 0;
			absorb = 0;

			// Clear sets brdr to -1, which is neither the 0x0f "all" mask nor 0 "none", so a
			// cleared cell reads as having no border information.
			brdr = -1;
			bkcolor = -1;
			shdng = -1.0;

			for (int ix = 0; ix < 4; ix++)
			{
				color[ix] = -1;
			}

			for (int ix = 0; ix < 4; ix++)
			{
				// Border widths reset to 0 while colours reset to -1, so a cleared cell has
				// zero-width borders of unknown colour.
				widths[ix] = 0;
			}
		}

	}
}
