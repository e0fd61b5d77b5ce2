/*
 * Builds and refreshes the DataTables behind the derivative pricer form's grids. Curve and holiday
 * feed rows are copied into m_dtCurve and m_dtHoliday. The amortization schedule is taken from
 * frm_Amortization. Audit cash flows and curve points are split into receiving and paying tables
 * and stored as four-decimal text. FillDefaultColumnsInDataGridView gives the five display tables
 * their columns and binds them to their grids. FormatAuditCashFlowTable and FormatCurveTable write
 * into those named columns; if a column is absent, the row write throws and the catch empties both
 * tables of the pair.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class FrmDerivativePricer : frmUIBaseAsync
    {
        /// <summary>
        /// Rebuilds m_dtCurve from feed rows. The new table is assigned only after every row
        /// converts, so an exception (such as a missing column or non-numeric maturity) is
        /// swallowed and leaves the old m_dtCurve untouched. An empty input also leaves it as it
        /// was.
        /// </summary>
        private void FillCurveTable(System.Data.DataTable f_dtCurve)
        {
            try
            {

                if (f_dtCurve.Rows.Count > 0)
                {

                    // The schema is created once. Later calls take it over through Clone, and the
                    // maturity column is typed double, so the later sort on it is numeric rather
                    // than textual.
                    if (m_dtCurve.Columns.Count == 0)
                    {
                        m_dtCurve.Columns.Add("Date", typeof(System.DateTime));
                        m_dtCurve.Columns.Add("Source");
                        m_dtCurve.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_MATURITY, typeof(double));
                        m_dtCurve.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_YIELD);
                    }

                    DataRow dtRow;
                    // Clone copies only the columns, so each call starts from no rows. Rows from
                    // earlier calls are dropped when m_dtCurve is replaced at the end.
                    DataTable dtCurveExact = m_dtCurve.Clone();
                    for (int i = 0; i < f_dtCurve.Rows.Count; i++)
                    {
                        dtRow = dtCurveExact.NewRow();
                        // The date is assigned as text, and the typed DateTime column converts it.
                        // Text that will not convert throws and abandons the whole rebuild.
                        dtRow["Date"] = f_dtCurve.Rows[i]["Date"].ToString();
                        dtRow["Source"] = f_dtCurve.Rows[i]["sSymbol"].ToString();
                        dtRow[TERMINAL_COLUMN_DISPLAY_NAME_YIELD] = f_dtCurve.Rows[i]["nClosePrice"].ToString(); ;
                        // The divisor depends on currType: "0" uses m_nRecvDaysDifference, and any
                        // other value uses m_nReceivingDaysDifference. For example, a maturity of
                        // 30 with a divisor of 60 stores 0.5. The division is in double, so a zero
                        // divisor stores infinity instead of throwing.
                        if (f_dtCurve.Rows[i]["currType"].ToString() == "0")
                        {
                            dtRow[TERMINAL_COLUMN_DISPLAY_NAME_MATURITY] = Convert.ToDouble(f_dtCurve.Rows[i][TERMINAL_COLUMN_DISPLAY_NAME_MATURITY].ToString()) / m_nRecvDaysDifference;
                        }
                        else
                        {
                            dtRow[TERMINAL_COLUMN_DISPLAY_NAME_MATURITY] = Convert.ToDouble(f_dtCurve.Rows[i][TERMINAL_COLUMN_DISPLAY_NAME_MATURITY].ToString()) / m_nReceivingDaysDifference;
                        }

                        dtCurveExact.Rows.Add(dtRow);
                    }
                    System.Data.DataView dv = dtCurveExact.DefaultView;
                    // Rows are ordered by Source, then by Maturity ascending within each source.
                    // ToTable copies them out in that order, so m_dtCurve itself is sorted and
                    // does not depend on a view.
                    dv.Sort = "Source, Maturity ASC";
                    m_dtCurve = dv.ToTable();
                }

            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Reloads m_dtHoliday with one row per feed row, holding the currency symbol and the
        /// holiday date as text. An empty input keeps the existing rows.
        /// </summary>
        private void FillHolidayTable(System.Data.DataTable f_dtHoliday)
        {
            try
            {
                if (f_dtHoliday.Rows.Count > 0)
                {
                    // Old rows are cleared before filling in place. Unlike the curve rebuild, an
                    // exception partway through the loop leaves only the rows added so far.
                    m_dtHoliday.Rows.Clear();
                    if (m_dtHoliday.Columns.Count == 0)
                    {
                        
                        m_dtHoliday.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY);
                        m_dtHoliday.Columns.Add("Holiday");

                    }

                    DataRow dtRow;
                    for (int i = 0; i < f_dtHoliday.Rows.Count; i++)
                    {
                        dtRow = m_dtHoliday.NewRow();

                        dtRow[TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY] = f_dtHoliday.Rows[i]["sSymbol"].ToString();
                        // The date is stored through ToString in an untyped column. It therefore
                        // appears in the current culture's format, and any later lookup on it
                        // compares text.
                        dtRow["Holiday"] = f_dtHoliday.Rows[i]["dtDomesticFOREXHolidayDate"].ToString();
                        m_dtHoliday.Rows.Add(dtRow);
                    }
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Makes m_dtAmortizationPricer follow frm_Amortization.m_dtAmmortization. For the IRS deal
        /// type, that source is cleared first, so the else branch empties the pricer table. A null
        /// SelectedItem throws before anything changes, and the empty catch swallows it.
        /// </summary>
        private void FillAmortizationTable()
        {
            try
            {
                if (m_comboDealType.SelectedItem.ToString() == "IRS")
                {
                    frm_Amortization.m_dtAmmortization.Clear();
                    frm_Amortization.m_dtGridViewAmmortization.Clear();
                }

                // The default schema is added only while the table has no columns. Once the
                // assignment below replaces the table, it carries the amortization form's schema
                // instead.
                if (m_dtAmortizationPricer.Columns.Count == 0)
                {
                    m_dtAmortizationPricer.Columns.Add("sProductionCode");
                    m_dtAmortizationPricer.Columns.Add("bIsPay", typeof(bool));
                    m_dtAmortizationPricer.Columns.Add("dRedemptionDate", typeof(DateTime));
                    m_dtAmortizationPricer.Columns.Add("dRedemptionEndDate");
                    m_dtAmortizationPricer.Columns.Add("nRedemptionAmt", typeof(double));
               
                }

                if (frm_Amortization.m_dtAmmortization != null)
                {
                    if (frm_Amortization.m_dtAmmortization.Rows.Count > 0)
                    {

                        // The reference is shared, not copied. Removing the trailing row below
                        // also removes it from frm_Amortization.m_dtAmmortization, and later edits
                        // to either table show in both.
                        m_dtAmortizationPricer = frm_Amortization.m_dtAmmortization;
                        // A last row whose redemption date prints as the default DateTime value is
                        // dropped. The match is on the printed text, compared with the default
                        // DateTime value printed in the current culture's date format.
                        if (m_dtAmortizationPricer.Rows[m_dtAmortizationPricer.Rows.Count - 1]["dRedemptionDate"].ToString() == DateTime.MinValue.ToString())
                        {
                            // Only one trailing row is checked and removed. If two rows at the end
                            // both hold the default date, the earlier of them stays.
                            m_dtAmortizationPricer.Rows.RemoveAt(m_dtAmortizationPricer.Rows.Count - 1);
                        }

                    }
                    else
                    {
                        // With no source rows, the existing rows are cleared and the current
                        // columns are kept.
                        m_dtAmortizationPricer.Rows.Clear();
                    }

                }
                else
                {
                    m_dtAmortizationPricer.Rows.Clear();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Splits the audit cash flows into m_dtReceiveCashFlow and m_dtPayingCashFlow. Each side
        /// is sorted by date and its numbers are rendered as text. An empty input leaves both
        /// tables as they were, and any failure empties both.
        /// </summary>
        private void FormatAuditCashFlowTable(DataTable f_dtAuditCashFlow)
        {


            try
            {


                if (f_dtAuditCashFlow.Rows.Count > 0)
                {

                    // Both tables are emptied before refilling, so rows from the previous run do
                    // not mix with the new ones.
                    m_dtReceiveCashFlow.Clear();
                    m_dtPayingCashFlow.Clear();
                    // DefaultView belongs to the caller's table. The filter and sort set here stay
                    // on it after the method returns; the last values set are the Paying filter.
                    DataView dv = f_dtAuditCashFlow.DefaultView;
                    dv.RowFilter = "LegType='Receive'";
                    // The sort follows the CashFlowDate column's data type. If that column holds
                    // text, dates sort as strings.
                    dv.Sort = "CashFlowDate ASC";
                    DataTable tempdatatable = new DataTable();
                    tempdatatable = dv.ToTable();
                    if (tempdatatable.Rows.Count > 0)
                    {

                        DataRow dtRow = null;
                        for (int i = 0; i < tempdatatable.Rows.Count; i++)
                        {
                            dtRow = m_dtReceiveCashFlow.NewRow();
                            // The date is parsed from its text again and written as two-digit day,
                            // abbreviated month and four-digit year, upper-cased. Month names
                            // follow the current culture.
                            dtRow["CashFlowDate"] = Convert.ToDateTime(tempdatatable.Rows[i]["CashFlowDate"].ToString()).ToString("dd-MMM-yyyy").ToUpper();
                            // The filter above follows the table's CaseSensitive setting, but this
                            // test is exact. A row whose label differs only in case passes the
                            // filter and is left without a LegType value.
                            if (tempdatatable.Rows[i]["LegType"].ToString() == "Receive")
                            {
                                dtRow["LegType"] = "Receiving";
                            }
                            dtRow["DiscountFactor"] = Convert.ToDouble(tempdatatable.Rows[i]["DiscountFactor"].ToString()).ToString("0.0000");
                            dtRow["Cashflow"] = Convert.ToDouble(tempdatatable.Rows[i]["Cashflow"].ToString()).ToString("0.0000");
                            dtRow["PV"] = Convert.ToDouble(tempdatatable.Rows[i]["PV"].ToString()).ToString("0.0000");
                            dtRow[TERMINAL_COLUMN_DISPLAY_NAME_YIELD] = Convert.ToDouble(tempdatatable.Rows[i][TERMINAL_COLUMN_DISPLAY_NAME_YIELD].ToString()).ToString("0.0000");
                            dtRow["RM"] = Convert.ToDouble(tempdatatable.Rows[i]["RM"].ToString()).ToString("0.0000");


                            m_dtReceiveCashFlow.Rows.Add(dtRow);

                        }
                    }


                    // dv_1 is the same DefaultView object as dv. Its Receive filter is replaced
                    // here, but the receiving rows were already copied into tempdatatable, so
                    // nothing is lost.
                    DataView dv_1 = f_dtAuditCashFlow.DefaultView;
                    dv_1.RowFilter = "LegType='Paying'";
                    dv_1.Sort = "CashFlowDate ASC";
                    DataTable tempdatatable_1 = new DataTable();
                    tempdatatable_1 = dv_1.ToTable();
                    if (tempdatatable_1.Rows.Count > 0)
                    {

                        DataRow dtRow_1 = null;
                        for (int i = 0; i < tempdatatable_1.Rows.Count; i++)
                        {
                            dtRow_1 = m_dtPayingCashFlow.NewRow();
                            dtRow_1["CashFlowDate"] = Convert.ToDateTime(tempdatatable_1.Rows[i]["CashFlowDate"].ToString()).ToString("dd-MMM-yyyy").ToUpper();


                            // Paying keeps its label unchanged, using the same exact-match rule as
                            // the receiving side.
                            if (tempdatatable_1.Rows[i]["LegType"].ToString() == "Paying")
                            {
                                dtRow_1["LegType"] = "Paying";
                            }
                            dtRow_1["DiscountFactor"] = Convert.ToDouble(tempdatatable_1.Rows[i]["DiscountFactor"].ToString()).ToString("0.0000");
                            dtRow_1["Cashflow"] = Convert.ToDouble(tempdatatable_1.Rows[i]["Cashflow"].ToString()).ToString("0.0000");
                            dtRow_1["PV"] = Convert.ToDouble(tempdatatable_1.Rows[i]["PV"].ToString()).ToString("0.0000");
                            dtRow_1[TERMINAL_COLUMN_DISPLAY_NAME_YIELD] = Convert.ToDouble(tempdatatable_1.Rows[i][TERMINAL_COLUMN_DISPLAY_NAME_YIELD].ToString()).ToString("0.0000");
                            dtRow_1["RM"] = Convert.ToDouble(tempdatatable_1.Rows[i]["RM"].ToString()).ToString("0.0000");



                            m_dtPayingCashFlow.Rows.Add(dtRow_1);
                        }
                    }



                }


            }
            catch (Exception)
            {
                // Both tables are emptied together, so an error while building the paying side
                // also discards the receiving rows already added.
                m_dtReceiveCashFlow.Clear();
                m_dtPayingCashFlow.Clear();
            }
        }

        /// <summary>
        /// Pairs each non-ZCYC source price with the ZCYC rate for the same tenor. CurrType 1 rows
        /// fill m_dtReceiveCurve and CurrType 0 rows fill m_dtPayingCurve. An empty input leaves
        /// both tables unchanged, and any failure empties both.
        /// </summary>
        private void FormatCurveTable(DataTable f_dtCurve)
        {


            try
            {

                if (f_dtCurve.Rows.Count > 0)
                {



                    m_dtReceiveCurve.Clear();
                    m_dtPayingCurve.Clear();
                   

                    DataView dv = f_dtCurve.DefaultView;
                    // Filtering the caller's DefaultView leaves this filter on it until it is
                    // reset for the paying side below.
                    dv.RowFilter = "CurrType = 1";
                    

                    DataTable tempdatatable = new DataTable();
                    tempdatatable = dv.ToTable();


                    // The CurrType 1 copy is split into ZCYC rows (symbol contains ZCYC) and all
                    // other source rows. The LIKE match follows the table's case-sensitivity
                    // setting.
                    dv = tempdatatable.DefaultView;
                    dv.RowFilter = "sSymbol like '%ZCYC%'";
                    DataTable tempdatatable_ZCYC = new DataTable();
                    tempdatatable_ZCYC = dv.ToTable();

                    dv = tempdatatable.DefaultView;
                    dv.RowFilter = "sSymbol not like '%ZCYC%'";
                    DataTable tempdatatable_Source = new DataTable();
                    tempdatatable_Source = dv.ToTable();

                    
                    DataRow dtRow = null;
                    // A tenor that appears in several source rows adds one pair for each of those
                    // rows, each with its own price.
                    for (int i = 0; i < tempdatatable_Source.Rows.Count; i++)
                    {
                        DataRow[] drPrice=null,drZCYC=null ;
                        // Tenor spellings differ between the two sets: source "o/n" and "s/n" are
                        // looked up as "ON" and "SN" among the ZCYC rows. Other tenors must match
                        // exactly after trimming.
                        if(tempdatatable_Source.Rows[i]["sTenor"].ToString()=="o/n")
                        {
                             drPrice = tempdatatable_Source.Select("sTenor='o/n'");
                             drZCYC = tempdatatable_ZCYC.Select("sTenor='ON'");
                        }
                        else if (tempdatatable_Source.Rows[i]["sTenor"].ToString() == "s/n")
                        {
                            drPrice = tempdatatable_Source.Select("sTenor='s/n'");
                            drZCYC = tempdatatable_ZCYC.Select("sTenor='SN'");
                        }
                        else
                        {
                             // The tenor is placed inside a quoted filter expression. A tenor
                             // containing a single quote makes Select throw, and the catch empties
                             // both curve tables.
                             drPrice = tempdatatable_Source.Select("sTenor='" + tempdatatable_Source.Rows[i]["sTenor"].ToString().Trim() + "'");
                             drZCYC = tempdatatable_ZCYC.Select("sTenor='" + tempdatatable_Source.Rows[i]["sTenor"].ToString().Trim() + "'");
                        }

                        dtRow = m_dtReceiveCurve.NewRow();
                        // Only the first ZCYC match is used. If no ZCYC row has the tenor,
                        // indexing [0] throws, and the catch ends the whole method, leaving the
                        // curve tables empty.
                        dtRow[TERMINAL_COLUMN_DISPLAY_NAME_STENOR] = drZCYC[0]["sTenor"].ToString();
                        // Price is taken from the current source row. The tenor column shows the
                        // ZCYC spelling, so "o/n" is displayed as "ON".
                        dtRow["Price"] = Convert.ToDouble(tempdatatable_Source.Rows[i]["nClosePrice"].ToString()).ToString("0.0000");
                        dtRow["ZCYC"] = Convert.ToDouble(drZCYC[0]["nClosePrice"].ToString()).ToString("0.0000");

                            m_dtReceiveCurve.Rows.Add(dtRow);

                     }



                    // This is the caller's DefaultView again. Its CurrType 1 filter is replaced
                    // with CurrType 0 and stays set after the method returns.
                    DataView dv_1 = f_dtCurve.DefaultView;
                    dv_1.RowFilter = "CurrType = 0";


                    DataTable tempdatatable_1 = new DataTable();
                    tempdatatable_1 = dv_1.ToTable();


                    dv_1 = tempdatatable_1.DefaultView;
                    dv_1.RowFilter = "sSymbol like '%ZCYC%'";
                    DataTable tempdatatable_ZCYC_1 = new DataTable();
                    tempdatatable_ZCYC_1 = dv_1.ToTable();

                    dv_1 = tempdatatable_1.DefaultView;
                    dv_1.RowFilter = "sSymbol not like '%ZCYC%'";
                    DataTable tempdatatable_Source_1 = new DataTable();
                    tempdatatable_Source_1 = dv_1.ToTable();


                    // The paying loop follows the receiving rules. A paying tenor with no ZCYC
                    // match throws here, and the catch then also discards the receiving rows built
                    // above.
                    DataRow dtRow_1 = null;
                    for (int i = 0; i < tempdatatable_Source_1.Rows.Count; i++)
                    {
                        DataRow[] drPrice_1 = null, drZCYC_1 = null;
                        if (tempdatatable_Source_1.Rows[i]["sTenor"].ToString() == "o/n")
                        {
                            drPrice_1 = tempdatatable_Source_1.Select("sTenor='o/n'");
                            drZCYC_1 = tempdatatable_ZCYC_1.Select("sTenor='ON'");
                        }
                        else if (tempdatatable_Source_1.Rows[i]["sTenor"].ToString() == "s/n")
                        {
                            drPrice_1 = tempdatatable_Source_1.Select("sTenor='s/n'");
                            drZCYC_1 = tempdatatable_ZCYC_1.Select("sTenor='SN'");
                        }
                        else
                        {
                            drPrice_1 = tempdatatable_Source_1.Select("sTenor='" + tempdatatable_Source_1.Rows[i]["sTenor"].ToString().Trim() + "'");
                            drZCYC_1 = tempdatatable_ZCYC_1.Select("sTenor='" + tempdatatable_Source_1.Rows[i]["sTenor"].ToString().Trim() + "'");
                        }

                        dtRow_1 = m_dtPayingCurve.NewRow();
                        dtRow_1[TERMINAL_COLUMN_DISPLAY_NAME_STENOR] = drZCYC_1[0]["sTenor"].ToString();
                        dtRow_1["Price"] = Convert.ToDouble(tempdatatable_Source_1.Rows[i]["nClosePrice"].ToString()).ToString("0.0000");
                        dtRow_1["ZCYC"] = Convert.ToDouble(drZCYC_1[0]["nClosePrice"].ToString()).ToString("0.0000");

                        m_dtPayingCurve.Rows.Add(dtRow_1);

                    }



                }


            }
            catch (Exception)
            {
                // Both curve tables are cleared together, so the grids never show one side without
                // the other after a failure.
                m_dtReceiveCurve.Clear();
                m_dtPayingCurve.Clear();
            }
        }


        /// <summary>
        /// Ensures that each of the five display tables has the columns the format methods write
        /// to, binds each table to its grid and then calls FormatGrid. The Contains checks make
        /// repeated calls add no duplicate columns.
        /// </summary>
        private void FillDefaultColumnsInDataGridView()
        {
            // Grid columns are cleared only when all five grids already have columns. If any one
            // grid is empty, none of them are cleared.
            if (m_dgvGridView.Columns.Count > 0 && m_dgvGridViewReceivingCashFlow.Columns.Count > 0 && m_dgvGridViewPayingCashFlow.Columns.Count > 0 &&  m_dgvGridViewReceivingCurve.Columns.Count > 0 && m_dgvGridViewPayingCurve.Columns.Count > 0)
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridViewReceivingCashFlow.Columns.Clear();
                m_dgvGridViewPayingCashFlow.Columns.Clear();

                m_dgvGridViewReceivingCurve.Columns.Clear();
                m_dgvGridViewPayingCurve.Columns.Clear();
            }

            // These columns are added without a type, so they hold strings. Values written into
            // them are stored as text.
            if (!m_dtCurrencyDerivativePricer.Columns.Contains("sCurrency"))
            {
                m_dtCurrencyDerivativePricer.Columns.Add("sCurrency");
            }


            if (!m_dtCurrencyDerivativePricer.Columns.Contains("sLegType"))
            {
                m_dtCurrencyDerivativePricer.Columns.Add("sLegType");
            }
            if (!m_dtCurrencyDerivativePricer.Columns.Contains("dblMarketValue"))
            {
                m_dtCurrencyDerivativePricer.Columns.Add("dblMarketValue");
            }
            if (!m_dtCurrencyDerivativePricer.Columns.Contains(TERMINAL_COLUMN_STOCK_SCREENER_NAME_FACE_VALUE))
            {
                m_dtCurrencyDerivativePricer.Columns.Add(TERMINAL_COLUMN_STOCK_SCREENER_NAME_FACE_VALUE);
            }
            if (!m_dtCurrencyDerivativePricer.Columns.Contains(TERMINAL_COLUMN_NCOUPON))
            {
                m_dtCurrencyDerivativePricer.Columns.Add(TERMINAL_COLUMN_NCOUPON);
            }
            if (!m_dtCurrencyDerivativePricer.Columns.Contains("nSpread"))
            {
                m_dtCurrencyDerivativePricer.Columns.Add("nSpread");
            }
            if (!m_dtCurrencyDerivativePricer.Columns.Contains("bIsFixed"))
            {
                m_dtCurrencyDerivativePricer.Columns.Add("bIsFixed");
            }
            if (!m_dtCurrencyDerivativePricer.Columns.Contains("dblYTM"))
            {
                m_dtCurrencyDerivativePricer.Columns.Add("dblYTM");
            }
            if (!m_dtCurrencyDerivativePricer.Columns.Contains("dblDuration"))
            {
                m_dtCurrencyDerivativePricer.Columns.Add("dblDuration");
            }
            if (!m_dtCurrencyDerivativePricer.Columns.Contains("dblMD"))
            {
                m_dtCurrencyDerivativePricer.Columns.Add("dblMD");
            }
            if (!m_dtCurrencyDerivativePricer.Columns.Contains("dblPVo1"))
            {
                m_dtCurrencyDerivativePricer.Columns.Add("dblPVo1");
            }
            if (!m_dtCurrencyDerivativePricer.Columns.Contains("sCouponFreq"))
            {
                m_dtCurrencyDerivativePricer.Columns.Add("sCouponFreq");
            }
            
           
            // The grid is bound only after its table has all its columns.
            m_dgvGridView.DataSource = m_dtCurrencyDerivativePricer;

            // These names must match the column names written in FormatAuditCashFlowTable. A
            // missing name makes that method throw and clear both cash flow tables.
            if (!m_dtReceiveCashFlow.Columns.Contains("CashFlowDate"))
            {
                m_dtReceiveCashFlow.Columns.Add("CashFlowDate");
            }

            if (!m_dtReceiveCashFlow.Columns.Contains("LegType"))
            {
                m_dtReceiveCashFlow.Columns.Add("LegType");
            }

            if (!m_dtReceiveCashFlow.Columns.Contains("DiscountFactor"))
            {
                m_dtReceiveCashFlow.Columns.Add("DiscountFactor");
            }
            if (!m_dtReceiveCashFlow.Columns.Contains("Cashflow"))
            {
                m_dtReceiveCashFlow.Columns.Add("Cashflow");
            }

            if (!m_dtReceiveCashFlow.Columns.Contains("PV"))
            {
                m_dtReceiveCashFlow.Columns.Add("PV");
            }

            if (!m_dtReceiveCashFlow.Columns.Contains(TERMINAL_COLUMN_DISPLAY_NAME_YIELD))
            {
                m_dtReceiveCashFlow.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_YIELD);
            }
            if (!m_dtReceiveCashFlow.Columns.Contains("RM"))
            {
                m_dtReceiveCashFlow.Columns.Add("RM");
            }
            


            m_dgvGridViewReceivingCashFlow.DataSource = m_dtReceiveCashFlow;



            // The paying table gets the same columns as the receiving table, because
            // FormatAuditCashFlowTable fills both sides with the same column names.
            if (!m_dtPayingCashFlow.Columns.Contains("CashFlowDate"))
            {
                m_dtPayingCashFlow.Columns.Add("CashFlowDate");
            }

            if (!m_dtPayingCashFlow.Columns.Contains("LegType"))
            {
                m_dtPayingCashFlow.Columns.Add("LegType");
            }
            if (!m_dtPayingCashFlow.Columns.Contains("DiscountFactor"))
            {
                m_dtPayingCashFlow.Columns.Add("DiscountFactor");
            }
            if (!m_dtPayingCashFlow.Columns.Contains("Cashflow"))
            {
                m_dtPayingCashFlow.Columns.Add("Cashflow");
            }

            if (!m_dtPayingCashFlow.Columns.Contains("PV"))
            {
                m_dtPayingCashFlow.Columns.Add("PV");
            }

            if (!m_dtPayingCashFlow.Columns.Contains(TERMINAL_COLUMN_DISPLAY_NAME_YIELD))
            {
                m_dtPayingCashFlow.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_YIELD);
            }
            if (!m_dtPayingCashFlow.Columns.Contains("RM"))
            {
                m_dtPayingCashFlow.Columns.Add("RM");
            }


            m_dgvGridViewPayingCashFlow.DataSource = m_dtPayingCashFlow;



            // The curve columns must match the names FormatCurveTable writes: the tenor column,
            // Price and ZCYC.
            if (!m_dtReceiveCurve.Columns.Contains(TERMINAL_COLUMN_DISPLAY_NAME_STENOR))
            {
                m_dtReceiveCurve.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_STENOR);
            }
            if (!m_dtReceiveCurve.Columns.Contains("Price"))
            {
                m_dtReceiveCurve.Columns.Add("Price");
            }

            if (!m_dtReceiveCurve.Columns.Contains("ZCYC"))
            {
                m_dtReceiveCurve.Columns.Add("ZCYC");
            }

            m_dgvGridViewReceivingCurve.DataSource = m_dtReceiveCurve;


            if (!m_dtPayingCurve.Columns.Contains(TERMINAL_COLUMN_DISPLAY_NAME_STENOR))
            {
                m_dtPayingCurve.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_STENOR);
            }
            if (!m_dtPayingCurve.Columns.Contains("Price"))
            {
                m_dtPayingCurve.Columns.Add("Price");
            }

            if (!m_dtPayingCurve.Columns.Contains("ZCYC"))
            {
                m_dtPayingCurve.Columns.Add("ZCYC");
            }

            m_dgvGridViewPayingCurve.DataSource = m_dtPayingCurve;


            // FormatGrid runs last, after all five tables are bound.
            FormatGrid();
        }


    }
}
