/*
 * Keeps one market picture record per instance in a private detail object.
 * UpdateBSECOMMarketPicture fills that object from the caller's one with CopyFrom, and
 * GetBSECOMMarketPicture fills the caller's object from it.
 */
using System.Data.SqlClient;
using TickerPlant_Common;

namespace TickerPlant_BSECOM
{
    public class CBSECOMMarketPicture
    {
        CTickerPlantBSECOMMarketPictureDetail m_objTickerPlantBSECOMMarketPictureInfo;

        public CBSECOMMarketPicture()
        {
            m_objTickerPlantBSECOMMarketPictureInfo = new CTickerPlantBSECOMMarketPictureDetail();
        }

        public void UpdateBSECOMMarketPicture(CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureInfo)
        {
            //Copy the existing detail in its info structure
            m_objTickerPlantBSECOMMarketPictureInfo.CopyFrom(f_objTickerPlantBSECOMMarketPictureInfo);
        }


        public short GetBSECOMMarketPicture(CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureInfo)
        {
            f_objTickerPlantBSECOMMarketPictureInfo.CopyFrom(m_objTickerPlantBSECOMMarketPictureInfo);
            // The stored object exists from construction, so a read before any update still
            // succeeds and yields whatever the fresh detail object holds.
            return C_ErrorCodes.C_OLT_RETCODE_SUCCESS ;
        }
    };
}
