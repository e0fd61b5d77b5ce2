/*
 * Pairs a ticker-plant message header with a COMEX scrip detail and can overwrite both from
 * another instance. The constructor creates the two parts, so CopyFrom can write into them
 * directly. CopyFrom copies values into the existing objects rather than sharing references with
 * the source.
 */
using System;

namespace NorbeRa
{
    public class CTickerPlantCOMEXScripInfo
    {
        #region Member_variable
        /// <summary>
        /// Both references are public and can be replaced; CopyFrom writes through whatever objects
        /// they point to at the time of the call.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantCOMEXScripDetail m_objTickerPlantCOMEXScripDetail;
        #endregion

        /// <summary>
        /// Constructor Which will Construct the Object
        /// </summary>
        public CTickerPlantCOMEXScripInfo()
        {
            m_objTickerPlantCOMEXScripDetail = new CTickerPlantCOMEXScripDetail();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        /// <summary>
        /// CopyFrom function will copy the content of the specified object to the 
        /// invoking object
        /// </summary>
        /// <param name="f_objTickerPlantCOMEXScripInfo">Object to be copied from</param>
        public void CopyFrom(CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo)
        {
            // The header copy is delegated to the header's own CopyFrom, while the detail is
            // copied field by field below. A field added to CTickerPlantCOMEXScripDetail is
            // therefore not copied until a line is added here.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader);
            
            // If the source's detail is null, this throws after the header has already been
            // copied, leaving the object half updated.
            m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode;
            m_objTickerPlantCOMEXScripDetail.m_nExpiryDate = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate;
            m_objTickerPlantCOMEXScripDetail.m_nFTCode = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode;
            m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime =f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime;
            m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator;
            m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast;
            m_objTickerPlantCOMEXScripDetail.m_nSettlementPrice = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSettlementPrice;
            m_objTickerPlantCOMEXScripDetail.m_nStrikePrice = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice;
            m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier;
            m_objTickerPlantCOMEXScripDetail.m_nRealTimeProcessFlag = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nRealTimeProcessFlag;
            m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate;
            m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate;

            // BlockCopy writes into this object's own arrays, so source and copy never share
            // buffers. It throws ArgumentException if either array is shorter than the 21, 3 or 21
            // bytes named.
            System.Buffer.BlockCopy(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol,0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, m_objTickerPlantCOMEXScripDetail.m_btOptionType,0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, 21);

            // With these three lines every field of the detail class is covered: twelve scalars
            // above, three buffers, and these three.
            m_objTickerPlantCOMEXScripDetail.m_nRecordNo = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nRecordNo;
            m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract;
            m_objTickerPlantCOMEXScripDetail.m_nTPPrecision =  f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nTPPrecision;
       }
    }
}
