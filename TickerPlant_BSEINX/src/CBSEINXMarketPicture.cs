namespace TickerPlant_BSEINX
{
	#region ClassStart

	using System.Data.SqlClient;
	using TickerPlant_Common;

	/// <summary>
	/// Holds one market picture snapshot. Data is copied in and out, so the caller's object is
	/// never kept, and a caller never receives the stored one.
	/// </summary>
	internal class CBSEINXMarketPicture
	{
		#region Variables

		/// <summary>
		/// Structure for BSEINX MarketPicture Info
		/// </summary>
		private CTickerPlantBSEINXMarketPictureInfo m_objTickerPlantBSEINXMarketPictureInfo;

		#endregion

		/// <summary>
		/// The snapshot is created at construction, so the update and get calls never find it null.
		/// </summary>
		public CBSEINXMarketPicture()
		{
			m_objTickerPlantBSEINXMarketPictureInfo = new CTickerPlantBSEINXMarketPictureInfo();
		}

		/// <summary>
		/// Update BSEINX Market Picture of Current BSEINX Market Picture Info 
		/// </summary>
		public void UpdateBSEINXMarketPicture(CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
		{
			// Copies into the held snapshot instead of swapping the reference, so later changes to
			// the argument do not reach the stored data.
			m_objTickerPlantBSEINXMarketPictureInfo.CopyFrom(f_objTickerPlantBSEINXMarketPictureInfo);
		}

		/// <summary>
		/// Get BSEINX Market Picture of Current BSEINX Market Picture Info 
		/// </summary>
		/// <param name="f_objTickerPlantBSEINXMarketPictureInfo"></param>
		/// <returns></returns>
		public short GetBSEINXMarketPicture(CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
		{
			// Fills the caller's object, which must therefore be non-null. This always returns 0,
			// so the caller's check for -1 never fires.
			f_objTickerPlantBSEINXMarketPictureInfo.CopyFrom(m_objTickerPlantBSEINXMarketPictureInfo);
			return 0;
		}
	}
	#endregion ClassEnd
}
