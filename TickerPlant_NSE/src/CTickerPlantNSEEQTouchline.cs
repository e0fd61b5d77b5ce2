/*
 * Holds one NSE equities touchline update as a CGeneralMessage: a header, the best bid and ask,
 * OHLC, a 50-entry indicator table, 19 further depth levels and many quote, reference and
 * fundamental fields. CopyFrom merges a newer update into a stored one. The constructor allocates
 * every nested object and fixed-size byte buffer up front, and CopyFrom writes into those existing
 * instances field by field, so both objects must come from this constructor. Some fields flow both
 * ways: the moving sums, VarRates and the DPR rating keep the stored value when the incoming one
 * is zero or empty, and write it back into the incoming object. When the feed sends no buy and
 * sell volumes, they are derived from the change in traded quantity, and the quarterly financial
 * and shareholding fields are copied only when the static 32-column flag is set.
 */
using System;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
/// <summary>
/// The three overrides below give this message a fixed identity: the NSE equities segment, the
/// equity instrument type and the touchline-update code. All fields are public and are read and
/// written directly.
/// </summary>
public class CTickerPlantNSEEQTouchline : CGeneralMessage
{
#region default properties
/// <summary>
/// CopyFrom copies this header's fields one by one, including the version bytes, so each object
/// keeps its own header instance.
/// </summary>
public CTickerPlantMsgHeader m_objTickerPlantMsgHeader; 
public int m_nFTCode;
public byte[] m_btSymbol;
public byte[] m_btSeries;
public byte m_btMarketType;
/// <summary>
/// CopyFrom copies the four price and quantity values of this best level. It also compares the
/// incoming closing price with this buy price to choose which side receives derived volume.
/// </summary>
public CTickerPlantNSEEQBestBuySell m_objTickerPlantNSEEQBestBuySell;
public int m_nLastTradedPrice; 
/// <summary>
/// This is cumulative. CopyFrom takes the difference between the incoming and the stored value
/// before it overwrites the stored one.
/// </summary>
public int m_nTotalTradedQty; 
public byte m_btSecurityStatus;
public CTickerPlantNSEEQOHLC m_objTickerPlantNSEEQOHLC;
public int m_nOnlineIndex; 
public int m_nPreviousClosePrice; 
public int m_nWeek52HighPrice; 
public int m_nWeek52LowPrice; 
public int m_nAverageTradedPrice;
public int m_nTotalTurnover; 
public int m_nPrevHigh; 
public int m_nPrevLow;
public int m_nPrevOpen; 
public double m_nPrevValue;
public double m_nPrevVolume;
public int m_nEPSTTM;
public double m_nNoOfShare;
public int m_nBookValue;
public double m_nNetSalesTTM;
public int m_nWeek52HighMsgTimeStamp; 
public int m_nWeek52LowMsgTimeStamp;
public int m_nListingDate; 
public int m_nFaceValue; 
public byte[] m_btISIN;
public byte[] m_btSecurityDescr;
public int m_nMarketLot; 
public byte[] m_btFTDescription;
public byte[] m_btSectorName; 
public double m_nPrevImpliedVolatility;
public double m_nPrevDelta; 
public int m_nPrevDeliverableQuantity;
public double m_nPrevBeta; 
public int m_nLifeTimeHighPrice; 
public int m_nLifeTimeLowPrice; 
public int m_nLifeTimeHighMsgTimeStamp; 
public int m_nLifeTimeLowMsgTimeStamp; 
public int m_nPriceTick; 
public double m_nIssuedCapital;
public int m_nFreezePercent; 
public byte[] m_btCompanyName;
public int m_nPreviousATP;
public int m_nPreviousToPreviousDayClose; 
public short m_nIndicatorType; 
public int m_nFrequency; 
public int m_nReferenceTimeStamp;
public int m_nNoOfRecords;
/// <summary>
/// When the incoming update carries zero for both buy and sell volume, CopyFrom derives these two
/// values from the traded quantity instead of copying them.
/// </summary>
public int m_nBuyVolume; 
public int m_nSellVolume;
/// <summary>
/// The constructor always allocates 50 entries, and CopyFrom copies all 50, so the source must also
/// hold at least 50 non-null entries.
/// </summary>
public CTickerPlantNSEEQIndicatorValues[] m_objTickerPlantIndicatorValues;
/// <summary>
/// A value of -1 makes CopyFrom force both buy and sell volume to zero, on the stored object and on
/// the incoming one.
/// </summary>
public short m_nHolidayCheckForBuySell;
	public int m_nLastTradedQty;
	public int m_nTotalBuyQty;
	public int m_nTotalSellQty;
	
	public int m_nNSETimeStamp;
	public int m_nTBQ20;
	public int m_nTAQ20;
	public int m_nWABP20;
	public int m_nWASP20;
	
	public CTickerPlantNSEEQBestBuySell[] m_objTickerPlantNSEEQBestBuySellExtended; //max no. is 19

	//ADDED ON 01/03/2018 OS 2.7.5
	public byte[] m_btCreditRating;
        /// <summary>
        /// This is allocated at 24 bytes. CopyFrom replaces the reference instead of copying bytes,
        /// so after a merge both objects can share one array.
        /// </summary>
        public byte[] m_btDPRRating;

        public int m_nDivExDate;
        public int m_nDivRecordDate;
        public int m_nDivDeclaredDate;

        public int m_nLastFYDPS;
        public int m_nLastDPS;
        /// <summary>
        /// This is allocated at 26 bytes, and CopyFrom copies all 26.
        /// </summary>
        public byte[] m_btNextCorpType;
        public int m_nNextCorpDate;


        /// <summary>
        /// The quarterly figures from here through the shareholding percentages are filled only
        /// when l_b32ColumnNSEPrivilege is true. Otherwise CopyFrom resets them to zero.
        /// </summary>
        public int m_nNetProfitQ1;
        public int m_nNetProfitQ2;
        public int m_nNetProfitQ3;
        public int m_nNetProfitQ4;

        public int m_nPerGPMQ1;
        public int m_nPerGPMQ2;
        public int m_nPerGPMQ3;
        public int m_nPerGPMQ4;

        public int m_nPerNPMQ1;
        public int m_nPerNPMQ2;
        public int m_nPerNPMQ3;
        public int m_nPerNPMQ4;

        public int m_nNetSalesQ1;
        public int m_nNetSalesQ2;
        public int m_nNetSalesQ3;
        public int m_nNetSalesQ4;

        public int m_nEPSQ1;
        public int m_nEPSQ2;
        public int m_nEPSQ3;
        public int m_nEPSQ4;

        public int m_nPerSHPPromoter;
        public int m_nPerSHPInstitutions;
        public int m_nPerSHPMF;
        public int m_nPerSHPInsurance;
        public int m_nPerSHPGOI;
        public int m_nPerSHPFII;
        public int m_nPerSHPIndividual;
        public int m_nPerSHPCorporates;
        public int m_nPerSHPNRIOCB;
        public int m_nPerSHPFDI;
        public int m_nPerSHPCustodians;
        public int m_nPerSHPOther;

        public int m_nDivPayDate;

        public int m_nCalnWkOpenPrice;
        public int m_nCalnWkHighPrice;
        public int m_nCalnWkLowPrice;
        public int m_nCalnWkClosePrice;

        public int m_nMonthOpenPrice;
        public int m_nMonthClosePrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;

        /// <summary>
        /// Because this is static, one value governs CopyFrom for every instance. It starts false,
        /// so the quarterly and shareholding fields stay zero until it is set.
        /// </summary>
        public static bool l_b32ColumnNSEPrivilege = false;

        public double m_nDatedColumn1;
        public double m_nDatedColumn2;
        public double m_nDatedColumn3;
        public double m_nDatedColumn4;
        public double m_nDatedColumn5;

        /// <summary>
        /// These sums are sticky in CopyFrom. A zero in an incoming update does not overwrite a
        /// stored non-zero sum; the stored sum is written back into the update instead.
        /// </summary>
        public long m_nSumOf19Days;
        public long m_nSumOf49Days;
        public long m_nSumOf99Days;
        public long m_nSumOf199Days;

        public int m_nVarRates;
        public int m_nPrevWeekHighPrice;
        public int m_nPrevWeekLowPrice;
        public int m_nPrevMonthHighPrice;
        public int m_nPrevMonthLowPrice;
        public int m_nAverageVolumeDays4;
    #endregion      

#region default Constructor
    /// <summary>
    /// Allocates every nested object and buffer once. CopyFrom never reallocates these, except for
    /// the DPR rating reference, so their sizes here set how much data it copies.
    /// </summary>
    public CTickerPlantNSEEQTouchline()
    {
        m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        m_objTickerPlantNSEEQBestBuySell = new CTickerPlantNSEEQBestBuySell();
        m_objTickerPlantNSEEQOHLC = new CTickerPlantNSEEQOHLC();
        // The byte buffers are sized from the client constants. CopyFrom copies exactly these
        // lengths, so a source built another way with shorter arrays would make Buffer.BlockCopy
        // throw.
        m_btSymbol = new byte[(int)e_CLIENT_CONSTANTS.SIZEOF_SYMBOL];
        m_btSeries = new byte[(int)(e_CLIENT_CONSTANTS.SIZEOF_SERIES)];
        m_btISIN = new byte[(int)e_CLIENT_CONSTANTS.SIZEOF_ISIN];
        m_btSecurityDescr = new byte[(int)e_CLIENT_CONSTANTS.SIZEOF_SECURITYDESC];
	//ADDED ON 01/03/2018 OS 2.7.5
        m_btDPRRating = new byte[24];
        // The FT description, company name and sector name share the termination-description size
        // plus one byte. CopyFrom copies only the FT description; the company name, sector name
        // and credit rating stay as they were.
        m_btFTDescription = new byte[(int)e_CLIENT_CONSTANTS.SIZEOF_FINAL_TERMINATION_DESC + (int)1];
        m_btCompanyName = new byte[(int)e_CLIENT_CONSTANTS.SIZEOF_FINAL_TERMINATION_DESC + (int)1];
        m_btSectorName = new byte[(int)e_CLIENT_CONSTANTS.SIZEOF_FINAL_TERMINATION_DESC + (int)1];
        m_btCreditRating = new byte[(int)e_CLIENT_CONSTANTS.SIZEOF_CREDIT_RATING_DESC + (int)1];
	m_btNextCorpType = new byte[26];

        // The indicator table is pre-filled with 50 empty entries, so CopyFrom can assign into
        // each slot without null checks.
        m_objTickerPlantIndicatorValues = new CTickerPlantNSEEQIndicatorValues[50];
        for (int lm_nCounter = 0; lm_nCounter < 50; lm_nCounter++)
        {
            m_objTickerPlantIndicatorValues[lm_nCounter] = new CTickerPlantNSEEQIndicatorValues();
        }

        // Each extra depth slot gets its own empty best-buy/sell object, so CopyFrom can assign
        // into all 19 slots.
        m_objTickerPlantNSEEQBestBuySellExtended = new CTickerPlantNSEEQBestBuySell[19];
        for (int lm_nCounter = 0; lm_nCounter < 19; lm_nCounter++)
        {
            m_objTickerPlantNSEEQBestBuySellExtended[lm_nCounter] = new CTickerPlantNSEEQBestBuySell();
        }
    }
#endregion

#region override function definition
/// <summary>
/// Always reports the NSE equities segment, whatever the header holds.
/// </summary>
public override int GetSegmentId()
{
return (int)e_TICKERPLANT_SEGMENT_ID.TICKERPLANT_SEGMENT_NSE_EQUITIES;
}

/// <summary>
/// Always reports the equity instrument type.
/// </summary>
public override int GetInstrumentType()
{
return (int)e_TICKERPLANT_NSEEQ_INSTRUMENT_TYPE.TICKERPLANT_NSEEQ_INSTRUMENT_TYPE_EQT;
}

/// <summary>
/// Always reports the touchline-update message code.
/// </summary>
public override int GetMsgCode()
{
return (int)e_TICKERPLANT_NSEEQ_EQT_MSGCODE.TICKERPLANT_NSEEQ_EQT_MSGCODE_TOUCHLINE_UPDATE;
}
#endregion

        /// <summary>
        /// Merges an incoming update into this stored copy. Most fields are overwritten, but a few
        /// are sticky and are written back into the argument, so the argument is modified too.
        /// Fields such as the company name, sector name, credit rating and NSE timestamp are left
        /// untouched. The argument must not be null.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
{
int lm_nCounter;

// Each header field is copied separately into the existing header object instead of swapping the
// header reference.
m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
// Copies exactly SIZEOF_MSG_VERSION bytes, so both version arrays must be at least that long.
Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, (int)e_CLIENT_CONSTANTS.SIZEOF_MSG_VERSION);
m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;

m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice;
m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderQty = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderQty;
m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice;
m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderQty = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderQty;
m_objTickerPlantNSEEQOHLC.m_nOpeningPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice;
m_objTickerPlantNSEEQOHLC.m_nHighPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice;
m_objTickerPlantNSEEQOHLC.m_nLowPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice;
m_objTickerPlantNSEEQOHLC.m_nClosingPrice = f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice;
	
	m_nCalnWkClosePrice = f_objTickerPlantNSEEQTouchline.m_nCalnWkClosePrice;
	m_nCalnWkLowPrice = f_objTickerPlantNSEEQTouchline.m_nCalnWkLowPrice;
	m_nCalnWkHighPrice = f_objTickerPlantNSEEQTouchline.m_nCalnWkHighPrice;
	m_nCalnWkOpenPrice = f_objTickerPlantNSEEQTouchline.m_nCalnWkOpenPrice;

	m_nMonthOpenPrice = f_objTickerPlantNSEEQTouchline.m_nMonthOpenPrice;
	m_nMonthClosePrice = f_objTickerPlantNSEEQTouchline.m_nMonthClosePrice;
	m_nMonthHighPrice = f_objTickerPlantNSEEQTouchline.m_nMonthHighPrice;
	m_nMonthLowPrice = f_objTickerPlantNSEEQTouchline.m_nMonthLowPrice;

	// If the incoming sum is 0, the stored sum is kept and copied back. For example, with a stored
	// value of 5000 and an incoming 0, both objects end at 5000. With an incoming 6000, both end
	// at 6000. The same pattern repeats for the other three sums and for VarRates.
	if (f_objTickerPlantNSEEQTouchline.m_nSumOf19Days != 0)
	{
		m_nSumOf19Days = f_objTickerPlantNSEEQTouchline.m_nSumOf19Days;
	}
	else
	{
		f_objTickerPlantNSEEQTouchline.m_nSumOf19Days = m_nSumOf19Days;
	}
	if (f_objTickerPlantNSEEQTouchline.m_nSumOf49Days != 0)
	{
		m_nSumOf49Days = f_objTickerPlantNSEEQTouchline.m_nSumOf49Days;
	}
	else
	{
		f_objTickerPlantNSEEQTouchline.m_nSumOf49Days = m_nSumOf49Days;
	}
	if (f_objTickerPlantNSEEQTouchline.m_nSumOf99Days != 0)
	{
		m_nSumOf99Days = f_objTickerPlantNSEEQTouchline.m_nSumOf99Days;
	}
	else
	{
		f_objTickerPlantNSEEQTouchline.m_nSumOf99Days = m_nSumOf99Days;
	}
	if (f_objTickerPlantNSEEQTouchline.m_nSumOf199Days != 0)
	{
		m_nSumOf199Days = f_objTickerPlantNSEEQTouchline.m_nSumOf199Days;
	}
	else
	{
		f_objTickerPlantNSEEQTouchline.m_nSumOf199Days = m_nSumOf199Days;
	}
	if (f_objTickerPlantNSEEQTouchline.m_nVarRates != 0)
	{
		m_nVarRates = f_objTickerPlantNSEEQTouchline.m_nVarRates;
	}
	else
	{
		f_objTickerPlantNSEEQTouchline.m_nVarRates = m_nVarRates;
	}
	
	// These are copied unconditionally, so an incoming zero does overwrite the stored value.
	m_nPrevWeekHighPrice = f_objTickerPlantNSEEQTouchline.m_nPrevWeekHighPrice;
	m_nPrevWeekLowPrice = f_objTickerPlantNSEEQTouchline.m_nPrevWeekLowPrice;
	m_nPrevMonthHighPrice = f_objTickerPlantNSEEQTouchline.m_nPrevMonthHighPrice;
	m_nPrevMonthLowPrice = f_objTickerPlantNSEEQTouchline.m_nPrevMonthLowPrice;
	m_nAverageVolumeDays4 = f_objTickerPlantNSEEQTouchline.m_nAverageVolumeDays4;
	
m_nFTCode = f_objTickerPlantNSEEQTouchline.m_nFTCode;
m_btMarketType = f_objTickerPlantNSEEQTouchline.m_btMarketType;
m_btSecurityStatus = f_objTickerPlantNSEEQTouchline.m_btSecurityStatus;
m_nLastTradedPrice = f_objTickerPlantNSEEQTouchline.m_nLastTradedPrice;
m_nOnlineIndex = f_objTickerPlantNSEEQTouchline.m_nOnlineIndex;
m_nPreviousClosePrice = f_objTickerPlantNSEEQTouchline.m_nPreviousClosePrice;
m_nWeek52HighPrice = f_objTickerPlantNSEEQTouchline.m_nWeek52HighPrice;
m_nWeek52LowPrice = f_objTickerPlantNSEEQTouchline.m_nWeek52LowPrice;
m_nLifeTimeHighPrice = f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighPrice;
m_nLifeTimeLowPrice = f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowPrice;
m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantNSEEQTouchline.m_nLifeTimeHighMsgTimeStamp;
m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantNSEEQTouchline.m_nLifeTimeLowMsgTimeStamp;
m_nAverageTradedPrice = f_objTickerPlantNSEEQTouchline.m_nAverageTradedPrice;
m_nTotalTurnover = f_objTickerPlantNSEEQTouchline.m_nTotalTurnover;
// This is set from the incoming update before the volume logic, so the -1 checks below test the
// incoming flag rather than the previously stored one.
m_nHolidayCheckForBuySell = f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell;
// Derivation applies only when the feed gives zero buy and zero sell volume, a non-zero traded
// quantity and no -1 flag. If the stored traded quantity is still zero, the volumes are left
// alone, but they are still written back to the incoming object.
if (f_objTickerPlantNSEEQTouchline.m_nBuyVolume == 0 && f_objTickerPlantNSEEQTouchline.m_nSellVolume == 0 && f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty != 0 && m_nHolidayCheckForBuySell != -1)
{
    // Modified the Logic for Buy and Sell Volume for Special Conditions -----------------.
    if(m_nTotalTradedQty != 0)
    {
        // When the close equals the best buy price, the new volume is counted as selling.
        // Otherwise it goes to the buy side.
        if (f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice == f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice)
        {
            // The new quantity is the rise in cumulative traded quantity. For example, with a
            // stored total of 1000 and an incoming total of 1500, 500 is added.
            m_nSellVolume += (f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty - m_nTotalTradedQty);
            // This top-up makes buy plus sell equal the incoming total. For example, with buy at
            // 600 and sell at 300, adding 500 gives sell 800, so temp is 1500 − 1400 = 100 and
            // sell ends at 900.
            int lm_nTempQty = f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty - (m_nBuyVolume + m_nSellVolume);
            m_nSellVolume += lm_nTempQty;
        }
        else
        {
            // This mirrors the sell branch: the rise in traded quantity, plus any gap to the
            // incoming total, goes to the buy side.
            m_nBuyVolume += (f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty - m_nTotalTradedQty);
            int lm_nTempQty = f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty - (m_nBuyVolume + m_nSellVolume);
            m_nBuyVolume += lm_nTempQty;
        }

    }
    // The derived totals are pushed back into the incoming update, so consumers of that object see
    // the same buy and sell split.
    f_objTickerPlantNSEEQTouchline.m_nBuyVolume = m_nBuyVolume;
    f_objTickerPlantNSEEQTouchline.m_nSellVolume = m_nSellVolume;
}
else if (m_nHolidayCheckForBuySell == -1)
{
    // With the -1 flag, both objects are reset to zero volume, whatever the feed sent.
    f_objTickerPlantNSEEQTouchline.m_nBuyVolume = 0;
    f_objTickerPlantNSEEQTouchline.m_nSellVolume = 0;
    m_nBuyVolume = f_objTickerPlantNSEEQTouchline.m_nBuyVolume;
    m_nSellVolume = f_objTickerPlantNSEEQTouchline.m_nSellVolume;
}
else if (m_nHolidayCheckForBuySell != -1)
{
    // In every other case, the feed's own volumes are taken as they are.
    m_nBuyVolume = f_objTickerPlantNSEEQTouchline.m_nBuyVolume;
    m_nSellVolume = f_objTickerPlantNSEEQTouchline.m_nSellVolume;
}
// This must stay after the volume block, because that block needs the previous stored total to
// compute the difference.
m_nTotalTradedQty = f_objTickerPlantNSEEQTouchline.m_nTotalTradedQty;
// Symbol and series are copied byte for byte at their fixed sizes into the existing buffers.
Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btSymbol, 0, m_btSymbol, 0, (int)(e_CLIENT_CONSTANTS.SIZEOF_SYMBOL));
Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btSeries, 0, m_btSeries, 0, (int)(e_CLIENT_CONSTANTS.SIZEOF_SERIES));
m_nPrevHigh = f_objTickerPlantNSEEQTouchline.m_nPrevHigh;
m_nPrevOpen = f_objTickerPlantNSEEQTouchline.m_nPrevOpen;
m_nPrevValue = f_objTickerPlantNSEEQTouchline.m_nPrevValue;
m_nPrevVolume = f_objTickerPlantNSEEQTouchline.m_nPrevVolume;
m_nPrevLow = f_objTickerPlantNSEEQTouchline.m_nPrevLow;
m_nPrevImpliedVolatility = f_objTickerPlantNSEEQTouchline.m_nPrevImpliedVolatility;
m_nPrevDelta = f_objTickerPlantNSEEQTouchline.m_nPrevDelta;
m_nPrevDeliverableQuantity = f_objTickerPlantNSEEQTouchline.m_nPrevDeliverableQuantity;
m_nPrevBeta = f_objTickerPlantNSEEQTouchline.m_nPrevBeta;
m_nEPSTTM = f_objTickerPlantNSEEQTouchline.m_nEPSTTM;
m_nNetSalesTTM = f_objTickerPlantNSEEQTouchline.m_nNetSalesTTM;
m_nNoOfShare = f_objTickerPlantNSEEQTouchline.m_nNoOfShare;
m_nBookValue = f_objTickerPlantNSEEQTouchline.m_nBookValue;
m_nWeek52HighMsgTimeStamp = f_objTickerPlantNSEEQTouchline.m_nWeek52HighMsgTimeStamp;
m_nWeek52LowMsgTimeStamp = f_objTickerPlantNSEEQTouchline.m_nWeek52LowMsgTimeStamp;
m_nListingDate = f_objTickerPlantNSEEQTouchline.m_nListingDate;
m_nFaceValue = f_objTickerPlantNSEEQTouchline.m_nFaceValue;
Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btISIN,0,m_btISIN,0,(int)e_CLIENT_CONSTANTS.SIZEOF_ISIN) ;
// The copy length includes the extra byte allocated for the FT description.
Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btFTDescription, 0, m_btFTDescription, 0, (int)(e_CLIENT_CONSTANTS.SIZEOF_FINAL_TERMINATION_DESC + 1));
Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btSecurityDescr, 0, m_btSecurityDescr, 0, (int)e_CLIENT_CONSTANTS.SIZEOF_SECURITYDESC) ;
m_nMarketLot = f_objTickerPlantNSEEQTouchline.m_nMarketLot;
m_nPriceTick = f_objTickerPlantNSEEQTouchline.m_nPriceTick;
m_nIssuedCapital = f_objTickerPlantNSEEQTouchline.m_nIssuedCapital;
m_nFreezePercent = f_objTickerPlantNSEEQTouchline.m_nFreezePercent;
m_nPreviousATP = f_objTickerPlantNSEEQTouchline.m_nPreviousATP;
m_nPreviousToPreviousDayClose = f_objTickerPlantNSEEQTouchline.m_nPreviousToPreviousDayClose;
m_nIndicatorType = f_objTickerPlantNSEEQTouchline.m_nIndicatorType;
m_nFrequency = f_objTickerPlantNSEEQTouchline.m_nFrequency;
m_nNoOfRecords = f_objTickerPlantNSEEQTouchline.m_nNoOfRecords;
m_nReferenceTimeStamp = f_objTickerPlantNSEEQTouchline.m_nReferenceTimeStamp;
// This assigns the same incoming value already stored above.
m_nHolidayCheckForBuySell = f_objTickerPlantNSEEQTouchline.m_nHolidayCheckForBuySell;
m_nTotalBuyQty = f_objTickerPlantNSEEQTouchline.m_nTotalBuyQty;
m_nTotalSellQty = f_objTickerPlantNSEEQTouchline.m_nTotalSellQty;
m_nLastTradedQty = f_objTickerPlantNSEEQTouchline.m_nLastTradedQty;
	
	m_nTBQ20 = f_objTickerPlantNSEEQTouchline.m_nTBQ20;
	m_nTAQ20 = f_objTickerPlantNSEEQTouchline.m_nTAQ20;
	m_nWABP20 = f_objTickerPlantNSEEQTouchline.m_nWABP20;
	m_nWASP20 = f_objTickerPlantNSEEQTouchline.m_nWASP20;
	
// All 50 indicator slots are copied, used or not. The loop relies on both tables having 50
// allocated entries.
for (lm_nCounter = 0; lm_nCounter < 50; lm_nCounter++)
{
m_objTickerPlantIndicatorValues[lm_nCounter].m_nIndicatorType = f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[lm_nCounter].m_nIndicatorType;
m_objTickerPlantIndicatorValues[lm_nCounter].m_nIndicatorValues = f_objTickerPlantNSEEQTouchline.m_objTickerPlantIndicatorValues[lm_nCounter].m_nIndicatorValues;
}

// Copies the four values of each of the 19 extra depth levels into the existing objects.
for (lm_nCounter = 0; lm_nCounter < 19; lm_nCounter++)
{
m_objTickerPlantNSEEQBestBuySellExtended[lm_nCounter].m_nBestBuyOrderPrice	= f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[lm_nCounter].m_nBestBuyOrderPrice;
m_objTickerPlantNSEEQBestBuySellExtended[lm_nCounter].m_nBestBuyOrderQty	= f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[lm_nCounter].m_nBestBuyOrderQty;
m_objTickerPlantNSEEQBestBuySellExtended[lm_nCounter].m_nBestSellOrderPrice	= f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[lm_nCounter].m_nBestSellOrderPrice;
m_objTickerPlantNSEEQBestBuySellExtended[lm_nCounter].m_nBestSellOrderQty	= f_objTickerPlantNSEEQTouchline.m_objTickerPlantNSEEQBestBuySellExtended[lm_nCounter].m_nBestSellOrderQty;
}

//ADDED ON 01/03/2018 OS 2.7.5
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantNSEEQTouchline.m_btDPRRating) != "")
            {
                // A non-empty incoming DPR rating replaces the stored one by reference. An empty
                // one is not stored.
                m_btDPRRating = f_objTickerPlantNSEEQTouchline.m_btDPRRating;
            }
            else
            {
                // For an empty incoming rating, the stored array is handed back to the incoming
                // object. Afterwards both refer to the same bytes.
                f_objTickerPlantNSEEQTouchline.m_btDPRRating = m_btDPRRating;
            }

            m_nDivExDate = f_objTickerPlantNSEEQTouchline.m_nDivExDate;
            m_nDivRecordDate = f_objTickerPlantNSEEQTouchline.m_nDivRecordDate;
            m_nDivDeclaredDate = f_objTickerPlantNSEEQTouchline.m_nDivDeclaredDate;

            m_nLastFYDPS = f_objTickerPlantNSEEQTouchline.m_nLastFYDPS;
            m_nLastDPS = f_objTickerPlantNSEEQTouchline.m_nLastDPS;
            // Copies the full 26-byte buffer allocated in the constructor.
            Buffer.BlockCopy(f_objTickerPlantNSEEQTouchline.m_btNextCorpType, 0, m_btNextCorpType, 0, 26);
            m_nNextCorpDate = f_objTickerPlantNSEEQTouchline.m_nNextCorpDate;
	m_nDivPayDate = f_objTickerPlantNSEEQTouchline.m_nDivPayDate;

            // The static flag decides whether the quarterly results and shareholding percentages
            // come from the feed at all.
            if (l_b32ColumnNSEPrivilege)
            {
                m_nNetProfitQ1 = f_objTickerPlantNSEEQTouchline.m_nNetProfitQ1;
                m_nNetProfitQ2 = f_objTickerPlantNSEEQTouchline.m_nNetProfitQ2;
                m_nNetProfitQ3 = f_objTickerPlantNSEEQTouchline.m_nNetProfitQ3;
                m_nNetProfitQ4 = f_objTickerPlantNSEEQTouchline.m_nNetProfitQ4;

                m_nPerGPMQ1 = f_objTickerPlantNSEEQTouchline.m_nPerGPMQ1;
                m_nPerGPMQ2 = f_objTickerPlantNSEEQTouchline.m_nPerGPMQ2;
                m_nPerGPMQ3 = f_objTickerPlantNSEEQTouchline.m_nPerGPMQ3;
                m_nPerGPMQ4 = f_objTickerPlantNSEEQTouchline.m_nPerGPMQ4;

                m_nPerNPMQ1 = f_objTickerPlantNSEEQTouchline.m_nPerNPMQ1;
                m_nPerNPMQ2 = f_objTickerPlantNSEEQTouchline.m_nPerNPMQ2;
                m_nPerNPMQ3 = f_objTickerPlantNSEEQTouchline.m_nPerNPMQ3;
                m_nPerNPMQ4 = f_objTickerPlantNSEEQTouchline.m_nPerNPMQ4;

                m_nNetSalesQ1 = f_objTickerPlantNSEEQTouchline.m_nNetSalesQ1;
                m_nNetSalesQ2 = f_objTickerPlantNSEEQTouchline.m_nNetSalesQ2;
                m_nNetSalesQ3 = f_objTickerPlantNSEEQTouchline.m_nNetSalesQ3;
                m_nNetSalesQ4 = f_objTickerPlantNSEEQTouchline.m_nNetSalesQ4;

                m_nEPSQ1 = f_objTickerPlantNSEEQTouchline.m_nEPSQ1;
                m_nEPSQ2 = f_objTickerPlantNSEEQTouchline.m_nEPSQ2;
                m_nEPSQ3 = f_objTickerPlantNSEEQTouchline.m_nEPSQ3;
                m_nEPSQ4 = f_objTickerPlantNSEEQTouchline.m_nEPSQ4;
    
                m_nPerSHPPromoter = f_objTickerPlantNSEEQTouchline.m_nPerSHPPromoter;
                m_nPerSHPInstitutions = f_objTickerPlantNSEEQTouchline.m_nPerSHPInstitutions;
                m_nPerSHPMF = f_objTickerPlantNSEEQTouchline.m_nPerSHPMF;
                m_nPerSHPInsurance = f_objTickerPlantNSEEQTouchline.m_nPerSHPInsurance;
                m_nPerSHPGOI = f_objTickerPlantNSEEQTouchline.m_nPerSHPGOI;
                m_nPerSHPFII = f_objTickerPlantNSEEQTouchline.m_nPerSHPFII;
                m_nPerSHPIndividual = f_objTickerPlantNSEEQTouchline.m_nPerSHPIndividual;
                m_nPerSHPCorporates = f_objTickerPlantNSEEQTouchline.m_nPerSHPCorporates;
                m_nPerSHPNRIOCB = f_objTickerPlantNSEEQTouchline.m_nPerSHPNRIOCB;
                m_nPerSHPFDI = f_objTickerPlantNSEEQTouchline.m_nPerSHPFDI;
                m_nPerSHPCustodians = f_objTickerPlantNSEEQTouchline.m_nPerSHPCustodians;
                m_nPerSHPOther = f_objTickerPlantNSEEQTouchline.m_nPerSHPOther;
            }
            else
            {
                // Without the flag, these fields are cleared on the stored object only. The
                // incoming object keeps whatever it carried.
                m_nNetProfitQ1 = 0;
                m_nNetProfitQ2 = 0;
                m_nNetProfitQ3 = 0;
                m_nNetProfitQ4 = 0;

                m_nPerGPMQ1 = 0;
                m_nPerGPMQ2 = 0;
                m_nPerGPMQ3 = 0;
                m_nPerGPMQ4 = 0;

                m_nPerNPMQ1 = 0;
                m_nPerNPMQ2 = 0;
                m_nPerNPMQ3 = 0;
                m_nPerNPMQ4 = 0;

                m_nNetSalesQ1 = 0;
                m_nNetSalesQ2 = 0;
                m_nNetSalesQ3 = 0;
                m_nNetSalesQ4 = 0;

                m_nEPSQ1 = 0;
                m_nEPSQ2 = 0;
                m_nEPSQ3 = 0;
                m_nEPSQ4 = 0;
    
                m_nPerSHPPromoter = 0;
                m_nPerSHPInstitutions = 0;
                m_nPerSHPMF = 0;
                m_nPerSHPInsurance = 0;
                m_nPerSHPGOI = 0;
                m_nPerSHPFII = 0;
                m_nPerSHPIndividual = 0;
                m_nPerSHPCorporates = 0;
                m_nPerSHPNRIOCB = 0;
                m_nPerSHPFDI = 0;
                m_nPerSHPCustodians = 0;
                m_nPerSHPOther = 0;
            }
}
}
}
