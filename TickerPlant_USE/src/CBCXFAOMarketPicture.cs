/*
 * Holds one market-picture record for a single contract. UpdateBCXFAOMarketPicture writes an
 * incoming record into the instance created in the constructor, and GetBCXFAOMarketPicture copies
 * it back into a caller's object, returning 0.
 */
using System;
using TickerPlant_Common;
namespace TickerPlant_USE
{
    class CBCXFAOMarketPicture
    {
        private CTickerPlantBCXFAOMarketPictureInfo m_objTickerPlantBCXFAOMarketPictureInfo;
        public CBCXFAOMarketPicture()
        {
            m_objTickerPlantBCXFAOMarketPictureInfo = new CTickerPlantBCXFAOMarketPictureInfo();
        }
        public void UpdateBCXFAOMarketPicture(CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            m_objTickerPlantBCXFAOMarketPictureInfo.CopyFrom(f_objTickerPlantBCXFAOMarketPictureInfo);
        }
        public Int16 GetBCXFAOMarketPicture(CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            f_objTickerPlantBCXFAOMarketPictureInfo.CopyFrom(m_objTickerPlantBCXFAOMarketPictureInfo);
            return 0;
        }
    }
}
