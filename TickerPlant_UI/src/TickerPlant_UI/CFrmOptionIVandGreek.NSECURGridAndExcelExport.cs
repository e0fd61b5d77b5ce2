/*
 * Turns NCX futures-and-options messages for currency options into option-chain rows and grid
 * cells, and prepares the chain for export to Excel. AddValuesInGridForNSECUR takes a touchline
 * message, works out time to expiry, implied volatility and the Greeks, and merges a single row
 * into the call or put table. It also records the first open interest seen for each strike and
 * expiry in m_objCallPreOIKeyValue or m_objPUTPreOIKeyValue. AddOIRecordsInGridViewForNSECUR later
 * reads those maps to show change in open interest, so a touchline has to arrive for a strike
 * before its change column can fill. For export, the menu click fills
 * m_objArrLstKeyCollForWorkSpace, GetExcelKeyArray turns each entry into one key per grid column,
 * and the Excel delegate runs asynchronously and is completed in ExcelInvokeEnd.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using TickerPlant_Common;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_NCX;
using TickerPlant_NSE;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.ComponentModel;

namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {
        #region "Excel Track"

        /// <summary>
        /// Builds one option-chain row from a touchline and adds it to the call or put table. It
        /// returns 0 when it succeeds or when it skips the message, and -1 when an exception is
        /// thrown. The method only works when m_bUnderLyingPriceTextBoxValue is false and
        /// m_bApplyButton is true; in every other case it returns 0 without touching any table.
        /// </summary>
        private short AddValuesInGridForNSECUR(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {

            // Any other combination of the two flags skips the whole body and falls through to
            // return 0.
            if (m_bUnderLyingPriceTextBoxValue == false && m_bApplyButton == true)
            {
                // Every failure in this block, including a bad cast or non-numeric rate or yield
                // text, lands in the catch and returns -1. In that case no row is merged.
                try
                {
                    CTickerPlantNCXFAOTouchline m_objFileTouchline;
                    string m_strOptionType = "";
                    double m_nMaturity = 0;
                    double m_nCurrentDateTimeStamp;
                    double m_nDaysToExpiry = 0;
                    double m_nTimeToExpiry = 0;
                    double m_nXValue = 0;
                    double m_nInterestRate = 0;
                    double m_nSigmaValue;
                    double m_nDividendYield = 0;
                    double m_nOptionPrice;
                    double m_nOpenInterest;
                    string m_calcMethod = INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN;
                    double m_nDelta, m_nGamma, m_nTheta, m_nVega, m_nimpliedVolatility = 0, m_nRho, m_nFRho, m_nImpliedVol = 0;
                    double m_nCurrentDtTimestamp;
                    DateTime m_objCurrentDtTimeStamp;
                    bool IsMaturityExpired = false;
                    // The cast requires the message to be an NCX touchline; any other message type
                    // throws InvalidCastException, which the catch turns into -1.
                    m_objFileTouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;

                    DataRow m_objDataRow;
                    // m_dtOptionChain serves only as a one-row staging table. Each call adds a
                    // single row, merges it into the call or put table, and then clears it.
                    m_objDataRow = m_dtOptionChain.NewRow();

                    // The strike is stored in its raw integer form. m_nXValue below holds the
                    // scaled value.
                    m_objDataRow[TERMINAL_COLUMN_NSTRIKE_PRICE] = (m_objFileTouchline.m_nStrikePrice).ToString();


                    m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(m_objFileTouchline.m_btOptionType);
                    m_objDataRow["sOptionType"] = CCommonFunctions.RemoveTrailingNullChar(m_objFileTouchline.m_btOptionType);
                    int m_strClosingPrice= m_objFileTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice;

                    // The raw strike is scaled down by 10000 for the pricing model, so a raw
                    // strike of 825000 gives a strike of 82.5.
                    m_nXValue = m_objFileTouchline.m_nStrikePrice * 1.0 / 10000.0;
                    string m_strKey = m_objFileTouchline.m_nStrikePrice.ToString();
                    // Looks up the grid row for this strike in m_objStrikepriceKeyValue. A missing
                    // key yields a null value, which Convert.ToInt32 turns into 0.
                    int m_nRowField = Convert.ToInt32(m_objStrikepriceKeyValue[m_strKey]);
                    double m_nStrikepriceforcell = Convert.ToDouble(m_objFileTouchline.m_nStrikePrice);
                    m_nOpenInterest = Convert.ToDouble(m_objFileTouchline.m_nPreviousOI);
                    // The closing price, also scaled by 10000, serves as the option price. For
                    // example, 15000 gives 1.5.
                    m_nOptionPrice = Convert.ToDouble(m_objFileTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 10000;
                    // The sigma value passed to the implied-volatility solver takes the same
                    // scaled closing price as m_nOptionPrice.
                    m_nSigmaValue = Convert.ToDouble(m_objFileTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 10000;
                    double m_nVolume = Convert.ToDouble(m_objFileTouchline.m_nTotalTradedQty);
                    double m_nStrikepriceforcellVol = Convert.ToDouble(m_objFileTouchline.m_nStrikePrice);
                    string m_strKeyVol = m_objFileTouchline.m_nStrikePrice.ToString();
                    int m_nRowFieldVol = Convert.ToInt32(m_objStrikepriceKeyValue[m_strKeyVol]);
                    double m_nPrevVolume = Convert.ToDouble(m_objFileTouchline.m_nPrevVolume);
                    // Stores the open interest from the first touchline for each strike and
                    // expiry. Later touchlines for the same key leave the stored value alone, so
                    // AddOIRecordsInGridViewForNSECUR always measures change against this first
                    // value. The key uses the form's m_nExpDate, not the message's expiry.
                    if (m_strOptionType == "CE")
                    {
                        if (m_objCallPreOIKeyValue.ContainsKey(m_strKey + "_" + m_nExpDate) == false)
                        {
                            m_objCallPreOIKeyValue.Add(m_strKey + "_" + m_nExpDate, m_nOpenInterest);
                        }
                    }
                    else
                    {
                        // Any option type other than "CE" is recorded in the put map.
                        if (m_objPUTPreOIKeyValue.ContainsKey(m_strKey + "_" + m_nExpDate) == false)
                        {
                            m_objPUTPreOIKeyValue.Add(m_strKey + "_" + m_nExpDate, m_nOpenInterest);
                        }
                    }
                    // All timestamps here are counted in seconds from 1 January 1980, so both the
                    // message time and the expiry are measured from this base.
                    DateTime startDate = new DateTime(1980, 1, 1);

                    string test1 = ConvertToDate(m_objFileTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp); //Convert Current Timestamp to date 
                    // If ConvertToDate returns an empty string, the message time becomes 0. That
                    // would place "now" at the 1980 base, so the contract would never count as
                    // expired.
                    if (test1 == "")
                        m_nCurrentDateTimeStamp = 0;
                    else
                    {
                        DateTime dtTest = Convert.ToDateTime(test1);
                        TimeSpan diff1 = dtTest - startDate; //Difference between Current Date 
                        m_nCurrentDateTimeStamp = diff1.TotalSeconds;
                    }
                    DateTime dtExpDate;
                    // A non-empty m_strCalenderDate overrides the expiry date carried in the
                    // message.
                    if (m_strCalenderDate != "")
                        dtExpDate = Convert.ToDateTime(m_strCalenderDate); //Convert Expiry date to datetime format
                    else
                        dtExpDate = Convert.ToDateTime(ConvertToDate(m_objFileTouchline.m_nExpiryDate));//Convert Expiry date to datetime format
                    m_nCurrentDtTimestamp = m_objFileTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                    TimeSpan diff = dtExpDate - startDate; //Difference between Expiry date date 
                    double m_nDays = diff.TotalSeconds;
                    // m_nMaturity holds the message time in seconds since 1980, so the contract
                    // counts as expired once its expiry falls before the message time.
                    m_nMaturity = m_nCurrentDateTimeStamp;
                    // Gives the seconds left until expiry. For example, an expiry of 86400 seconds
                    // after the message time gives 86400, which is one day.
                    double m_nDaysforExpiry = m_nDays - m_nMaturity;
                    string m_strDateForEpiry = "";

                    // A negative value means the expiry is already behind the message time. In
                    // that case the implied-volatility step below is skipped.
                    if (m_nDaysforExpiry < 0)
                    {
                        IsMaturityExpired = true;
                    }
                    else IsMaturityExpired = false;

                    //Calculation for Expiry Days
                    if (m_nMaturity > m_nCurrentDateTimeStamp)
                        m_nCurrentDtTimestamp = m_nMaturity;
                    else
                        m_nCurrentDtTimestamp = m_nCurrentDateTimeStamp;


                    m_objCurrentDtTimeStamp = startDate.AddSeconds(m_nCurrentDtTimestamp);
                    m_objCurrentDtTimeStamp.ToString(INFOFEED_TRADE_DATE_FORMAT).ToUpper();
                    if (m_strCalenderDate != "")
                        dtExpDate = Convert.ToDateTime(m_strCalenderDate);
                    else
                        dtExpDate = Convert.ToDateTime(ConvertToDate(m_objFileTouchline.m_nExpiryDate));
                    // The day count returned here drives both the label and the time to expiry in
                    // years.
                    m_nDaysToExpiry = GetDaysUntilExpiration(m_objCurrentDtTimeStamp, dtExpDate);
                    //For Expiry
                    if (Convert.ToDouble(m_objFileTouchline.m_nTotalTradedQty) != 0)
                    {
                        // The label shows days to four decimals only when this strike has traded
                        // volume. Otherwise only the caption is shown.
                        lblDaysToExpiry.Text = "Days to Expiry : " + Convert.ToString(Convert.ToDouble((System.Math.Round(m_nDaysToExpiry, 4))).ToString("0.0000"));
                    }
                    else
                        lblDaysToExpiry.Text = "Days to Expiry : ";
                    // Converts days to years on a 365-day basis, rounded to eight places. For
                    // example, 30 days gives 0.08219178.
                    m_nTimeToExpiry = m_nDaysToExpiry / 365;
                    m_nTimeToExpiry = Math.Round(m_nTimeToExpiry, 8);


                    // Turns the percentage text into a fraction rounded to five places, so "6.5"
                    // becomes 0.065. Empty text or a value of zero or less leaves the rate at 0.
                    // Non-numeric text throws and the method returns -1.
                    if (m_TxtBoxInterestRatePercent.Text != "" && (Convert.ToDouble(m_TxtBoxInterestRatePercent.Text) > 0))
                    {
                        m_nInterestRate = Math.Round(Convert.ToDouble(m_TxtBoxInterestRatePercent.Text) / 100, 5);
                    }
                    // Handles the dividend yield the same way as the interest rate. For currency
                    // options this feeds the foreign-rate input of the Garman-Kohlhagen method
                    // named in m_calcMethod.
                    if (m_TxtboxDividendYieldPercentA.Text != "" && (Convert.ToDouble(m_TxtboxDividendYieldPercentA.Text) > 0))
                    {
                        m_nDividendYield = Math.Round(Convert.ToDouble(m_TxtboxDividendYieldPercentA.Text) / 100, 5);
                    }

                    // Greeks are computed only when the spot price, the option price and the
                    // traded volume are all non-zero. Otherwise every value is zeroed and the row
                    // shows blanks.
                    if (this.m_nSpotPriceNCX != 0 && m_nOptionPrice != 0 && m_nVolume!=0)
                    {
                        // The row's time column shows the message time, converted from seconds
                        // since 1980 and formatted in the tracker's date-time format.
                        m_strDateForEpiry = startDate.AddSeconds((double)m_objFileTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                        
                        // When the contract has expired, implied volatility is not solved.
                        // m_nImpliedVol then stays 0, and that 0 is the volatility the Greek calls
                        // below receive.
                        if(IsMaturityExpired==false)
                        { 
                            m_nimpliedVolatility = CalculateImpliedVolatility(this.m_nSpotPriceNCX, m_nXValue, m_nDividendYield, m_nTimeToExpiry, m_nInterestRate, m_nSigmaValue, m_strOptionType, m_calcMethod);
                        m_nimpliedVolatility = Math.Round(m_nimpliedVolatility, 8);
                        // m_nImpliedVol is a local that starts at 0 on every call, so this always
                        // copies in the freshly solved volatility.
                        if(m_nImpliedVol ==0)
                            {
                                m_nImpliedVol = m_nimpliedVolatility;
                        }
                        }
                        // Every Greek takes the same spot, strike, yield, time, rate and
                        // volatility inputs. Each result is rounded before it is checked for
                        // display.
                        m_nDelta = CalculateDelta(this.m_nSpotPriceNCX, m_nXValue, m_nDividendYield, m_nTimeToExpiry, m_nInterestRate, m_nImpliedVol, m_strOptionType);
                        m_nDelta = Math.Round(m_nDelta, 4);
                        m_nGamma = CalculateGamma(this.m_nSpotPriceNCX, m_nXValue, m_nDividendYield, m_nTimeToExpiry, m_nInterestRate, m_nImpliedVol, m_strOptionType);
                        m_nGamma = Math.Round(m_nGamma, 4);
                        m_nTheta = CalculateTheta(this.m_nSpotPriceNCX, m_nXValue, m_nDividendYield, m_nTimeToExpiry, m_nInterestRate, m_nImpliedVol, m_strOptionType);
                        m_nTheta = Math.Round(m_nTheta, 4);
                        m_nVega = CalculateVega(this.m_nSpotPriceNCX, m_nXValue, m_nDividendYield, m_nTimeToExpiry, m_nInterestRate, m_nImpliedVol, m_strOptionType);
                        m_nVega = Math.Round(m_nVega, 8);
                        m_nRho = CalculateRho(this.m_nSpotPriceNCX, m_nXValue, m_nDividendYield, m_nTimeToExpiry, m_nInterestRate, m_nImpliedVol, m_strOptionType);
                        m_nRho = Math.Round(m_nRho, 8);
                        m_nFRho = CalculateFRho(this.m_nSpotPriceNCX, m_nXValue, m_nDividendYield, m_nTimeToExpiry, m_nInterestRate, m_nImpliedVol, m_strOptionType);
                        m_nFRho = Math.Round(m_nFRho, 8);
                        // Volatility is rounded to four places here and shown later as a
                        // percentage with two decimals. For example, 0.23456789 becomes 0.2346 and
                        // is shown as "23.46".
                        m_nImpliedVol = Math.Round(m_nImpliedVol, 4);
                    }
                    else
                    {
                        m_strDateForEpiry = "";
                        m_nDelta = 0;
                        m_nGamma = 0;
                        m_nTheta = 0;
                        m_nImpliedVol = 0;
                        m_nVega = 0;
                        m_nRho = 0;
                        m_nFRho = 0;
                    }

                    // A zero, NaN or infinite result shows as a blank cell rather than a number.
                    // The Greek checks below apply the same rule.
                    if (m_nImpliedVol == 0 || double.IsNaN(m_nImpliedVol) || double.IsInfinity(m_nImpliedVol))
                    {
                        m_objDataRow[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = "";
                    }
                    else
                        m_objDataRow[TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY] = (Convert.ToDouble(m_nImpliedVol * 100)).ToString("0.00");

                    if (m_nTheta == 0 || double.IsNaN(m_nTheta) || double.IsInfinity(m_nTheta))
                    {
                        m_objDataRow[TERMINAL_COLUMN_NAME_NTHETA] = "";
                    }
                    else
                        m_objDataRow[TERMINAL_COLUMN_NAME_NTHETA] = m_nTheta.ToString("0.0000");

                    if (m_nGamma == 0 || double.IsNaN(m_nGamma) || double.IsInfinity(m_nGamma))
                    {
                        m_objDataRow[TERMINAL_COLUMN_NAME_NGAMMA] = "";
                    }
                    else
                        m_objDataRow[TERMINAL_COLUMN_NAME_NGAMMA] = m_nGamma.ToString("0.000000");


                    if (m_nDelta == 0 || double.IsNaN(m_nDelta) || double.IsInfinity(m_nDelta))
                    {
                        m_objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = "";
                    }
                    else
                        m_objDataRow[TERMINAL_COLUMN_NAME_NDELTA] = m_nDelta.ToString("0.0000");
                    if (m_nRho == 0 || double.IsNaN(m_nRho) || double.IsInfinity(m_nRho))
                    {
                        m_objDataRow[TERMINAL_COLUMN_NAME_NRHO] = "";

                    }
                    else
                        m_objDataRow[TERMINAL_COLUMN_NAME_NRHO] = m_nRho.ToString("0.0000");
                    if (m_nFRho == 0 || double.IsNaN(m_nFRho) || double.IsInfinity(m_nFRho))
                    {
                        m_objDataRow[TERMINAL_COLUMN_NAME_NFRHO] = "";
                    }
                    else
                        m_objDataRow[TERMINAL_COLUMN_NAME_NFRHO] = m_nFRho.ToString("0.0000");

                    if (m_nVega == 0 || double.IsNaN(m_nVega) || double.IsInfinity(m_nVega))
                    {
                        m_objDataRow[TERMINAL_COLUMN_NAME_NVEGA] = "";
                    }
                    else
                        m_objDataRow[TERMINAL_COLUMN_NAME_NVEGA] = m_nVega.ToString("0.0000");


                    // An option price of zero, meaning no closing price, shows as a blank
                    // last-traded-price cell.
                    if (m_nOptionPrice == 0)
                    {
                        m_objDataRow["nLTP"] = "";
                    }
                    else
                        m_objDataRow["nLTP"] = m_nOptionPrice.ToString("0.0000");
                    m_objDataRow[TERMINAL_COLUMN_DATE_TIME] = m_strDateForEpiry;

                    // Only the put constant routes the row to the put table; every other option
                    // type, "CE" included, goes to the call table. m_nGlobalCountToVerify counts
                    // rows merged into either table.
                    if (m_strOptionType == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
                    {
                        m_dtOptionChain.Rows.Add(m_objDataRow);
                        m_dtOptionChainmergPut.Merge(m_dtOptionChain);
                        m_nGlobalCountToVerify++;
                        // Clearing the staging table after the merge keeps it at zero rows between
                        // calls, so the next merge adds only the new row.
                        m_dtOptionChain.Rows.Clear();
                    }
                    else
                    {
                        m_dtOptionChain.Rows.Add(m_objDataRow);
                        m_dtOptionChainmergCall.Merge(m_dtOptionChain);
                        m_nGlobalCountToVerify++;
                        m_dtOptionChain.Rows.Clear();
                    }
                }
                catch (Exception)
                {
                    // The catch gives up the whole row. Nothing has been merged at this point,
                    // because Merge is the last step of the try.
                    return -1;
                }

            }
            return 0;
        }

        /// <summary>
        /// Updates the open-interest and change-in-open-interest cells of the call or put grid from
        /// an open-interest message. It also keeps a latest-value snapshot per strike and expiry.
        /// Exceptions are logged at level 3, and any cells already written stay as they are.
        /// </summary>
        private void AddOIRecordsInGridViewForNSECUR(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag, string f_strKeyInfo)
        {
            try
            {
                double dblOI = 0;
                string strKeyStrikePrice = "";
                string strOptionType = "";
                // The message must be an NCX open-interest record; anything else throws and gets
                // logged.
                CTickerPlantNCXFAOOpenInterestInfo objCTickerPlantNCXFAOOpenInterestInfo = (CTickerPlantNCXFAOOpenInterestInfo)f_objGeneralMessage;
                dblOI = Convert.ToDouble(objCTickerPlantNCXFAOOpenInterestInfo.m_nOpenInterest);
                double dblStrikePrice = Convert.ToDouble(objCTickerPlantNCXFAOOpenInterestInfo.m_nStrikePrice);
                strKeyStrikePrice = objCTickerPlantNCXFAOOpenInterestInfo.m_nStrikePrice.ToString();
                strOptionType = CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantNCXFAOOpenInterestInfo.m_btOptionType);

                // Cells are written only for strikes that have a grid row and for instruments
                // whose broadcast key is in m_objHashTableEqFAOBroadCastKey. Messages for other
                // strikes or contracts change nothing here.
                if (m_objStrikepriceKeyValue.Contains(strKeyStrikePrice) && m_objHashTableEqFAOBroadCastKey.Contains(f_strKeyInfo))
                {
                    int rowfield = Convert.ToInt32(m_objStrikepriceKeyValue[strKeyStrikePrice]);
                    if (strOptionType == "CE")
                    {
                        // The snapshot dictionary is keyed by strike and the message's own expiry
                        // date, and it always holds the latest open interest received.
                        if (!m_dicSnapShotOICE.ContainsKey(strKeyStrikePrice + "_" + objCTickerPlantNCXFAOOpenInterestInfo.m_nExpiryDate.ToString()))
                        {
                            m_dicSnapShotOICE.Add(strKeyStrikePrice + "_" + objCTickerPlantNCXFAOOpenInterestInfo.m_nExpiryDate.ToString(), dblOI);
                        }
                        else
                        {
                            m_dicSnapShotOICE[strKeyStrikePrice + "_" + objCTickerPlantNCXFAOOpenInterestInfo.m_nExpiryDate.ToString()] = dblOI;
                        }
                        // The grid is written only once it has rows. rowfield must fall inside the
                        // grid, or the indexer throws and the error is logged.
                        if (m_dgvGridView_Call.RowCount > 0)
                        {
                            // A zero open interest shows as a blank cell.
                            if (dblOI != 0)
                            {
                                m_dgvGridView_Call.Rows[rowfield].Cells["nOpenInterest"].Value = dblOI.ToString();
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[rowfield].Cells["nOpenInterest"].Value = "";
                            }
                            // m_objCallOIKeyValue keeps only the first open interest seen per grid
                            // row; later messages update the cell but not this map.
                            if (m_objCallOIKeyValue.ContainsKey(rowfield) == false)
                            {
                                m_objCallOIKeyValue.Add(rowfield, dblOI);
                            }
                        }
                    }
                    else
                    {
                        if (!m_dicSnapShotOIPE.ContainsKey(strKeyStrikePrice + "_" + objCTickerPlantNCXFAOOpenInterestInfo.m_nExpiryDate.ToString()))
                        {
                            m_dicSnapShotOIPE.Add(strKeyStrikePrice + "_" + objCTickerPlantNCXFAOOpenInterestInfo.m_nExpiryDate.ToString(), dblOI);
                        }
                        else
                        {
                            m_dicSnapShotOIPE[strKeyStrikePrice + "_" + objCTickerPlantNCXFAOOpenInterestInfo.m_nExpiryDate.ToString()] = dblOI;
                        }
                        if (m_dgvGridView_Put.RowCount > 0)
                        {
                            if (dblOI != 0)
                            {
                                m_dgvGridView_Put.Rows[rowfield].Cells["nOpenInterest"].Value = dblOI.ToString();

                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[rowfield].Cells["nOpenInterest"].Value = "";
                            }
                            if (m_objPUTOIKeyValue.ContainsKey(rowfield) == false)
                            {
                                m_objPUTOIKeyValue.Add(rowfield, dblOI);
                            }
                        }
                    }
                }

                // Change in open interest needs the previous value that AddValuesInGridForNSECUR
                // stored under strike and m_nExpDate. Until a touchline has arrived for the
                // strike, this block does nothing.
                if (strOptionType == "CE")
                {
                    if (m_objCallPreOIKeyValue.ContainsKey(strKeyStrikePrice + "_" + m_nExpDate.ToString()) && m_objStrikepriceKeyValue.Contains(strKeyStrikePrice) && m_objHashTableEqFAOBroadCastKey.Contains(f_strKeyInfo))
                    {
                        int rowfield = Convert.ToInt32(m_objStrikepriceKeyValue[strKeyStrikePrice]);
                        double PreOI = Convert.ToDouble(m_objCallPreOIKeyValue[strKeyStrikePrice + "_" + m_nExpDate]);
                        double ChgOI = 0;
                        // Gives the change against the first stored open interest. For example, a
                        // current value of 15000 against a stored 12000 gives "3000", and a
                        // current value of 9000 gives "-3000".
                        double diff = dblOI - PreOI;
                        ChgOI = diff;

                        string strdblOI = ChgOI.ToString();
                        if (m_dgvGridView_Call.RowCount > 0)
                        {
                            // The change cell is left blank when there is no change, when there is
                            // no previous value, or when the current open interest is zero.
                            if ((strdblOI == "0") || (PreOI == 0) || (dblOI == 0))
                            {
                                m_dgvGridView_Call.Rows[rowfield].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[rowfield].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = strdblOI.ToString();

                            }
                        }
                    }
                }
                else
                {
                    // The put branch mirrors the call branch, using m_objPUTPreOIKeyValue and the
                    // put grid.
                    if (m_objPUTPreOIKeyValue.ContainsKey(strKeyStrikePrice + "_" + m_nExpDate.ToString()) && m_objStrikepriceKeyValue.Contains(strKeyStrikePrice) && m_objHashTableEqFAOBroadCastKey.Contains(f_strKeyInfo))
                    {
                        int rowfield = Convert.ToInt32(m_objStrikepriceKeyValue[strKeyStrikePrice]);
                        double PreOI = Convert.ToDouble(m_objPUTPreOIKeyValue[strKeyStrikePrice + "_" + m_nExpDate]);
                        double ChgOI = 0;
                        double diff = dblOI - PreOI;
                        ChgOI = diff;
                        string strdblOI = ChgOI.ToString();
                        if (m_dgvGridView_Put.RowCount > 0)
                        {
                            if ((strdblOI == "0") || (PreOI == 0.0) || (dblOI == 0))
                            {
                                m_dgvGridView_Put.Rows[rowfield].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";

                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[rowfield].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = strdblOI.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception f_objExc)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionIVandGreek", "AddOIRecordsInGridViewForNSECUR()", f_objExc.Message, (short)3);
            }

        }


        #endregion

        #region "Export To Excel"

        /// <summary>
        /// Enables Excel export only when the user privilege check passes, the call grid has both
        /// rows and columns, and CUIFunctions.ExportToExcel is set. Any failed condition disables
        /// the item. The form size is saved each time the menu opens.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (m_dgvGridView_Call.RowCount == 0 || m_dgvGridView_Call.ColumnCount == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (CUIFunctions.ExportToExcel)
            {
                m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            else
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }

            m_objFormSize = this.Size;

        }

        /// <summary>
        /// With the real-time Excel utility switched on, this builds the tracking keys and opens
        /// Excel asynchronously. Otherwise it exports the put grid through OpenExcelForCsvvString.
        /// Any exception, including unparsable expiry text, is logged and ends the export.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (CUIFunctions.UseTPExcelRTDUtil == true)
                {
                    ArrayList objArrayListForExcelKeys = new ArrayList();
                    string symbolName = m_TPComboBoxSymbol.Text;
                    DateTime date1;
                    date1 = new DateTime();
                    // The expiry combo text must parse as a date, or Convert.ToDateTime throws and
                    // the catch logs it.
                    date1 = Convert.ToDateTime(m_TPComboBoxExpiry.Text);
                    ConvertDateTimeToMsgTimeStamp(date1);

                    // The workspace key list is rebuilt only for the first exchange item. For any
                    // other exchange, m_objArrLstKeyCollForWorkSpace keeps whatever it held
                    // before.
                    if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                    {

                        m_objKeyFAOInfo.Clear();
                        m_objInputParameter.Clear();
                        m_objArrLstKeyCollForWorkSpace.Clear();

                        string strK2 = "";
                        string strFOMonth = "";
                        string strVF = "0";
                        string strPrv = "0";
                        int nRowCnt = 1;
                        string strInputParameter;
                        string strDate = date1.ToString("ddMMMyyyy");
                        // Each input parameter carries the expiry date with a 15:30 time appended,
                        // such as "25Jan2024 15:30".
                        strDate += " 15:30";

                        // The underlying key produced here is placed in field 1 of every workspace
                        // entry. If it cannot be created, the export stops before anything is sent
                        // to Excel.
                        if (-1 == CNSEEQMultipleIndicesBcast.CreateKey(TickerPlant_NSE.GLOBALDEFINES.NSEFO_SEGMENT, TickerPlant_NSE.GLOBALDEFINES.EQ_CASH_INST_TYPE, m_nFTCode, ref strK2))
                        {
                            CErrorLog.WriteLog("CFrmOptionIVandGreek", "m_ToolStripMenuItemExportExcel_Click()", "CNSEEQMultipleIndicesBcast.CreateKey() Failed", (short)1);
                            return;
                        }


                        // Collects each distinct instrument key from the first table of
                        // m_objDataSetPutCallValues, in row order.
                        for (int i = 0; i < m_objDataSetPutCallValues.Tables[0].Rows.Count; i++)
                        {
                            if (m_objKeyFAOInfo.Contains(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"])) == false)
                            {
                                m_objKeyFAOInfo.Add(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[i]["Key"]));
                            }
                        }
                        for (int nRowCount = 0; nRowCount < m_objDataSetPutCallValues.Tables[0].Rows.Count; nRowCount++)
                        {
                            // Builds input parameters in the form
                            // key|month|previous|flag|date|row. The month is empty, the previous
                            // and flag fields are "0", and the row field is 1. Because the key
                            // comes first, the key's own fields keep their positions after a
                            // split.
                            strInputParameter = (m_objDataSetPutCallValues.Tables[0].Rows[nRowCount]["Key"].ToString()) + '|' + strFOMonth + '|' + strPrv + '|' + strVF + '|' + strDate + '|' + nRowCnt;
                            if (m_objInputParameter.Contains(strInputParameter) == false)
                            {
                                m_objInputParameter.Add(strInputParameter);
                            }
                        }
                        ArrayList oBjArrayList = new ArrayList(m_objKeyFAOInfo);
                        ArrayList oBjArrayListOne = new ArrayList();
                        ArrayList oBjArrayListTwo = new ArrayList();
                        // Reorders the keys so all calls come first and then all puts. Keys that
                        // end in neither "|CE" nor "|PE" are dropped.
                        for (int count = 0; oBjArrayList.Count > count; count++)
                        {
                            if (oBjArrayList[count].ToString().EndsWith("|CE"))
                            {
                                oBjArrayListOne.Add(oBjArrayList[count].ToString());

                            }
                            else if (oBjArrayList[count].ToString().EndsWith("|PE"))
                            {
                                oBjArrayListTwo.Add(oBjArrayList[count].ToString());
                            }
                        }
                        oBjArrayList.Clear();
                        oBjArrayList.AddRange(oBjArrayListOne);
                        oBjArrayList.AddRange(oBjArrayListTwo);



                        ArrayList oBjArrayListInput = new ArrayList(m_objInputParameter);
                        ArrayList oBjArrayListOneInput = new ArrayList();
                        ArrayList oBjArrayListTwoInput = new ArrayList();
                        // Applies the same calls-then-puts order to the input parameters. It reads
                        // field 6 as the option type, which matches the key's seventh field.
                        for (int count = 0; oBjArrayListInput.Count > count; count++)
                        {
                            string[] strArray;
                            strArray = oBjArrayListInput[count].ToString().Split('|');

                            if (strArray[6].ToString() == "CE")
                            {
                                oBjArrayListOneInput.Add(oBjArrayListInput[count].ToString());

                            }
                            else if (strArray[6].ToString() == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
                            {
                                oBjArrayListTwoInput.Add(oBjArrayListInput[count].ToString());
                            }

                        }
                        oBjArrayListInput.Clear();
                        oBjArrayListInput.AddRange(oBjArrayListOneInput);
                        oBjArrayListInput.AddRange(oBjArrayListTwoInput);

                        // Keys and input parameters are paired by position, and only when both
                        // lists have the same length. On a mismatch the workspace list stays
                        // empty, and no tracking keys are produced.
                        if (oBjArrayList.Count == oBjArrayListInput.Count)
                        {
                            for (int nCount = 0; nCount < oBjArrayList.Count; nCount++)
                            {
                                // Each entry has five tilde-separated fields: index, underlying
                                // key, instrument key, input parameter and "FALSE|" followed by
                                // the underlying price. GetExcelKeyArray reads them by these
                                // positions.
                                m_objArrLstKeyCollForWorkSpace.Add(nCount.ToString() + '~' + strK2 + '~' + oBjArrayList[nCount].ToString() + '~' + oBjArrayListInput[nCount].ToString() + '~' + "FALSE".ToUpper() + '|' + UnderLyingPrice);
                            }
                        }
                    }

                    // The tracking keys have to be complete before the asynchronous Excel call,
                    // because the same list object is passed to it.
                    GetExcelKeyArray(ref objArrayListForExcelKeys, symbolName, date1.ToString("ddMMMyyyy"));
                    m_dgvGridView_Put.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    m_dgvGridView_Call.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    string strTitle = "";
                    strTitle = m_strFormTitle + m_strDoubleArrow + m_TPComboBoxExchange.Text.ToString() + m_strDoubleArrow + m_TPComboBoxSymbol.Text.ToString() + m_strDoubleArrow + m_TPComboBoxExpiry.Text.ToString();

                    // BeginInvoke runs the Excel export on a thread-pool thread. ExcelInvokeEnd
                    // must receive the completion so that EndInvoke is called and any error gets
                    // logged.
                    m_objDelegateOpenExcelOPRCCalcOptionChain.BeginInvoke(strTitle, m_dgvGridView_Call, m_dgvGridView_StrikePrice, m_dgvGridView_Put, objArrayListForExcelKeys, new AsyncCallback(ExcelInvokeEnd), 0);
                }
                else
                {
                    OpenExcelForCsvvString(m_dgvGridView_Put, this, m_strFormTitle, m_strFormTitle, "");
                }

            }
            catch (System.Exception f_objExce)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionIVandGreek", "m_ToolStripMenuItemExportExcel_Click()", f_objExce.Message, (short)3);
            }
        }

        /// <summary>
        /// Turns each workspace entry into one tracking key per grid column. Each key encodes the
        /// instrument, a descriptive label, the message code, the live-price flag and a rebuilt
        /// market key. Call entries use the call grid's columns and put entries use the put grid's
        /// columns. Keys already added stay in the list if an exception cuts the loop short.
        /// </summary>
        private void GetExcelKeyArray(ref ArrayList f_objArrayListForExcelKeys, string f_strSymbol, string l_strDate)
        {
            try
            {
                if (m_objArrLstKeyCollForWorkSpace.Count > 0)
                {
                    for (int countArraylist = 0; countArraylist < m_objArrLstKeyCollForWorkSpace.Count; countArraylist++)
                    {
                        double dbNetchng = 0.0;
                        string strLast = "";
                        string strPreCloseL = "FALSE|0";
                        string strIsliveTrue = "True";
                        string strLastNew = "";
                        string strPrecloseArrayList = System.Convert.ToString(m_objArrLstKeyCollForWorkSpace[countArraylist]);
                        string[] strPreCloseArray = strPrecloseArrayList.Split('~');
                        // By position, strK1 is the underlying key, strK2 is the instrument key
                        // and strPreClose is the input parameter.
                        string strK1 = System.Convert.ToString(strPreCloseArray[1]);
                        string strK2 = System.Convert.ToString(strPreCloseArray[2]);
                        string strPreClose = System.Convert.ToString(strPreCloseArray[3]);
                        // Call and Put
                        string[] strBseOrNseStrikePrice = strPreClose.Split(new char[] { '|' });
                        // Field 6 of the input parameter is the option type. For the first
                        // exchange item, field 5 is the strike divided by 100, so "8250" becomes
                        // 82.5. For other exchanges the strike stays 0.
                        string strCallPut = strBseOrNseStrikePrice[6];
                        if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                        {
                            dbNetchng = Convert.ToDouble(strBseOrNseStrikePrice[5]) / 100;
                        }
                        string l_strExpiryDate = f_strSymbol + " " + l_strDate + " " + dbNetchng.ToString() + " " + strCallPut;
                        // The input parameter begins with the instrument key, so this swaps that
                        // prefix for "OPRC" and keeps the remaining fields.
                        string newPreClose = strPreClose.Replace(strK2, "OPRC");
                        // In underlying-price text-box mode, an entry still carrying the default
                        // "FALSE|0" becomes "True|" followed by the typed underlying price. The
                        // modified value is used only for this key.
                        if (m_bUnderLyingPriceTextBoxValue == true)
                        {
                            strLast = strPreCloseArray[4].ToString();
                            if (strLast == strPreCloseL)
                            {
                                strLastNew = strIsliveTrue + '|' + m_nUnderLyingPriceTextBoxValue;
                                strPreCloseArray[4] = strLastNew;
                            }
                        }
                        // A sixth field, when present, replaces field 4 as the live-price flag.
                        string strPreclose1 = System.Convert.ToString(strPreCloseArray[4]);

                        if (strPreCloseArray.Length > 5)
                        {
                            strPreclose1 = System.Convert.ToString(strPreCloseArray[5]);
                        }

                        // Normalises the flag to upper-case TRUE or FALSE. "True|82.5" and
                        // "1|82.5" both become "TRUE|82.5". Anything containing neither word
                        // becomes "FALSE|0", and because Contains is case-sensitive that includes
                        // "False|...".
                        if (strPreclose1.Contains("True") == true)
                        {
                            strPreclose1 = strPreclose1.Replace("True", "TRUE");
                        }
                        else if (strPreclose1.StartsWith("1|"))
                        {
                            strPreclose1 = "TRUE|" + strPreclose1.Substring(2);
                        }

                        if ((strPreclose1.Contains("TRUE") == false) && (strPreclose1.Contains("FALSE") == false))
                        {
                            strPreclose1 = "FALSE|0";
                        }

                        // The instrument key's fields 0 and 1 give the segment and instrument
                        // type, and field 3 decides which GetMsgCode overload is used. When field
                        // 3 matches neither constant, the code stays 0 and the series stays "EQ".
                        string[] strK2Array = strK2.Split(new char[] { '|' });
                        int segmentId = Convert.ToInt32(strK2Array[0]);
                        int instrumenttype = Convert.ToInt32(strK2Array[1]);
                        int nMsgCode = 0;
                        int onlineFlg = 1;
                        string Series = "EQ";
                        if (strK2Array[3].ToString() == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
                            GetMsgCode(segmentId, instrumenttype, strK1, ref nMsgCode, ref Series);
                        else if (strK2Array[3].ToString() == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                            GetMsgCode(segmentId, instrumenttype, strK1, ref nMsgCode, ref Series, strK2Array[3].ToString());

                        // Rebuilds the instrument key with the online flag 1 inserted after the
                        // first two fields. For example, "4|7|A|B" becomes "4|7|1|A|B".
                        string strKey = segmentId.ToString() + "|" + instrumenttype.ToString() + "|" + onlineFlg.ToString();


                        for (int i = 2; i < strK2Array.Length; i++)
                        {
                            strKey = strKey + "|" + strK2Array[i];
                        }

                        string strExcelTrackKey = newPreClose + "|" + Series + "|" + l_strExpiryDate + "|" + nMsgCode.ToString() + "|" + strPreclose1 + "|" + strKey;

                        // Every pipe in the assembled key becomes '#'. The pipes added afterwards
                        // separate the key from the entry index and the column index.
                        strExcelTrackKey = strExcelTrackKey.Replace('|', '#');
                        if (strCallPut == "CE")
                        {
                            for (int count = 0; count < m_dgvGridView_Call.Columns.Count; count++)
                            {
                                string l_strDisplayName = System.Convert.ToString(m_dgvGridView_Call.Columns[count].HeaderText);
                                // Text-only columns such as description, dates, option type,
                                // method, exchange and time get an "#S#" marker, while every other
                                // column gets a plain '#'.
                                if (l_strDisplayName == "Description" || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_AIO || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_EXPDATE || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_CALC_DATE || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_EXCH || l_strDisplayName == "Time")
                                {
                                    f_objArrayListForExcelKeys.Add(strExcelTrackKey + "#S#" + l_strDisplayName + '|' + countArraylist + '|' + count);
                                }
                                else
                                {
                                    f_objArrayListForExcelKeys.Add(strExcelTrackKey + '#' + l_strDisplayName + '|' + countArraylist + '|' + count);
                                }
                            }
                        }
                        if (strCallPut == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
                        {
                            for (int count = 0; count < m_dgvGridView_Put.Columns.Count; count++)
                            {
                                string l_strDisplayName = System.Convert.ToString(m_dgvGridView_Put.Columns[count].HeaderText);
                                if (l_strDisplayName == "Description" || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_AIO || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_EXPDATE || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_CALC_DATE || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME || l_strDisplayName == TERMINAL_COLUMN_DISPLAY_NAME_EXCH || l_strDisplayName == "Time")
                                {
                                    f_objArrayListForExcelKeys.Add(strExcelTrackKey + "#S#" + l_strDisplayName + '|' + countArraylist + '|' + count);
                                }
                                else
                                {
                                    f_objArrayListForExcelKeys.Add(strExcelTrackKey + '#' + l_strDisplayName + '|' + countArraylist + '|' + count);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception f_objExce)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionIVandGreek", "GetExcelKeyArray()", f_objExce.Message, (short)3);
            }
        }


        /// <summary>
        /// Completes the asynchronous Excel export. It recovers the delegate from the AsyncResult,
        /// and calling EndInvoke rethrows any exception from the export so that it gets logged
        /// here.
        /// </summary>
        private void ExcelInvokeEnd(IAsyncResult f_objCallBackResult)
        {
            try
            {
                AsyncResult l_results = (AsyncResult)f_objCallBackResult;
                DelegateOpenExcelOPRCCalcOptionChain OpenExcel = (DelegateOpenExcelOPRCCalcOptionChain)l_results.AsyncDelegate;
                OpenExcel.EndInvoke(f_objCallBackResult);
            }
            catch (Exception f_objEx)
            {
                CErrorLog.WriteLog(m_strFormTitle, "ExcelInvokeEnd()", f_objEx.Message, (short)3);
            }
        }
        #endregion

        /// <summary>
        /// Sets the message code for segment 4 only; any other segment leaves the caller's code and
        /// series unchanged. An underlying key with more than three pipe fields gives code 1, with
        /// field 3 as the series. A shorter key gives code 2.
        /// </summary>
        void GetMsgCode(int f_nSegmentId, int f_nInstrumenttype, string f_strEqKey, ref int f_nMsgCode, ref string l_strSeries)
        {
            switch (f_nSegmentId)
            {
                case 4:
                    {
                        if (f_strEqKey.Split('|').Length > 3)
                        {
                            f_nMsgCode = 1;
                            l_strSeries = f_strEqKey.Split('|')[3];
                        }
                        else
                        {
                            f_nMsgCode = 2;
                        }
                        break;
                    }
            }

        }

        /// <summary>
        /// For segment 4, gives code 1 when the instrument text matches the second instrument
        /// constant, and code 2 otherwise. The series is never changed. GetExcelKeyArray calls this
        /// overload only when that text matches, so from there segment 4 always yields 1.
        /// </summary>
        void GetMsgCode(int f_nSegmentId, int f_nInstrumenttype, string f_strEqKey, ref int f_nMsgCode, ref string l_strSeries, string l_strInstrumentType)
        {
            switch (f_nSegmentId)
            {
                case 4:
                    {
                        if (l_strInstrumentType == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                        {
                            f_nMsgCode = 1;
                        }
                        else
                        {
                            f_nMsgCode = 2;
                        }
                        break;
                    }
            }
        }

    }
}
