/*
 * Values a fixed-rate bullet bond for the single row held in m_objDataTable, and writes the
 * results both back to that row and to the form's labels and text boxes. A pipe-separated
 * broadcast record arrives in f_objValue and must match the row's Key and KeyForIndex. The input
 * mode and value come from the per-key hash tables for "SB" records and from tokens 18 and 3 for
 * other records. Coupon, face value, dates and divisor are read from fixed token positions.
 * GetNIPIndex builds the coupon schedule, yield is solved from price when no yield is known, and
 * then current yield, annual equivalent yield, durations, PVBP, convexity and accrued values
 * follow. On every exit path the finally block invokes m_objDelProcessStatus on f_objForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Data.Odbc;

using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// BondCalculation
    /// </summary>
    public partial class CFrmBondCalcView : frmUIBaseAsync,IGeneralUIWindow
    {
        #region CalculationForFixRateBulletBond

        /// <summary>
        /// f_objValue needs at least four items: index 1 is the record key, index 2 the full
        /// broadcast string and index 3 the set/get flag. Index 0 is not read here. When the flag
        /// is true, the method stores the key, coupon frequency and maturity in fields, and it does
        /// not write the CUSTOM marker or refresh the yield box during the input stage. A short
        /// array throws inside the try, which is logged, and status is still reported.
        /// </summary>
        private void CalculationForFixRateBulletBond(Form f_objForm, object[] f_objValue)
        {
            // No path in this method assigns ExceptionCode, so the status delegate receives 0 even
            // after a logged exception.
            int ExceptionCode = 0;
            // These are declared before the try so that the finally block can pass them on even
            // when the first conversion throws.
            string strMessage = "";
            string KeyForRecord = "";

            bool blnSetorGet = false;

            try
            {
                // Convert.ToBoolean returns false for a null item, so a missing flag behaves as
                // get mode.
                blnSetorGet = Convert.ToBoolean(f_objValue[3]);
                KeyForRecord = Convert.ToString(f_objValue[1]);
                if (blnSetorGet)
                {
                    // The key is remembered in set mode so that a later call that arrives with an
                    // empty key can fall back to it below.
                    m_strBcastKeyFromAsync = Convert.ToString(f_objValue[1]);
                }

                if (string.IsNullOrEmpty(KeyForRecord))
                {
                    KeyForRecord = m_strBcastKeyFromAsync;
                }
                strMessage = Convert.ToString(f_objValue[2]);

                string strBondType = "";
                double nPrice = 0;
                double nYTM = 0;
                int nCouponFrequency = 0;
                int nCouponsPerYear = 0;
                double nCouponRates = 0;
                double nFaceValue = 0;
                int nBondAnnualDivisor = 0;
                string strLTPorLTYvalue = "";

                DateTime dtSettlementDate = DateTime.MinValue;
                DateTime dtLastPaymentDate = DateTime.MinValue;
                DateTime dtFirstCouponDate = DateTime.MinValue;//Next Coupon Payment

                // With no row there is nothing to value. The finally block reports the status.
                if (1 > m_objDataTable.Rows.Count)
                {
                    return;
                }
                // When the row's Key column is empty, it is filled from the remembered broadcast
                // key so that the match check below can succeed.
                string strKey = Convert.ToString(m_objDataTable.Rows[0]["Key"]);
                if (string.IsNullOrEmpty(strKey))
                {
                    strKey = m_strBcastKeyFromAsync;
                    m_objDataTable.Rows[0]["Key"] = m_strBcastKeyFromAsync;
                }
                string strBrodcastStringTemp = Convert.ToString(m_objDataTable.Rows[0]["KeyForIndex"]);

                // The record is processed only when both its key and its whole broadcast string
                // equal what the row already holds. A different or stale record returns without
                // computing anything.
                if ((strKey != KeyForRecord) || (strBrodcastStringTemp != strMessage))
                {
                    return;
                }

                string[] bcastTokens = strBrodcastStringTemp.Split('|');
                // Token 19 (the annual divisor) is read further down, so a record needs at least
                // 20 tokens. Some later reads of tokens 10 and 16 do not check the length
                // themselves. In those cases only the outer catch stops an out-of-range index.
                if (bcastTokens.Length <= 19)
                {
                    return;
                }

                // Only a 29-token record carries coupon-frequency text in its last token. It goes
                // to the CPN_FREQ column, which the payment-frequency label prefers at the end.
                if (bcastTokens.Length == 29 && !string.IsNullOrEmpty(bcastTokens[28].ToString()))
                {
                    if (blnSetorGet)
                        m_strCouponFreq = bcastTokens[28].ToString();

                    m_objDataTable.Rows[0][TERMINAL_COLUMN_CPN_FREQ] = bcastTokens[28].ToString();
                }

                if (bcastTokens.Length > 0)
                    strBondType = bcastTokens[0];

                // "SB" records take their input mode and value from the per-key hash tables. All
                // other records take the mode from token 18 and the value from token 3.
                if (strBondType == "SB")
                {
                    if (m_objLTPorLTYStringHashTable.ContainsKey(strKey))
                    {
                        //this is for LTP or LTY have value.
                        strLTPorLTYvalue = Convert.ToString(m_objLTPorLTYStringHashTable[strKey]);
                        // "P" makes price the input and leaves nYTM at 0, so the yield solver
                        // below runs. When the price box is enabled, its typed text overrides the
                        // stored value. When the box is enabled but empty, nPrice stays 0.
                        if (strLTPorLTYvalue == "P")
                        {
                            // The CUSTOM column gets a marker code: "UMP" or "UMY" for SB records
                            // and "UCP" or "UCY" for the others. It is written only in get mode.
                            if (!blnSetorGet)
                                m_objDataTable.Rows[0][TERMINAL_COLUMN_CUSTOM] = "UMP";

                            if (m_objLTPHashTable.ContainsKey(strKey))
                            {
                                if (m_TPTextBoxLTP.Enabled == false)
                                    nPrice = Convert.ToDouble(m_objLTPHashTable[strKey]);
                                else if (!String.IsNullOrEmpty(m_TPTextBoxLTP.Text))
                                    nPrice = Convert.ToDouble(m_TPTextBoxLTP.Text);

                                m_objDataTable.Rows[0][TERMINAL_COLUMN_NPRICE] = nPrice.ToString(m_strRoundOffConstant);
                            }
                        }
                        else if (strLTPorLTYvalue == "Y")
                        {
                            // "Y" makes yield the input and leaves nPrice at 0, so the price is
                            // derived from the yield in the retry block below.
                            if (!blnSetorGet)
                                m_objDataTable.Rows[0][TERMINAL_COLUMN_CUSTOM] = "UMY";

                            if (m_objLTYHashTable.ContainsKey(strKey))
                            {
                                if (m_TPtextBoxYTMValue.Enabled == false)
                                    nYTM = Convert.ToDouble(m_objLTYHashTable[strKey]);
                                else if (!String.IsNullOrEmpty(m_TPtextBoxYTMValue.Text))
                                    nYTM = Convert.ToDouble(m_TPtextBoxYTMValue.Text);
                                m_objDataTable.Rows[0][TERMINAL_COLUMN_NYTM] = nYTM.ToString(m_strRoundOffConstant);
                                if (!blnSetorGet)
                                    m_TPtextBoxYTMValue.Text = Math.Round(nYTM, m_nRoundOffConstant).ToString();
                            }
                        }
                    }
                }
                else
                {

                    // Any token-18 value other than "P" or "Y" leaves both price and yield at 0
                    // for this record.
                    if (bcastTokens.Length > 18)
                        strLTPorLTYvalue = Convert.ToString(bcastTokens[18]);

                    if (strLTPorLTYvalue == "P")
                    {
                        if (!blnSetorGet)
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_CUSTOM] = "UCP";

                        if (bcastTokens.Length > 3)
                        {
                            if (m_TPTextBoxLTP.Enabled == false)
                                nPrice = Convert.ToDouble(bcastTokens[3]);
                            else if (!String.IsNullOrEmpty(m_TPTextBoxLTP.Text))
                                nPrice = Convert.ToDouble(m_TPTextBoxLTP.Text);
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_NPRICE] = nPrice.ToString(m_strRoundOffConstant);
                        }
                    }
                    else if (strLTPorLTYvalue  == "Y")
                    {
                        if (!blnSetorGet)
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_CUSTOM] = "UCY";

                        if (bcastTokens.Length > 3)
                        {
                            if (m_TPtextBoxYTMValue.Enabled == false)
                                nYTM = Convert.ToDouble(bcastTokens[3]);
                            else if (!String.IsNullOrEmpty(m_TPtextBoxYTMValue.Text))
                                nYTM = Convert.ToDouble(m_TPtextBoxYTMValue.Text);
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_NYTM] = nYTM.ToString(m_strRoundOffConstant);
                            if (!blnSetorGet)
                                m_TPtextBoxYTMValue.Text = Math.Round(nYTM, m_nRoundOffConstant).ToString();
                        }
                    }
                }

                // The numeric code in token 2 is mapped to nCouponFrequency, which is passed to
                // GetBondDaysDifference and GetDaysDifference. For example, code 3 gives 2. A code
                // outside 1 to 5, or one that is 0 or less, leaves it at 0.
                if (bcastTokens.Length > 2)
                {
                    if (Convert.ToInt32(bcastTokens[2]) > 0)
                    {
                        switch (Convert.ToInt32(bcastTokens[2]))
                        {
                            case 5: nCouponFrequency = 4; break;
                            case 4: nCouponFrequency = 3; break;
                            case 3: nCouponFrequency = 2; break;
                            case 2: nCouponFrequency = 4; break;
                            case 1: nCouponFrequency = 1; break;
                        }
                    }
                }

                if (bcastTokens.Length > 4) nFaceValue = Convert.ToDouble(bcastTokens[4]);
                // Token 5 gives the number of coupons per year. A value of 0 makes the block below
                // infer the count.
                if (bcastTokens.Length > 5) nCouponsPerYear = Convert.ToInt32(bcastTokens[5]);

                if (blnSetorGet)
                { m_nCouponFrequency = Convert.ToInt32(bcastTokens[5]); }

                // With no count given, the array is padded to 29 entries so that index 28 exists.
                // If token 28 is empty, the text is inferred from the gap between m_dtNextIPDate
                // and m_dtLastIPDate. The thresholds are tested in rising order, so the last one
                // passed wins. For example, a gap of 182 days passes 30, 90 and 180, which gives
                // "HALF-YEARLY" and then 2. A gap under 30 days leaves the text empty and the
                // count at 0, so the method returns after the schedule is built.
                if (nCouponsPerYear == 0)
                {
                    if (bcastTokens.Length <= 28)
                    {
                        Array.Resize(ref bcastTokens, 29);
                        bcastTokens[28] = "";
                    }
                    if (string.IsNullOrEmpty(bcastTokens[28]))
                    {
                        //From NextIPDate and LastIPDate.
                        TimeSpan tsDate = m_dtNextIPDate.Subtract(m_dtLastIPDate);
                        int nDateDifference = tsDate.Days;

                        if (nDateDifference >= 30)
                        {
                            bcastTokens[28] = "MONTHLY";
                        }
                        if (nDateDifference >= 90)
                        {
                            bcastTokens[28] = "QUARTERLY";
                        }
                        if (nDateDifference >= 180)
                        {
                            bcastTokens[28] = "HALF-YEARLY";
                        }
                        if (nDateDifference >= 360)
                        {
                            bcastTokens[28] = "YEARLY";
                        }
                    }
                    switch (bcastTokens[28].ToString())
                    {
                        case "HALF-YEARLY":
                            nCouponsPerYear = 2;
                            break;
                        case "YEARLY":
                            nCouponsPerYear = 1;
                            break;
                        case "QUARTERLY":
                            nCouponsPerYear = 4;
                            break;
                        case "MONTHLY":
                            nCouponsPerYear = 12;
                            break;
                        default:
                            break;
                    }
                    // The resolved text becomes the fallback for the payment-frequency label when
                    // the CPN_FREQ column is empty.
                    m_strCouponFreq = bcastTokens[28].ToString();

                }

                // Token 6 is the coupon rate per 100 of face. Every pricing sum below redeems 100
                // on the last date.
                if (bcastTokens.Length > 6) nCouponRates = Convert.ToDouble(bcastTokens[6]);
                if (bcastTokens.Length > 7) Convert.ToDouble(bcastTokens[7]);
                if (bcastTokens.Length > 8) ConvertToDateTime(bcastTokens[8]);
                // Token 9 is the settlement date, token 11 the last payment date and token 12 the
                // next coupon date. Token 12 goes through Convert.ToDateTime rather than
                // ConvertToDateTime.
                if (bcastTokens.Length > 9) dtSettlementDate = ConvertToDateTime(bcastTokens[9]);

                if (!String.IsNullOrEmpty(bcastTokens[10]) && bcastTokens.Length > 10)
                {
                    ConvertToDateTime(bcastTokens[10]);
                }
                if (bcastTokens.Length > 11)
                {
                    dtLastPaymentDate = ConvertToDateTime(bcastTokens[11]);//12
                }
                if (bcastTokens.Length > 12)
                {
                    dtFirstCouponDate = Convert.ToDateTime(bcastTokens[12]);
                }
                if (bcastTokens.Length > 15 && bcastTokens[15] != "")
                {
                    m_dtFirstCouponDateOnCalc = Convert.ToDateTime(bcastTokens[15]);//16
                }

                // The divisor in token 19 is passed to GetNIPIndex along with the first coupon
                // date.
                if (bcastTokens.Length > 19)
                    nBondAnnualDivisor = Convert.ToInt32(bcastTokens[19]);//20

                DateTime dtWorkofMaturity = DateTime.MinValue;

                if (blnSetorGet)
                {
                    // In set mode the maturity from token 16 is also kept in m_dtMaturityDate.
                    m_dtMaturityDate = Convert.ToDateTime(bcastTokens[16]);
                }

                if (bcastTokens.Length > 16) dtWorkofMaturity = Convert.ToDateTime(bcastTokens[16]);

                // A record without token 16 takes its maturity from the date picker. The same
                // value is written back to the picker once the outputs are shown.
                if (dtWorkofMaturity == DateTime.MinValue) { dtWorkofMaturity = m_TPDateTimePickerMatDate.Value; }//Get panel Maturity Date.

                // Earlier outputs are cleared first, so an early return below leaves them empty
                // rather than stale.
                ClearOutputParameters();

                ///************* Calculation for Next and Last Coupon Pay Cells

                int dd = int.Parse(Convert.ToDateTime(dtSettlementDate).ToOADate().ToString());
                // Each date becomes its whole OLE Automation day number. int.Parse accepts the
                // text only when the date has no time-of-day part, and any other value throws into
                // the outer catch.
                int ddd = int.Parse(Convert.ToDateTime(dtWorkofMaturity).ToOADate().ToString());
                int dddd = int.Parse(Convert.ToDateTime(dtLastPaymentDate).ToOADate().ToString());
                int dddFc = int.Parse(Convert.ToDateTime(dtFirstCouponDate).ToOADate().ToString());

                // dateList receives the full schedule. DateListCopy keeps, as strings, only the
                // dates that still lie ahead, and every pricing loop runs over it.
                ArrayList dateList = new ArrayList();
                ArrayList DateListCopy = new ArrayList();

                // Builds the coupon schedule from the first coupon date. An empty schedule or a
                // zero coupon count ends the calculation here, and the finally block still
                // reports status.
                GetNIPIndex(nBondAnnualDivisor, dtFirstCouponDate, ref  dateList);

                if (dateList.Count == 0 || nCouponsPerYear == 0) return;

                // Only dates strictly after today and after the settlement date are kept as
                // remaining cash flows. The comparison uses the later of the machine clock and
                // the settlement date.
                for (int i = 0; i < dateList.Count; i++)
                {
                    // For example, with settlement on the 10th and today the 5th, the cut-off is
                    // the 10th, so a coupon falling on the 10th is dropped and the first kept
                    // coupon is the next one.
                    if (Convert.ToDateTime(dateList[i].ToString()) > (dtSettlementDate.Date > DateTime.Now.Date ? dtSettlementDate.Date : DateTime.Now.Date))
                        DateListCopy.Add(dateList[i].ToString());
                }

                double days = 0;
                double daysR = 0;
                double difference = 0;
                double x = 0;
                double SumTR1 = 0;
                double YYpr = 0;
                double YYmi = 0;
                double Y1 = 0;
                double YYst = 0;
                double YYmn = 0;
                double nConvexity = 0;

                // By argument order, the first call fills daysR for last payment to settlement and
                // the second fills difference for last payment to next coupon. Both calls also
                // write days. Their ratio x is the part of the current coupon period already
                // elapsed.
                GetBondDaysDifference(nCouponFrequency, nCouponsPerYear, ref days, ref daysR, dtLastPaymentDate, dtSettlementDate);
                GetBondDaysDifference(nCouponFrequency, nCouponsPerYear, ref days, ref difference, dtLastPaymentDate, dtFirstCouponDate);

                // A coupon rate of 0 or less skips every output, but the finally block still
                // reports status.
                if (nCouponRates > 0)
                {
                    // For example, with daysR 91 and difference 182, x is 0.5. An 8% semi-annual
                    // coupon then accrues (8 / 2) × 0.5 = 2 per 100.
                    x = daysR / difference;
                    m_nAccruedAmt = (nCouponRates / nCouponsPerYear) * x;

                    // An empty price box with a filled yield box makes that yield the input, and
                    // the solver below is skipped.
                    if ((string.IsNullOrEmpty(m_TPTextBoxLTP.Text)) && !string.IsNullOrEmpty(m_TPtextBoxYTMValue.Text) )
                    {
                        nYTM = Convert.ToDouble(m_TPtextBoxYTMValue.Text);
                    }

                    // Solves yield from price by matching the dirty price (accrued interest plus
                    // clean price) to the discounted cash flows. It starts with a bisection
                    // between the coupon rate and 0, doubling the upper bound until it lies above
                    // the yield. Once the two bounds meet to 2 decimals, it switches to fixed
                    // steps of 0.0001.
                    if (nYTM == 0)
                    {
                        // The target is the dirty price. For example, a clean price of 98 plus
                        // accrued 2 gives 100.
                        double SumYield1 = m_nAccruedAmt + nPrice;
                        // sumfirst1 is the upper yield bound, starting at the coupon rate, and
                        // sumlast1 is the lower bound, starting at 0.
                        double sumfirst1 = nCouponRates;
                        double sumlast1 = 0.0;
                        bool check1 = false;
                        bool upperFound1 = false;

                        while (Math.Round(SumYield1, 4) != Math.Round(SumTR1, 4))
                        {
                            // Once the bounds agree to 2 decimals, check1 stays true for all later
                            // passes, and Y1 steps 0.0001 toward the target. A target above the
                            // computed price lowers the yield.
                            if (Math.Round(sumfirst1, 2) == Math.Round(sumlast1, 2))
                            {
                                check1 = true;
                            }
                            if (check1) //checkif confusion happens between sumlast sometimes getting confused
                            {
                                if (Math.Round(SumYield1, 6) > Math.Round(SumTR1, 6))
                                {
                                    Y1 -= 0.0001;
                                }
                                else
                                {
                                    Y1 += 0.0001;
                                }
                            }
                            else
                            {
                                // The first pass for an 8% coupon tries Y1 = (8 + 0) / 2 = 4.
                                Y1 = (sumfirst1 + sumlast1) / 2;
                            }


                            // The sums are reset on each pass so that only the current trial yield
                            // is priced.
                            SumTR1 = 0.0;
                            YYpr = 0.0;
                            YYmi = 0.0;

                            // Each remaining coupon i is discounted over (i + 1) − x periods at Y1
                            // / 100 / nCouponsPerYear per period, and the last one also discounts
                            // the redemption of 100. For example, with x = 0.5 the first coupon is
                            // half a period away.
                            for (int i = 0; i < DateListCopy.Count; i++)
                            {
                                if (i < DateListCopy.Count - 1)
                                {
                                    SumTR1 += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + Y1 / 100 / nCouponsPerYear), ((i + 1) - x));
                                }
                                else
                                {
                                    SumTR1 += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + Y1 / 100 / nCouponsPerYear), ((i + 1) - x));
                                    SumTR1 += 100 / Math.Pow((1 + Y1 / 100 / nCouponsPerYear), ((i + 1) - x));
                                }

                                //accured computation start
                                YYst = (Y1 / 100) + 0.0001;
                                YYmn = (Y1 / 100) - 0.0001;
                                if (i < DateListCopy.Count - 1)
                                {
                                    YYpr += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + YYst / nCouponsPerYear), ((i + 1) - x));
                                }
                                else
                                {
                                    YYpr += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + YYst / nCouponsPerYear), ((i + 1) - x));
                                    YYpr += 100 / Math.Pow((1 + YYst / nCouponsPerYear), ((i + 1) - x));
                                }

                                if (i < DateListCopy.Count - 1)
                                {
                                    YYmi += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + YYmn / nCouponsPerYear), ((i + 1) - x));
                                }
                                else
                                {
                                    YYmi += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + YYmn / nCouponsPerYear), ((i + 1) - x));
                                    YYmi += 100 / Math.Pow((1 + YYmn / nCouponsPerYear), ((i + 1) - x));
                                }
                                //Accured computation  end
                            }

                            // A computed price below the target means the yield is too high, so Y1
                            // becomes the upper bound. Otherwise Y1 becomes the lower bound, and
                            // until an upper bound has been found the upper bound doubles. For
                            // example, if 12% is needed for an 8% coupon, the first pass at 4
                            // moves the bounds to 4 and 16, so the next midpoint is 10.
                            if (Math.Round(SumYield1, 6) > Math.Round(SumTR1, 6))
                            {
                                sumfirst1 = Y1;
                                upperFound1 = true;
                            }
                            else
                            {
                                sumlast1 = Y1;
                                if (!upperFound1)
                                    sumfirst1 = sumfirst1 * 2;
                            }


                            // The loop stops when the prices differ by at most 0.0009 after
                            // rounding, or when the bounds are within 0.0001 of each other.
                            if (Math.Abs(Math.Round(SumYield1, 4) - Math.Round(SumTR1, 4)) <= 0.0009 || (Math.Abs(Math.Round(sumfirst1, 4) - Math.Round(sumlast1, 4)) <= 0.0001))
                            {
                                break;
                            }
                        }

                        // nYTM is in percent per year, for example 8.0 rather than 0.08.
                        nYTM = Y1;
                    }

                    // Writing to the table and the controls is retried up to 100 times, with earlier
                    // exceptions swallowed. After the 100th failure the error is logged and the loop
                    // exits without output.
                    int nRetry = 0;
                    while (true)//for handling data corruption 
                    {
                        try
                        {
                            nRetry++;

                            m_objDataTable.Rows[0][TERMINAL_COLUMN_NYTM] = nYTM;

                            // With a known price, current yield is coupon × 100 / price, for
                            // example 8 × 100 / 98 ≈ 8.163. Only the price-zero branch recomputes
                            // the discounted sums. Otherwise PVBP and total principal use whatever
                            // SumTR1, YYpr and YYmi already hold.
                            if (nPrice != 0)
                            {
                                m_nCurrentYield = nCouponRates * 100 / nPrice;
                            }

                            else
                            {
                                // These sums start from 0, so values from the solver or from an
                                // earlier retry are not added to.
                                SumTR1 = 0.0;
                                YYpr = 0.0;
                                YYmi = 0.0;
                                for (int i = 0; i < DateListCopy.Count; i++)
                                {
                                    if (i < DateListCopy.Count - 1)
                                    {
                                        SumTR1 += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + nYTM / 100 / nCouponsPerYear), ((i + 1) - x));
                                    }
                                    else
                                    {
                                        SumTR1 += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + nYTM / 100 / nCouponsPerYear), ((i + 1) - x));
                                        SumTR1 += 100 / Math.Pow((1 + nYTM / 100 / nCouponsPerYear), ((i + 1) - x));
                                    }

                                    YYst = (nYTM / 100) + 0.0001;
                                    YYmn = (nYTM / 100) - 0.0001;
                                    if (i < DateListCopy.Count - 1)
                                    {
                                        YYpr += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + YYst / nCouponsPerYear), ((i + 1) - x));
                                    }
                                    else
                                    {
                                        YYpr += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + YYst / nCouponsPerYear), ((i + 1) - x));
                                        YYpr += 100 / Math.Pow((1 + YYst / nCouponsPerYear), ((i + 1) - x));
                                    }

                                    if (i < DateListCopy.Count - 1)
                                    {
                                        YYmi += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + YYmn / nCouponsPerYear), ((i + 1) - x));
                                    }
                                    else
                                    {
                                        YYmi += (nCouponRates / nCouponsPerYear) / Math.Pow((1 + YYmn / nCouponsPerYear), ((i + 1) - x));
                                        YYmi += 100 / Math.Pow((1 + YYmn / nCouponsPerYear), ((i + 1) - x));
                                    }

                                }
                                m_nCurrentYield = nCouponRates * 100 / SumTR1;
                                // SumTR1 is the dirty price at nYTM, so subtracting accrued
                                // interest gives the clean price. Current yield is then recomputed
                                // on that clean price, and this replaces the dirty-price value set
                                // just above.
                                nPrice = SumTR1 - m_nAccruedAmt;
                                m_objDataTable.Rows[0][TERMINAL_COLUMN_NPRICE] = nPrice;
                                m_nCurrentYield = nCouponRates * 100 / nPrice;

                            }




                            // One entry is built per remaining cash flow. The entries feed the
                            // weights, duration and convexity below.
                            List<BondCalculation> lstBondCalcilatories = new List<BondCalculation>();

                            m_nPrincipal = 0;
                            m_nDuration = 0;
                            nConvexity = 0;
                            for (int i = 0; i < DateListCopy.Count; i++)
                            {

                                var bndCalculation = new BondCalculation();
                                // Each call measures from the first scheduled date to the
                                // remaining date i. The resulting values are stored on the entry
                                // and are not used in the sums.
                                GetBondDaysDifference(nCouponFrequency, nCouponsPerYear, ref days, ref difference, Convert.ToDateTime(dateList[0].ToString()), Convert.ToDateTime(DateListCopy[i].ToString()));
                                bndCalculation.CouponFrequencyDifference = difference;
                                bndCalculation.DayDifference = difference * (nCouponsPerYear / days);
                                // AdjustedPeriod is the time to the cash flow in coupon periods.
                                // For example, with i = 0 and x = 0.5 it is 0.5.
                                bndCalculation.AdjustedPeriod = Math.Round(((i + 1) - x), 6);
                                bndCalculation.Period = (i + 1);
                                bndCalculation.CouponRates = nCouponRates / nCouponsPerYear;

                                // Only the last cash flow adds the redemption of 100 to its coupon
                                // before discounting.
                                if (i != DateListCopy.Count - 1)
                                    bndCalculation.PriceValue = bndCalculation.CouponRates / Math.Pow((1 + nYTM / 100 / nCouponsPerYear), bndCalculation.AdjustedPeriod);
                                else
                                    bndCalculation.PriceValue = (bndCalculation.CouponRates + 100) / Math.Pow((1 + nYTM / 100 / nCouponsPerYear), bndCalculation.AdjustedPeriod);

                                // m_nPrincipal sums the rounded present values and becomes the
                                // denominator of every weight.
                                m_nPrincipal += Math.Round(bndCalculation.PriceValue, 6);
                                lstBondCalcilatories.Add(bndCalculation);
                            }


                            if (lstBondCalcilatories != null && lstBondCalcilatories.Count > 0)
                            {
                                for (int i = 0; i < lstBondCalcilatories.Count; i++)
                                {
                                    // Weight is each flow's share of total present value. Duration
                                    // adds weight × AdjustedPeriod in periods, and the sum is
                                    // divided by nCouponsPerYear to give years. For example, 4.0
                                    // periods at 2 coupons a year gives 2.0 years, and at 8% the
                                    // modified duration is 2.0 / 1.04 ≈ 1.923.
                                    lstBondCalcilatories[i].Weight = lstBondCalcilatories[i].PriceValue / m_nPrincipal;
                                    lstBondCalcilatories[i].WeightPrice = lstBondCalcilatories[i].Period * lstBondCalcilatories[i].Weight;
                                    lstBondCalcilatories[i].Duration = lstBondCalcilatories[i].Weight * lstBondCalcilatories[i].AdjustedPeriod;
                                    // Each convexity term is t(t + 1)w divided by (1 + y/k)². The
                                    // sum is divided by k² to give years.
                                    lstBondCalcilatories[i].Convexity = (lstBondCalcilatories[i].AdjustedPeriod * (1 + lstBondCalcilatories[i].AdjustedPeriod) * lstBondCalcilatories[i].Weight) / Math.Pow((1 + nYTM / 100 / nCouponsPerYear), 2);
                                    nConvexity += lstBondCalcilatories[i].Convexity;

                                    // m_nDuration is reset before the schedule loop, so a retry
                                    // starts again from 0.
                                    m_nDuration += lstBondCalcilatories[i].Duration;
                                }
                                m_nDuration = m_nDuration / nCouponsPerYear;
                                double nPVFactor = 1 / (1 + nYTM / 100 / nCouponsPerYear);
                                m_nMDuration = m_nDuration * nPVFactor;

                                nConvexity = nConvexity / (nCouponsPerYear * nCouponsPerYear);
                            }
                            // Zero or negative results show as a blank label, but the table
                            // columns still receive the rounded values.
                            if (nPrice > 0)
                                m_TPTextBoxLTP.Text = Math.Round(nPrice, m_nRoundOffConstant).ToString();
                            else
                                m_TPTextBoxLTP.Text = string.Empty;


                            if (m_nCurrentYield > 0)
                                m_LabelCurrentYield.Text = Math.Round(m_nCurrentYield, m_nRoundOffConstant).ToString();
                            else
                                m_LabelCurrentYield.Text = string.Empty;

                            m_objDataTable.Rows[0][TERMINAL_COLUMN_CUR_YLD] = Math.Round(m_nCurrentYield, m_nRoundOffConstant);

                            // Annual equivalent yield compounds nCouponsPerYear times a year.
                            // Example: 8% semi-annual gives (1.04² − 1) × 100 = 8.16%.
                            m_nAnnualEqYTM = (Math.Pow(((1) + (nYTM / 100) / nCouponsPerYear), nCouponsPerYear) - 1) * 100;
                            // The yield box is refreshed with the solved or derived yield to four
                            // decimal places.
                            if (nYTM > 0)
                                m_TPtextBoxYTMValue.Text = Math.Round(nYTM, m_nRoundOffConstant).ToString("0.0000");
                            else
                                m_TPtextBoxYTMValue.Text = string.Empty;



                            if (m_nAnnualEqYTM > 0)
                                m_LabelAnnualEqYield.Text = Math.Round(m_nAnnualEqYTM, m_nRoundOffConstant).ToString("0.0000");
                            else
                                m_LabelAnnualEqYield.Text = string.Empty;


                            m_objDataTable.Rows[0][TERMINAL_COLUMN_ANN_EQ_YLD] = Math.Round(m_nAnnualEqYTM, m_nRoundOffConstant);

                            if (m_nDuration > 0)
                                m_LabelDuration.Text = Math.Round(m_nDuration, m_nRoundOffConstant).ToString("0.0000");
                            else
                                m_LabelDuration.Text = string.Empty;

                            m_objDataTable.Rows[0][TERMINAL_COLUMN_DURATION] = Math.Round(m_nDuration, m_nRoundOffConstant);

                            if (m_nMDuration > 0)
                                m_LabelModDuration.Text = Math.Round(m_nMDuration, m_nRoundOffConstant).ToString("0.0000");
                            else
                                m_LabelModDuration.Text = string.Empty;

                            ///PVBP Computation start**************
                            m_nPVPBup = SumTR1 - YYpr;
                            m_nPVPBdn = -(SumTR1 - YYmi);
                            m_nPVPB = (m_nPVPBdn + m_nPVPBup) / 2;
                            // The modified duration column is written here, together with the PVBP
                            // columns.
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_M_DURATION] = Math.Round(m_nMDuration, m_nRoundOffConstant);


                            if (m_nPVPBup > 0)
                                m_LabelPVBPUp.Text = Math.Round(m_nPVPBup, m_nRoundOffConstant).ToString("0.0000");
                            else
                                m_LabelPVBPUp.Text = string.Empty;

                            m_objDataTable.Rows[0][TERMINAL_COLUMN_PVPB_UP] = Math.Round(m_nPVPBup, m_nRoundOffConstant);//>T1 UP

                            if (m_nPVPBdn > 0)
                                m_LabelPVBPDown.Text = Math.Round(m_nPVPBdn, m_nRoundOffConstant).ToString("0.0000");
                            else
                                m_LabelPVBPDown.Text = string.Empty;

                            m_objDataTable.Rows[0][TERMINAL_COLUMN_PVPB_DN] = Math.Round(m_nPVPBdn, m_nRoundOffConstant);//>T1 DN

                            if (m_nPVPB > 0)
                                m_LabelPVBP.Text = Math.Round(m_nPVPB, m_nRoundOffConstant).ToString();
                            else
                                m_LabelPVBP.Text = string.Empty;

                            m_objDataTable.Rows[0][TERMINAL_COLUMN_PVPB] = Math.Round(m_nPVPB, m_nRoundOffConstant);//>T1 Avg


                            if (nConvexity > 0)
                                m_LabelConvexity.Text = Math.Round(nConvexity, m_nRoundOffConstant).ToString("0.0000");
                            else
                                m_LabelConvexity.Text = string.Empty;


                            m_objDataTable.Rows[0][TERMINAL_COLUMN_CONVEXITY] = Math.Round(nConvexity, m_nRoundOffConstant);

                            //PVBP Computation end
                            m_nAccrueddays = GetDaysDifference(dtSettlementDate, dtLastPaymentDate, nCouponFrequency, "D", nCouponsPerYear);
                            if (m_nAccrueddays < 0)
                            {
                                m_nAccrueddays = m_nAccrueddays * (-1);
                            }
                            if (m_nAccrueddays > 0)
                                m_LabelAccrueddays.Text = m_nAccrueddays.ToString();
                            else
                                m_LabelAccrueddays.Text = string.Empty;

                            m_objDataTable.Rows[0][TERMINAL_COLUMN_ACC_DAYS] = Math.Round(m_nAccrueddays, m_nRoundOffConstant);
                            // This is the coupon per period. For example, 8 / 2 = 4.
                            double nPay = nCouponRates / nCouponsPerYear;
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_NXT_CPN_PAY] = Math.Round(nPay, m_nRoundOffConstant);


                            // For example, 4 × 2 × 10 gives 80 in the total-coupon column.
                            double nTotalCouponPaymentPerAnnum = nPay * nCouponsPerYear * 10;
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_TOT_CPN_PAY] = nTotalCouponPaymentPerAnnum;

                            if (m_nAccruedAmt != 0)
                                m_LabelAccruedAmt.Text = Math.Round(m_nAccruedAmt, m_nRoundOffConstant).ToString("0.0000");
                            else
                                m_LabelAccruedAmt.Text = string.Empty;



                            m_objDataTable.Rows[0][TERMINAL_COLUMN_ACC_AMT] = Math.Round(m_nAccruedAmt, m_nRoundOffConstant);

                            m_objDataTable.Rows[0][TERMINAL_COLUMN_PRINCIPAL] = Math.Round(nPrice, m_nRoundOffConstant).ToString();

                            // m_nTotalPrincipal only decides whether the label is shown. The label
                            // and the column both show SumTR1.
                            m_nTotalPrincipal = m_nPrincipal + m_nAccruedAmt;

                            if (m_nTotalPrincipal > 0)

                                m_LabelTotalPrincipal.Text = Math.Round(SumTR1, m_nRoundOffConstant).ToString("0.0000");
                            else
                                m_LabelTotalPrincipal.Text = string.Empty;

                            m_objDataTable.Rows[0][TERMINAL_COLUMN_TOT_PRINCIPAL] = Math.Round(SumTR1, m_nRoundOffConstant);

                            // This method does not assign m_nGrossTotal, so the column gets
                            // whatever value the field already holds.
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_TOT_RECEV] = Math.Round(m_nGrossTotal, m_nRoundOffConstant);
                            m_LabelNextCouponDate.Text = dtFirstCouponDate.ToString("dd-MMM-yyyy");
                            m_LabelLastCouponDate.Text = dtLastPaymentDate.ToString("dd-MMM-yyyy");
                            m_TPDateTimePickerMatDate.Value = dtWorkofMaturity;
                            m_LabelCouponRate.Text = Convert.ToString(nCouponRates) + "%";
                            m_labelISIN.Text = Convert.ToString(m_objDataTable.Rows[0]["sISIN"]);

                            // The column text from a 29-token record wins. Otherwise the frequency
                            // resolved above is shown.
                            if (!string.IsNullOrEmpty(m_objDataTable.Rows[0][TERMINAL_COLUMN_CPN_FREQ].ToString()))
                                m_LabelPaymentFrequency.Text = Convert.ToString(m_objDataTable.Rows[0][TERMINAL_COLUMN_CPN_FREQ]);
                            else
                                m_LabelPaymentFrequency.Text = m_strCouponFreq;

                            // Without the face-value column, the label keeps its previous text.
                            if (m_objDataTable.Columns.Contains(TERMINAL_COLUMN_FACE_VAL))
                                m_LabelFaceValue.Text = Convert.ToString(m_objDataTable.Rows[0][TERMINAL_COLUMN_FACE_VAL]);

                            // A complete pass through the outputs ends the retry loop.
                            break;
                        }
                        catch (Exception exRetry)
                        {
                            // Failures before the 100th are swallowed. Values written before a
                            // failure stay in place until the next attempt writes them again.
                            if (nRetry == 100)
                            {
                                CErrorLog.WriteLog(m_strFormName, "CalculationForFixRateBulletBond()", exRetry.StackTrace, ENUM_ERROR_SEVERITY.ERROR_CONTINUE);
                                break;
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Only the stack trace is logged. Outputs written before the exception are left as
                // they are.
                CErrorLog.WriteLog(m_strFormName, "CalculationForFixRateBulletBond()", e.StackTrace, ENUM_ERROR_SEVERITY.ERROR_CONTINUE);
            }
            finally
            {
                // The status delegate is invoked on f_objForm's thread, and the call waits for it.
                // It runs after every early return, after the success path and after a logged
                // exception.
                f_objForm.Invoke(m_objDelProcessStatus, ExceptionCode, KeyForRecord, strMessage, blnSetorGet);
            }
        }

        #endregion
    }
}
