/*
 * Wraps a type-code master detail record, created in the constructor, and copies another wrapper's
 * record into it value by value.
 */
using System;

namespace TickerPlant_MoneyMarket
{
    public class CTickerPlantMoneyMarketsTypeCodeMasterInfo
    {
        public CTickerPlantMoneyMarketsTypeCodeMasterDetail m_objTickerPlantMoneyMarketsTypeCodeMasterDetail;

        public CTickerPlantMoneyMarketsTypeCodeMasterInfo()
        {
            m_objTickerPlantMoneyMarketsTypeCodeMasterDetail = new CTickerPlantMoneyMarketsTypeCodeMasterDetail();
        }
        /// <summary>
        /// Copies all five detail fields: the three integers first, then 3 code bytes and 101
        /// description bytes into this instance's own buffers, so the two records share no arrays.
        /// A null argument, or a source buffer shorter than its count, makes BlockCopy throw after
        /// the integer fields have already been overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantMoneyMarketsTypeCodeMasterInfo f_objTickerPlantMoneyMarketsTypeCodeMasterInfo)
        {
            this.m_objTickerPlantMoneyMarketsTypeCodeMasterDetail.m_nUpdateFlag = f_objTickerPlantMoneyMarketsTypeCodeMasterInfo.m_objTickerPlantMoneyMarketsTypeCodeMasterDetail.m_nUpdateFlag;
            this.m_objTickerPlantMoneyMarketsTypeCodeMasterDetail.m_nLastUpdateTime = f_objTickerPlantMoneyMarketsTypeCodeMasterInfo.m_objTickerPlantMoneyMarketsTypeCodeMasterDetail.m_nLastUpdateTime;
            this.m_objTickerPlantMoneyMarketsTypeCodeMasterDetail.m_nCreationTime = f_objTickerPlantMoneyMarketsTypeCodeMasterInfo.m_objTickerPlantMoneyMarketsTypeCodeMasterDetail.m_nCreationTime;

            Buffer.BlockCopy(f_objTickerPlantMoneyMarketsTypeCodeMasterInfo.m_objTickerPlantMoneyMarketsTypeCodeMasterDetail.m_btMoneyMarketTypeCode, 0, this.m_objTickerPlantMoneyMarketsTypeCodeMasterDetail.m_btMoneyMarketTypeCode, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantMoneyMarketsTypeCodeMasterInfo.m_objTickerPlantMoneyMarketsTypeCodeMasterDetail.m_btDescription, 0, this.m_objTickerPlantMoneyMarketsTypeCodeMasterDetail.m_btDescription, 0, 101);
        }
    }
}
