/*
 * Stores one market breadth indicator record: a message header, fixed-length byte text fields, and
 * numeric codes and times. The constructor creates the header and the text buffers. CopyFrom fills
 * this instance from another by copying values and buffer contents in place, so each object keeps
 * its own arrays.
 */
using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Class Name: CTickerPlantEquityMarketBreadthIndicatorInfo
    /// Purpose is to store Equity Market Breadth Indicator related data.
    /// </summary> 
    public class CTickerPlantEquityMarketBreadthIndicatorInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public byte[] m_btSymbol;
        public byte[] m_btSeries;
        public int m_nFTCode;
        public byte m_btMarketType;
        public byte[] m_btSymbolDescription;
        public byte[] m_btIndicatorShortName;
        public byte[] m_btIndicatorLongName;
        public int m_nUpdateFlag;
        public int m_nCreationTime;
        public int m_nLastUpdateTime;
        public int m_nRecordNo;
        public byte[] m_btMCXSEEQSymbol;
        public short m_nMCXSEEQMarketType;

        /// <summary>
        /// The lengths set here must be at least the byte counts CopyFrom passes to
        /// Buffer.BlockCopy, or the copy throws ArgumentException.
        /// </summary>
        public CTickerPlantEquityMarketBreadthIndicatorInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btIndicatorLongName = new byte[51];
            m_btIndicatorShortName = new byte[21];
            m_btSeries = new byte[3];
            m_btSymbol = new byte[16];
            m_btSymbolDescription = new byte[51];
            m_btMCXSEEQSymbol = new byte[13];
        }

        /// <summary>
        /// The header is copied through its own CopyFrom and the text by byte counts. m_nRecordNo,
        /// m_btMCXSEEQSymbol and m_nMCXSEEQMarketType are not copied and keep this instance's
        /// values.
        /// </summary>
        public void CopyFrom(CTickerPlantEquityMarketBreadthIndicatorInfo f_objTickerPlantEquityMarketBreadthIndicatorInfo)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader);
            m_nCreationTime = f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nCreationTime;
            m_nFTCode = f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode;
            m_nLastUpdateTime = f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nLastUpdateTime;
            m_nUpdateFlag = f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_nUpdateFlag;
            m_btMarketType = f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btMarketType;
            // The source arrays must be at least as long as these counts. With the constructor's
            // lengths, each copy replaces the whole buffer, trailing zero bytes included.
            Buffer.BlockCopy(f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorLongName, 0, m_btIndicatorLongName, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btIndicatorShortName, 0, m_btIndicatorShortName, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries, 0, m_btSeries, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol, 0, m_btSymbol, 0, 16);
            Buffer.BlockCopy(f_objTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbolDescription, 0, m_btSymbolDescription, 0, 51);
        }
    }

}
