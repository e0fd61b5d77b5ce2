/*
 * Defines plain data holders for an equity ticker feed: a per-scrip market picture record, an
 * additional-data broadcast message, index value records batched under a header, and an index
 * master record. The classes that derive from CGeneralMessage answer fixed segment, instrument
 * type and message code values through overrides. Constructors preallocate every nested array and
 * byte buffer at fixed sizes. Each CopyFrom copies field by field into those existing buffers with
 * Buffer.BlockCopy rather than taking the source's references, so the byte counts used there must
 * stay equal to the constructor sizes. The additional message's CopyFrom also writes back into its
 * argument for the moving sums and m_nVarRates.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using TickerPlant_Common;

namespace TickerPlant_BSE
{
    /// <summary>
    /// Flat record of one scrip's trading figures, limits, previous-day and extreme prices,
    /// fundamentals, shareholding percentages and moving sums. Unlike the message classes below it
    /// does not derive from CGeneralMessage and has no header or CopyFrom.
    /// </summary>
    public class CTickerPlantBSEEQMarketPictureDetail
    {
        public int m_nFTCode;                                        //Varchar(11)
        public byte[] m_btScripId;                                    //Varchar(12)
        public byte[] m_btGroupName;                                  //Varchar(2)
        public int m_nScripCode;                                    //Varchar(6)
        /// <summary>
        /// Created by the constructor, so a new instance never holds null here.
        /// </summary>
        public CTickerPlantBSEEQOHLC m_objTickerPlantBSEEQOHLC;
        public int m_nNoOfTrades;                                   //Varchar(10)
        public int m_nTradedVolume;                                 //Varchar(11)
        public int m_nTradedValue;                                  //Varchar(11)
        public int m_nLastTradeQty;                                 //Varchar(11)
        public int m_nLastTradeRate;                                //Varchar(8)
        public int m_nTotalBuyQty;                                  //Varchar(8)
        public int m_nTotalSellQty;                                 //Varchar(8)
        public byte m_btTradeValueFlag;                               //Varchar(2)
        public byte m_btTrend;                                      //Varchar(2)
        public int m_nLowerCircuitLimit;                            //Varchar(9)
        public int m_nUpperCircuitLimit;                            //Varchar(9)
        public int m_nWeightedAverage;                              //Varchar(9)
        /// <summary>
        /// Always five slots after construction, each holding its own object, so valid indexes are
        /// 0 to 4.
        /// </summary>
        public CTickerPlantBSEEQBestBuySell[] m_objTickerPlantBSEEQBestBuySell;
        public int m_nPreviousCloseRate;                            //Varchar(7)
        public int m_nWeek52HighPrice;                              //Varchar(10)
        public int m_nWeek52LowPrice;                                //Varchar(10)
        public int m_nPrevOpen;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        public double m_nPrevVolume;                                 //Varchar(14) so using double instead of int
        public double m_nPrevValue;                                  //Varchar(14) so using double instead of int
        public int m_nEPSTTM;
        public double m_nNoOfShare;                                //Varchar(14) so using double instead of int
        public int m_nBookValue;                                     //Varchar(14)
        public double m_nNetSalesTTM;                                //Varchar(14) so using double instead of int
        public int m_nWeek52HighMsgTimeStamp;                       //Varchar(11)
        public int m_nWeek52LowMsgTimeStamp;                         //Varchar(11)
        public int m_nFaceValue;
        public byte[] m_btISIN;                                       //Varchar(20)
        public int m_nMarketLot;                                    //Varchar(8)
        public byte[] m_btFTDescription;                              //Varchar(100)
        public byte[] m_btCompanyName;                                //Varchar(100)
        public byte[] m_btSectorName;                                 //Varchar(100)
        public int m_nPreviousATP;                                  //Varchar(6)
        public int m_nPreviousToPreviousDayClose;
        public short m_nIndicatorType;                              //Varchar(4)
        public int m_nFrequency;                                    //Varchar(5)
        public int m_nReferenceTimeStamp;                           //Varchar(11)
        public int m_nNoOfRecords;                                  //Varchar(4)
        public double m_nPrevImpVolatility;                          //Varchar(14)
        public double m_nPrevDelta;                                  //Varchar(14)
        public int m_nPrevDeliverableQty;
        public double m_nPrevBeta;                                   //Varchar(14)
        /// <summary>
        /// Fixed at 50 slots by the constructor; its length does not follow m_nNoOfRecords, which
        /// is a separate field.
        /// </summary>
        public CTickerPlantBSEIndicatorValues[] m_objTickerPlantBSEIndicatorValues;
        public int m_nLifeTimeHighPrice;                             //Varchar(10)
        public int m_nLifeTimeLowPrice;                              //Varchar(10)
        public int m_nLifeTimeHighMsgTimeStamp;                     //Varchar(11)
        public int m_nLifeTimeLowMsgTimeStamp;                      //Varchar(11)
        public int m_nBuyVolume;
        public int m_nSellVolume;
        public short m_nHolidayCheckForBuySell;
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
        /// The four moving sums are long, unlike the int price fields, so adding many int values
        /// cannot overflow them. For example, 199 prices of 20,000,000 total 3,980,000,000, well
        /// past int.MaxValue of 2,147,483,647.
        /// </summary>
        public long m_nSumOf19Days;
        public long m_nSumOf49Days;
        public long m_nSumOf99Days;
        public long m_nSumOf199Days;
        public int m_nVarRates;

        /// <summary>
        /// Allocates every array and buffer so a fresh record can be written into at once, leaving
        /// all numeric fields at zero. Each byte buffer is one byte wider than the Varchar width
        /// noted on its field: 12 becomes 13 for the scrip id, 2 becomes 3 for the group name, and
        /// 100 becomes 101 for the names.
        /// </summary>
        public CTickerPlantBSEEQMarketPictureDetail()
        {
            m_btScripId = new byte[13];
            m_btGroupName = new byte[3];
            m_objTickerPlantBSEEQOHLC = new CTickerPlantBSEEQOHLC();
            // new T[n] for a class type holds only null references, so the two loops below fill
            // each slot with its own object.
            m_objTickerPlantBSEEQBestBuySell = new CTickerPlantBSEEQBestBuySell[5];
            m_objTickerPlantBSEIndicatorValues = new CTickerPlantBSEIndicatorValues[50];
            for (int nCnt = 0; nCnt < 5; nCnt++)
            {
                m_objTickerPlantBSEEQBestBuySell[nCnt] = new CTickerPlantBSEEQBestBuySell();
            }
            for (int nCnt = 0; nCnt < 50; nCnt++)
            {
                m_objTickerPlantBSEIndicatorValues[nCnt] = new CTickerPlantBSEIndicatorValues();
            }
            // ISIN and the three 100-wide names follow the same one-extra-byte sizing.
            // m_btNextCorpType is allocated at 26 bytes and has no width comment.
            m_btISIN = new byte[21];
            m_btFTDescription = new byte[101];
            m_btCompanyName = new byte[101];
            m_btSectorName = new byte[101];
            m_btNextCorpType = new byte[26];
        }
    }
	// ADDITIONAL_BCAST
    public class CTickerPlantBSEEQAdditional : CGeneralMessage
    {
        /// <summary>
        /// Filled member by member in CopyFrom rather than by reference, so the target keeps its
        /// own header object.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// m_nScripCode is not among the fields CopyFrom assigns, so a target keeps its own scrip
        /// code across a copy.
        /// </summary>
        public int m_nScripCode;                                     //Varchar(6)
        /// <summary>
        /// In this group, from m_nPrevLTP through m_nLifeTimeLowPrice, CopyFrom copies only the
        /// previous open, high and low, the previous-to-previous close, the previous ATP, the
        /// previous traded quantity and value, and the 52-week and lifetime extremes. PrevLTP,
        /// PrevWAP, PrevNoOfTrades and the week and month fields keep the target's values.
        /// </summary>
        public int m_nPrevLTP;                                       //Varchar(9)
        public int m_nPrevOpenPrice;                                 //Varchar(9)
        public int m_nPrevHighPrice;                                 //Varchar(9)
        public int m_nPrevLowPrice;                                  //Varchar(9)
        public int m_nPreviousToPreviousDayClose;                   //Varchar(9)
        public int m_nPrevATP;                                       //Varchar(6)
        public int m_nPrevWAP;                                       //Varchar(6)
        public int m_nPrevNoOfTrades;                                //Varchar(10)
        public int m_nPrevTotalTradedQty;                            //Varchar(11)
        public double m_nPrevTotalTradeValue;                         //Varchar(14)
        public int m_nWeekTotalTradedQty;                            //Varchar(11)
        public double m_nWeekTotalTradeValue;                         //Varchar(14)
        public int m_nWeekClosePrice;                                //Varchar(9)
        public int m_nWeekHighPrice;                                 //Varchar(9)
        public int m_nWeekLowPrice;                                  //Varchar(9)
        public int m_nMonthHighPrice;                                //Varchar(9)
        public int m_nMonthLowPrice;                                 //Varchar(9)
        public int m_nWeek52HighPrice;                               //Varchar(10)
        public int m_nWeek52LowPrice;                                //Varchar(10)
        public int m_nLifeTimeHighPrice;                             //Varchar(10)
        public int m_nLifeTimeLowPrice;                              //Varchar(10)
        public int m_nEPSTTM;
        public double m_nNoOfShare;                                //Varchar(14)  so using double instead of int
        public int m_nBookValue;                                     //Varchar(14)
        public double m_nNetSalesTTM;                                //Varchar(14) so using double instead of int
        public int m_nWeek52HighMsgTimeStamp;                       //Varchar(11)
        public int m_nWeek52LowMsgTimeStamp;                         //Varchar(11)
        public int m_nFaceValue;
        public byte[] m_btISIN;                                       //Varchar(20)
        public byte[] m_btScripId;                                    //Varchar(12)
        public int m_nMarketLot;                                    //Varchar(8)
        public byte[] m_btGroupName;                                  //Varchar(2)
        public short m_nIndicatorType;
        public int m_nFrequency;
        public int m_nReferenceTimeStamp;                           //Varchar(11)
        public int m_nNoOfRecords;
        /// <summary>
        /// The previous-day implied volatility, delta, deliverable quantity and beta are also left
        /// out of CopyFrom.
        /// </summary>
        public double m_nPrevImpliedVolatility;                      //Varchar(14)
        public double m_nPrevDelta;                                  //Varchar(14)
        public int m_nPrevDeliverableQuantity;                      //Varchar(8)
        public double m_nPrevBeta;                                   //Varchar(14)
        /// <summary>
        /// Fixed at 50 slots by the constructor. CopyFrom copies into these existing element
        /// objects rather than sharing the source's.
        /// </summary>
        public CTickerPlantBSEIndicatorValues[] m_objTickerPlantBSEIndicatorValues;
        /// <summary>
        /// Unlike the 52-week timestamps, the lifetime timestamps, buy and sell volumes and
        /// reserved fields are not copied by CopyFrom.
        /// </summary>
        public int m_nLifeTimeHighMsgTimeStamp;
        public int m_nLifeTimeLowMsgTimeStamp;
        public int m_nBuyVolume;
        public int m_nSellVolume;
        public int m_nReserved3;
        public int m_nReserved4;
        public double m_nReserved5;
        public double m_nReserved6;
        public double m_nReserved7;
        public double m_nReserved8;
        /// <summary>
        /// None of the dividend, corporate action, quarterly, shareholding, calendar week or month
        /// open and close fields below is assigned in CopyFrom.
        /// </summary>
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
        /// <summary>
        /// CopyFrom merges these four sums in both directions, depending on whether the source
        /// value is zero.
        /// </summary>
        public long m_nSumOf19Days;
        public long m_nSumOf49Days;
        public long m_nSumOf99Days;
        public long m_nSumOf199Days;
        /// <summary>
        /// m_nVarRates flows the other way in CopyFrom: the target's value is written into the
        /// argument.
        /// </summary>
        public int m_nVarRates;
        public short m_nHolidayCheckForBuySell;
       

        /// <summary>
        /// Allocates the header, byte buffers and 50 indicator slots. Unlike
        /// CTickerPlantBSEEQMarketPictureDetail, this class has no best buy/sell array and no
        /// description, company or sector name buffers.
        /// </summary>
        public CTickerPlantBSEEQAdditional()
        {
            m_nHolidayCheckForBuySell = 0;
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btISIN = new byte[21];
            m_btScripId = new byte[13];
            m_btGroupName = new byte[3];
            m_objTickerPlantBSEIndicatorValues = new CTickerPlantBSEIndicatorValues[50];
            m_btNextCorpType = new byte[26];
            for (int nCnt = 0; nCnt < 50; nCnt++)
            {
                m_objTickerPlantBSEIndicatorValues[nCnt] = new CTickerPlantBSEIndicatorValues();
            }
        }

        /// <summary>
        /// Fixed value that does not read m_objTickerPlantMsgHeader, so a header holding a
        /// different segment does not change what this returns.
        /// </summary>
        public override int GetSegmentId()
        {
            return 3;
        }

        public override int GetInstrumentType()
        {
            return 1;
        }

        /// <summary>
        /// This literal differs from the 2 returned by CTickerPlantBSEEQMultipleIndex, so
        /// GetMsgCode alone separates the two message classes.
        /// </summary>
        public override int GetMsgCode()
        {
            return 90000;
        }

        /// <summary>
        /// Copies the header, identity fields, price extremes, fundamentals and indicator block
        /// from the argument into this instance. It then reconciles the moving sums and
        /// m_nVarRates, which also modifies the argument. Fields not named here keep their current
        /// values in the target. A null argument throws NullReferenceException at the first header
        /// access, before anything is written.
        /// </summary>
        public void CopyFrom(CTickerPlantBSEEQAdditional f_objTickerPlantBSEEQAdditional)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // BlockCopy moves 12 bytes, so both headers' m_btMsgVersion arrays must be at least 12
            // bytes long, or it throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion,0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nFTCode = f_objTickerPlantBSEEQAdditional.m_nFTCode;
            m_nWeek52HighPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantBSEEQAdditional.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantBSEEQAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantBSEEQAdditional.m_nLifeTimeLowPrice;
            m_nPrevHighPrice = f_objTickerPlantBSEEQAdditional.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantBSEEQAdditional.m_nPrevLowPrice;
            m_nPrevOpenPrice = f_objTickerPlantBSEEQAdditional.m_nPrevOpenPrice;
            m_nPrevTotalTradedQty = f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantBSEEQAdditional.m_nPrevTotalTradeValue;
            m_nEPSTTM = f_objTickerPlantBSEEQAdditional.m_nEPSTTM;
            m_nNoOfShare = f_objTickerPlantBSEEQAdditional.m_nNoOfShare;
            m_nBookValue = f_objTickerPlantBSEEQAdditional.m_nBookValue;
            m_nNetSalesTTM = f_objTickerPlantBSEEQAdditional.m_nNetSalesTTM;
            m_nPrevATP = f_objTickerPlantBSEEQAdditional.m_nPrevATP;
            m_nPreviousToPreviousDayClose = f_objTickerPlantBSEEQAdditional.m_nPreviousToPreviousDayClose;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantBSEEQAdditional.m_nWeek52LowMsgTimeStamp;
            // The counts 21, 13 and 3 equal the sizes the constructor allocates for ISIN, scrip id
            // and group name, so each whole buffer, including its extra byte, is copied. Changing
            // a size in one place means changing it in the other.
            Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_btISIN, 0, m_btISIN, 0, 21);
            m_nFaceValue = f_objTickerPlantBSEEQAdditional.m_nFaceValue;
            Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_btScripId, 0, m_btScripId, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantBSEEQAdditional.m_btGroupName, 0, m_btGroupName, 0, 3);
            m_nMarketLot = f_objTickerPlantBSEEQAdditional.m_nMarketLot;
            m_nIndicatorType = f_objTickerPlantBSEEQAdditional.m_nIndicatorType;
            m_nFrequency = f_objTickerPlantBSEEQAdditional.m_nFrequency;
            m_nReferenceTimeStamp = f_objTickerPlantBSEEQAdditional.m_nReferenceTimeStamp;
            m_nNoOfRecords = f_objTickerPlantBSEEQAdditional.m_nNoOfRecords;

            // Copies the type and value into the target's own element objects, so later edits to
            // the source array do not show through. Both arrays must have all 50 slots filled,
            // which the constructor ensures.
            for (int nCntr = 0; nCntr < 50; nCntr++)
            {
                m_objTickerPlantBSEIndicatorValues[nCntr].m_nIndicatorType = f_objTickerPlantBSEEQAdditional.m_objTickerPlantBSEIndicatorValues[nCntr].m_nIndicatorType;
                m_objTickerPlantBSEIndicatorValues[nCntr].m_nIndicatorValues = f_objTickerPlantBSEEQAdditional.m_objTickerPlantBSEIndicatorValues[nCntr].m_nIndicatorValues;
            }

            // Two-way merge: a non-zero source sum overwrites the target, and a zero source sum is
            // instead filled from the target. With source 0 and target 125000, both end at 125000.
            // With source 130000 and target 125000, both end at 130000. In every case the two
            // objects end with the same value.
            if (f_objTickerPlantBSEEQAdditional.m_nSumOf19Days != 0)
            {
                m_nSumOf19Days = f_objTickerPlantBSEEQAdditional.m_nSumOf19Days;
            }
            else
            {
                f_objTickerPlantBSEEQAdditional.m_nSumOf19Days = m_nSumOf19Days;
            }

            // Same rule as the 19-day sum, applied to the 49-day sum.
            if (f_objTickerPlantBSEEQAdditional.m_nSumOf49Days != 0)
            {
                m_nSumOf49Days = f_objTickerPlantBSEEQAdditional.m_nSumOf49Days;
            }
            else
            {
                f_objTickerPlantBSEEQAdditional.m_nSumOf49Days = m_nSumOf49Days;
            }

            // Same rule, applied to the 99-day sum.
            if (f_objTickerPlantBSEEQAdditional.m_nSumOf99Days != 0)
            {
                m_nSumOf99Days = f_objTickerPlantBSEEQAdditional.m_nSumOf99Days;
            }
            else
            {
                f_objTickerPlantBSEEQAdditional.m_nSumOf99Days = m_nSumOf99Days;
            }

            // Same rule, applied to the 199-day sum.
            if (f_objTickerPlantBSEEQAdditional.m_nSumOf199Days != 0)
            {
                m_nSumOf199Days = f_objTickerPlantBSEEQAdditional.m_nSumOf199Days;
            }
            else
            {
                f_objTickerPlantBSEEQAdditional.m_nSumOf199Days = m_nSumOf199Days;
            }
            // Unconditional reverse copy: the argument takes this instance's m_nVarRates even when
            // it is zero, replacing whatever the argument held.
            f_objTickerPlantBSEEQAdditional.m_nVarRates = m_nVarRates;
        }

    }

    /// <summary>
    /// Indicator type and value pair. Both the market picture and additional classes hold these in
    /// 50-slot arrays, and the additional class copies them field by field rather than by
    /// reference.
    /// </summary>
    public class CTickerPlantBSEIndicatorValues
    {
        public short m_nIndicatorType;                              //Varchar(4)
        public double m_nIndicatorValues;                            //Varchar(14)
    }

	 // BSE_EQ_INDEX payload Structures
    public class CTickerPlantBSEEQIndex
    {
        /// <summary>
        /// Single index entry nested in CTickerPlantBSEEQMultipleIndex. It does not derive from
        /// CGeneralMessage.
        /// </summary>
        public int m_nFTCode;
        public short m_nIndexCode;                                  //Varchar(3) in int8020                                                               
        public int m_nIndexValue;                                   //Varchar(9)
        /// <summary>
        /// Allocated at 9 bytes in the constructor. Both CopyFrom methods copy exactly 9 bytes, so
        /// a source buffer shorter than that throws ArgumentException.
        /// </summary>
        public byte[] m_btIndexTime;                                //TWime(8) in int8020 sizeof(8)

        public CTickerPlantBSEEQIndex()
        {
            m_btIndexTime = new byte[9];
        }

        /// <summary>
        /// Overwrites all four fields from the argument, copying the time bytes into this
        /// instance's own buffer rather than taking the source's array.
        /// </summary>
        public void CopyFrom(CTickerPlantBSEEQIndex f_objInfoFeedBSEEQIndex)
        {
            m_nFTCode = f_objInfoFeedBSEEQIndex.m_nFTCode;
            m_nIndexCode = f_objInfoFeedBSEEQIndex.m_nIndexCode;
            m_nIndexValue = f_objInfoFeedBSEEQIndex.m_nIndexValue;
            Buffer.BlockCopy(f_objInfoFeedBSEEQIndex.m_btIndexTime, 0, m_btIndexTime, 0, 9);
        }
    }

    /// <summary>
    /// Batch of index entries under one header. Its CopyFrom repeats the per-entry copy inline
    /// instead of calling CTickerPlantBSEEQIndex.CopyFrom.
    /// </summary>
    public class CTickerPlantBSEEQMultipleIndex : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Record count held apart from the array: the array stays at 50 slots, and CopyFrom copies
        /// all 50 whatever this value is.
        /// </summary>
        public Int16 m_nNumberOfRecords;                                   //Varchar(4)
        public int m_nTimeStamp;
        public CTickerPlantBSEEQIndex[] m_objTickerPlantBSEEQIndex;


        public CTickerPlantBSEEQMultipleIndex()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Fifty preallocated entries, so valid slots are 0 to 49 and a writer can fill them
            // without allocating.
            m_objTickerPlantBSEEQIndex = new CTickerPlantBSEEQIndex[50];            //TPIndex
            for (int nCnt = 0; nCnt < 50; nCnt++)
            {
                m_objTickerPlantBSEEQIndex[nCnt] = new CTickerPlantBSEEQIndex();
            }
        }

        //**********************************************************************************        //
        // Name                  :  GetSegmentId()                                                
        // Inputs                :  none                                           
        // Return value          :  int                                               
        // Descrpition           :  this function is to get Segment ID for the message                                   
        //**********************************************************************************

        public override int GetSegmentId()
        {
            // Same segment value as CTickerPlantBSEEQAdditional.
            return 3;
        }

        //**********************************************************************************        //
        // Name                  :  GetInstrumentType()                                                
        // Inputs                :  none                                           
        // Return value          :  int                                               
        // Descrpition           :  this function is to get instrument type for the message                                   
        //**********************************************************************************

        public override int GetInstrumentType()
        {
            // Same instrument type as CTickerPlantBSEEQAdditional.
            return 1;
        }


        //**********************************************************************************        //
        // Name                  :  GetMsgCode()                                                
        // Inputs                :  none                                           
        // Return value          :  int                                               
        // Descrpition           :  this function is to get message code                                    
        //**********************************************************************************
        public override int GetMsgCode()
        {

            // Fixed message code for this class, against 90000 for the additional message.
            return 2;
        }

        /// <summary>
        /// Copies the header, count, timestamp and all 50 index slots, including slots beyond
        /// m_nNumberOfRecords, into this instance's existing objects. Unlike the additional
        /// message's CopyFrom, it does not modify the argument.
        /// </summary>
        public void CopyFrom(CTickerPlantBSEEQMultipleIndex f_objTickerPlantBSEEQMultipleIndex)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nMsgLength;
            // Same 12-byte version copy as in the other headers, with the same length requirement
            // on both arrays.
            Buffer.BlockCopy(f_objTickerPlantBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nNumberOfRecords = f_objTickerPlantBSEEQMultipleIndex.m_nNumberOfRecords;
            m_nTimeStamp = f_objTickerPlantBSEEQMultipleIndex.m_nTimeStamp;
            // This per-slot copy matches CTickerPlantBSEEQIndex.CopyFrom field for field, so a new
            // index field must be added in both places.
            for (int nCnt = 0; nCnt < 50; nCnt++)
            {
                m_objTickerPlantBSEEQIndex[nCnt].m_nFTCode = f_objTickerPlantBSEEQMultipleIndex.m_objTickerPlantBSEEQIndex[nCnt].m_nFTCode;
                m_objTickerPlantBSEEQIndex[nCnt].m_nIndexCode = f_objTickerPlantBSEEQMultipleIndex.m_objTickerPlantBSEEQIndex[nCnt].m_nIndexCode;
                m_objTickerPlantBSEEQIndex[nCnt].m_nIndexValue = f_objTickerPlantBSEEQMultipleIndex.m_objTickerPlantBSEEQIndex[nCnt].m_nIndexValue;
                Buffer.BlockCopy(f_objTickerPlantBSEEQMultipleIndex.m_objTickerPlantBSEEQIndex[nCnt].m_btIndexTime, 0, m_objTickerPlantBSEEQIndex[nCnt].m_btIndexTime, 0, 9);
            }
        }
    }

    #region BSE_EQ_MULTIPLE_INDEX Message structures


    /// <summary>
    /// Master data for one index. It sits in the region named for multiple-index messages, but the
    /// only class here that holds it is CTerminalGarnoTecMasterInfo.
    /// </summary>
    public class CTerminalGarnoTecMaster
    {
        public int m_nIndexCode;
        /// <summary>
        /// 25-byte buffer from the constructor. The Info class's CopyFrom copies exactly 25 bytes
        /// into it.
        /// </summary>
        public byte[] m_btIndexName;
        /// <summary>
        /// 101-byte buffer, copied in full by the Info class's CopyFrom.
        /// </summary>
        public byte[] m_btIndexLName;
        public short m_nUpdateFlag;
        public int m_nCreationTime;
        public int m_nLastUpdateTime;
        public int m_nFTCode;
        public int m_nRecordNo;

        /// <summary>
        /// Allocates only the two name buffers. Every numeric field starts at zero.
        /// </summary>
        public CTerminalGarnoTecMaster()
        {
            m_btIndexName = new byte[25];
            m_btIndexLName = new byte[101];
        }

    }
    #endregion
	// MSG_BSE_ALL_INDEX_MASTER    
    public class CTerminalGarnoTecMasterInfo
    {
        /// <summary>
        /// Pairs a header with one master record. Unlike the message classes above, it does not
        /// derive from CGeneralMessage and has no segment or code overrides.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTerminalGarnoTecMaster m_objTerminalGarnoTecMaster;

        /// <summary>
        /// Allocates both parts, so CopyFrom can write into them directly on a fresh instance.
        /// </summary>
        public CTerminalGarnoTecMasterInfo()
        {
            m_objTerminalGarnoTecMaster = new CTerminalGarnoTecMaster();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        /// <summary>
        /// Copies the header and all eight master fields into this instance's own objects and
        /// leaves the argument unchanged. No step reads a value written earlier, so the order of
        /// the assignments does not matter.
        /// </summary>
        public void CopyFrom(CTerminalGarnoTecMasterInfo f_objTerminalGarnoTecMasterInfo)
        {
            // 12-byte version copy, with the same length requirement on both headers as elsewhere.
            Buffer.BlockCopy(f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            // Numeric index code, copied by value.
            m_objTerminalGarnoTecMaster.m_nIndexCode = f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nIndexCode;
            // The 101 and 25 byte counts match the name buffers created in the
            // CTerminalGarnoTecMaster constructor.
            Buffer.BlockCopy(f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexLName, 0, m_objTerminalGarnoTecMaster.m_btIndexLName, 0, 101);
            Buffer.BlockCopy(f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName, 0, m_objTerminalGarnoTecMaster.m_btIndexName, 0, 25);
            m_objTerminalGarnoTecMaster.m_nUpdateFlag = f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nUpdateFlag;
            m_objTerminalGarnoTecMaster.m_nCreationTime = f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nCreationTime;
            m_objTerminalGarnoTecMaster.m_nLastUpdateTime = f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nLastUpdateTime;
            // FTCode is assigned here.
            m_objTerminalGarnoTecMaster.m_nFTCode = f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode;
            // After this last assignment, every master field matches the argument.
            m_objTerminalGarnoTecMaster.m_nRecordNo = f_objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nRecordNo;

        }
    }
}
