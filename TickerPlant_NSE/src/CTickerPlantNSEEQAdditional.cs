/*
 * Holds one equity security's extended profile record for segment 4: a header, identifiers, price
 * ranges, fundamentals, shareholding percentages, period prices, running sums and 50 indicator
 * slots. The constructor sizes every byte buffer and fills the indicator array, so CopyFrom can
 * copy into existing objects without allocating. CopyFrom is a partial, mostly one-way refresh
 * from another instance. The exception is the four running-sum fields: there a zero in the source
 * is back-filled from this instance, so the argument can be changed by the call. The Get methods
 * return fixed codes and never read the header.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
public class CTickerPlantNSEEQAdditional
{
    public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
    public int m_nFTCode;
    /// <summary>
    /// The fixed-size byte buffers (symbol 11, series 3, ISIN 21, description 26) are allocated in
    /// the constructor at the exact lengths CopyFrom copies. A shorter replacement array makes
    /// Buffer.BlockCopy throw ArgumentException.
    /// </summary>
    public byte[] m_btSymbol;
    public byte[] m_btSeries;
    public byte m_btMarketType;
    public int m_nWeek52HighPrice;
    public int m_nLifeTimeHighPrice;
    public int m_nWeek52LowPrice;
    public int m_nLifeTimeLowPrice;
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
    public int m_nFaceValue;
    public byte[] m_btISIN;
    public byte[] m_btSecurityDescr;
    public int m_nRegularLot;
    public int m_nPriceTick;
    public double m_nIssuedCapital;
    public int m_nFreezePercent;
    public int m_nPreviousToPreviousDayClose;
    public int m_nPrevATP;
    public Int16 m_nIndicatorType;
    public int m_nFrequency;
    public int m_nReferenceTimeStamp;
    public int m_nNoOfRecords;
    public double m_nPrevImpliedVolatility;
    public double m_nPrevDelta;
    public int m_nPrevDeliverableQuantity;
    public double m_nPrevBeta;
    public int m_nLifeTimeHighMsgTimeStamp;
    public int m_nLifeTimeLowMsgTimeStamp;
    public int m_nBuyVolume;
    public int m_nSellVolume;
    public int m_nReserved3;
    public int m_nReserved4;
    public byte[] m_btDPRRating;
    public double m_nReserved8;
    public Int16 m_nHolidayCheckForBuySell;
    public int m_nDivExDate;
    public int m_nDivRecordDate;
    public int m_nDivDeclaredDate;
    public int m_nLastFYDPS;
    public int m_nLastDPS;
    public byte[] m_btNextCorpType;
    public int m_nNextCorpDate;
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
    /// The four running sums are longs and are merged by CopyFrom rather than simply overwritten.
    /// Zero in the source counts as no value and does not clear this instance.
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
    public byte[] m_btReserved10;
    /// <summary>
    /// Holds 50 preallocated entries after construction. CopyFrom walks all 50 by index,
    /// independent of m_nNoOfRecords, so the array must not be shortened or contain nulls.
    /// </summary>
    public CTickerPlantNSEEQIndicatorValues[] m_objTickerPlantIndicatorValues;
    public CTickerPlantNSEEQAdditional()
    {
        m_nHolidayCheckForBuySell = 0;
        m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        m_btSymbol = new byte[11];
        m_btSeries = new byte[3];
        m_btISIN = new byte[21];
        m_btSecurityDescr = new byte[26];
        m_btDPRRating = new byte[24];
        m_btNextCorpType = new byte[26];
        m_objTickerPlantIndicatorValues = new CTickerPlantNSEEQIndicatorValues[50];
        m_btReserved10 = new byte[189];
        // Every slot is populated here because CopyFrom dereferences each element on both sides
        // without a null check.
        for(int i = 0; i < 50 ; i++)
        {
            m_objTickerPlantIndicatorValues[i] = new CTickerPlantNSEEQIndicatorValues();
        }
    }
    /// <summary>
    /// These return the constants 4, 1 and 1 regardless of the header's segment, instrument type
    /// and message code. A header filled by CopyFrom can therefore disagree with these values.
    /// </summary>
    public int GetSegmentId()
    {
        return 4;
    }
    public int GetInstrumentType()
    {
        return 1;
    }
    public int GetMsgCode()
    {
        return 1;
    }
    /// <summary>
    /// Throws NullReferenceException if the argument is null. Header fields are copied one by one
    /// into this instance's existing header object, so the two instances never share the header.
    /// Fields such as the quarterly results, shareholding percentages, dividend dates, weekly and
    /// monthly open and close prices, buy and sell volumes, the DPR rating, the beta, delta and
    /// implied volatility, and the reserved values are not assigned; they keep what this instance
    /// already held.
    /// </summary>
    public void CopyFrom(CTickerPlantNSEEQAdditional f_objTickerPlantNSEEQAdditional)
    {
        m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
        m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
        m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
        m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
        m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
        // Both headers' version arrays must hold at least 12 bytes or BlockCopy throws.
        Buffer.BlockCopy(f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion,0,m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
        m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
        m_nLifeTimeHighPrice = f_objTickerPlantNSEEQAdditional.m_nLifeTimeHighPrice;
        m_nLifeTimeLowPrice = f_objTickerPlantNSEEQAdditional.m_nLifeTimeLowPrice;
        m_btMarketType = f_objTickerPlantNSEEQAdditional.m_btMarketType;
        Buffer.BlockCopy(f_objTickerPlantNSEEQAdditional.m_btSymbol, 0, m_btSymbol, 0, 11);
        Buffer.BlockCopy(f_objTickerPlantNSEEQAdditional.m_btSeries, 0, m_btSeries, 0, 3);
        m_nFTCode = f_objTickerPlantNSEEQAdditional.m_nFTCode;
        m_nWeek52HighPrice = f_objTickerPlantNSEEQAdditional.m_nWeek52HighPrice;
        m_nWeek52LowPrice = f_objTickerPlantNSEEQAdditional.m_nWeek52LowPrice;
        m_nPrevHigh = f_objTickerPlantNSEEQAdditional.m_nPrevHigh;
        m_nPrevLow = f_objTickerPlantNSEEQAdditional.m_nPrevLow;
        m_nPrevOpen = f_objTickerPlantNSEEQAdditional.m_nPrevOpen;
        m_nPrevValue = f_objTickerPlantNSEEQAdditional.m_nPrevValue;
        m_nPrevVolume = f_objTickerPlantNSEEQAdditional.m_nPrevVolume;
        m_nEPSTTM = f_objTickerPlantNSEEQAdditional.m_nEPSTTM;
        m_nNoOfShare = f_objTickerPlantNSEEQAdditional.m_nNoOfShare;
        m_nBookValue = f_objTickerPlantNSEEQAdditional.m_nBookValue;
        m_nNetSalesTTM = f_objTickerPlantNSEEQAdditional.m_nNetSalesTTM;
        m_nWeek52HighMsgTimeStamp = f_objTickerPlantNSEEQAdditional.m_nWeek52HighMsgTimeStamp;
        m_nWeek52LowMsgTimeStamp = f_objTickerPlantNSEEQAdditional.m_nWeek52LowMsgTimeStamp;
        Buffer.BlockCopy(f_objTickerPlantNSEEQAdditional.m_btISIN, 0, m_btISIN, 0, 21);
        m_nFaceValue = f_objTickerPlantNSEEQAdditional.m_nFaceValue;
        Buffer.BlockCopy(f_objTickerPlantNSEEQAdditional.m_btSecurityDescr,0,m_btSecurityDescr,0,26);
        m_nRegularLot = f_objTickerPlantNSEEQAdditional.m_nRegularLot;
        m_nPriceTick = f_objTickerPlantNSEEQAdditional.m_nPriceTick;
        m_nIssuedCapital = f_objTickerPlantNSEEQAdditional.m_nIssuedCapital;
        m_nFreezePercent = f_objTickerPlantNSEEQAdditional.m_nFreezePercent;
        m_nPreviousToPreviousDayClose = f_objTickerPlantNSEEQAdditional.m_nPreviousToPreviousDayClose;
        m_nPrevATP = f_objTickerPlantNSEEQAdditional.m_nPrevATP;
        m_nIndicatorType = f_objTickerPlantNSEEQAdditional.m_nIndicatorType;
        m_nFrequency = f_objTickerPlantNSEEQAdditional.m_nFrequency ;
        m_nReferenceTimeStamp = f_objTickerPlantNSEEQAdditional.m_nReferenceTimeStamp;
        m_nNoOfRecords = f_objTickerPlantNSEEQAdditional.m_nNoOfRecords;
        // Copies all 50 indicator slots by position. The source must also have 50 non-null
        // entries, or an IndexOutOfRangeException or NullReferenceException results.
        for (int i = 0; i < 50; i++)
        {
            m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantNSEEQAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
            m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantNSEEQAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
        }
        // This is a two-way merge: a nonzero source sum wins, and a zero source sum is overwritten
        // with this instance's value. Example: if this holds 1200 and the source holds 0, both
        // hold 1200 afterwards; if the source holds 500, both hold 500. Only a nonzero source can
        // change this instance.
        if (f_objTickerPlantNSEEQAdditional.m_nSumOf19Days !=0)
        {
            m_nSumOf19Days = f_objTickerPlantNSEEQAdditional.m_nSumOf19Days;
        }
        else
        {
            f_objTickerPlantNSEEQAdditional.m_nSumOf19Days = m_nSumOf19Days;
        }
        // The same nonzero-wins merge applies to the 49-, 99- and 199-day sums. Each field is
        // decided independently, so one call can update one sum here and fill another in the
        // source.
        if (f_objTickerPlantNSEEQAdditional.m_nSumOf49Days != 0)
        {
            m_nSumOf49Days = f_objTickerPlantNSEEQAdditional.m_nSumOf49Days;
        }
        else
        {
            f_objTickerPlantNSEEQAdditional.m_nSumOf49Days = m_nSumOf49Days;
        }
        if (f_objTickerPlantNSEEQAdditional.m_nSumOf99Days != 0)
        {
            m_nSumOf99Days = f_objTickerPlantNSEEQAdditional.m_nSumOf99Days;
        }
        else
        {
            f_objTickerPlantNSEEQAdditional.m_nSumOf99Days = m_nSumOf99Days;
        }
        if (f_objTickerPlantNSEEQAdditional.m_nSumOf199Days != 0)
        {
            m_nSumOf199Days = f_objTickerPlantNSEEQAdditional.m_nSumOf199Days;
        }
        else
        {
            f_objTickerPlantNSEEQAdditional.m_nSumOf199Days = m_nSumOf199Days;
        }
        // The remaining assignments are plain overwrites, so zeros in the source do replace values
        // here, unlike the sums above.
        m_nVarRates = f_objTickerPlantNSEEQAdditional.m_nVarRates;
        m_nPrevWeekHighPrice = f_objTickerPlantNSEEQAdditional.m_nPrevWeekHighPrice;
        m_nPrevWeekLowPrice = f_objTickerPlantNSEEQAdditional.m_nPrevWeekLowPrice;
        m_nPrevMonthHighPrice = f_objTickerPlantNSEEQAdditional.m_nPrevMonthHighPrice;
        m_nPrevMonthLowPrice = f_objTickerPlantNSEEQAdditional.m_nPrevMonthLowPrice;
        m_nAverageVolumeDays4 = f_objTickerPlantNSEEQAdditional.m_nAverageVolumeDays4;
    }
}
}
