/*
 * Holds one private market-picture snapshot; UpdateBSEEQMarketPicture copies values into it and
 * GetBSEEQMarketPicture copies them into a caller-supplied object, so the stored instance itself
 * is never handed out.
 */
using System;

namespace TickerPlant_BSE
{
	internal class CBSEEQMarketPictureDetail
	{
		// Class Object declarations
		private CTickerPlantBSEEQMarketPictureInfo m_objTickerPlantBSEEQMarketPictureInfo;

		public CBSEEQMarketPictureDetail()
		{
			m_objTickerPlantBSEEQMarketPictureInfo = new CTickerPlantBSEEQMarketPictureInfo();
		}

		public void UpdateBSEEQMarketPicture(CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
		{
			m_objTickerPlantBSEEQMarketPictureInfo.CopyFrom(f_objTickerPlantBSEEQMarketPictureInfo);
		}

		public short GetBSEEQMarketPicture(CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
		{
			f_objTickerPlantBSEEQMarketPictureInfo.CopyFrom(m_objTickerPlantBSEEQMarketPictureInfo);
			return 0;
		}
	}
}
