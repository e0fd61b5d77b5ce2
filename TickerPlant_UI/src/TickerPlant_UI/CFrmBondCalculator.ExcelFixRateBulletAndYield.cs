/*
 * Fills one bond-calculator row with fixed-rate bullet bond analytics. It parses a pipe-delimited
 * index key, picks up a last traded price or yield, and asks an Excel application object to
 * evaluate YIELD, PRICE, DURATION, MDURATION and ACCRINT formulas built as strings. Each result
 * goes to the grid cell and to the matching column of the backing data table, and most are also
 * kept in shared m_n fields. A second path solves yield without Excel: CalcBondYield bisects on
 * yield by calling CalcYTMProductValue. That method discounts coupons from an ordered coupon-date
 * list and reads m_dtFirstCouponDateOnCalc, a field the Excel path sets from key field 15. The row
 * calculation ends by invoking the status delegate on the supplied form, whatever the outcome.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Functions

        #region User defines Functions
        // Calculate and populate values in all fields of Fixed Rate Bullet Bond Calc.
        private void CalculationForFixRateBulletBondForExcel(System.Windows.Forms.Form f_objForm, object[] f_objValue)
        {
            // These four are declared before the try so the finally block can pass them to the
            // status delegate. If unpacking f_objValue throws, any not yet set are reported with
            // their defaults: 0, empty string and false.
            int nRowNumber = 0;
            string strKey = "";
            string strKeyForIndex = "";
            bool bIgnoreGridViewUpdation = false;
            try
            {
                // f_objValue is read by position: row index, row key, index key, then the flag. An
                // array with fewer than four elements throws IndexOutOfRangeException, which lands
                // in the catch block.
                nRowNumber = Convert.ToInt32(f_objValue[0]);
                strKey = Convert.ToString(f_objValue[1]);
                strKeyForIndex = Convert.ToString(f_objValue[2]);
                // bIgnoreGridViewUpdation gates only the early custom-marker and price/yield cell
                // writes. The result writes further down do not test it.
                bIgnoreGridViewUpdation = Convert.ToBoolean(f_objValue[3]);

                string strSecurityType;
                // Both start at zero, and zero is the test used later to decide which of the two
                // Excel must derive from the other.
                double nLTP = 0;
                double nLTY = 0;
                // Stays 0 unless key field 2 holds one of the codes 1 to 5.
                int nDayConv = 0;
                int nCouponFreq = 0;
                double nCouponRate = 0;
                double nRedemAt;
                double nIssuePrice;
                DateTime dtSettDate = new DateTime();
                DateTime dtIssueDate = new DateTime();
                DateTime dtMaturityDate;
                DateTime dtCallOrPutOrRedemDate;
                DateTime dtFirstCouponDate = new DateTime();
                DateTime dtNxtCpnPayLastDate = new DateTime();
                string strLTPorLTYFlag;
                int nBCExcelFormulaKey;

                // The index must fall inside the data table. With 5 rows, index 4 passes (4 + 1 <=
                // 5) and index 5 is skipped, leaving only the status report.
                if (nRowNumber + 1 <= m_objDataTable.Rows.Count)
                {
                    // To filter out unnecessary calls
                    string strKeyFromDataTable = Convert.ToString(m_objDataTable.Rows[nRowNumber]["Key"]);
                    string strKeyForIndexFromDataTable = Convert.ToString(m_objDataTable.Rows[nRowNumber]["KeyForIndex"]);
                    // Both stored keys must equal the ones passed in. A mismatch means the row at
                    // this index no longer matches the request, so the calculation is skipped.
                    if (strKeyFromDataTable != strKey || strKeyForIndexFromDataTable != strKeyForIndex)
                    {
                        // Every exit reports status once, through Invoke on the form's thread in
                        // the finally block below.
                        return;
                    }

                    // Fields used below: 0 security type, 2 day-count code, 3 price or yield, 5
                    // coupon frequency, 6 coupon rate, 9 settlement, 11 issue date, 12 first
                    // coupon date, 15 first coupon date for the yield solver, 16 the date passed
                    // as maturity to Excel, 18 price/yield flag.
                    string[] arrstrKeyForIndex = strKeyForIndex.Split('|');
                    // At least 20 fields are required, and fewer ends the call. Because of this
                    // check, every later Length test in this method passes.
                    if (arrstrKeyForIndex.Length <= 19)
                    {
                        return;
                    }

                    // New code on 01-Sep-08 to refresh Bond Calculator on change of Last Traded Price or Last Traded Yield at Spot Bond
                    if (arrstrKeyForIndex.Length > 0)
                    {
                        strSecurityType = arrstrKeyForIndex[0];
                    }
                    else
                    {
                        strSecurityType = "";
                    }

                    // Security type "SB" takes its price/yield flag and value from the per-key
                    // hash tables. Every other type takes them from fields 18 and 3 of the key
                    // itself.
                    if (strSecurityType == "SB")
                    {
                        // With no flag entry for the key, neither nLTP nor nLTY is set, so both
                        // stay 0.
                        if (m_objLTPorLTYStringHashTable.ContainsKey(strKey))
                        {
                            strLTPorLTYFlag = Convert.ToString(m_objLTPorLTYStringHashTable[strKey]);
                            // Flag "P" loads a price and leaves the yield to be derived; "Y" loads
                            // a yield and leaves the price to be derived. The custom column
                            // records this source as UMP or UMY.
                            if (strLTPorLTYFlag == "P")
                            {
                                if (!bIgnoreGridViewUpdation)
                                {
                                    // The marker reaches the data table only when updates are not
                                    // suppressed. The price or yield value below, by contrast, is
                                    // written to the table either way.
                                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_CUSTOM] = "UMP";
                                }

                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIgnoreGridViewUpdation)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nRowNumber].Value = "UMP";
                                }

                                // If the flag is present but no price is cached for the key, nLTP
                                // stays 0. Later the price is then derived from nLTY, which is
                                // also 0 on this path.
                                if (m_objLTPHashTable.ContainsKey(strKey))
                                {
                                    // The table stores the value as a string formatted with
                                    // m_strRoundOffConstant. The grid receives a double rounded to
                                    // m_nRoundOffConstant places.
                                    nLTP = Convert.ToDouble(m_objLTPHashTable[strKey]);
                                    // Update data table to keep latest values appear on Bond Calculator
                                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_NPRICE] = nLTP.ToString(m_strRoundOffConstant);
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !bIgnoreGridViewUpdation)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NPRICE, nRowNumber].Value = Math.Round(nLTP, m_nRoundOffConstant);
                                    }
                                }
                            }
                            else if (strLTPorLTYFlag == "Y")
                            {
                                if (!bIgnoreGridViewUpdation)
                                {
                                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_CUSTOM] = "UMY";
                                }
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIgnoreGridViewUpdation)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nRowNumber].Value = "UMY";
                                }
                                if (m_objLTYHashTable.ContainsKey(strKey))
                                {
                                    nLTY = Convert.ToDouble(m_objLTYHashTable[strKey]);
                                    // Update data table to keep latest values appear on Bond Calculator
                                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_NYTM] = nLTY.ToString(m_strRoundOffConstant);
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !bIgnoreGridViewUpdation)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NYTM, nRowNumber].Value = Math.Round(nLTY, m_nRoundOffConstant);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (arrstrKeyForIndex.Length > 18)
                        {
                            strLTPorLTYFlag = Convert.ToString(arrstrKeyForIndex[18]);
                        }
                        else
                        {
                            strLTPorLTYFlag = "";
                        }
                        // Field 3 is read as a price under flag "P" and as a yield under "Y".
                        // Markers UCP and UCY tell this source apart from the hash-table one, and
                        // any other flag leaves both values at 0.
                        if (strLTPorLTYFlag == "P")
                        {
                            if (!bIgnoreGridViewUpdation)
                            {
                                m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_CUSTOM] = "UCP";
                            }
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIgnoreGridViewUpdation)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nRowNumber].Value = "UCP";
                            }
                            if (arrstrKeyForIndex.Length > 3)
                            {
                                nLTP = Convert.ToDouble(arrstrKeyForIndex[3]);
                                m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_NPRICE] = nLTP.ToString(m_strRoundOffConstant);
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPRICE) && !bIgnoreGridViewUpdation)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NPRICE, nRowNumber].Value = Math.Round(nLTP, m_nRoundOffConstant);
                                }
                            }
                        }
                        else if (strLTPorLTYFlag == "Y")
                        {
                            if (!bIgnoreGridViewUpdation)
                            {
                                m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_CUSTOM] = "UCY";
                            }
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CUSTOM) && !bIgnoreGridViewUpdation)
                            {
                                m_dgvGridView[TERMINAL_COLUMN_CUSTOM, nRowNumber].Value = "UCY";
                            }
                            if (arrstrKeyForIndex.Length > 3)
                            {
                                nLTY = Convert.ToDouble(arrstrKeyForIndex[3]);
                                m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_NYTM] = nLTY.ToString(m_strRoundOffConstant);
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NYTM) && !bIgnoreGridViewUpdation)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NYTM, nRowNumber].Value = Math.Round(nLTY, m_nRoundOffConstant);
                                }
                            }
                        }
                    }

                    // Above Full Code is modified as above to get LTP or LTY even from
                    // currently used index of security

                    // Modified on 07-Oct-08 to handle Day Convention in case of "Actual (approx)/Bond"
                    if (arrstrKeyForIndex.Length > 2 && Convert.ToInt32(arrstrKeyForIndex[2]) > 0)
                    {
                        // Maps the key's day-count code to the value passed as the basis argument
                        // of every Excel formula and to GetDaysDifference. For example, code 5
                        // becomes 4 and code 2 becomes 0. Codes outside 1 to 5 leave nDayConv at
                        // 0.
                        switch (Convert.ToInt32(arrstrKeyForIndex[2]))
                        {
                            case 5:// "Actual/Bond":
                                nDayConv = 4;
                                break;
                            case 4:// "Actual (approx)/Bond":
                                nDayConv = 3;
                                break;
                            case 3:// "Actual/365":
                                nDayConv = 2;
                                break;
                            case 2:// "30/360":
                                nDayConv = 0;
                                break;
                            case 1://"Actual/360":
                                nDayConv = 1;
                                break;
                        }
                    }
                    if (arrstrKeyForIndex.Length > 4)
                    {
                        nRedemAt = Convert.ToDouble(arrstrKeyForIndex[4]);
                    }
                    if (arrstrKeyForIndex.Length > 5)
                    {
                        nCouponFreq = Convert.ToInt32(arrstrKeyForIndex[5]);
                    }
                    if (arrstrKeyForIndex.Length > 6)
                    {
                        nCouponRate = Convert.ToDouble(arrstrKeyForIndex[6]);
                    }
                    if (arrstrKeyForIndex.Length > 7)
                    {
                        nIssuePrice = Convert.ToDouble(arrstrKeyForIndex[7]);
                    }
                    if (arrstrKeyForIndex.Length > 8)
                    {
                        dtCallOrPutOrRedemDate = Convert.ToDateTime(arrstrKeyForIndex[8]);
                    }
                    if (arrstrKeyForIndex.Length > 9)
                    {
                        // Settlement from field 9 anchors every Excel formula and the accrued-day
                        // count.
                        dtSettDate = Convert.ToDateTime(arrstrKeyForIndex[9]);
                    }
                    if (arrstrKeyForIndex.Length > 10)
                    {
                        dtMaturityDate = Convert.ToDateTime(arrstrKeyForIndex[10]);
                    }
                    if (arrstrKeyForIndex.Length > 11)
                    {
                        // The issue date from field 11 feeds ACCRINT and the accrued-day count.
                        dtIssueDate = Convert.ToDateTime(arrstrKeyForIndex[11]);
                    }
                    if (arrstrKeyForIndex.Length > 12)
                    {
                        // The first coupon date from field 12 is used only by ACCRINT.
                        dtFirstCouponDate = Convert.ToDateTime(arrstrKeyForIndex[12]);
                    }
                    if (arrstrKeyForIndex.Length > 15 && arrstrKeyForIndex[15] != "")
                    {
                        // m_dtFirstCouponDateOnCalc is class state read by CalcYTMProductValue. An
                        // empty field 15 leaves whatever value an earlier call stored.
                        m_dtFirstCouponDateOnCalc = Convert.ToDateTime(arrstrKeyForIndex[15]);
                    }
                    if (arrstrKeyForIndex.Length > 16)
                    {
                        // Field 16 becomes the maturity argument of every Excel formula below,
                        // through lOAConvertedMaturityDate.
                        dtNxtCpnPayLastDate = Convert.ToDateTime(arrstrKeyForIndex[16]);
                    }
                    if (arrstrKeyForIndex.Length > 19)
                    {
                        nBCExcelFormulaKey = Convert.ToInt32(arrstrKeyForIndex[19]);
                    }

                    // Clear all output parameters before we start the calculation
                    ClearOutputParameters();

                    // To get Legacy Excel Elapsed Date
                    long lOAConvertedSettDate = 0;
                    long lOAConvertedFirstCouponDate = 0;
                    long lOAConvertedIssueDate = 0;
                    long lOAConvertedMaturityDate = 0;
                    // Dates become OLE Automation serial day numbers, the form Excel formulas
                    // take. int.Parse accepts the serial's string only if it is a whole number, so
                    // each date must be at midnight. A time of day gives a fractional serial, a
                    // FormatException and the catch block.
                    lOAConvertedSettDate = int.Parse(Convert.ToDateTime(dtSettDate).ToOADate().ToString());
                    lOAConvertedFirstCouponDate = int.Parse(Convert.ToDateTime(dtFirstCouponDate).ToOADate().ToString());
                    lOAConvertedIssueDate = int.Parse(Convert.ToDateTime(dtIssueDate).ToOADate().ToString());
                    // The maturity serial is built from dtNxtCpnPayLastDate (field 16), not from
                    // dtMaturityDate.
                    lOAConvertedMaturityDate = int.Parse(Convert.ToDateTime(dtNxtCpnPayLastDate).ToOADate().ToString());

                    string strAnnualCpnRateInPer;
                    object objExcelResult;

                    // The appended percent sign makes Excel read the rate as a percentage: a
                    // coupon rate of 8 becomes "8%", evaluated as 0.08.
                    strAnnualCpnRateInPer = Convert.ToString(nCouponRate) + "%";

                    // A zero yield means only a price is known, so Excel's YIELD solves for the
                    // yield with redemption 100. YIELD returns a decimal, which is scaled to
                    // percent: a result of 0.075 becomes nLTY 7.5.
                    if (nLTY == 0)
                    {
                        objExcelResult = m_objExcelApplication._Evaluate("YIELD(" + lOAConvertedSettDate + "," + lOAConvertedMaturityDate + "," + strAnnualCpnRateInPer + "," + nLTP + ",100," + nCouponFreq + "," + nDayConv + ")");
                        objExcelResult = (Convert.ToDouble(objExcelResult) * 100);
                        nLTY = Convert.ToDouble(objExcelResult.ToString());
                    }

                    // From here on each result is written to the grid without testing
                    // bIgnoreGridViewUpdation. The yield goes to the table as an unrounded double.
                    m_dgvGridView[TERMINAL_COLUMN_NYTM, nRowNumber].Value = Math.Round(nLTY, m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_NYTM] = nLTY;

                    // Current yield is annual coupon over price, in percent. Coupon 8 and price 96
                    // give 8 * 100 / 96 = 8.333.
                    if (nLTP != 0)
                    {
                        m_nCurrentYield = nCouponRate * 100 / nLTP;
                    }
                    else
                    {
                        // Calculating LTP = MSF with given YTM
                        objExcelResult = m_objExcelApplication._Evaluate("PRICE(" + lOAConvertedSettDate + "," + lOAConvertedMaturityDate + "," + strAnnualCpnRateInPer + "," + nLTY + "%,100," + nCouponFreq + "," + nDayConv + ")");
                        // With no price known, Excel's PRICE values the bond per 100 at nLTY
                        // passed as "nLTY%", so 7.5 reads as 0.075. The derived price is stored
                        // and then used for current yield.
                        nLTP = Convert.ToDouble(objExcelResult.ToString());
                        m_dgvGridView[TERMINAL_COLUMN_NPRICE, nRowNumber].Value = Math.Round(nLTP, m_nRoundOffConstant);
                        m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_NPRICE] = nLTP;
                        m_nCurrentYield = nCouponRate * 100 / nLTP;
                    }

                    m_dgvGridView[TERMINAL_COLUMN_CUR_YLD, nRowNumber].Value = Math.Round(m_nCurrentYield, m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_CUR_YLD] = Math.Round(m_nCurrentYield, m_nRoundOffConstant);

                    // Annual Equivalent YTM is also based on YTM
                    m_nAnnualEqYTM = (System.Math.Pow((1 + (nLTY / 100) / nCouponFreq), nCouponFreq) - 1) * 100;
                    // The annual equivalent compounds the per-period yield over a year. Yield 8
                    // paid twice a year gives (1.04^2 - 1) * 100 = 8.16.
                    m_dgvGridView[TERMINAL_COLUMN_ANN_EQ_YLD, nRowNumber].Value = Math.Round(m_nAnnualEqYTM, m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_ANN_EQ_YLD] = Math.Round(m_nAnnualEqYTM, m_nRoundOffConstant);

                    // DURATION and MDURATION take nLTY scaled by cPVPBf as their yield. Every
                    // later PRICE call in this method uses that same scaling.
                    objExcelResult = m_objExcelApplication._Evaluate("DURATION(" + lOAConvertedSettDate + "," + lOAConvertedMaturityDate + "," + strAnnualCpnRateInPer + "," + nLTY * cPVPBf + "," + nCouponFreq + "," + nDayConv + ")");
                    m_dgvGridView[TERMINAL_COLUMN_DURATION, nRowNumber].Value = Math.Round(Convert.ToDouble(objExcelResult.ToString()), m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_DURATION] = Math.Round(Convert.ToDouble(objExcelResult.ToString()), m_nRoundOffConstant);

                    objExcelResult = m_objExcelApplication._Evaluate("MDURATION(" + lOAConvertedSettDate + "," + lOAConvertedMaturityDate + "," + strAnnualCpnRateInPer + "," + nLTY * cPVPBf + "," + nCouponFreq + "," + nDayConv + ")");
                    m_dgvGridView[TERMINAL_COLUMN_M_DURATION, nRowNumber].Value = Math.Round(Convert.ToDouble(objExcelResult.ToString()), m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_M_DURATION] = Math.Round(Convert.ToDouble(objExcelResult.ToString()), m_nRoundOffConstant);

                    // PVPB up is the price fall when the scaled yield rises by 0.0001, one basis
                    // point in decimal terms. It is measured against nLTP, the market or derived
                    // price: nLTP 100 and a bumped price of 99.93 give 0.07.
                    objExcelResult = m_objExcelApplication._Evaluate("PRICE(" + lOAConvertedSettDate + "," + lOAConvertedMaturityDate + "," + strAnnualCpnRateInPer + "," + (nLTY * cPVPBf + 0.0001) + "," + 100 + "," + nCouponFreq + "," + nDayConv + ")");
                    m_nPVPBup = nLTP - Convert.ToDouble(objExcelResult);
                    m_dgvGridView[TERMINAL_COLUMN_PVPB_UP, nRowNumber].Value = Math.Round(m_nPVPBup, m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_PVPB_UP] = Math.Round(m_nPVPBup, m_nRoundOffConstant);

                    objExcelResult = m_objExcelApplication._Evaluate("PRICE(" + lOAConvertedSettDate + "," + lOAConvertedMaturityDate + "," + strAnnualCpnRateInPer + "," + (nLTY * cPVPBf - 0.0001) + "," + 100 + "," + nCouponFreq + "," + nDayConv + ")");
                    // The sign is flipped so the down move also reads as positive: a bumped price
                    // of 100.07 against nLTP 100 gives 0.07.
                    m_nPVPBdn = -(nLTP - Convert.ToDouble(objExcelResult));
                    m_dgvGridView[TERMINAL_COLUMN_PVPB_DN, nRowNumber].Value = Math.Round(m_nPVPBdn, m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_PVPB_DN] = Math.Round(m_nPVPBdn, m_nRoundOffConstant);

                    // The reported PVPB averages the two moves. Moves of 0.06 and 0.08 give 0.07.
                    m_nPVPB = (m_nPVPBdn + m_nPVPBup) / 2;
                    m_dgvGridView[TERMINAL_COLUMN_PVPB, nRowNumber].Value = Math.Round(m_nPVPB, m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_PVPB] = Math.Round(m_nPVPB, m_nRoundOffConstant);

                    double nYTMTemp = 0;
                    double nYTMTempPlus = 0;
                    double nYTMTempMinus = 0;
                    double nPriceTempPlus = 0;
                    double nPriceTempMinus = 0;
                    double nPriceTemp = 0;
                    // Convexity uses a second difference of three prices around the yield. The
                    // 0.0001 step is applied before scaling by cPVPBf. Each PRICE call also adds
                    // 0.0001 after scaling, the centre one included, so all three share that
                    // offset.
                    nYTMTemp = nLTY;
                    nYTMTempPlus = nYTMTemp + 0.0001;
                    nYTMTempMinus = nYTMTemp - 0.0001;

                    objExcelResult = m_objExcelApplication._Evaluate("PRICE(" + lOAConvertedSettDate + "," + lOAConvertedMaturityDate + "," + strAnnualCpnRateInPer + "," + ((nYTMTemp * cPVPBf) + 0.0001) + ",100," + nCouponFreq + "," + nDayConv + ")");
                    nPriceTemp = Convert.ToDouble(objExcelResult);
                    objExcelResult = m_objExcelApplication._Evaluate("PRICE(" + lOAConvertedSettDate + "," + lOAConvertedMaturityDate + "," + strAnnualCpnRateInPer + "," + ((nYTMTempPlus * cPVPBf) + 0.0001) + ",100," + nCouponFreq + "," + nDayConv + ")");
                    nPriceTempPlus = Convert.ToDouble(objExcelResult);
                    objExcelResult = m_objExcelApplication._Evaluate("PRICE(" + lOAConvertedSettDate + "," + lOAConvertedMaturityDate + "," + strAnnualCpnRateInPer + "," + ((nYTMTempMinus * cPVPBf) + 0.0001) + ",100," + nCouponFreq + "," + nDayConv + ")");
                    nPriceTempMinus = Convert.ToDouble(objExcelResult);

                    // Evaluates (P+ + P- - 2P) / (P * (0.01%)^2). Excel reads 0.01% as 0.0001, so
                    // the denominator is P * 1E-8. The result is multiplied by 10000 for display.
                    objExcelResult = m_objExcelApplication._Evaluate("=(" + nPriceTempPlus + "+" + nPriceTempMinus + "-(" + nPriceTemp + "*2))/(" + nPriceTemp + "*((0.01%" + ")^2))");

                    double nConvexity = Convert.ToDouble(objExcelResult);
                    m_dgvGridView[TERMINAL_COLUMN_CONVEXITY, nRowNumber].Value = Math.Round(nConvexity * 10000, m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_CONVEXITY] = Math.Round(nConvexity * 10000, m_nRoundOffConstant);

                    // Any negative count returned by GetDaysDifference is made positive. As a
                    // result, the shown value is the same whichever of settlement or issue date
                    // comes first.
                    m_nAccrueddays = GetDaysDifference(dtSettDate, dtIssueDate, nDayConv, "D", nCouponFreq);
                    if (m_nAccrueddays < 0)
                    {
                        m_nAccrueddays = -m_nAccrueddays;
                    }

                    // The grid gets the unrounded day count; the table gets it rounded.
                    m_dgvGridView[TERMINAL_COLUMN_ACC_DAYS, nRowNumber].Value = m_nAccrueddays;
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_ACC_DAYS] = Math.Round(m_nAccrueddays, m_nRoundOffConstant);

                    // Coupon per period is the annual rate over the frequency: rate 8 paid twice a
                    // year gives 4.
                    double nNxtCpnPay = nCouponRate / nCouponFreq;
                    m_dgvGridView[TERMINAL_COLUMN_NXT_CPN_PAY, nRowNumber].Value = nNxtCpnPay;
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_NXT_CPN_PAY] = Math.Round(nNxtCpnPay, m_nRoundOffConstant);

                    // Bond Face Value hardcoded to 10
                    double nTotalCpnPayment = (nNxtCpnPay) * nCouponFreq * 10;
                    // The total works out to coupon rate * 10 for any non-zero frequency: 4 * 2 *
                    // 10 = 80.
                    m_dgvGridView[TERMINAL_COLUMN_TOT_CPN_PAY, nRowNumber].Value = nTotalCpnPayment;
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_TOT_CPN_PAY] = nTotalCpnPayment;

                    // ACCRINT accrues from the issue date, with the first coupon date and
                    // settlement, on par 100. It uses the same rate, frequency and basis as the
                    // other formulas.
                    objExcelResult = m_objExcelApplication._Evaluate("ACCRINT(" + lOAConvertedIssueDate + "," + lOAConvertedFirstCouponDate + "," + lOAConvertedSettDate + ","
                        + nCouponRate + "%,100," + nCouponFreq + "," + nDayConv + ")");

                    m_nAccruedAmt = Convert.ToDouble(objExcelResult.ToString());
                    m_dgvGridView[TERMINAL_COLUMN_ACC_AMT, nRowNumber].Value = Math.Round(m_nAccruedAmt, m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_ACC_AMT] = Math.Round(m_nAccruedAmt, m_nRoundOffConstant);

                    objExcelResult = m_objExcelApplication._Evaluate("PRICE(" + lOAConvertedSettDate + "," + lOAConvertedMaturityDate + "," + strAnnualCpnRateInPer + "," + nLTY * cPVPBf + "," + 100 + "," + nCouponFreq + "," + nDayConv + ")");
                    // PRICE at the unbumped scaled yield gives the clean value per 100 as
                    // principal. The accrued amount is then added to it to give the total
                    // principal.
                    m_nPrincipal = Convert.ToDouble(objExcelResult.ToString());
                    m_dgvGridView[TERMINAL_COLUMN_PRINCIPAL, nRowNumber].Value = Math.Round(Convert.ToDouble(objExcelResult.ToString()), m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_PRINCIPAL] = Math.Round(Convert.ToDouble(objExcelResult.ToString()), m_nRoundOffConstant);

                    m_nTotalPrincipal = m_nPrincipal + m_nAccruedAmt;
                    m_dgvGridView[TERMINAL_COLUMN_TOT_PRINCIPAL, nRowNumber].Value = Math.Round(m_nTotalPrincipal, m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_TOT_PRINCIPAL] = Math.Round(m_nTotalPrincipal, m_nRoundOffConstant);

                    // Gross Total is modified to contain coupon payment and intrest amount on redemption date as given by customer
                    m_nGrossTotal = Convert.ToDouble(m_TPTextBoxRedemptionValue.Text) + nTotalCpnPayment + m_nInterest;

                    m_dgvGridView[TERMINAL_COLUMN_TOT_RECEV, nRowNumber].Value = Math.Round(m_nGrossTotal, m_nRoundOffConstant);
                    m_objDataTable.Rows[nRowNumber][TERMINAL_COLUMN_TOT_RECEV] = Math.Round(m_nGrossTotal, m_nRoundOffConstant);
                }
                else
                {
                    // Status is reported by the finally block below.
                }
            }
            catch (Exception ex)
            {
                // Excel evaluation and conversion errors end here. They are logged under the name
                // CalculationForFixRateBulletBond(), and the output fields are cleared.
                CErrorLog.WriteLog(m_strFormName, "CalculationForFixRateBulletBond()", ex.Message, 3);
                ClearOutputParameters();
            }
            finally
            {
                // Runs on every exit path, including both early returns and the catch, and passes
                // back the four values as unpacked. Invoke blocks until the form's thread has run
                // m_objDelProcessStatus.
                f_objForm.Invoke(m_objDelProcessStatus, new object[] { nRowNumber, strKey, strKeyForIndex, bIgnoreGridViewUpdation });
            }
        }
        
        // Source: bond.pas, This function calculates YTM, Note that for strange (unlikely) combinations of settlement
        // and yield there may not be a yield that produces the desired productvalue, hence the YTM limit
        private void CalcBondYield(double f_nLTP, int f_nCouponFreq, int f_nDayConv, DateTime f_dtLIPDate, DateTime f_nNIPDate, 
            int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioCpnRatetoCpnFreq,
            double f_nRatioSettNIPtoCpnDays, double f_nRatioRedemAt, ref double f_nRatioLastCpnMattolastCpnNxtCpn, 
            double f_nRatioAccAmttoFCV, double f_nRatioIssueFirstCpntoCpnDays, DateTime f_dtSettDate, DateTime f_dtRedemDate)
        {
            // Finds the yield whose product value from CalcYTMProductValue matches f_nLTP, first
            // by bracketing and then by bisecting, and leaves the answer in m_nYTM. The product
            // falls as yield rises, so the high bound must give a product at or below the price
            // and the low bound one at or above it. f_nRatioLastCpnMattolastCpnNxtCpn is passed by
            // ref to each evaluation, so on return it holds the value from the last one.
            try
            {
                // The search starts from the bracket -1 to 1, on the yield scale that
                // CalcYTMProductValue divides by the coupon frequency.
                double nHighYTM = 1;
                double nLowYTM = -1;
                double nProduct = 0;
                double nPreviousYTM = 0;

                CalcYTMProductValue(nHighYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate,
                                    f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq,
                                    f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, 
                                    f_nRatioAccAmttoFCV, ref nProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate);

                // Doubles the high bound (1, 2, 4, 8 and so on) until its product no longer
                // exceeds the price. It gives up once the bound's magnitude passes cMaxYTM, even
                // if no bracket was found.
                while (nProduct > f_nLTP)
                {
                    nHighYTM *= 2;
                    CalcYTMProductValue(nHighYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate,
                                        f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq,
                                        f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, 
                                        f_nRatioAccAmttoFCV, ref nProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate);

                    // In broken period, pvpb goes negative, using abs value to check that condition
                    if (Math.Abs(nHighYTM) > cMaxYTM)
                    {
                        break;
                    }
                }

                nProduct = 0;
                CalcYTMProductValue(nLowYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate,
                                    f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq,
                                    f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, 
                                    f_nRatioAccAmttoFCV, ref nProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate);

                // Mirror image for the low bound: -1, -2, -4 and so on until the product reaches
                // the price. With frequency 2, a low bound of -2 makes the per-period factor zero.
                // CalcYTMProductValue then returns product 0, which is below the price, so
                // doubling continues.
                while (nProduct < f_nLTP)
                {
                    nLowYTM *= 2;
                    CalcYTMProductValue(nLowYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate,
                                        f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq,
                                        f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, 
                                        f_nRatioAccAmttoFCV, ref nProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate);
                    // In broken period, pvpb goes negative, using abs value to check that condition
                    if (Math.Abs(nLowYTM) > cMaxYTM)
                    {
                        break;
                    }
                }

                // The first guess is the bracket midpoint: bounds -1 and 1 give 0.
                m_nYTM = (nHighYTM + nLowYTM) / 2;

                // The while test stays true whenever the guess is within cMaxYTM, even if the
                // price already matches. Termination therefore comes from the break tests at the
                // bottom of the loop.
                while ((Math.Abs(nProduct - f_nLTP) > cAccuracy1) || (Math.Abs(m_nYTM) < cMaxYTM))
                {
                    // Compare the product value with yield at high limit and low limit
                    // If product value at high limit is greater, then it's not in between so need to increase high limit and decrease low limit
                    // So it can go in between of high and low limit
                    // Else it's already in between of high and low limit now need to guess further for next stage to be in between
                    // So method it is balance the bits with mid each time

                    // Also need to calculate mid point value
                    // to decide where to concentrate
                    nProduct = 0;

                    CalcYTMProductValue(m_nYTM, f_nCouponFreq, f_nDayConv, f_dtLIPDate, f_nNIPDate,
                                        f_nNIPIndexOfArray, f_objCpnDatesArrList, f_strKey, f_nRatioCpnRatetoCpnFreq,
                                        f_nRatioSettNIPtoCpnDays, f_nRatioRedemAt, ref f_nRatioLastCpnMattolastCpnNxtCpn, 
                                        f_nRatioAccAmttoFCV, ref nProduct, f_nRatioIssueFirstCpntoCpnDays, f_dtSettDate, f_dtRedemDate);
                    // A product above the price means the guess is too low, so it becomes the new
                    // low bound; otherwise it becomes the high bound. For example, bounds -1 and 1
                    // with guess 0 and a product above the price give bracket 0 to 1 and next
                    // guess 0.5.
                    if (nProduct > f_nLTP)
                    {
                        nLowYTM = m_nYTM;
                    }
                    else
                    {
                        nHighYTM = m_nYTM;
                    }
                    m_nYTM = (nHighYTM + nLowYTM) / 2;

                    // Stops in any of these cases: the product matches the price within
                    // cAccuracy1; the bounds coincide; the product moved less than cAccuracy1
                    // since the last pass; or the midpoint equals a bound because double precision
                    // can split no further. nPreviousYTM holds the previous product, not a yield.
                    if ((Math.Abs(nProduct - f_nLTP) < cAccuracy1) || (Math.Abs(nLowYTM - nHighYTM) <= 0)
                        || (Math.Abs(nProduct - nPreviousYTM) < cAccuracy1) || (Math.Abs(m_nYTM - nHighYTM) <= 0) || (Math.Abs(m_nYTM - nLowYTM) <= 0))
                    {
                        break;
                    }
                    nPreviousYTM = nProduct;
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and m_nYTM keeps the last value assigned to it.
                CErrorLog.WriteLog(m_strFormName, "CalcBondYield()", ex.Message, 3);
            }
        }
        
        // Source: fixbul.pas
        // Purpose: calculates the product (PVPB) and last coupon to maturity divided by last coupon to next coupon,
        // also returns the number of coupons outstanding in m_nCouponNumber
        private void CalcYTMProductValue(double f_nYTM, int f_nCouponFreq, int f_nDayConv, DateTime f_nLIPDate, DateTime f_nNIPDate, 
            int f_nNIPIndexOfArray, ArrayList f_objCpnDatesArrList, string f_strKey, double f_nRatioCpnRatetoCpnFreq,
            double f_nRatioSettNIPtoCpnDays, double f_nRatioRedemAt, ref double f_nRatioLastCpnMattolastCpnNxtCpn, 
            double f_nRatioAccAmttoFCV, ref double f_nProduct, double f_nRatioIssueFirstCpntoCpnDays, 
            DateTime f_dtSettDate, DateTime f_dtRedemDate)
        {
            // Computes, for one trial yield, the discounted value of the remaining coupons and
            // redemption, scaled by cPVPBf, into f_nProduct. In the general case the accrued ratio
            // is subtracted before scaling. Each discount exponent is offset by
            // f_nRatioSettNIPtoCpnDays, and m_nCouponNumber counts the discounted periods. The
            // method reads m_dtFirstCouponDateOnCalc and m_dtIssueDateOnCalc, and walks
            // f_objCpnDatesArrList forward from f_nNIPIndexOfArray.
            try
            {
                DateTime dtNIPDate;
                int nNIPIndexOfArray;
                double nYTMRatio;
                DateTime dtRedemDate;

                dtRedemDate = f_dtRedemDate;

                //Initializing nProduct variable
                f_nProduct = 0;
                // Per-period growth factor: yield 0.08 paid twice a year gives 1 + 0.08 / 2 =
                // 1.04.
                nYTMRatio = 1 + f_nYTM / f_nCouponFreq;
                // The factor is exactly zero when the yield equals minus the frequency. The call
                // then returns with product 0 instead of raising zero to the discount powers.
                if (nYTMRatio == 0)
                {
                    return;
                }
                // m_nCouponNumber is class state, reset on each call; afterwards it holds the
                // count of discounted periods.
                m_nCouponNumber = 0;
                dtNIPDate = f_nNIPDate;
                nNIPIndexOfArray = f_nNIPIndexOfArray;

                //'At the first we need to check the conditiond where  Rl precedes 1stcpn date and Maturity
                //'Otherwise the followingcondition will be used  for both Bullet and callable
                if (Convert.ToDateTime(f_dtSettDate).Date < m_dtFirstCouponDateOnCalc.Date && Convert.ToDateTime(dtRedemDate).Date < m_dtFirstCouponDateOnCalc.Date)
                {
                    // Case 1: settlement and redemption both fall before the first coupon date. A
                    // single payment of redemption plus the broken first coupon, scaled by both
                    // ratios, is discounted over the settlement fraction alone (exponent 0 +
                    // f_nRatioSettNIPtoCpnDays).
                    m_nCouponNumber = m_nCouponNumber + 1;
                    f_nProduct = cPVPBf * ((f_nRatioRedemAt + f_nRatioCpnRatetoCpnFreq * f_nRatioIssueFirstCpntoCpnDays * f_nRatioSettNIPtoCpnDays) /
                        System.Math.Pow(nYTMRatio, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                }
                else if (Convert.ToDateTime(f_nLIPDate).Date <= Convert.ToDateTime( f_dtSettDate).Date && Convert.ToDateTime(f_dtSettDate).Date < Convert.ToDateTime(f_nNIPDate).Date && Convert.ToDateTime(dtRedemDate).Date < Convert.ToDateTime(f_nNIPDate).Date)
                {
                    // Case 2: settlement lies in the current period and redemption comes before
                    // the next coupon. Redemption plus the settlement-to-next-coupon share of one
                    // coupon is discounted over the settlement fraction.
                    m_nCouponNumber = m_nCouponNumber + 1;
                    f_nProduct = cPVPBf * ((f_nRatioRedemAt + f_nRatioCpnRatetoCpnFreq * f_nRatioSettNIPtoCpnDays) /
                        (System.Math.Pow(nYTMRatio, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays)));
                }
                else
                {
                    // Adding to coupon number when redem date crosses over first cpn date
                    if (Convert.ToDateTime(f_dtSettDate).Date < m_dtFirstCouponDateOnCalc.Date)
                    {
                        // When settlement precedes the first coupon, the broken first coupon,
                        // scaled by the issue-to-first-coupon ratio, is discounted as period 1.
                        // The walk then moves one entry along the list.
                        m_nCouponNumber = m_nCouponNumber + 1;
                        dtNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nNIPIndexOfArray + 1]);
                        f_nProduct = f_nRatioCpnRatetoCpnFreq * (f_nRatioIssueFirstCpntoCpnDays) / (Math.Pow(nYTMRatio, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays));
                        nNIPIndexOfArray++;
                    }

                    // Each coupon date still before redemption adds one full coupon, discounted at
                    // exponent count - 1 + settlement fraction; with fraction 0.5, the first three
                    // use 0.5, 1.5 and 2.5. The list must hold a date on or after redemption
                    // beyond the start index. Otherwise the indexer throws, and the catch block
                    // logs it with the partial sum left in f_nProduct.
                    while (Convert.ToDateTime(dtNIPDate).Date < Convert.ToDateTime(dtRedemDate).Date)
                    {
                        m_nCouponNumber = m_nCouponNumber + 1;
                        dtNIPDate = Convert.ToDateTime(f_objCpnDatesArrList[nNIPIndexOfArray + 1]);
                        f_nProduct = f_nProduct + ((f_nRatioCpnRatetoCpnFreq) / (System.Math.Pow(nYTMRatio, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays)));
                        nNIPIndexOfArray++;
                    }

                    //'Find the ratio of days from next coupon date to last coupon prior to date of maturity
                    //'and last coupon to next coupon
                    DateTime dtLIPOfRow = m_dtIssueDateOnCalc;
                    // The last coupon before redemption is the list entry before the final index.
                    // At index 0, m_dtIssueDateOnCalc is used instead.
                    if (nNIPIndexOfArray != 0)
                    {
                        dtLIPOfRow = Convert.ToDateTime(f_objCpnDatesArrList[nNIPIndexOfArray - 1]);
                    }

                    // A full period is rebuilt as 12 / frequency months from that date, using
                    // integer division: frequency 2 gives 6 months, 4 gives 3, and 12 gives 1. A
                    // frequency of 0 throws here.
                    dtNIPDate = dtLIPOfRow.AddMonths(12 / f_nCouponFreq);
                    double nDaysBetweenCurrentNIPAndPreviousNIP = GetDaysDifference(dtLIPOfRow, dtNIPDate, f_nDayConv, "Y", f_nCouponFreq);
                    double nDaysBetweenMaturityAndPreviousNIP = GetDaysDifference(dtLIPOfRow, dtRedemDate, f_nDayConv, "D", f_nCouponFreq);

                    // Fraction of the final period elapsed by redemption, capped at 1. Redemption
                    // 45 days into a 182-day period gives about 0.247.
                    f_nRatioLastCpnMattolastCpnNxtCpn = nDaysBetweenMaturityAndPreviousNIP / nDaysBetweenCurrentNIPAndPreviousNIP;
                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 1)
                    {
                        f_nRatioLastCpnMattolastCpnNxtCpn = 1;
                    }

                    // With a positive fraction, the last payment is redemption plus that fraction
                    // of a coupon, discounted a further fraction of a period. For example, three
                    // counted coupons and settlement fraction 0.5 give exponent 2 + 0.5 + 0.247 =
                    // 2.747. The accrued ratio is then subtracted and the total scaled by cPVPBf.
                    if (f_nRatioLastCpnMattolastCpnNxtCpn > 0)
                    {
                        f_nProduct = cPVPBf * (f_nProduct + ((f_nRatioRedemAt + f_nRatioCpnRatetoCpnFreq * f_nRatioLastCpnMattolastCpnNxtCpn)
                            / (System.Math.Pow(nYTMRatio, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays + f_nRatioLastCpnMattolastCpnNxtCpn)))
                            - (f_nRatioAccAmttoFCV));
                    }
                    else
                    {
                        // A zero or negative fraction discounts redemption alone, at the same
                        // exponent as the last counted coupon.
                        f_nProduct = cPVPBf * (f_nProduct + (f_nRatioRedemAt / (System.Math.Pow(nYTMRatio, m_nCouponNumber - 1 + f_nRatioSettNIPtoCpnDays)))
                            - (f_nRatioAccAmttoFCV));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and f_nProduct keeps whatever it held at that point.
                // CalcBondYield then reads it as a normal result.
                CErrorLog.WriteLog(m_strFormName, "CalcYTMProductValue()", ex.Message, 3);
            }
        }

        #endregion User defines Functions

        #endregion Functions
    }
}
