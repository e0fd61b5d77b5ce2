/*
 * Holds one CMOTS news record for the UI as its own copy of a CTickerPlantCMOTSNewsMsg. The
 * constructor allocates each byte buffer at a fixed size. CopyFrom then fills those buffers by
 * copying exactly that many bytes from the message's matching arrays, and assigns the scalar
 * fields. So an instance must be constructed before CopyFrom, and CopyFrom can be called again to
 * refill it. Bytes are copied, so later changes to the message's arrays do not reach this object.
 */
using System;
using TickerPlant_Common;
using TickerPlant_CMOTSNews;

namespace TickerPlant_UI
{

    public class CCommonCMOTSNewsData
    {
        /// <summary>
        /// Allocated once in the constructor; CopyFrom refills this same object rather than
        /// replacing it.
        /// </summary>
        public CTickerPlantMsgHeader m_objLorvaDexMsgHeader;

        public int m_nRowId;

        public byte[] m_btSectionName; //Modified the size as 32 to 500

        /// <summary>
        /// Set from the source header's m_nMsgTimeStamp, not from a field in the message body.
        /// </summary>
        public int m_nCMOTSNewsTimeStamp;

        public byte[] m_btHeading;
        public byte[] m_btSubCaption;
        public byte[] m_btArticleText;
        public int m_nCapitalMarketCompanyCode;
        public int m_nMutualFundCode;
        public int m_nReserved1;
        public int m_nReserved2;
        public int m_nReserved3;
        public byte[] m_btReserved4;//Modified the size as 32 to 500
        public byte[] m_btReserved5;//Modified the size as 32 to 500
        public byte[] m_btReserved6;//Modified the size as 32 to 500

        public byte m_btUpdateFlag;
        public byte[] m_btInstrumentList;
        public int m_nLastUpdatedTime;
        public int m_nFTCode;
        public byte m_btActiveFlag;


        /// <summary>
        /// Each array size here matches the byte count CopyFrom passes for that field; a smaller
        /// array makes BlockCopy throw ArgumentException.
        /// </summary>
        public CCommonCMOTSNewsData()
        {
            m_objLorvaDexMsgHeader = new CTickerPlantMsgHeader();
            m_btSectionName = new byte[501]; //Modified the size as 32 to 500
            m_btHeading = new byte[1025];
            m_btSubCaption = new byte[1025];
            // At 90001 bytes this array is over the 85,000-byte threshold, so the runtime places
            // it on the large object heap.
            m_btArticleText = new byte[90001];
            m_btReserved4 = new byte[501]; //Modified the size as 32 to 500
            m_btReserved5 = new byte[501]; //Modified the size as 32 to 500
            m_btReserved6 = new byte[501]; //Modified the size as 32 to 500
            m_btUpdateFlag = 0;
            m_btInstrumentList = new byte[101];

            m_btActiveFlag = 0;
        }


        public void CopyFrom(CTickerPlantCMOTSNewsMsg f_objLorvaDexCMOTSNewsMsg)
        {
            m_objLorvaDexMsgHeader.CopyFrom(f_objLorvaDexCMOTSNewsMsg.m_objLorvaDexMsgHeader);

            // If a source array is null or shorter than the count, BlockCopy throws, and the
            // fields after it in this method keep their earlier values.
            Buffer.BlockCopy(f_objLorvaDexCMOTSNewsMsg.m_btHeading, 0, this.m_btHeading, 0, 1025);
            Buffer.BlockCopy(f_objLorvaDexCMOTSNewsMsg.m_btSectionName, 0, this.m_btSectionName, 0, 501);
            Buffer.BlockCopy(f_objLorvaDexCMOTSNewsMsg.m_btSubCaption, 0, this.m_btSubCaption, 0, 1025);
            Buffer.BlockCopy(f_objLorvaDexCMOTSNewsMsg.m_btArticleText, 0, this.m_btArticleText, 0, 90001);
            // The whole 101-byte buffer is copied.
            Buffer.BlockCopy(f_objLorvaDexCMOTSNewsMsg.m_btInstrumentList, 0, this.m_btInstrumentList, 0, 101);
            Buffer.BlockCopy(f_objLorvaDexCMOTSNewsMsg.m_btReserved4, 0, this.m_btReserved4, 0, 501);
            Buffer.BlockCopy(f_objLorvaDexCMOTSNewsMsg.m_btReserved5, 0, this.m_btReserved5, 0, 501);
            Buffer.BlockCopy(f_objLorvaDexCMOTSNewsMsg.m_btReserved6, 0, this.m_btReserved6, 0, 501);

            m_nLastUpdatedTime = f_objLorvaDexCMOTSNewsMsg.m_nLastUpdatedTime;
            m_nFTCode = f_objLorvaDexCMOTSNewsMsg.m_nFTCode;

            m_btUpdateFlag = f_objLorvaDexCMOTSNewsMsg.m_btUpdateFlag;
            m_btActiveFlag = f_objLorvaDexCMOTSNewsMsg.m_btActiveFlag;

            m_nRowId = f_objLorvaDexCMOTSNewsMsg.m_nRowId;
            m_nCMOTSNewsTimeStamp = f_objLorvaDexCMOTSNewsMsg.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            m_nCapitalMarketCompanyCode = f_objLorvaDexCMOTSNewsMsg.m_nCapitalMarketCompanyCode;
            m_nMutualFundCode = f_objLorvaDexCMOTSNewsMsg.m_nMutualFundCode;

            m_nReserved1 = f_objLorvaDexCMOTSNewsMsg.m_nReserved1;
            m_nReserved2 = f_objLorvaDexCMOTSNewsMsg.m_nReserved2;
            m_nReserved3 = f_objLorvaDexCMOTSNewsMsg.m_nReserved3;
        }

    }
}
