/*
 * Keeps one private indices record: UpdateBSEIndicesInfo pulls a caller's values into it with
 * CopyFrom, and GetBSEEQIndicesInfo copies them back into a caller-supplied object, returning 0
 * every time.
 */
namespace TickerPlant_BSE
{
    class CBSEEQIndicesDetail
    {
        private CTerminalBSEEQIndicesInfo m_objTerminalBSEEQIndicesInfo;

        public CBSEEQIndicesDetail()
        {
            m_objTerminalBSEEQIndicesInfo = new CTerminalBSEEQIndicesInfo();

        }

        public void UpdateBSEIndicesInfo(CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
        {
            m_objTerminalBSEEQIndicesInfo.CopyFrom(f_objTerminalBSEEQIndicesInfo);
        }

        public short GetBSEEQIndicesInfo(CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
        {
            f_objTerminalBSEEQIndicesInfo.CopyFrom(m_objTerminalBSEEQIndicesInfo);
            return 0;
        }
    }
}
