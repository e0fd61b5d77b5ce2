/*
 * Holds one stored index record: UpdateBSEEQIndex copies an incoming record into the held
 * instance, and GetBSEEQIndex copies it back out into the caller's object and always returns 0.
 */
namespace TickerPlant_BSE
{
    class CBSEEQIndexDetail
    {
        CTickerPlantBSEEQIndex m_objInfoFeedBSEEQIndex;
        public CBSEEQIndexDetail()
        {
            m_objInfoFeedBSEEQIndex = new CTickerPlantBSEEQIndex();
        }
        public void UpdateBSEEQIndex(CTickerPlantBSEEQIndex f_objInfoFeedBSEEQIndex)
        {
            m_objInfoFeedBSEEQIndex.CopyFrom(f_objInfoFeedBSEEQIndex);

        }
        public short GetBSEEQIndex(CTickerPlantBSEEQIndex f_objInfoFeedBSEEQIndex)
        {
            f_objInfoFeedBSEEQIndex.CopyFrom(m_objInfoFeedBSEEQIndex);
            return 0;

        }
    }



}
