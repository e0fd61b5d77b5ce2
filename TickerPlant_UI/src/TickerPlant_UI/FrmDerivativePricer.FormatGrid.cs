/*
 * Sets how the five grids on the derivative pricer form look: the deal grid, the receiving and
 * paying cash-flow grids, and the receiving and paying curve grids. FormatGrid goes through each
 * grid's current columns in turn. It uppercases and trims each column name, then matches it in a
 * switch that sets visibility, header text, tooltip and, for some columns, alignment and pixel
 * width. A column whose name matches no case keeps its current settings, except that sorting is
 * switched off for every column of every grid. It only changes columns that already exist, so it
 * has an effect only when called after the grids' columns have been created; on a grid with no
 * columns the loop does nothing.
 */
#region Using

using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_DerivativePricer;
using Excel = Microsoft.Office.Interop.Excel;
#endregion
namespace TickerPlant_UI
{
    public partial class FrmDerivativePricer : frmUIBaseAsync
    {
        /// <summary>
        /// Formats all five grids in one pass. It takes no arguments and returns nothing, and works
        /// only from the columns each grid holds when it is called. The five loops do not depend on
        /// each other, so their order has no effect on the result. Each loop reads Columns.Count at
        /// that moment, so columns added later are not formatted until the method runs again.
        /// Running it again applies the same values again, and the explicit Visible = true settings
        /// bring back matched columns that were hidden in between.
        /// </summary>
        private void FormatGrid()
        {

            // Matching is by column Name, not by index, so the column order of the bound data does
            // not change which formatting a column gets.
            for (int i = 0; i < this.m_dgvGridView.Columns.Count ; i++)
            {
                // Normalises the name so matching ignores letter case and outer spaces. For
                // example, a column named " sCurrency " becomes "SCURRENCY" and falls into the
                // currency case below. Every case label must therefore be written in upper case to
                // be reachable.
                string strColName = this.m_dgvGridView.Columns[i].Name.ToUpper().Trim();
                // Most cases carry two labels, a short name and a prefixed one such as CURRENCY
                // and SCURRENCY. Columns named either way get the same header, tooltip and layout.
                switch (strColName)
                {
                   
                    // The deal id column stays in the grid, so its values remain in each row's
                    // cells, but it is hidden from view. Header and tooltip are still set, so
                    // showing it needs only the Visible flag changed.
                    case "DEALID":
                        this.m_dgvGridView.Columns[i].Visible = false;
                        this.m_dgvGridView.Columns[i].HeaderText = "Deal Id";
                        this.m_dgvGridView.Columns[i].ToolTipText = "Deal Id";
                        break;

                    // Header and tooltip come from the shared
                    // TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY constant. No width or alignment is set
                    // here, so the column keeps what it already had.
                    case "CURRENCY":
                    case "SCURRENCY":
                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY;
                        this.m_dgvGridView.Columns[i].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY;
                        break;

                    // Both date spellings are hidden, yet they still get centred cells and header
                    // and a 150 pixel width. These settings show only if Visible is later turned
                    // on.
                    case "REFDATE":
                    case "DDATE":

                        this.m_dgvGridView.Columns[i].Visible = false;
                        this.m_dgvGridView.Columns[i].HeaderText = "Reference Date";
                        this.m_dgvGridView.Columns[i].ToolTipText = "Reference Date";
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        this.m_dgvGridView.Columns[i].Width = 150;
                        break;

                    // Instrument type is hidden. Its 150 pixel width applies only once the column
                    // is made visible.
                    case "INST.TYPE":
                    case "SINSTRUMENTTYPE":
                        this.m_dgvGridView.Columns[i].Visible = false;
                        this.m_dgvGridView.Columns[i].HeaderText = "Instrument Type";
                        this.m_dgvGridView.Columns[i].ToolTipText = "Instrument Type";
                        this.m_dgvGridView.Columns[i].Width = 150;
                        break;

                    // Production code is hidden as well, with a 120 pixel width held for when it
                    // is shown.
                    case "PROD.CODE":
                    case "SPRODUCTIONCODE":
                        this.m_dgvGridView.Columns[i].Visible = false;
                        this.m_dgvGridView.Columns[i].HeaderText = "Production Code";
                        this.m_dgvGridView.Columns[i].ToolTipText = "Production Code";
                        this.m_dgvGridView.Columns[i].Width = 120;
                        break;

                    // Maturity date is hidden. Its header and tooltip come from
                    // TERMINAL_COLUMN_TOOL_TIP_REDEM_DT. It is centred like the reference date but
                    // has no width of its own.
                    case "MATURITYDATE":
                    case "DMATURITYDATE":
                        this.m_dgvGridView.Columns[i].Visible = false;
                        this.m_dgvGridView.Columns[i].HeaderText = TERMINAL_COLUMN_TOOL_TIP_REDEM_DT;
                        this.m_dgvGridView.Columns[i].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_REDEM_DT;
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        break;

                    // From here on, numeric columns are right-aligned in both cells and header, so
                    // the header text sits above the digits. Face value is visible and 100 pixels
                    // wide.
                    case "FACEVALUE":
                    case "NFACEVALUE":
                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = TERMINAL_COLUMN_TOOL_TIP_FACE_VAL;
                        this.m_dgvGridView.Columns[i].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_FACE_VAL;
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].Width = 100;
                        break;

                    // Coupon is visible and narrow, at 50 pixels, with header and tooltip from
                    // TERMINAL_COLUMN_DISPLAY_NAME_COUPON.
                    case "COUPON":
                    case "NCOUPON":
                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_COUPON;
                        this.m_dgvGridView.Columns[i].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_COUPON;
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].Width = 50;
                        break;

                    // ICOUPONFREQ has a single label and is hidden. It uses the same header text
                    // as the visible COUPONFREQ./SCOUPONFREQ column below, so when both exist the
                    // user sees only the left-aligned one.
                    case "ICOUPONFREQ":
                        this.m_dgvGridView.Columns[i].Visible = false;
                        this.m_dgvGridView.Columns[i].HeaderText = TERMINAL_COLUMN_TOOL_TIP_CPN_FREQ;
                        this.m_dgvGridView.Columns[i].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_CPN_FREQ;
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].Width = 150;
                        break;

                    // The trailing dot is part of the label, so the column name must contain it to
                    // match; Trim removes only white space, not the dot. This is the visible
                    // frequency column, left-aligned like text and 120 pixels wide.
                    case "COUPONFREQ.":
                    case "SCOUPONFREQ":
                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = TERMINAL_COLUMN_TOOL_TIP_CPN_FREQ;
                        this.m_dgvGridView.Columns[i].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_CPN_FREQ;
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.m_dgvGridView.Columns[i].Width = 120;
                        break;

                    // Spread is visible, right-aligned and 50 pixels wide. Header and tooltip come
                    // from TERMINAL_COLUMN_DISPLAY_NAME_SPREAD_AGAINST_10YEAR.
                    case "SPREAD":
                    case "NSPREAD":
                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_SPREAD_AGAINST_10YEAR;
                        this.m_dgvGridView.Columns[i].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_SPREAD_AGAINST_10YEAR;
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].Width = 50;
                        break;

                    // Fixed/float and leg type are visible with literal headers and an 80 pixel
                    // width. No alignment is set for them, so they keep the grid's default
                    // alignment.
                    case "ISFIXED":
                    case "BISFIXED":
                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = "Fixed/Float";
                        this.m_dgvGridView.Columns[i].ToolTipText = "Fixed/Float";
                        this.m_dgvGridView.Columns[i].Width = 80;
                        break;

                    case "LEGTYPE":
                    case "SLEGTYPE":
                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = "Leg Type";
                        this.m_dgvGridView.Columns[i].ToolTipText = "Leg Type";
                        this.m_dgvGridView.Columns[i].Width = 80;
                        break;

                    // Market value is the widest visible column, at 170 pixels. Its header "Market
                    // Value(Rs.)" is a literal, not a shared constant.
                    case "MARKETVALUE":
                    case "DBLMARKETVALUE":
                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = "Market Value(Rs.)";
                        this.m_dgvGridView.Columns[i].ToolTipText = "Market Value(Rs.)";
                        this.m_dgvGridView.Columns[i].Width = 170;
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;

                    // A constant can be a case label only because it is a compile-time const. It
                    // is compared with the uppercased, trimmed name, so it matches a column whose
                    // normalised name equals the constant's value. The same constant is reused as
                    // the header, while the tooltip is a literal.
                    case TERMINAL_COLUMN_DISPLAY_NAME_YTM:
                    case "DBLYTM":
                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_YTM;
                        this.m_dgvGridView.Columns[i].ToolTipText = "Yield to Maturity";
                        this.m_dgvGridView.Columns[i].Width = 70;
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;

                    // Duration, MD and PVo1 share one layout: visible, 70 pixels wide and
                    // right-aligned. Only their header and tooltip texts differ.
                    case "DURATION":
                    case "DBLDURATION":
                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = TERMINAL_COLUMN_DURATION;
                        this.m_dgvGridView.Columns[i].ToolTipText = TERMINAL_COLUMN_DURATION;
                        this.m_dgvGridView.Columns[i].Width = 70;
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;

                    // The header shows the short "MD", while the tooltip spells out "Modified
                    // Duration".
                    case "MD":
                    case "DBLMD":
                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = "MD";
                        this.m_dgvGridView.Columns[i].ToolTipText = "Modified Duration";
                        this.m_dgvGridView.Columns[i].Width = 70;
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;

                    // The labels are spelled PVO1 and DBLPVO1 as written, so only column names
                    // with that spelling reach this case. The header shows "PVo1".
                    case "PVO1":
                    case "DBLPVO1":

                        this.m_dgvGridView.Columns[i].Visible = true;
                        this.m_dgvGridView.Columns[i].HeaderText = "PVo1";
                        this.m_dgvGridView.Columns[i].ToolTipText = "PVo1";
                        this.m_dgvGridView.Columns[i].Width = 70;
                        this.m_dgvGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                }
                // This sits after the switch and outside every case, so it runs for every column,
                // including those no case matched. With NotSortable, clicking a header does not
                // reorder the rows, so rows stay in the order they were filled.
                this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }


            // The receiving and paying cash-flow grids are formatted by two loops with identical
            // cases and values. A change to one loop should be copied to the other to keep the two
            // grids alike.
            for (int i = 0; i < this.m_dgvGridViewReceivingCashFlow.Columns.Count; i++)
            {
                // Same normalisation as for the deal grid. The labels here are single names, with
                // no prefixed alternatives.
                string strColName = this.m_dgvGridViewReceivingCashFlow.Columns[i].Name.ToUpper().Trim();

                switch (strColName)
                {
                    // Cash flow date is shown with no width or alignment set, so it keeps the
                    // grid's defaults. This differs from the centred, hidden dates of the deal
                    // grid.
                    case "CASHFLOWDATE":
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderText = "Cash Flow Date";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].ToolTipText = "Cash Flow Date";
                        break;

                    // Deal id is hidden here too, leaving the value available in the row but out
                    // of view.
                    case "DEALID":
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Visible = false;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderText = "Deal Id";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].ToolTipText = "Deal Id";
                        break;
                    // Leg type is hidden in the cash-flow grid, although it is visible in the deal
                    // grid. Its 80 pixel width applies only if it is shown.
                    case "LEGTYPE":
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Visible = false;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderText = "Leg Type";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].ToolTipText = "Leg Type";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Width = 80;
                        break;

                    // Cash flow, RM, yield, discount factor and PV are all right-aligned in cells
                    // and header. Widths run from 50 pixels for yield to 120 for discount factor.
                    case "CASHFLOW":
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderText = "Cash Flow";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].ToolTipText = "Cash Flow";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Width = 100;
                        break;

                    // The header shows the short "RM", while the tooltip spells out "Residual
                    // Maturity". PV below follows the same short-header, long-tooltip pattern.
                    case "RM":
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderText = "RM";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].ToolTipText = "Residual Maturity";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Width = 100;
                        break;

                    // Header and tooltip come from TERMINAL_COLUMN_DISPLAY_NAME_YIELD, a different
                    // constant from the YTM one used in the deal grid.
                    case "YIELD":
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_YIELD;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_YIELD;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Width = 50;
                        break;

                    case "DISCOUNTFACTOR":
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderText = "Discount Factor";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].ToolTipText = "Discount Factor";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Width = 120;
                        break;
                    case "PV":
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderText = "PV";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].ToolTipText = "Present Value";
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCashFlow.Columns[i].Width = 100;
                        break;

                }
                // Sorting is turned off for every column of the receiving cash-flow grid, matched
                // or not, so header clicks leave the row order unchanged.
                this.m_dgvGridViewReceivingCashFlow.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Mirrors the receiving loop, with the same cases, visibility, widths and alignment,
            // applied to the paying cash-flow grid.
            for (int i = 0; i < this.m_dgvGridViewPayingCashFlow.Columns.Count; i++)
            {
                // Uses the same uppercase-and-trim matching as the other grids, so name spelling
                // rules are the same for both legs.
                string strColName = this.m_dgvGridViewPayingCashFlow.Columns[i].Name.ToUpper().Trim();

                switch (strColName)
                {
                    case "CASHFLOWDATE":
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderText = "Cash Flow Date";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].ToolTipText = "Cash Flow Date";
                        break;

                    // Deal id is hidden. Leg type below is hidden too, as in the receiving grid.
                    case "DEALID":
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Visible = false;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderText = "Deal Id";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].ToolTipText = "Deal Id";
                        break;

                    case "LEGTYPE":
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Visible = false;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderText = "Leg Type";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].ToolTipText = "Leg Type";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Width = 80;
                        break;

                    // Cash flow, RM, yield, discount factor and PV repeat the receiving grid's
                    // right alignment and widths of 100, 100, 50, 120 and 100 pixels.
                    case "CASHFLOW":
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderText = "Cash Flow";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].ToolTipText = "Cash Flow";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Width = 100;
                        break;

                    case "RM":
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderText = "RM";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].ToolTipText = "Residual Maturity";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Width = 100;
                        break;

                    case "YIELD":
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_YIELD;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_YIELD;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Width = 50;
                        break;

                    case "DISCOUNTFACTOR":
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderText = "Discount Factor";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].ToolTipText = "Discount Factor";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Width = 120;
                        break;
                    case "PV":
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Visible = true;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderText = "PV";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].ToolTipText = "Present Value";
                        this.m_dgvGridViewPayingCashFlow.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCashFlow.Columns[i].Width = 100;
                        break;

                }
                // As in the other loops, sorting is disabled for every column of this grid whether
                // or not its name matched.
                this.m_dgvGridViewPayingCashFlow.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // The two curve grids are formatted alike, with three known columns: TENOR, PRICE and
            // ZCYC. Any other column keeps its settings and only loses sorting.
            for (int i = 0; i < this.m_dgvGridViewReceivingCurve.Columns.Count; i++)
            {
                // Switches on the normalised name directly instead of storing it in a local first.
                // The matching is the same as in the loops above.
                switch (this.m_dgvGridViewReceivingCurve.Columns[i].Name.ToUpper().Trim())
                {
                    // Tenor is left-aligned like text and 100 pixels wide. Its header and tooltip
                    // come from TERMINAL_COLUMN_DISPLAY_NAME_STENOR.
                    case "TENOR":

                        this.m_dgvGridViewReceivingCurve.Columns[i].Visible = true;
                        this.m_dgvGridViewReceivingCurve.Columns[i].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_STENOR;
                        this.m_dgvGridViewReceivingCurve.Columns[i].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_STENOR;
                        this.m_dgvGridViewReceivingCurve.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.m_dgvGridViewReceivingCurve.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.m_dgvGridViewReceivingCurve.Columns[i].Width = 100;
                        break;

                    // Price is right-aligned and 80 pixels wide, narrower than the other two curve
                    // columns.
                    case "PRICE":
                        this.m_dgvGridViewReceivingCurve.Columns[i].Visible = true;
                        this.m_dgvGridViewReceivingCurve.Columns[i].HeaderText = "Price";
                        this.m_dgvGridViewReceivingCurve.Columns[i].ToolTipText = "Price";
                        this.m_dgvGridViewReceivingCurve.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCurve.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCurve.Columns[i].Width = 80;
                        break;

                    // ZCYC keeps its own name as header and tooltip, and is right-aligned at 100
                    // pixels.
                    case "ZCYC":
                        this.m_dgvGridViewReceivingCurve.Columns[i].Visible = true;
                        this.m_dgvGridViewReceivingCurve.Columns[i].HeaderText = "ZCYC";
                        this.m_dgvGridViewReceivingCurve.Columns[i].ToolTipText = "ZCYC";
                        this.m_dgvGridViewReceivingCurve.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCurve.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewReceivingCurve.Columns[i].Width = 100;
                        break;
                }
                // Sorting is disabled for every receiving-curve column, so rows keep the order in
                // which they were filled.
                this.m_dgvGridViewReceivingCurve.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }


            // Mirrors the receiving-curve loop exactly, applied to the paying curve grid.
            for (int i = 0; i < this.m_dgvGridViewPayingCurve.Columns.Count; i++)
            {
                switch (this.m_dgvGridViewPayingCurve.Columns[i].Name.ToUpper().Trim())
                {
                    // Tenor, Price and ZCYC get the same visibility, alignment and widths of 100,
                    // 80 and 100 pixels as in the receiving curve grid.
                    case "TENOR":
                        this.m_dgvGridViewPayingCurve.Columns[i].Visible = true;
                        this.m_dgvGridViewPayingCurve.Columns[i].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_STENOR;
                        this.m_dgvGridViewPayingCurve.Columns[i].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_STENOR;
                        this.m_dgvGridViewPayingCurve.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.m_dgvGridViewPayingCurve.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.m_dgvGridViewPayingCurve.Columns[i].Width = 100;
                        break;

                    case "PRICE":
                        this.m_dgvGridViewPayingCurve.Columns[i].Visible = true;
                        this.m_dgvGridViewPayingCurve.Columns[i].HeaderText = "Price";
                        this.m_dgvGridViewPayingCurve.Columns[i].ToolTipText = "Price";
                        this.m_dgvGridViewPayingCurve.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCurve.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCurve.Columns[i].Width = 80;
                        break;

                    case "ZCYC":
                        this.m_dgvGridViewPayingCurve.Columns[i].Visible = true;
                        this.m_dgvGridViewPayingCurve.Columns[i].HeaderText = "ZCYC";
                        this.m_dgvGridViewPayingCurve.Columns[i].ToolTipText = "ZCYC";
                        this.m_dgvGridViewPayingCurve.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCurve.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.m_dgvGridViewPayingCurve.Columns[i].Width = 100;
                        break;

                }
                // This is the method's last step. After it, no column in any of the five grids can
                // be sorted from its header.
                this.m_dgvGridViewPayingCurve.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

          }
      }
}
