/*
 * Data holders for CSE equity scrip master records and for market-depth and OHLC figures.
 * CTickerPlantCSEEQScripDetail carries one security's static attributes, with every text field as
 * a fixed-size byte buffer. CTickerPlantCSEEQScripInfo pairs such a detail with a message header
 * and copies one record into another through CopyFrom. CTickerPlantCSEEQBestBuySell and
 * CTickerPlantCSEEQOHLC are plain integer groups that start at zero and have no copy logic. All
 * buffer sizes come from CCSEEQConstants, and CopyFrom relies on both instances having been built
 * by these constructors so every array has the expected length.
 */
using System;

namespace TickerPlant_CSE
{
    /// <summary>
    /// Static attributes of one scrip: 18 int or short fields, one single-byte issue type and 11
    /// byte-array text fields.
    /// </summary>
    public class CTickerPlantCSEEQScripDetail
    {
        public int    m_nFTCode;
        /// <summary>
        /// Text is held as raw bytes, not strings; this class applies no encoding, and each array's
        /// size is fixed in the constructor.
        /// </summary>
        public byte[] m_btSymbol;
        public byte[] m_btISIN;
        public byte[] m_btShortSymbol;
        public byte[] m_btSymbolDescription;
        public byte[] m_btDisplaySymbol;
        public byte[] m_btUniqueSymbol;
        public byte[] m_btSubType;
        public byte[] m_btSecurityCode;
        /// <summary>
        /// A single byte rather than an array, so CopyFrom assigns it instead of block-copying it.
        /// </summary>
        public byte   m_btIssueType;
        public byte[] m_btIssueTypeDescription;
        public int    m_nIssueDate;
        public int    m_nListingDate;        
        public byte[] m_btIssuer;
        public int    m_nSectorID;
        /// <summary>
        /// m_nSecurityStatus, m_nXC, m_nXD and m_nXR are shorts while the other numeric fields are
        /// ints, so values outside the short range cannot be stored in these four.
        /// </summary>
        public short  m_nSecurityStatus;
        public int    m_nParValue;
        public int    m_nIssuedQty;
        public int    m_nIssuedPrice;
        public int    m_nForeignPercent;
        public int    m_nAcceptRate;
        public int    m_nPriceTicks;
        public short  m_nXC;
        public short  m_nXD;
        public short  m_nXR;
        public int    m_nHighPx;
        public int    m_nLowPx;
        public byte[] m_btRemarks;
        public int    m_nLastUpdateTime;
        public int    m_nRecordNo;

        /// <summary>
        /// Each buffer is its constant plus one: symbol 26, ISIN 51, description 101, issuer 51,
        /// sub type and security code 11 bytes each. Numeric fields are left at 0.
        /// </summary>
        public CTickerPlantCSEEQScripDetail()
        {
            m_btSymbol = new byte[CCSEEQConstants.INFOFEED_CSEEQ_SYMBOL_LEN + 1];
            m_btISIN = new byte[CCSEEQConstants.INFOFEED_CSEEQ_ISIN_LEN + 1];
            m_btShortSymbol = new byte[CCSEEQConstants.INFOFEED_CSEEQ_SHORT_SYMBOL_LEN + 1];
            m_btSymbolDescription = new byte[CCSEEQConstants.INFOFEED_CSEEQ_SYMBOL_DESCRIPTION_LEN + 1];
            m_btDisplaySymbol = new byte[CCSEEQConstants.INFOFEED_CSEEQ_DISPLAY_SYMBOL_LEN + 1];
            m_btUniqueSymbol = new byte[CCSEEQConstants.INFOFEED_CSEEQ_UNIQUE_SYMBOL_LEN + 1];
            m_btSubType = new byte[CCSEEQConstants.INFOFEED_CSEEQ_SUB_TYPE_LEN + 1];
            m_btSecurityCode = new byte[CCSEEQConstants.INFOFEED_CSEEQ_SECURITY_CODE_LEN + 1];
            // Already 0 by default, so this assignment changes nothing.
            m_btIssueType = 0;
            m_btIssueTypeDescription = new byte[CCSEEQConstants.INFOFEED_CSEEQ_ISSUE_TYPE_DESCRIPTION_LEN + 1];
            m_btIssuer = new byte[CCSEEQConstants.INFOFEED_CSEEQ_SECURITY_ISSUER_LEN + 1];
            m_btRemarks = new byte[CCSEEQConstants.INFOFEED_CSEEQ_REMARKS_LEN + 1];
        }

    }//Class CTickerPlantCSEEQScripDetail Ends

    /// <summary>
    /// Pairs a message header with one scrip detail. Unlike CTickerPlantCSEAdditionalInfo it does
    /// not derive from CGeneralMessage, so it has no segment, instrument or message-code overrides.
    /// </summary>
    public class CTickerPlantCSEEQScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantCSEEQScripDetail m_objTickerPlantCSEScripDetail;

        /// <summary>
        /// Both parts are created here so CopyFrom can fill them in place rather than replace them.
        /// </summary>
        public CTickerPlantCSEEQScripInfo()
        {
            m_objTickerPlantCSEScripDetail = new CTickerPlantCSEEQScripDetail();
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }

        /// <summary>
        /// Overwrites this record with the source's in three steps: the header through its own
        /// CopyFrom, then every scalar field of the detail, then each byte array by
        /// Buffer.BlockCopy into this object's existing arrays. The detail object is never
        /// replaced, so references to it stay valid and now show the source's values. A null
        /// source, or a source whose detail or any array is null, throws. A new detail field needs
        /// its own line here.
        /// </summary>
        public void CopyFrom(CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader);

            m_objTickerPlantCSEScripDetail.m_nAcceptRate = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nAcceptRate;
            m_objTickerPlantCSEScripDetail.m_nForeignPercent = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nForeignPercent;
            m_objTickerPlantCSEScripDetail.m_nFTCode = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode;
            m_objTickerPlantCSEScripDetail.m_nHighPx = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nHighPx;
            m_objTickerPlantCSEScripDetail.m_nIssueDate = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssueDate;
            m_objTickerPlantCSEScripDetail.m_nIssuedPrice = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssuedPrice;
            m_objTickerPlantCSEScripDetail.m_nIssuedQty = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssuedQty;
            m_objTickerPlantCSEScripDetail.m_nLastUpdateTime = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime;
            m_objTickerPlantCSEScripDetail.m_nListingDate = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nListingDate;
            m_objTickerPlantCSEScripDetail.m_nLowPx = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLowPx;
            m_objTickerPlantCSEScripDetail.m_nParValue = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nParValue;
            m_objTickerPlantCSEScripDetail.m_nPriceTicks = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nPriceTicks;
            m_objTickerPlantCSEScripDetail.m_nRecordNo = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo;
            m_objTickerPlantCSEScripDetail.m_nSectorID = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nSectorID;
            m_objTickerPlantCSEScripDetail.m_nSecurityStatus = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nSecurityStatus;
            m_objTickerPlantCSEScripDetail.m_nXC = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXC;
            m_objTickerPlantCSEScripDetail.m_nXD = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXD;
            m_objTickerPlantCSEScripDetail.m_nXR = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXR;
            m_objTickerPlantCSEScripDetail.m_btIssueType = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssueType;

            // Each copy moves the declared length plus one. If either side's array had been
            // reassigned to something shorter, BlockCopy throws ArgumentException; for the
            // description, 101 bytes must exist on both sides.
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btDisplaySymbol, 0, m_objTickerPlantCSEScripDetail.m_btDisplaySymbol, 0, CCSEEQConstants.INFOFEED_CSEEQ_DISPLAY_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btISIN, 0, m_objTickerPlantCSEScripDetail.m_btISIN, 0, CCSEEQConstants.INFOFEED_CSEEQ_ISIN_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssueTypeDescription, 0, m_objTickerPlantCSEScripDetail.m_btIssueTypeDescription, 0, CCSEEQConstants.INFOFEED_CSEEQ_ISSUE_TYPE_DESCRIPTION_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btRemarks, 0, m_objTickerPlantCSEScripDetail.m_btRemarks, 0, CCSEEQConstants.INFOFEED_CSEEQ_REMARKS_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSecurityCode, 0, m_objTickerPlantCSEScripDetail.m_btSecurityCode, 0, CCSEEQConstants.INFOFEED_CSEEQ_SECURITY_CODE_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssuer, 0, m_objTickerPlantCSEScripDetail.m_btIssuer, 0, CCSEEQConstants.INFOFEED_CSEEQ_SECURITY_ISSUER_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btShortSymbol, 0, m_objTickerPlantCSEScripDetail.m_btShortSymbol, 0, CCSEEQConstants.INFOFEED_CSEEQ_SHORT_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSubType, 0, m_objTickerPlantCSEScripDetail.m_btSubType, 0, CCSEEQConstants.INFOFEED_CSEEQ_SUB_TYPE_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbolDescription, 0, m_objTickerPlantCSEScripDetail.m_btSymbolDescription, 0, CCSEEQConstants.INFOFEED_CSEEQ_SYMBOL_DESCRIPTION_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol, 0, m_objTickerPlantCSEScripDetail.m_btSymbol, 0, CCSEEQConstants.INFOFEED_CSEEQ_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btUniqueSymbol, 0, m_objTickerPlantCSEScripDetail.m_btUniqueSymbol, 0, CCSEEQConstants.INFOFEED_CSEEQ_UNIQUE_SYMBOL_LEN + 1);
        }

    }//CTickerPlantCSEEQScripInfo Class Ends

    /// <summary>
    /// Buy and sell sides in parallel fields, each with price points, price, leaves quantity and
    /// splits.
    /// </summary>
    public class CTickerPlantCSEEQBestBuySell
    {
        public int m_nBuyPricePoints;
        public int m_nBuyPrice;
        public int m_nBuyLeavesQty;
        public int m_nBuySplits;
        public int m_nSellPricePoints;
        public int m_nSellPrice;
        public int m_nSellLeavesQty;
        public int m_nSellSplits;

        /// <summary>
        /// Does nothing, so all eight fields start at 0.
        /// </summary>
        public CTickerPlantCSEEQBestBuySell()
        {

        }

    }//CTickerPlantCSEEQBestBuySell Class Ends

    /// <summary>
    /// Four integer prices, all 0 after construction; the class has no members beyond its fields
    /// and constructor.
    /// </summary>
    public class CTickerPlantCSEEQOHLC
    {
        public int m_nOpenPrice;
        public int m_nHighPrice;
        public int m_nLowPrice;
        public int m_nClosePrice;

        public CTickerPlantCSEEQOHLC()
        {

        }
    }
}
