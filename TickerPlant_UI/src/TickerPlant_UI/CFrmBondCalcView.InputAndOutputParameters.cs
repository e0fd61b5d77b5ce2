/*
 * Moves bond-calculator data between the form's fields and controls, rows of m_objDataTable, and
 * the result labels. AddInputParameters copies the bond's descriptors into a DataRow. It also
 * builds a '|'-delimited parameter string, stored under "KeyForIndex", and normalises the
 * instrument key, stored under "Key". CalculateOutputParametersOnOnlineValue later finds rows by
 * that "Key". It reads the bond type back from position 1 of "KeyForIndex" and queues the matching
 * calculation method on m_objSingleTonThread. AddOutputParameters writes the computed m_n* result
 * fields into a row and its labels, and ClearOutputParameters zeroes those fields between
 * calculations.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalcView : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Internal Function(s)
        /// <summary>
        /// Copies each computed result into row f_nRowNumber as text in the m_strRoundOffConstant
        /// format, and also into its label unless the call comes from a workspace load. A result
        /// that is zero, infinity or NaN is skipped, so its cell and label keep their previous
        /// contents. Zero therefore acts as "not computed", which is why ClearOutputParameters
        /// resets to zero.
        /// </summary>
        private void AddOutputParameters(int f_nRowNumber, bool f_bISComingFromWorkSpace)
        {
            // One try covers every field, so a failure such as a bad row index or a missing column
            // stops all later fields from being written, and the error is only logged.
            try
            {
                // The Infinity and NaN checks test the double itself, whatever the culture's
                // symbols. The cell gets the m_strRoundOffConstant format string, while the label
                // is rounded to m_nRoundOffConstant places.
                if (m_nCurrentYield != 0 && !double.IsInfinity(m_nCurrentYield) && !double.IsNaN(m_nCurrentYield))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_CUR_YLD] = m_nCurrentYield.ToString(m_strRoundOffConstant);
                    if (!f_bISComingFromWorkSpace)
                    {
                        // Math.Round followed by the default ToString drops trailing zeros. For
                        // example, 7.2500 rounded to 4 places shows as "7.25" in the label, while
                        // the cell keeps whatever the format string produces.
                        m_LabelCurrentYield.Text = (Math.Round(m_nCurrentYield, m_nRoundOffConstant)).ToString();
                    }
                }
                if (m_nAnnualEqYTM != 0 && !double.IsInfinity(m_nAnnualEqYTM) && !double.IsNaN(m_nAnnualEqYTM))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_ANN_EQ_YLD] = m_nAnnualEqYTM.ToString(m_strRoundOffConstant);
                    if (!f_bISComingFromWorkSpace)
                    {
                        m_LabelAnnualEqYield.Text = (Math.Round(m_nAnnualEqYTM, m_nRoundOffConstant)).ToString();
                    }
                }
                if (m_nDuration != 0 && !double.IsInfinity(m_nDuration) && !double.IsNaN(m_nDuration))
                {
                    if (!f_bISComingFromWorkSpace)
                    {
                        m_LabelDuration.Text = (Math.Round(m_nDuration, m_nRoundOffConstant)).ToString();
                    }
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_DURATION] = m_nDuration.ToString(m_strRoundOffConstant);
                }
                if (m_nMDuration != 0 && !double.IsInfinity(m_nMDuration) && !double.IsNaN(m_nMDuration))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_M_DURATION] = m_nMDuration.ToString(m_strRoundOffConstant);
                    if (!f_bISComingFromWorkSpace)
                    {
                        m_LabelModDuration.Text = (Math.Round(m_nMDuration, m_nRoundOffConstant)).ToString();
                    }
                }
                if (m_nConvexity != 0 && !double.IsInfinity(m_nConvexity) && !double.IsNaN(m_nConvexity))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_CONVEXITY] = m_nConvexity.ToString(m_strRoundOffConstant);
                    if (!f_bISComingFromWorkSpace)
                    {
                        m_LabelConvexity.Text = (Math.Round(m_nConvexity, m_nRoundOffConstant)).ToString();
                    }
                }
                // Risk is written to the table only; it has no label on the form.
                if (m_nRisk != 0 && !double.IsInfinity(m_nRisk) && !double.IsNaN(m_nRisk))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_RISK] = m_nRisk.ToString(m_strRoundOffConstant);

                }
                if (m_nPVPB != 0 && !double.IsInfinity(m_nPVPB) && !double.IsNaN(m_nPVPB))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_PVPB] = m_nPVPB.ToString(m_strRoundOffConstant);
                    if (!f_bISComingFromWorkSpace)
                    {
                        m_LabelPVBP.Text = (Math.Round(m_nPVPB, m_nRoundOffConstant)).ToString();
                    }
                }
                if (m_nPVPBup != 0 && !double.IsInfinity(m_nPVPBup) && !double.IsNaN(m_nPVPBup))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_PVPB_UP] = m_nPVPBup.ToString(m_strRoundOffConstant);
                    if (!f_bISComingFromWorkSpace)
                    {
                        // After rounding, the "0.0000" format always shows four decimals, e.g.
                        // 0.05 becomes "0.0500". If m_nRoundOffConstant is above 4, this format
                        // rounds the value a second time.
                        m_LabelPVBPUp.Text = (Math.Round(m_nPVPBup, m_nRoundOffConstant)).ToString("0.0000");
                    }
                }
                if (m_nPVPBdn != 0 && !double.IsInfinity(m_nPVPBdn) && !double.IsNaN(m_nPVPBdn))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_PVPB_DN] = m_nPVPBdn.ToString(m_strRoundOffConstant);
                    if (!f_bISComingFromWorkSpace)
                    {
                        m_LabelPVBPDown.Text = (Math.Round(m_nPVPBdn, m_nRoundOffConstant)).ToString("0.0000");
                    }
                }
                if (m_nAccrueddays != 0 && !double.IsInfinity(m_nAccrueddays) && !double.IsNaN(m_nAccrueddays))
                {
                    // Accrued days are stored as the raw double, not as a formatted string like
                    // the other columns.
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_ACC_DAYS] = m_nAccrueddays;
                    if (!f_bISComingFromWorkSpace)
                    {
                        m_LabelAccrueddays.Text = m_nAccrueddays.ToString();
                    }

                }
                if (m_nAccruedAmt != 0 && !double.IsInfinity(m_nAccruedAmt) && !double.IsNaN(m_nAccruedAmt))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_ACC_AMT] = m_nAccruedAmt.ToString(m_strRoundOffConstant);
                    if (!f_bISComingFromWorkSpace)
                    {
                        // Same four-decimal display as the PVBP labels: the value is rounded to
                        // m_nRoundOffConstant places first and then padded or cut to four.
                        m_LabelAccruedAmt.Text = (Math.Round(m_nAccruedAmt, m_nRoundOffConstant)).ToString("0.0000");
                    }

                }
                if (m_nTotalPrincipal != 0 && !double.IsInfinity(m_nTotalPrincipal) && !double.IsNaN(m_nTotalPrincipal))
                {
                    m_objDataTable.Rows[f_nRowNumber][TERMINAL_COLUMN_TOT_PRINCIPAL] = m_nTotalPrincipal.ToString(m_strRoundOffConstant);
                    if (!f_bISComingFromWorkSpace)
                    {
                        m_LabelTotalPrincipal.Text = (Math.Round(m_nTotalPrincipal, m_nRoundOffConstant)).ToString("0.0000");
                    }

                }
            }
            catch (Exception exp)
            {
                // Errors are logged and swallowed, so the caller gets no signal that the row or
                // labels were only partly updated.
                CErrorLog.WriteLog(m_strFormName, "AddOutputParameters()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Resets every result field to zero, including several that AddOutputParameters never
        /// writes (LTP amount, redemption amount, YTM, gross total, profit, interest, coupon
        /// amounts). Because zero means "skip" in AddOutputParameters, a later calculation that
        /// leaves a field unset will not overwrite its old cell or label.
        /// </summary>
        private void ClearOutputParameters()
        {
            m_nLTPAmt = 0;
            m_nAccruedAmt = 0;
            m_nAccrueddays = 0;
            m_nCurrentYield = 0;
            m_nAnnualEqYTM = 0;
            m_nRedemAmt = 0;
            m_nYTM = 0;
            m_nDuration = 0;
            m_nMDuration = 0;
            m_nConvexity = 0;
            m_nPVPB = 0;
            m_nPVPBup = 0;
            m_nPVPBdn = 0;
            m_nRisk = 0;
            m_nTotalPrincipal = 0;
            m_nGrossTotal = 0;
            m_nProfit = 0;
            m_nPrincipal = 0;
            m_nNextCouponAmt = 0;
            m_nTotalCouponAmt = 0;
            m_nInterest = 0;
        }
        private Int16 AddInputParameters(string f_strBondType, ref DataRow l_objDataRow)
        {
            string l_strInput = "";
            string l_strPriceType = "";
            string l_strIssuedate = "";
            string l_strSettdate = "";
            string l_strLastIPDate = "";
            string l_strNXIPDate = "";
            string l_strCpnFreq = "";
            string l_strSttupFrmDt = "";
            double l_nBondAmount = 0;
            int l_nDayConventionSelectedValue = 0;
            string l_strLTPValue = "";
            string l_strYTMValue = "";
            string l_strFinalCouponDate = "";
            string l_strMatureDate = "";
            string l_strPriceYield = "";
            string l_strStepRateDate = "";
            string l_strStepRateValue = "";
            DateTime l_dtDateForStepRate = DateTime.Parse("1-1-1980");
            string l_strExchange = "";
            string l_strDayConvention = "";

            try
            {
                l_strExchange = m_strExchangeName;
                l_objDataRow[TERMINAL_COLUMN_SEXCHANGE] = m_strExchangeName;

                // In manual mode a nonzero LTP takes precedence: it sets price type "P". Only when
                // the LTP is blank, "." or zero does a non-blank yield set "Y". If both are blank,
                // the price type stays empty.
                if (m_CheckBoxAutoUpdate.Checked == false)
                {
                    l_strInput = "CB";
                    l_strLTPValue = m_TPTextBoxLTP.Text;
                    l_strYTMValue = m_TPtextBoxYTMValue.Text;
                    if (l_strLTPValue.Trim() != "" && l_strLTPValue.Trim() != "." && Convert.ToDouble(l_strLTPValue) != 0)
                    {
                        l_strPriceType = "P";
                        l_objDataRow[TERMINAL_COLUMN_NPRICE] = Convert.ToDouble(l_strLTPValue);
                    }
                    else if (l_strYTMValue.Trim() != "" && l_strYTMValue.Trim() != ".")
                    {
                        l_strPriceType = "Y";
                        // A yield of exactly zero still selects type "Y" but leaves the NYTM
                        // column unset.
                        if (Convert.ToDouble(l_strYTMValue) != 0)
                        {
                            l_objDataRow[TERMINAL_COLUMN_NYTM] = Convert.ToDouble(l_strYTMValue);
                        }
                    }
                }
                else
                {
                    // Auto-update mode marks the row "UMP", one of the two markers
                    // CalculateOutputParametersOnOnlineValue requires before it recalculates a row
                    // on live values. Here the LTP and yield strings stay empty, so the price
                    // field later becomes "~".
                    l_strInput = "SB";
                    l_objDataRow[TERMINAL_COLUMN_CUSTOM] = "UMP";
                }

                l_objDataRow[TERMINAL_COLUMN_ISS_TYPE] = m_strSecurityType;
                l_objDataRow[TERMINAL_COLUMN_REDEM_TYPE] = m_strRedemptionType;
                l_objDataRow[TERMINAL_COLUMN_CPN_TYPE] = m_strCouponType;

                // The bond-type token is "TB" for security type TB, whatever the coupon and
                // redemption types. Otherwise coupon type + " " + redemption type is matched
                // against nine combinations, e.g. "FIXED" and "BULLET" give "FIXED BULLET". An
                // unmatched combination appends nothing, so every later field moves up one
                // position.
                if (m_strSecurityType == "TB")
                {
                    l_strInput += "|";
                    l_strInput += "TB";
                }
                else
                {
                    if (m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON BULLET")
                    {
                        l_strInput += "|";
                        l_strInput += "ZERO COUPON BULLET";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "ZERO COUPON SINKABLE")
                    {
                        l_strInput += "|";
                        l_strInput += "ZERO COUPON SINKABLE";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "FIXED BULLET")
                    {
                        l_strInput += "|";
                        l_strInput += "FIXED BULLET";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN BULLET")
                    {
                        l_strInput += "|";
                        l_strInput += "STEP CPN BULLET";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "FIXED PERP")
                    {
                        l_strInput += "|";
                        l_strInput += "FIXED PERP";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN PERP")
                    {
                        l_strInput += "|";
                        l_strInput += "STEP CPN PERP";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "STEP CPN SINKABLE")
                    {
                        l_strInput += "|";
                        l_strInput += "STEP CPN SINKABLE";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "FIXED SINKABLE")
                    {
                        l_strInput += "|";
                        l_strInput += "FIXED SINKABLE";
                    }
                    else if (m_strCouponType + " " + m_strRedemptionType == "FLOATING BULLET")
                    {
                        l_strInput += "|";
                        l_strInput += "FLOATING BULLET";
                    }

                }


                l_strDayConvention = m_TPComboBoxDayConvention.Text;
                l_objDataRow[TERMINAL_COLUMN_DAY_CONV] = l_strDayConvention;
                // Convert.ToInt32 turns a null SelectedValue into 0. The key string carries this
                // numeric value, while the row stores the combo's display text.
                l_nDayConventionSelectedValue = Convert.ToInt32(m_TPComboBoxDayConvention.SelectedValue);
                l_strInput += "|";
                l_strInput += l_nDayConventionSelectedValue.ToString();
                // Writes the yield for type "Y" and the LTP for everything else, including an
                // empty type; blank text becomes the placeholder "~". Converting and re-rendering
                // normalises the number in the current culture, e.g. "7.50" becomes "7.5".
                if (l_strPriceType == "Y")
                {
                    if (l_strYTMValue == "")
                    {
                        l_strInput += "|";
                        l_strInput += "~";
                    }
                    else
                    {
                        l_strInput += "|";
                        l_strInput += Convert.ToDouble(l_strYTMValue).ToString();
                    }
                }
                else
                {
                    if (l_strLTPValue == "")
                    {
                        l_strInput += "|";
                        l_strInput += "~";
                    }
                    else
                    {
                        l_strInput += "|";
                        l_strInput += Convert.ToDouble(l_strLTPValue).ToString();
                    }
                }

                // A constant "100" field comes next, then the coupon frequency and the coupon rate
                // as numbers.
                l_strInput += "|";
                l_strInput += "100";
                l_strInput += "|";
                l_strInput += m_nFrequency.ToString();
                l_strInput += "|";
                l_strInput += m_nCouponRate.ToString();
                // Takes the face value from the first row of the dataset's first table when that
                // column exists; an empty table throws and the method returns -1. Otherwise the
                // label text is appended unconverted. When neither source is present no field is
                // added, and later positions shift down by one.
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_FACE_VAL) == true)
                {
                    l_nBondAmount = Convert.ToDouble(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_FACE_VAL].ToString());
                    l_objDataRow[TERMINAL_COLUMN_FACE_VAL] = l_nBondAmount;
                    l_strInput += "|";
                    l_strInput += l_nBondAmount.ToString();
                }
                else if (!string.IsNullOrEmpty(m_LabelFaceValue.Text))
                {
                    l_nBondAmount = Convert.ToDouble(m_LabelFaceValue.Text);
                    l_objDataRow[TERMINAL_COLUMN_FACE_VAL] = Convert.ToDouble(m_LabelFaceValue.Text);
                    l_strInput += "|" + m_LabelFaceValue.Text.ToString();
                }


                // Dates in the key string use "dd-MMM-yyyy", whose month abbreviation follows the
                // current culture. The row columns use TERMINAL_BOND_CALC_DATE_COL_FORMAT instead,
                // so the two renderings of one date can differ.
                l_strIssuedate = m_dtIssueDate.ToString("dd-MMM-yyyy");
                l_objDataRow[TERMINAL_COLUMN_ISS_DT] = m_dtIssueDate.ToString(TERMINAL_BOND_CALC_DATE_COL_FORMAT);
                l_strInput += "|";
                l_strInput += l_strIssuedate;

                l_strSettdate = m_TPDateTimePickerSettDate.Value.ToString("dd-MMM-yyyy");
                l_objDataRow[TERMINAL_COLUMN_SETT_DATE] = m_TPDateTimePickerSettDate.Value.ToString(TERMINAL_BOND_CALC_DATE_COL_FORMAT);
                l_strInput += "|";
                l_strInput += l_strSettdate;

                l_strInput += "|";
                l_strInput += l_strSttupFrmDt;

                l_strLastIPDate = m_dtLastIPDate.ToString("dd-MMM-yyyy");
                l_strNXIPDate = m_dtNextIPDate.ToString("dd-MMM-yyyy");

                // Only the coupon-bearing types (every type except TB and the zero-coupon ones)
                // get last and next coupon dates, frequency and rate in the row. For the others
                // l_strCpnFreq stays empty, so the last field of the key string is blank.
                if (f_strBondType == "FIXED BULLET" || f_strBondType == "FIXED PERP" || f_strBondType == "STEP CPN BULLET" || f_strBondType == "STEP CPN PERP" || f_strBondType == "FIXED SINKABLE" || f_strBondType == "STEP CPN SINKABLE" || f_strBondType == "FLOATING BULLET")
                {
                    l_objDataRow[TERMINAL_COLUMN_LC_DT] = m_dtLastIPDate.ToString(TERMINAL_BOND_CALC_DATE_COL_FORMAT);
                    l_objDataRow[TERMINAL_COLUMN_NC_DT] = m_dtNextIPDate.ToString(TERMINAL_BOND_CALC_DATE_COL_FORMAT);
                    l_strCpnFreq = m_strCouponFreq;
                    l_objDataRow[TERMINAL_COLUMN_CPN_FREQ] = m_strCouponFreq;
                    l_objDataRow[TERMINAL_COLUMN_CPN_RATE] = m_nCouponRate;
                }
                // The last and next interest dates are appended for every bond type,
                // coupon-bearing or not.
                l_strInput += "|";
                l_strInput += l_strLastIPDate;

                l_strInput += "|";
                l_strInput += l_strNXIPDate;

                // An empty ISIN becomes the placeholder "~", which keeps the field non-blank.
                l_objDataRow["sISIN"] = m_strISIN;
                if (m_strISIN == "")
                {
                    l_strInput += "|";
                    l_strInput += "~";
                }
                else
                {
                    l_strInput += "|";
                    l_strInput += m_strISIN;
                }


                l_objDataRow[TERMINAL_COLUMN_BOND_DESC] = m_strIssueDesc;

                //Price Yield
                if (m_TPtextBoxYTMValue.Enabled == false)
                {
                    // A disabled yield box gives "~". An enabled one appends its raw text, even
                    // when empty, so this field can be blank rather than "~".
                    l_strInput += "|";
                    l_strInput += "~";
                }
                else
                {
                    l_strPriceYield = m_TPtextBoxYTMValue.Text;
                    l_strInput += "|";
                    l_strInput += l_strPriceYield;
                }

                // For coupon-bearing types this field carries m_dtFirstCouponDate; it is empty for
                // the others.
                l_strFinalCouponDate = "";
                if (f_strBondType == "FIXED BULLET" || f_strBondType == "FIXED PERP" || f_strBondType == "STEP CPN BULLET" || f_strBondType == "STEP CPN PERP" || f_strBondType == "FIXED SINKABLE" || f_strBondType == "STEP CPN SINKABLE" || f_strBondType == "FLOATING BULLET")
                {
                    l_strFinalCouponDate = m_dtFirstCouponDate.ToString("dd-MMM-yyyy");
                }
                l_strInput += "|";
                l_strInput += l_strFinalCouponDate;

                l_strMatureDate = m_dtMaturityDate.ToString("dd-MMM-yyyy");
                l_strInput += "|";
                l_strInput += l_strMatureDate;

                // First settlement date, the price type ("P", "Y" or empty) and m_nTPNTCode follow
                // in that order.
                l_strInput += "|";
                l_strInput += m_dtFirstSettDate.ToString("dd-MMM-yyyy");

                l_strInput += "|";
                l_strInput += l_strPriceType;

                l_strInput += "|";
                l_strInput += m_nTPNTCode.ToString();

                l_strStepRateDate = "";
                l_strStepRateValue = "";
                // Step date and step rate are filled only for the three STEP CPN types and are
                // left empty otherwise. The row gets the rate rounded to m_nRoundOffConstant
                // places, while the key string gets its full ToString form.
                if (f_strBondType == "STEP CPN BULLET" || f_strBondType == "STEP CPN PERP" || f_strBondType == "STEP CPN SINKABLE")
                {
                    l_strStepRateDate = m_dtStepDate.ToString("dd-MMM-yyyy");
                    l_strStepRateValue = m_nStepRate.ToString();
                    l_objDataRow[TERMINAL_COLUMN_STEP_DATE] = m_dtStepDate.ToString(TERMINAL_BOND_CALC_DATE_COL_FORMAT);
                    l_objDataRow[TERMINAL_COLUMN_STEP_RATE] = Math.Round(m_nStepRate, m_nRoundOffConstant);
                }

                l_objDataRow["sOptionType"] = m_strOptionType;

                // The remaining fields are appended unconverted, in this order: step date, step
                // rate, option type, exchange, issue description, security type, redemption type,
                // coupon type and coupon frequency.
                l_strInput += "|";
                l_strInput += l_strStepRateDate;

                l_strInput += "|";
                l_strInput += l_strStepRateValue;

                l_strInput += "|";
                l_strInput += m_strOptionType;

                l_strInput += "|";
                l_strInput += l_strExchange;

                l_strInput += "|";
                l_strInput += m_strIssueDesc;

                l_strInput += "|";
                l_strInput += m_strSecurityType;

                l_strInput += "|";
                l_strInput += m_strRedemptionType;

                l_strInput += "|";
                l_strInput += m_strCouponType;

                l_strInput += "|";
                l_strInput += l_strCpnFreq;

                // When the stored key has exactly 11 '|' parts, the part at index 2 is dropped and
                // the other 10 are rejoined. For example, "a|b|c|d|…" becomes "a|b|d|…". The
                // change is written back to m_strActualKeyInfo, so a later call sees 10 parts and
                // drops nothing.
                string[] l_strKey = m_strActualKeyInfo.Split('|');
                if (l_strKey.Length == 11)
                {
                    m_strActualKeyInfo = string.Empty;
                    for (int l_nLoopCounter = 0; l_nLoopCounter < l_strKey.Length; l_nLoopCounter++)
                    {
                        if (l_nLoopCounter != 2)
                        {
                            if (l_nLoopCounter == 0)
                            {
                                m_strActualKeyInfo = l_strKey[l_nLoopCounter].ToString();
                            }
                            else
                            {
                                m_strActualKeyInfo += "|" + l_strKey[l_nLoopCounter].ToString();
                            }
                        }
                    }
                }
                // Keys containing "@NSE" are rebuilt as four fields: "4", "5", the third part, and
                // the fourth part up to its first '@'. For example, "x|y|z|ABC@NSE" becomes
                // "4|5|z|ABC". A key with fewer than four parts throws here, and the method
                // returns -1.
                if (m_strActualKeyInfo.Contains("@NSE"))
                {
                    string[] m_arrKey = m_strActualKeyInfo.Split('|');
                    string l_strUniversalKey1 = "4";
                    string l_strUniversalKey2 = "5";
                    string l_strUniversalKey3 = m_arrKey[2];
                    string l_Temp = m_arrKey[3].Split('@')[0];
                    string l_strUniversalKey4 = l_Temp;
                    m_strActualKeyInfo = l_strUniversalKey1 + '|' + l_strUniversalKey2 + '|' + l_strUniversalKey3 + '|' + l_strUniversalKey4;
                }

                // "Key" is the value CalculateOutputParametersOnOnlineValue compares with incoming
                // keys, so it must match the form of key the live feed delivers.
                l_objDataRow["Key"] = m_strActualKeyInfo;

                l_objDataRow["KeyForIndex"] = l_strInput;

                for (int loopCount = 0; loopCount < m_objDataTable.Rows.Count; loopCount++)
                {
                    if (Convert.ToString(m_objDataTable.Rows[loopCount]["Key"]) == m_strActualKeyInfo && Convert.ToString(m_objDataTable.Rows[loopCount]["KeyForIndex"]) == l_strInput)
                        break;
                }

                return 0;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "AddInputParameters()", exp.Message, 3);
                return -1;
            }
        }
        /// <summary>
        /// Scans every row of m_objDataTable. For each row whose "Key" equals f_strKey and whose
        /// custom column is "UMY" or "UMP", it reads the bond type from position 1 of
        /// "KeyForIndex". It then queues the matching calculation method on m_objSingleTonThread
        /// with {row index, key, KeyForIndex, false}, so several matching rows each get their own
        /// task. A bond type with no branch queues nothing.
        /// </summary>
        private void CalculateOutputParametersOnOnlineValue(string f_strKey)
        {
            string l_strKeyForIndex = "";
            string l_strBond = "";
            string[] l_arrSplittedKey = null;
            try
            {
                for (int Count = 0; Count < m_objDataTable.Rows.Count; Count++)
                {

                    if (Convert.ToString(m_objDataTable.Rows[Count]["Key"]) == f_strKey)
                    {
                        // Only rows carrying one of these two markers are recalculated;
                        // AddInputParameters sets "UMP" when auto-update is on.
                        if (Convert.ToString(m_objDataTable.Rows[Count][TERMINAL_COLUMN_CUSTOM]) == "UMY" || Convert.ToString(m_objDataTable.Rows[Count][TERMINAL_COLUMN_CUSTOM]) == "UMP")
                        {
                            try
                            {
                                l_strKeyForIndex = Convert.ToString(m_objDataTable.Rows[Count]["KeyForIndex"]);
                            }
                            catch (Exception exp)
                            {
                                CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue1()", exp.Message, 3);
                            }

                            try
                            {
                                l_arrSplittedKey = l_strKeyForIndex.Split('|');
                            }
                            catch (Exception exp)
                            {
                                CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue2()", exp.Message, 3);
                            }
                            // DBNull converts to "", which splits into a single element, so this
                            // length check guards the read of index 1.
                            if (l_arrSplittedKey.Length > 1)
                            {
                                try
                                {
                                    l_strBond = l_arrSplittedKey[1];
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue3()", exp.Message, 3);
                                }

                            }
                            // Each branch overwrites the shared m_objThreadCallback before
                            // queuing. The callback receives the row index, so its results can be
                            // written back to that row.
                            if (l_strBond == "TB")
                            {
                                try
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForTBillBondBullet);

                                    object[] f_objInput = new object[] { Count, f_strKey, l_strKeyForIndex, false };
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, f_objInput);
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue4()", exp.Message, 3);
                                }
                                
                            }
                            else if (l_strBond == "ZERO COUPON BULLET")
                            {
                                try
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondBullet);

                                    object[] f_objInput = new object[] { Count, f_strKey, l_strKeyForIndex, false };
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, f_objInput);

                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue5()", exp.Message, 3);
                                }
                                
                            }
                            else if (l_strBond == "ZERO COUPON SINKABLE")
                            {
                                try
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForZeroCouponBondSinkable);

                                    object[] f_objInput = new object[] { Count, f_strKey, l_strKeyForIndex, false };
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, f_objInput);
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue6()", exp.Message, 3);
                                }
                            }
                            else if (l_strBond == "FIXED SINKABLE")
                            {
                                try
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForFixRateSinkableBond);

                                    object[] f_objInput = new object[] { Count, f_strKey, l_strKeyForIndex, false };
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, f_objInput);
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue7()", exp.Message, 3);
                                }

                            }
                            else if (l_strBond == "STEP CPN SINKABLE")
                            {
                                try
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForSinkableStepRateBond);

                                    object[] f_objInput = new object[] { Count, f_strKey, l_strKeyForIndex, false };
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, f_objInput);

                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue8()", exp.Message, 3);
                                }

                            }
                            else if (l_strBond == "FIXED BULLET" || l_strBond == "FIXED PERP" || l_strBond == "FLOATING BULLET")
                            {
                                try
                                {
                                    // Fixed, perpetual and floating bullet bonds use the
                                    // Excel-based calculation when GetExcelApplicationType returns
                                    // a type, and the in-process one otherwise. The result is kept
                                    // in the officeType field.
                                    officeType = CUIFunctions.GetExcelApplicationType();
                                    if (officeType != null)
                                    {
                                        m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBondForExcel);
                                    }
                                    else
                                    {
                                        m_objThreadCallback = new ThreadCallback(CalculationForFixRateBulletBond);
                                    }
                                    object[] f_objInput = new object[] { Count, f_strKey, l_strKeyForIndex, false };
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, f_objInput);

                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue9()", exp.Message, 3);
                                }
                            }
                            else if (l_strBond == "STEP CPN BULLET" || l_strBond == "STEP CPN PERP")
                            {
                                try
                                {
                                    m_objThreadCallback = new ThreadCallback(CalculationForStepRateBond);

                                    object[] f_objInput = new object[] { Count, f_strKey, l_strKeyForIndex, false };
                                    m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, f_objInput);
                                }
                                catch (Exception exp)
                                {
                                    CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue10()", exp.Message, 3);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                // An outer catch logs anything thrown outside the per-step try blocks, such as a
                // missing column in a row lookup.
                CErrorLog.WriteLog(m_strFormName, "CalculateOutputParametersOnOnlineValue()", exp.Message, 3);
            }
        }
        /// <summary>
        /// m_objArrayListKeyCheck must hold three items: the limit at [0] (converted from its
        /// string form), the current key count at [1] (a boxed int, cast directly), and a Hashtable
        /// of existing keys at [2]. Returns true when adding f_arrayKey stays within the limit. It
        /// has no try/catch, so a malformed list, or a non-string item in f_arrayKey, throws to the
        /// caller.
        /// </summary>
        public bool IsHashKeyExist(ArrayList f_arrayKey)
        {
            int nLimitOfHash = Convert.ToInt32(m_objArrayListKeyCheck[0].ToString());
            int nNoOfHashKey = (int)m_objArrayListKeyCheck[1];
            Hashtable CheckHashTable = new Hashtable();
            CheckHashTable = (Hashtable)m_objArrayListKeyCheck[2];

            int nKeyExistCount = 0;
            // When current count ≤ limit − incoming count, every key fits even if all are new, so
            // true is returned without any lookups. Otherwise nKeyExistCount counts the incoming
            // keys not yet in the table, i.e. the new ones, and a key repeated within f_arrayKey
            // is counted once per occurrence.
            if (nNoOfHashKey > nLimitOfHash - f_arrayKey.Count)
            {
                foreach (string strlKey in f_arrayKey)
                {
                    if (!CheckHashTable.Contains(strlKey))
                    {
                        nKeyExistCount++;
                    }
                }
            }
            else
            {
                return true;
            }
            // Example: limit 100, current count 98, and 3 incoming keys of which 1 is already
            // present. Since 98 > 97 the lookup runs and finds 2 new keys, and 100 − 100 = 0 gives
            // true. If all 3 were new, the result would be −1 and the method returns false.
            if (nLimitOfHash - (nNoOfHashKey + nKeyExistCount) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        #endregion
    }
}
