/*
 * Holds one FOREX touchline message: a header, price and quantity fields, an OHLC object,
 * previous-day and 52-week values, and fixed-length byte fields for symbols and names. As a
 * CGeneralMessage, it reports a constant segment id and message code, while the instrument type is
 * read from its header. The constructor allocates every reference member. CopyFrom then fills
 * those members from another instance by value, copying each byte field by a fixed length that
 * matches the array size the constructor allocated.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    public class CLorvaDexTPContributorsFOREXTouchline : CGeneralMessage  
    {
        #region Data Members
        /// <summary>
        /// Created by the constructor and owned by this instance; CopyFrom writes into it and never
        /// replaces it.
        /// </summary>
        public CTickerPlantMsgHeader m_objLorvaDexMsgHeader;
        public Int32 m_nFTCode;
        public Byte[] m_btSource;
        public Byte[] m_btExchangeSymbol;
        public Byte[] m_btCompositeSymbol;
        /// <summary>
        /// A double, unlike the Int32 price fields, so a fractional multiplier survives CopyFrom.
        /// </summary>
        public double m_nPriceMultiplier;
        public Int32 m_nBestBuyOrderPrice;
        public Int32 m_nBestBuyOrderQty;
        public Int32 m_nBestSellOrderPrice;
        public Int32 m_nBestSellOrderQty;
        public Int32 m_nLastTradedPrice;
        public Int32 m_nLastTradedQty;
        public Int32 m_nTotalTradedQty;
        public Int32 m_nLastTradedTime;
        public Int32 m_nPreviousCloseRate;

	    /// <summary>
	    /// These two are 64-bit, while the other price fields are 32-bit.
	    /// </summary>
	    public Int64 m_nNetChange;
	    public Int64 m_nPercentNetChange;
	    public Int32 m_nLastUpdateTime;

        /// <summary>
        /// Created once in the constructor, and CopyFrom fills it price by price.
        /// </summary>
        public CTickerPlantTPContributorsFOREXOHLC m_objLorvaDexTPContributorsFOREXOHLC;
        public Byte[] m_btDescription;
        public Byte[] m_btSourceShortName;
        public Byte[] m_btShortSymbol;
        public Byte[] m_btUniqueSymbol;
        public Int32 m_nWeek52Highprice;
        public Int32 m_nWeek52Lowprice;
        public Int32 m_nPrevHigh;
        public Int32 m_nPrevLow;
        public Int32 m_nPrevOpen;
        public Int32 m_nWeek52HighMsgTimeStamp;
        public Int32 m_nWeek52LowMsgTimeStamp;
        #endregion

        #region Constructor
        public CLorvaDexTPContributorsFOREXTouchline()
        {
            // Every reference member is allocated here, so CopyFrom can write into them without
            // null checks. The array lengths (21, 41, 21, 65, 7, 11, 26) equal the byte counts
            // CopyFrom moves.
            m_objLorvaDexMsgHeader = new CTickerPlantMsgHeader();
            m_objLorvaDexTPContributorsFOREXOHLC = new CTickerPlantTPContributorsFOREXOHLC();
            m_btExchangeSymbol = new Byte[21];
            m_btCompositeSymbol = new Byte[41];
            m_btSource = new Byte[21];
            m_btDescription = new Byte[65];
            m_btSourceShortName = new Byte[7];
            m_btShortSymbol = new Byte[11];
            m_btUniqueSymbol = new Byte[26];
        }
 #endregion

        #region public methods
        //*******************************************************************************
        //Function Name	:	GetSegmentId
        //Description 	:	Function to get the segmentinfo
        //Date Of Creation: 	8th July 2004
        //Return Type	:	Type: <int> Range : (-2147483648 to 2147483647)
        //Remarks       :   Gets the unique ID of segment ("NSE_CM","NSE_FO"...etc
        //*******************************************************************************
        public override Int32 GetSegmentId()
        {
            // Fixed at 17 for this message type. It does not read
            // m_objLorvaDexMsgHeader.m_nSegmentId, so a header with another segment still reports
            // 17.
            return 17;
        }

        //*******************************************************************************
        //Function Name	:	GetInstrumentType
        //Description 	:	Function to Get Instrument Type
        //Date Of Creation: 	8th July 2004
        //Return Type	:	Type: <int> Range : (-2147483648 to 2147483647)
        //Remarks       :  Returns the InstrumentType (1,2,3)
        //*******************************************************************************
        public override Int32 GetInstrumentType()
        {
            // Unlike the segment id and the message code, this value comes from the header, so it
            // follows whatever header the instance was filled from.
            return m_objLorvaDexMsgHeader.m_nInstrumentType;
        }

        //*******************************************************************************
        //Function Name	:	GetMsgCode
        //Description 	:	Function to get the completing message code
        //Date Of Creation: 	8th July 2004
        //Return Type	:	Type: <int> Range : (-2147483648 to 2147483647)
        //Remarks       :   Returns the completing code
        //                  // TICKER    = 1
                            //TICKERMBP = 3 
        //*******************************************************************************
        public override Int32 GetMsgCode()
        {
            // A constant that does not depend on m_objLorvaDexMsgHeader.m_nMsgCode, even though
            // CopyFrom copies that field.
            return 1;
        }
        #endregion

        /// <summary>
        /// Copies by value into this instance's own header, OHLC object and arrays, so no
        /// references are shared and later changes to the source do not show here. The source must
        /// be non-null, as must its header, OHLC object and arrays, or the copy throws.
        /// </summary>
        public void CopyFrom(CLorvaDexTPContributorsFOREXTouchline f_objLorvaDexTPContributorsFOREXTouchline)
        {
            m_objLorvaDexMsgHeader.m_nInstrumentType = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType;
            m_objLorvaDexMsgHeader.m_nMsgCategory = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgCategory;
            m_objLorvaDexMsgHeader.m_nMsgCode = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgCode;
            m_objLorvaDexMsgHeader.m_nMsgLength = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgLength;
            m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
            m_objLorvaDexMsgHeader.m_nSegmentId = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId;
            m_nBestBuyOrderPrice = f_objLorvaDexTPContributorsFOREXTouchline.m_nBestBuyOrderPrice;
            m_nBestBuyOrderQty = f_objLorvaDexTPContributorsFOREXTouchline.m_nBestBuyOrderQty;
            m_nBestSellOrderPrice = f_objLorvaDexTPContributorsFOREXTouchline.m_nBestSellOrderPrice;
            m_nBestSellOrderQty = f_objLorvaDexTPContributorsFOREXTouchline.m_nBestSellOrderQty;
            m_nFTCode = f_objLorvaDexTPContributorsFOREXTouchline.m_nFTCode;
            m_nLastTradedPrice = f_objLorvaDexTPContributorsFOREXTouchline.m_nLastTradedPrice;
            m_nLastTradedQty = f_objLorvaDexTPContributorsFOREXTouchline.m_nLastTradedQty;
            m_nLastTradedTime = f_objLorvaDexTPContributorsFOREXTouchline.m_nLastTradedTime;
            m_nLastUpdateTime = f_objLorvaDexTPContributorsFOREXTouchline.m_nLastUpdateTime;
            m_nNetChange = f_objLorvaDexTPContributorsFOREXTouchline.m_nNetChange;
            m_nPercentNetChange = f_objLorvaDexTPContributorsFOREXTouchline.m_nPercentNetChange;
            m_nPreviousCloseRate = f_objLorvaDexTPContributorsFOREXTouchline.m_nPreviousCloseRate;
            m_nPriceMultiplier = f_objLorvaDexTPContributorsFOREXTouchline.m_nPriceMultiplier;
            m_nTotalTradedQty = f_objLorvaDexTPContributorsFOREXTouchline.m_nTotalTradedQty;
            // The OHLC prices are assigned into this instance's existing OHLC object, not by
            // sharing the source's object.
            m_objLorvaDexTPContributorsFOREXOHLC.m_nOpenPrice = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nOpenPrice;
            m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice;
            m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice;
            m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice = f_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice;
            // Each copy moves the length the constructor allocated; a source array shorter than
            // that makes Buffer.BlockCopy throw ArgumentException.
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, m_btCompositeSymbol, 0, 41);
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btSource, 0, m_btSource, 0, 21);
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btDescription, 0, m_btDescription, 0, 65);
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btShortSymbol, 0, m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btSourceShortName, 0, m_btSourceShortName, 0, 7);
            Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXTouchline.m_btUniqueSymbol, 0, m_btUniqueSymbol, 0, 26);
            // The previous-day and 52-week values, including their timestamps, are plain Int32
            // copies.
            m_nWeek52Highprice = f_objLorvaDexTPContributorsFOREXTouchline.m_nWeek52Highprice;
            m_nWeek52Lowprice = f_objLorvaDexTPContributorsFOREXTouchline.m_nWeek52Lowprice;
            m_nPrevHigh = f_objLorvaDexTPContributorsFOREXTouchline.m_nPrevHigh;
            m_nPrevLow = f_objLorvaDexTPContributorsFOREXTouchline.m_nPrevLow;
            m_nPrevOpen = f_objLorvaDexTPContributorsFOREXTouchline.m_nPrevOpen;
            m_nWeek52HighMsgTimeStamp = f_objLorvaDexTPContributorsFOREXTouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objLorvaDexTPContributorsFOREXTouchline.m_nWeek52LowMsgTimeStamp;
        }
    }
}
