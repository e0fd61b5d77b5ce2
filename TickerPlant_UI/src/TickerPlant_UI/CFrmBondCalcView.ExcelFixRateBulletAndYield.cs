/*
 * Computes fixed-rate bullet bond measures for the single instrument held in the first row of
 * m_objDataTable and writes the results to that row and to the form's labels and text boxes.
 * CalculationForFixRateBulletBondForExcel first checks its argument array against the row and
 * drops calls whose keys don't match. It then reads either a price or a yield, plus the bond
 * terms, from a pipe-delimited key. For each measure it builds worksheet formula text (YIELD,
 * PRICE, DURATION, MDURATION, ACCRINT) and passes it to xl._Evaluate. CalcBondYield instead finds
 * the yield whose CalcYTMProductValue result meets a given price: it widens two bounds, then
 * repeatedly halves the interval between them and leaves the answer in m_nYTM. Both methods write
 * into the form's m_n* fields and log any exception instead of throwing it.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {
        #region CalculationForExcel

        /// <summary>
        /// f_objValue must hold, in order, a row index, a broadcast key, an index key and a refresh
        /// flag. The finally block hands these same four values back through m_objDelProcessStatus,
        /// so the caller is notified whether the method finishes, returns early or fails. Only one
        /// of price or yield is read from a source. The other stays zero and is derived from it by
        /// formula.
        /// </summary>
        private void CalculationForFixRateBulletBondForExcel(Form f_objForm, object[] f_objValue)
        {
            // These are declared outside the try so the finally block can still pass them on when
            // converting the arguments throws. If f_objValue[0] fails to convert, the callback
            // receives 0, "", "" and false.
            int nIndex = 0;
            string strBcastKey = "";
            string strKeyForIndex = "";
            bool blIsRefresh = false;

            try
            {

                nIndex = Convert.ToInt32(f_objValue[0]);
                strBcastKey = Convert.ToString(f_objValue[1]);
                strKeyForIndex = Convert.ToString(f_objValue[2]);
                blIsRefresh = Convert.ToBoolean(f_objValue[3]);

                // A refresh call stores its key in m_strBcastKeyFromAsync. A later call with an
                // empty key reuses that stored key, so such a call finds a key only after a
                // refresh has run.
                if (blIsRefresh)
                {
                    m_strBcastKeyFromAsync = Convert.ToString(f_objValue[1]);
                }

                //In case of Interdependency, Key is empty.
                if (string.IsNullOrEmpty(strBcastKey))
                {
                    strBcastKey = m_strBcastKeyFromAsync;
                }
                strKeyForIndex = Convert.ToString(f_objValue[2]);

                string strIndexParentKey = "";
                double nLTP = 0;
                double nYTM = 0;
                int nDaycountBas = 0;
                int nDayBasis = 0;
                double nCouponRate = 0;
                DateTime dtLastcouponDate = new DateTime();
                DateTime dtSettlementDate = new DateTime();
                DateTime dtNextCoupon = new DateTime();
                DateTime dtMaturity = new DateTime();
                string strKey = "";
                string strKeyForIndexFromBinder = "";
                string[] strKeyArray;

                // With no row there is nothing to compute. Returning here still runs the finally
                // block, so the status callback fires.
                if (m_objDataTable.Rows.Count < 1)
                {
                    return;
                }

                strKey = Convert.ToString(m_objDataTable.Rows[0]["Key"]);
                strKeyForIndexFromBinder = Convert.ToString(m_objDataTable.Rows[0]["KeyForIndex"]);
                string strLTPorLTY = "";
                // The call is dropped unless both the broadcast key and the index key equal those
                // stored on row 0. A result for another instrument or another key string therefore
                // never overwrites this row.
                if ((Convert.ToString(strKey) != Convert.ToString(strBcastKey) || Convert.ToString(strKeyForIndexFromBinder) != Convert.ToString(strKeyForIndex)))
                {
                    return;
                }
                // The positions used below include 2 for the day-count code, 3 for a price or
                // yield, 5 for nDayBasis, 6 for the coupon rate, 9 for settlement, 11 and 12 for
                // the last and next coupon dates, 15 and 16 for the first coupon date and
                // maturity, and 18 for the P/Y flag.
                strKeyArray = strKeyForIndexFromBinder.Split('|');

                // Records of 19 fields or fewer are ignored. Past this guard every index from 0 to
                // 19 read below exists.
                if (strKeyArray.Length <= 19)
                {
                    return;
                }

                if (strKeyArray.Length > 0)
                {
                    strIndexParentKey = strKeyArray[0];
                }
                // When the first field is "SB", the P/Y flag and the price or yield come from the
                // form's hashtables keyed by the row key. Any other first field takes both from
                // the record itself, at fields 18 and 3.
                if (strIndexParentKey == "SB")
                {
                    //Checking whether Last LTP or LTY Binding or not.

                    if (m_objLTPorLTYStringHashTable.ContainsKey(strKey))
                    {
                        // "P" supplies a price and "Y" supplies a yield. Any other flag, or a key
                        // missing from the hashtable, leaves both nLTP and nYTM at zero.
                        strLTPorLTY = Convert.ToString(m_objLTPorLTYStringHashTable[strKey]);
                        if (strLTPorLTY == "P")
                        {
                            if (!blIsRefresh)
                            {
                                // Only a non-refresh call writes the tag into the custom column. A
                                // refresh keeps the existing tag.
                                m_objDataTable.Rows[0][TERMINAL_COLUMN_CUSTOM] = "UMP";
                            }

                            if (m_objLTPHashTable.ContainsKey(strKey))
                            {
                                // A disabled price box means the stored last price is used, while
                                // an enabled box lets a typed price take its place. An enabled but
                                // empty box leaves nLTP at zero.
                                if (!m_TPTextBoxLTP.Enabled)
                                {
                                    nLTP = Convert.ToDouble(m_objLTPHashTable[strKey]);
                                }
                                else if (!string.IsNullOrEmpty(m_TPTextBoxLTP.Text))
                                {
                                    nLTP = Convert.ToDouble(m_TPTextBoxLTP.Text);
                                }
                                // The price is stored as text formatted with
                                // m_strRoundOffConstant.
                                m_objDataTable.Rows[0][TERMINAL_COLUMN_NPRICE] = nLTP.ToString(m_strRoundOffConstant);
                            }
                        }
                        else if (strLTPorLTY == "Y")
                        {
                            if (!blIsRefresh)
                            {
                                m_objDataTable.Rows[0][TERMINAL_COLUMN_CUSTOM] = "UMY";
                            }

                            if (m_objLTYHashTable.ContainsKey(strKey))
                            {
                                // The yield follows the same rule: the stored value when the box
                                // is disabled, otherwise the typed value if any.
                                if (!m_TPtextBoxYTMValue.Enabled)
                                {
                                    nYTM = Convert.ToDouble(m_objLTYHashTable[strKey]);
                                }
                                else if (!string.IsNullOrEmpty(m_TPtextBoxYTMValue.Text))
                                {
                                    nYTM = Convert.ToDouble(m_TPtextBoxYTMValue.Text);
                                }
                                m_objDataTable.Rows[0][TERMINAL_COLUMN_NYTM] = nYTM.ToString(m_strRoundOffConstant);
                                if (!blIsRefresh)
                                {
                                    // Only a non-refresh call pushes the yield into the text box,
                                    // rounded to m_nRoundOffConstant decimals.
                                    m_TPtextBoxYTMValue.Text = Math.Round(nYTM, m_nRoundOffConstant).ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (strKeyArray.Length > 18)
                    {
                        // In this branch the flag comes from field 18 of the record instead of a
                        // hashtable.
                        strLTPorLTY = Convert.ToString(strKeyArray[18]);
                    }

                    if (strLTPorLTY == "P")
                    {
                        if (!blIsRefresh)
                        {
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_CUSTOM] = "UCP";
                        }
                        if (strKeyArray.Length > 3)
                        {
                            if (!m_TPTextBoxLTP.Enabled)
                            {
                                // Field 3 is read as the price here, and as the yield in the "Y"
                                // branch below.
                                nLTP = Convert.ToDouble(strKeyArray[3]);
                            }
                            else if (!string.IsNullOrEmpty(m_TPTextBoxLTP.Text))
                            {
                                nLTP = Convert.ToDouble(m_TPTextBoxLTP.Text);
                            }
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_NPRICE] = nLTP.ToString(m_strRoundOffConstant);
                        }
                    }
                    else if (strLTPorLTY == "Y")
                    {
                        if (!blIsRefresh)
                        {
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_CUSTOM] = "UCY";
                        }
                        if (strKeyArray.Length > 3)
                        {
                            if (!m_TPtextBoxYTMValue.Enabled)
                            {
                                nYTM = Convert.ToDouble(strKeyArray[3]);
                            }
                            else if (!string.IsNullOrEmpty(m_TPtextBoxYTMValue.Text))
                            {
                                nYTM = Convert.ToDouble(m_TPtextBoxYTMValue.Text);
                            }
                            m_objDataTable.Rows[0][TERMINAL_COLUMN_NYTM] = nYTM.ToString(m_strRoundOffConstant);
                            if (!blIsRefresh)
                            {
                                m_TPtextBoxYTMValue.Text = Math.Round(nYTM, m_nRoundOffConstant).ToString();
                            }
                        }
                    }
                }

                if (strKeyArray.Length > 2)
                {
                    // The code in field 2 is remapped to the basis passed as the last argument of
                    // every formula: 1→1, 2→0, 3→2, 4→3, 5→4. Zero, negative or unlisted codes
                    // leave nDaycountBas at 0, and a non-numeric field throws into the catch
                    // block.
                    if (Convert.ToInt32(strKeyArray[2]) > 0)
                    {
                        switch (Convert.ToInt32(strKeyArray[2]))
                        {
                            case 5:
                                nDaycountBas = 4;
                                break;
                            case 4:
                                nDaycountBas = 3;
                                break;
                            case 3:
                                nDaycountBas = 2;
                                break;
                            case 2:
                                nDaycountBas = 0;
                                break;
                            case 1:
                                nDaycountBas = 1;
                                break;
                        }
                    }
                }

                if (strKeyArray.Length > 1)
                {
                    string strDayBasis = strKeyArray[1];
                }
                if (strKeyArray.Length > 4)
                {
                    double dblActive = Convert.ToDouble(strKeyArray[4]);
                }
                if (strKeyArray.Length > 5)
                {
                    nDayBasis = Convert.ToInt32(strKeyArray[5]);
                }
                if (strKeyArray.Length > 6)
                {
                    nCouponRate = Convert.ToDouble(strKeyArray[6]);
                }
                if (strKeyArray.Length > 7)
                {
                    double nIntRedeemPercentage = Convert.ToDouble(strKeyArray[7]);
                }
                if (strKeyArray.Length > 8)
                {
                    DateTime dtIntCommenceDate = Convert.ToDateTime(strKeyArray[8]);
                }
                if (strKeyArray.Length > 9)
                {
                    dtSettlementDate = Convert.ToDateTime(strKeyArray[9]);
                }
                if (!string.IsNullOrEmpty(strKeyArray[10]) && strKeyArray.Length > 10)
                {
                    ConvertToDateTime(strKeyArray[10]);
                }
                if (strKeyArray.Length > 11)
                {
                    dtLastcouponDate = Convert.ToDateTime(strKeyArray[11]);
                }
                if (strKeyArray.Length > 12)
                {
                    dtNextCoupon = Convert.ToDateTime(strKeyArray[12]);
                }
                if (strKeyArray.Length > 14)
                {
                    string strRatioSettNIPtoCpnDays = strKeyArray[14];
                }
                // An empty field 15 leaves m_dtFirstCouponDateOnCalc holding its previous value.
                if (strKeyArray.Length > 15 && strKeyArray[15] != "")
                {
                    m_dtFirstCouponDateOnCalc = Convert.ToDateTime(strKeyArray[15]);
                }
                if (strKeyArray.Length > 19)
                {
                    int nNIPParentKey = Convert.ToInt32(strKeyArray[19]);
                }

                if (strKeyArray.Length > 16)
                {
                    dtMaturity = Convert.ToDateTime(strKeyArray[16]);
                }

                // This clearing runs only after every field has parsed. A malformed record
                // therefore ends in the catch block before anything here is reset.
                ClearOutputParameters();
                long gIntNpdate = 0;
                long gIntMaturity = 0;
                long gIntLPDate = 0;
                long gIntNextCouponDate = 0;

                // Each date becomes its OLE Automation serial number, the day count that worksheet
                // date arguments use; 1 January 2000 gives 36526. int.Parse accepts only whole
                // serials, so a date with a time-of-day part throws.
                gIntNpdate = int.Parse(Convert.ToDateTime(dtSettlementDate).ToOADate().ToString());
                gIntMaturity = int.Parse(Convert.ToDateTime(dtMaturity).ToOADate().ToString());
                gIntLPDate = int.Parse(Convert.ToDateTime(dtLastcouponDate).ToOADate().ToString());
                gIntNextCouponDate = int.Parse(Convert.ToDateTime(dtNextCoupon).ToOADate().ToString());

                object gClgValue;
                // The coupon rate is sent as percent text, so 7.5 becomes "7.5%" and the formula
                // reads it as 0.075.
                string gCurrentYield = Convert.ToString(nCouponRate) + "%";

                //======== Calculating Yield  ===================
                if (nYTM == 0)
                {
                    // This runs in the price-only case. YIELD takes settlement, maturity, rate,
                    // price, redemption 100, frequency nDayBasis and basis nDaycountBas and
                    // returns a decimal rate. Multiplying by 100 turns 0.0725 into 7.25, the
                    // percent scale nYTM uses.
                    gClgValue = xl._Evaluate("YIELD(" + gIntNpdate + "," + gIntMaturity + "," + gCurrentYield + "," + nLTP + "," + 100 + "," + nDayBasis + "," + nDaycountBas + ")");
                    gClgValue = Convert.ToDouble(gClgValue) * 100;
                    nYTM = Convert.ToDouble(gClgValue.ToString());
                }
                ((ListControl)m_TPComboBoxDayConvention).SelectedValue = nDaycountBas;
                m_TPtextBoxYTMValue.Text = Math.Round(nYTM, m_nRoundOffConstant).ToString();
                // The unrounded yield is stored here, replacing any formatted string written
                // earlier in the "Y" branch.
                m_objDataTable.Rows[0][TERMINAL_COLUMN_NYTM] = nYTM;
                //======== Calculating Price =================
                if (nLTP != 0)
                {
                    // Current yield is the coupon over the price in percent: a coupon of 7 and a
                    // price of 98 give 700 / 98 ≈ 7.1429.
                    m_nCurrentYield = (nCouponRate * 100) / nLTP;
                    m_TPTextBoxLTP.Text = Math.Round(nLTP, m_nRoundOffConstant).ToString();
                }
                else
                {
                    // This runs when only a yield was supplied. Appending "%" makes 7.25 read as
                    // 0.0725. The price per 100 of redemption becomes nLTP for every later step,
                    // including the current-yield division.
                    gClgValue = xl._Evaluate("PRICE(" + gIntNpdate + "," + gIntMaturity + "," + gCurrentYield + "," + nYTM + "%," + 100 + "," + nDayBasis + "," + nDaycountBas + ")");
                    nLTP = Convert.ToDouble(gClgValue.ToString());
                    m_TPTextBoxLTP.Text = Math.Round(nLTP, m_nRoundOffConstant).ToString();
                    m_objDataTable.Rows[0][TERMINAL_COLUMN_NPRICE] = nLTP;
                    m_nCurrentYield = (nCouponRate * 100) / nLTP;
                }

                // Non-positive results show as an empty label while the row still receives the
                // rounded number. Most measures below follow the same pattern.
                if (m_nCurrentYield > 0)
                {
                    m_LabelCurrentYield.Text = Math.Round(m_nCurrentYield, m_nRoundOffConstant).ToString();
                }
                else
                {
                    m_LabelCurrentYield.Text = string.Empty;
                }
                m_objDataTable.Rows[0][TERMINAL_COLUMN_CUR_YLD] = Math.Round(m_nCurrentYield, m_nRoundOffConstant);

                //=========== Calculating Annual Equiv Yield =================
                m_nAnnualEqYTM = Math.Pow((1 + ((nYTM / 100) / nDayBasis)), nDayBasis) - 1;
                // The expression above compounds the per-period rate nDayBasis times. A yield of 8
                // with nDayBasis 2 gives 1.04² − 1 = 0.0816, then 8.16 after this multiply.
                m_nAnnualEqYTM = m_nAnnualEqYTM * 100;
                if (nYTM > 0)
                {
                    // The box is rewritten with four decimals, replacing the unformatted text set
                    // just before.
                    m_TPtextBoxYTMValue.Text = Math.Round(nYTM, m_nRoundOffConstant).ToString("0.0000");
                }
                else
                {
                    m_TPtextBoxYTMValue.Text = string.Empty;
                }
                if (m_nAnnualEqYTM > 0)
                {
                    m_LabelAnnualEqYield.Text = Math.Round(m_nAnnualEqYTM, m_nRoundOffConstant).ToString("0.0000");
                }
                else
                {
                    m_LabelAnnualEqYield.Text = string.Empty;
                }
                m_objDataTable.Rows[0][TERMINAL_COLUMN_ANN_EQ_YLD] = Math.Round(m_nAnnualEqYTM, m_nRoundOffConstant);

                //========= Calc.Duration ==================
                gClgValue = xl._Evaluate("DURATION(" + gIntNpdate + "," + gIntMaturity + "," + gCurrentYield + "," + (nYTM) * cPVPBf + "," + nDayBasis + "," + nDaycountBas + ")");
                // DURATION and MDURATION receive the yield as nYTM times cPVPBf with no percent
                // sign, unlike the PRICE call that derives nLTP. Each result is read back through
                // ToString and parsed.
                m_nDuration = Convert.ToDouble(gClgValue.ToString());
                if (m_nDuration > 0)
                {
                    m_LabelDuration.Text = Math.Round(m_nDuration, m_nRoundOffConstant).ToString("0.0000");
                }
                else
                {
                    m_LabelDuration.Text = string.Empty;
                }
                m_objDataTable.Rows[0][TERMINAL_COLUMN_DURATION] = Math.Round(Convert.ToDouble(gClgValue.ToString()), m_nRoundOffConstant);
                //========= Calc.Mod Duration ==================
                gClgValue = xl._Evaluate("MDURATION(" + gIntNpdate + "," + gIntMaturity + "," + gCurrentYield + "," + (nYTM) * cPVPBf + "," + nDayBasis + "," + nDaycountBas + ")");
                m_nMDuration = Convert.ToDouble(gClgValue.ToString());
                if (m_nMDuration > 0)
                {
                    m_LabelModDuration.Text = Math.Round(Convert.ToDouble(gClgValue.ToString()), m_nRoundOffConstant).ToString();
                }
                else
                {
                    m_LabelModDuration.Text = string.Empty;
                }
                m_objDataTable.Rows[0][TERMINAL_COLUMN_M_DURATION] = Math.Round(Convert.ToDouble(gClgValue.ToString()), m_nRoundOffConstant);
                //==========Calc.PVBP up==============
                gClgValue = xl._Evaluate("PRICE(" + gIntNpdate + "," + gIntMaturity + "," + gCurrentYield + "," + ((nYTM) * cPVPBf + 0.0001) + "," + 100 + "," + nDayBasis + "," + nDaycountBas + ")");
                // The yield argument is raised by 0.0001 and the new price is subtracted from
                // nLTP. A higher yield lowers the price, so this is normally positive: nLTP 100
                // against 99.95 gives 0.05.
                m_nPVPBup = nLTP - Convert.ToDouble(gClgValue);
                if (m_nPVPBup != 0)
                {
                    m_LabelPVBPUp.Text = Math.Round(m_nPVPBup, m_nRoundOffConstant).ToString();
                }
                else
                {
                    m_LabelPVBPUp.Text = string.Empty;
                }
                m_objDataTable.Rows[0][TERMINAL_COLUMN_PVPB_UP] = Math.Round(m_nPVPBup, m_nRoundOffConstant);
                //==========Calc.PVBP Down==============
                gClgValue = xl._Evaluate("PRICE(" + gIntNpdate + "," + gIntMaturity + "," + gCurrentYield + "," + ((nYTM) * cPVPBf - 0.0001) + "," + 100 + "," + nDayBasis + "," + nDaycountBas + ")");
                // The down-shift difference is negated so that, like the up value, it is normally
                // positive: 100.05 against nLTP 100 gives −(100 − 100.05) = 0.05.
                m_nPVPBdn = -(nLTP - Convert.ToDouble(gClgValue));
                if (m_nPVPBdn != 0)
                {
                    m_LabelPVBPDown.Text = Math.Round(m_nPVPBdn, m_nRoundOffConstant).ToString();
                }
                else
                {
                    m_LabelPVBPDown.Text = string.Empty;
                }
                m_objDataTable.Rows[0][TERMINAL_COLUMN_PVPB_DN] = Math.Round(m_nPVPBdn, m_nRoundOffConstant);
                //===============Calc.PVBP Avg ==================
                m_nPVPB = ((m_nPVPBdn + m_nPVPBup) / 2);
                // The average of the two shifts is taken; up 0.05 and down 0.051 give 0.0505. The
                // two sides differ because of curvature.
                if (m_nPVPB != 0)
                {
                    m_LabelPVBP.Text = Math.Round(m_nPVPB, m_nRoundOffConstant).ToString();
                }
                else
                {
                    m_LabelPVBP.Text = string.Empty;
                }
                m_objDataTable.Rows[0][TERMINAL_COLUMN_PVPB] = Math.Round(m_nPVPB, m_nRoundOffConstant);
                //=========  Calc.Convexity ================
                double y = nYTM;
                double yIncrement = y + 0.0001;
                double yDecrement = y - 0.0001;
                // Three prices are taken with yield bases y, y + 0.0001 and y − 0.0001. Each base
                // is scaled by cPVPBf and then has 0.0001 added before it goes into the formula.
                gClgValue = xl._Evaluate("PRICE(" + gIntNpdate + "," + gIntMaturity + "," + gCurrentYield + "," + ((y) * cPVPBf + 0.0001) + "," + 100 + "," + nDayBasis + "," + nDaycountBas + ")");
                double px = Convert.ToDouble(gClgValue);

                gClgValue = xl._Evaluate("PRICE(" + gIntNpdate + "," + gIntMaturity + "," + gCurrentYield + "," + ((yIncrement) * cPVPBf + 0.0001) + "," + 100 + "," + nDayBasis + "," + nDaycountBas + ")");
                double pxIncrement = Convert.ToDouble(gClgValue);

                gClgValue = xl._Evaluate("PRICE(" + gIntNpdate + "," + gIntMaturity + "," + gCurrentYield + "," + ((yDecrement) * cPVPBf + 0.0001) + "," + 100 + "," + nDayBasis + "," + nDaycountBas + ")");
                double pxDecrement = Convert.ToDouble(gClgValue);

                // The second difference (P+ + P− − 2P) is divided by P times (0.01%)², which is P
                // × 0.00000001, and evaluated as formula text. The result is multiplied by 10000
                // for the label and the row.
                gClgValue = xl._Evaluate("=(" + (pxIncrement) + "+" + (pxDecrement) + "-(" + (px) + "*2))/(" + (px) + "*((0.01%)^2))");
                double nConvexity = Convert.ToDouble(gClgValue);
                if (nConvexity != 0)
                {
                    m_LabelConvexity.Text = Math.Round(nConvexity * 10000, m_nRoundOffConstant).ToString();
                }
                else
                {
                    m_LabelConvexity.Text = string.Empty;
                }
                m_objDataTable.Rows[0][TERMINAL_COLUMN_CONVEXITY] = Math.Round(nConvexity * 10000, m_nRoundOffConstant);
                //============= Calc.Accrued Days ===============
                m_nAccrueddays = GetDaysDifference(dtSettlementDate, dtLastcouponDate, nDaycountBas, "D", nDayBasis);
                // GetDaysDifference receives the settlement date first and the last coupon second.
                // Taking the absolute value removes any sign that comes from that order.
                if (m_nAccrueddays < 0)
                {
                    m_nAccrueddays = -m_nAccrueddays;
                }
                if (m_nAccrueddays > 0)
                {
                    m_LabelAccrueddays.Text = m_nAccrueddays.ToString();
                }
                else
                {
                    m_LabelAccrueddays.Text = string.Empty;
                }
                m_objDataTable.Rows[0][TERMINAL_COLUMN_ACC_DAYS] = Math.Round(m_nAccrueddays, m_nRoundOffConstant);

                // This is the coupon rate over nDayBasis: 8 paid twice yearly gives 4. The total
                // below multiplies back by nDayBasis and by 10, giving 80 for that example.
                double nNextInterestPayment = nCouponRate / nDayBasis;
                m_objDataTable.Rows[0][TERMINAL_COLUMN_NXT_CPN_PAY] = Math.Round(nNextInterestPayment, m_nRoundOffConstant);
                double nTotalInterestPayment = nNextInterestPayment * nDayBasis * 10;
                m_objDataTable.Rows[0][TERMINAL_COLUMN_TOT_CPN_PAY] = nTotalInterestPayment;

                // ACCRINT receives the last coupon as the issue date, the next coupon as the first
                // interest date, and then settlement. It returns interest accrued from the last
                // coupon to settlement on a par of 100.
                gClgValue = xl._Evaluate("ACCRINT(" + gIntLPDate + "," + gIntNextCouponDate + "," + gIntNpdate + "," + nCouponRate + "%," + 100 + "," + nDayBasis + "," + nDaycountBas + ")");
                m_nAccruedAmt = Convert.ToDouble(gClgValue.ToString());
                if (m_nAccruedAmt != 0)
                {
                    m_LabelAccruedAmt.Text = Math.Round(m_nAccruedAmt, m_nRoundOffConstant).ToString("0.0000");
                }
                else
                {
                    m_LabelAccruedAmt.Text = string.Empty;
                }

                m_objDataTable.Rows[0][TERMINAL_COLUMN_ACC_AMT] = Math.Round(m_nAccruedAmt, m_nRoundOffConstant);

                gClgValue = xl._Evaluate("PRICE(" + gIntNpdate + "," + gIntMaturity + "," + gCurrentYield + "," + (nYTM) * cPVPBf + "," + 100 + "," + nDayBasis + "," + nDaycountBas + ")");
                // Principal is the price at the scaled yield nYTM × cPVPBf. Adding the accrued
                // amount gives the total principal, for example 98.5 + 1.2 = 99.7.
                m_nPrincipal = Convert.ToDouble(gClgValue.ToString());
                m_objDataTable.Rows[0][TERMINAL_COLUMN_PRINCIPAL] = Math.Round(Convert.ToDouble(gClgValue.ToString()), m_nRoundOffConstant);

                m_nTotalPrincipal = m_nPrincipal + m_nAccruedAmt;
                if (m_nTotalPrincipal > 0)
                {
                    m_LabelTotalPrincipal.Text = Math.Round(m_nTotalPrincipal, m_nRoundOffConstant).ToString("0.0000");
                }
                else
                {
                    m_LabelTotalPrincipal.Text = string.Empty;
                }
                m_objDataTable.Rows[0][TERMINAL_COLUMN_TOT_PRINCIPAL] = Math.Round(m_nTotalPrincipal, m_nRoundOffConstant);

                // This method does not compute m_nGrossTotal. The row receives whatever value the
                // field holds.
                m_objDataTable.Rows[0][TERMINAL_COLUMN_TOT_RECEV] = Math.Round(m_nGrossTotal, m_nRoundOffConstant);
                // The dd-MMM-yyyy format takes its month abbreviations from the current culture.
                m_LabelNextCouponDate.Text = Convert.ToDateTime(dtNextCoupon).ToString("dd-MMM-yyyy");
                m_LabelLastCouponDate.Text = Convert.ToDateTime(dtLastcouponDate).ToString("dd-MMM-yyyy");
                m_TPDateTimePickerMatDate.Value = Convert.ToDateTime(dtMaturity);
                m_LabelCouponRate.Text = Convert.ToString(nCouponRate) + "%";
                m_labelISIN.Text = m_objDataTable.Rows[0]["sISIN"].ToString();

                // When the row's frequency cell is empty, the label falls back to m_strCouponFreq.
                if (!string.IsNullOrEmpty(m_objDataTable.Rows[0][TERMINAL_COLUMN_CPN_FREQ].ToString()))
                {
                    m_LabelPaymentFrequency.Text = m_objDataTable.Rows[0][TERMINAL_COLUMN_CPN_FREQ].ToString();
                }
                else
                {
                    m_LabelPaymentFrequency.Text = m_strCouponFreq;
                }
                // The face value label is written only when the column exists; otherwise its
                // earlier text stays.
                if (m_objDataTable.Columns.Contains(TERMINAL_COLUMN_FACE_VAL))
                {
                    m_LabelFaceValue.Text = m_objDataTable.Rows[0][TERMINAL_COLUMN_FACE_VAL].ToString();
                }


            }
            catch (Exception ex)
            {
                // Only the message is logged, under the name CalculationForFixRateBulletBond().
                // Nothing is rethrown, and outputs written before the failure stay in place.
                CErrorLog.WriteLog(m_strFormName, "CalculationForFixRateBulletBond()", ex.Message, ErrorLogMessageType.PROCESSERROR);
            }
            finally
            {
                // Control.Invoke runs the delegate on the form's UI thread and waits for it. Being
                // in finally, it runs on every exit path, including the early returns.
                f_objForm.Invoke(m_objDelProcessStatus, nIndex, strBcastKey, strKeyForIndex, blIsRefresh);
            }
        }
        #endregion

        #region CalcBondYield
        /// <summary>
        /// It calculates Yield by adjusting until the price
        /// matches the LTP and once it matches show the
        /// corresponding YTM for that
        /// </summary>
        /// <param name="f_nLTP"></param>
        /// <param name="f_nCouponFreq"></param>
        /// <param name="f_nDayConv"></param>
        /// <param name="f_dtLIPDate"></param>
        /// <param name="f_nNIPDate"></param>
        /// <param name="f_nNIPIndexOfArray"></param>
        /// <param name="f_objCpnDatesArrList"></param>
        /// <param name="f_strKey"></param>
        /// <param name="f_nRatioCpnRatetoCpnFreq"></param>
        /// <param name="f_nRatioSettNIPtoCpnDays"></param>
        /// <param name="f_nRatioRedemAt"></param>
        /// <param name="f_nRatioLastCpnMattolastCpnNxtCpn"></param>
        /// <param name="f_nRatioAccAmttoFCV"></param>
        /// <param name="f_nRatioIssueFirstCpntoCpnDays"></param>
        /// <param name="f_dtSettDate"></param>
        /// <param name="f_dtRedemDate"></param>
        private void CalcBondYield(double f_nLTP, int f_nCouponFreq, int f_nDayConv, DateTime f_dtLIPDate,
            DateTime f_nNIPDate, int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey,
            double f_nRatioCpnRatetoCpnFreq, double f_nRatioSettNIPtoCpnDays, double f_nRatioRedemAt,
            ref double f_nRatioLastCpnMattolastCpnNxtCpn, double f_nRatioAccAmttoFCV, double f_nRatioIssueFirstCpntoCpnDays,
            DateTime f_dtSettDate, DateTime f_dtRedemDate)
        {
            try
            {
                // The upper bound nGuessAt starts at 1 and the lower bound nGuessFx at -1. The
                // search assumes CalcYTMProductValue's result falls as the yield rises.
                double nGuessAt = 1;
                double nGuessFx = -1;

                double nDblCalcProdValue = 0;
                double nPreviousPrice = 0;

                CalcYTMProductValue(nGuessAt, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray,
                    f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt,
                    ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nDblCalcProdValue, f_nRatioIssueFirstCpntoCpnDays,
                    f_dtSettDate, f_dtRedemDate);
                while (nDblCalcProdValue > f_nLTP)
                {
                    // The upper guess doubles through 1, 2, 4, 8 until its value is at or below
                    // f_nLTP, or its size passes cMaxYTM. In the second case the price may lie
                    // outside the bounds.
                    nGuessAt = nGuessAt * 2;
                    CalcYTMProductValue(nGuessAt, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray,
                        f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt,
                        ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nDblCalcProdValue, f_nRatioIssueFirstCpntoCpnDays,
                        f_dtSettDate, f_dtRedemDate);
                    if (Math.Abs(nGuessAt) > cMaxYTM)
                    {
                        break;
                    }
                }
                // The output is reset before each evaluation that starts a new phase of the
                // search.
                nDblCalcProdValue = 0;
                CalcYTMProductValue(nGuessFx, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray,
                       f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt,
                       ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nDblCalcProdValue, f_nRatioIssueFirstCpntoCpnDays,
                       f_dtSettDate, f_dtRedemDate);
                while (nDblCalcProdValue < f_nLTP)
                {
                    // The lower guess doubles downward through −1, −2, −4 until its value reaches
                    // f_nLTP or its size passes cMaxYTM.
                    nGuessFx = nGuessFx * 2;
                    CalcYTMProductValue(nGuessFx, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray,
                        f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt,
                        ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nDblCalcProdValue, f_nRatioIssueFirstCpntoCpnDays,
                        f_dtSettDate, f_dtRedemDate);
                    if (Math.Abs(nGuessFx) > cMaxYTM)
                    {
                        break;
                    }
                }

                // The first trial is the midpoint: bounds 8 and −1 give 3.5.
                m_nYTM = ((nGuessAt + nGuessFx) / 2);

                while ((Math.Abs(nDblCalcProdValue - f_nLTP) > cAccuracy1) || (Math.Abs(m_nYTM) < cMaxYTM))
                {
                    nDblCalcProdValue = 0;
                    CalcYTMProductValue(m_nYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate, f_nNIPIndexOfArray,
                        f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq, f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt,
                        ref f_nRatioLastCpnMattolastCpnNxtCpn, f_nRatioAccAmttoFCV, ref nDblCalcProdValue, f_nRatioIssueFirstCpntoCpnDays,
                        f_dtSettDate, f_dtRedemDate);
                    // A value above the LTP means the trial yield is too low, so the trial becomes
                    // the lower bound nGuessFx; otherwise it becomes the upper bound nGuessAt.
                    // With bounds −1 and 8, a trial of 3.5 that prices too high leaves bounds 3.5
                    // and 8, and the next trial is 5.75.
                    if (nDblCalcProdValue > f_nLTP)
                    {
                        nGuessFx = m_nYTM;
                    }
                    else
                    {
                        nGuessAt = m_nYTM;
                    }

                    m_nYTM = ((nGuessAt + nGuessFx) / 2);

                    // The search stops when the value is within cAccuracy1 of the LTP, the bounds
                    // meet, the value moved less than cAccuracy1 since the last pass, or the
                    // midpoint can no longer leave a bound in floating point.
                    if ((Math.Abs(nDblCalcProdValue - f_nLTP) < cAccuracy1) || (Math.Abs((nGuessFx - nGuessAt)) <= 0) || (Math.Abs(nDblCalcProdValue - nPreviousPrice) < cAccuracy1) || (Math.Abs(m_nYTM - nGuessAt) <= 0) || (Math.Abs(m_nYTM - nGuessFx) <= 0))
                    {
                        break;
                    }
                    // The previous value is kept for the next pass's stall test.
                    nPreviousPrice = nDblCalcProdValue;
                }

            }
            catch (Exception ex)
            {
                // After an exception, m_nYTM keeps the last midpoint assigned, or its earlier
                // value if the failure came before the first midpoint.
                CErrorLog.WriteLog(m_strFormName, "CalcBondYield()", ex.Message, ErrorLogMessageType.PROCESSERROR);
            }
        }

        #endregion
    }
}
