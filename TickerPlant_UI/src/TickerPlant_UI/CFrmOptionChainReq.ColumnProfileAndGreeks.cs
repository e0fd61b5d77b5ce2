using System;
using System.Data;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Global;
using TickerPlant_Common;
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
using TickerPlant_ICE;

namespace TickerPlant_UI
{
    /// <summary>   A form option chain request. </summary>
    ///
    /// <seealso cref="T:TickerPlant_UI.frmUIBaseAsync"/>
    /// <seealso cref="T:TickerPlant_UI.IGeneralUIWindow"/>

    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Private Members
        /// <summary> 
        /// Update the Nesessary columns Attributes in the Grid View control with column names
        /// </summary>
        ///
        /// <param name="f_objColumnInfo">  Information describing the f object column. </param>
        /// <seealso cref="M:TickerPlant_UI.CFrmOptionChainReq.UpdateColumnProfileInGridView(CUIColumnInfo)"/>

        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Any exception while building columns is only logged, so the grid can be left with
            // only some of its columns and no error reaches the caller.
            try
            {
                //Clearing Columns
                m_dgvGridView_Call.Columns.Clear();
                //Updating Profiles
                m_dgvGridView_Call.AutoGenerateColumns = false;
                // Scratch profile that receives the expanded column list. It replaces the caller's
                // profile only when the settlement date column is inserted.
                CUIColumnInfo l_ObjColumnInfo = new CUIColumnInfo();
                // Write index into the scratch profile. It runs one ahead of the read index after
                // the settlement date slot has been inserted.
                int l_nCount = 0;
                //Now add extra column for settlement date for option chain grid, after calculation date column
                if (f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns == 21)
                {
                    // Copies each column in order. A settlement date column goes directly after
                    // the calculation date column, so 21 selected columns become 22. If no column
                    // has that name, no slot is added and the count stays at 21.
                    for (int l_nColCtr = 0; l_nColCtr < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nColCtr++)
                    {
                        l_ObjColumnInfo.m_objColumnAttr[l_nCount].m_btName = f_objColumnInfo.m_objColumnAttr[l_nColCtr].m_btName;
                        l_ObjColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = f_objColumnInfo.m_objColumnAttr[l_nColCtr].m_nColoumnId;
                        l_ObjColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = f_objColumnInfo.m_objColumnAttr[l_nColCtr].m_btDisplayName;
                        l_ObjColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = f_objColumnInfo.m_objColumnAttr[l_nColCtr].m_Alignment;
                        l_ObjColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = f_objColumnInfo.m_objColumnAttr[l_nColCtr].m_nWidth;

                        // The name is compared after ASCII decoding of the stored bytes, so any
                        // trailing bytes in the stored name would prevent a match.
                        if (Encoding.ASCII.GetString(l_ObjColumnInfo.m_objColumnAttr[l_nCount].m_btName) == TERMINAL_COLUMN_NAME_SCALCULATIONDATE)
                        {
                            // Moves to the next slot so the settlement date entry does not
                            // overwrite the calculation date entry just copied.
                            l_nCount++;

                            l_ObjColumnInfo.m_objColumnAttr[l_nCount].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE);
                            // The settlement date column gets fixed attributes: id 1505, centred,
                            // width 100.
                            l_ObjColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = 1505;
                            l_ObjColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE);
                            l_ObjColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                            l_ObjColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = 100;
                        }
                        // Runs for every copied column, including after an insertion, so the index
                        // always points at the next free slot.
                        l_nCount++;
                    }
                    // The new count includes the inserted column, so the loop below adds the
                    // settlement date column as well.
                    l_ObjColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nCount;
                    // From here on the local copy is used. The caller's object is left unchanged
                    // by the insertion, but it is changed by the appends further down.
                    f_objColumnInfo = l_ObjColumnInfo;
                }
                // Each column is named and bound by its decoded name. The DataPropertyName must
                // match the field name in the bound data source, or the column stays empty.
                for (int l_IDefaultCol = 0; l_IDefaultCol < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_IDefaultCol++)
                {
                    // DataGridViewColumnCollection.Add(name, header) uses the first string as the
                    // lookup key for the Columns[...] indexer calls that follow.
                    m_dgvGridView_Call.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName),
                                                   Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btDisplayName));

                    m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName);
                    m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_nWidth;
                    m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_Alignment;
                    m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_Alignment;
                    // Sorting is turned off for every column, so the chain keeps the row order of
                    // its source.
                    m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;

                    // The tooltip is chosen by column name. A name with no case here gets no
                    // tooltip.
                    switch (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName))
                    {
                        case TERMINAL_COLUMN_SEXCHANGE:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
                            break;
                        // Matched against a literal rather than a constant, so this name must be
                        // spelled exactly as stored.
                        case "sDescription":
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Description";
                            break;
                        case TERMINAL_COLUMN_COMMODITY_SPOT_PRICE:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Underlying Price";
                            break;
                        case TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Theoretical Price";
                            break;
                        case TERMINAL_COLUMN_NAME_NMARKET_PRICE:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Market Price";
                            break;
                        case TERMINAL_COLUMN_NAME_SAIO:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_AIO;
                            break;
                        case TERMINAL_COLUMN_NAME_NPAYOFF:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Payoff";
                            break;
                        case TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Implied Volatility";
                            break;
                        case TERMINAL_COLUMN_NAME_NDELTA:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_DELTA;
                            break;
                        case TERMINAL_COLUMN_NAME_NGAMMA:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_GAMMA;
                            break;
                        case TERMINAL_COLUMN_NAME_NTHETA:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_THETA;
                            break;
                        case TERMINAL_COLUMN_NAME_NVEGA:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_VEGA;
                            break;
                        case TERMINAL_COLUMN_NAME_NRHO:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_RHO;
                            break;
                        case TERMINAL_COLUMN_NAME_NDAYS:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Days";
                            break;
                        case TERMINAL_COLUMN_NAME_SEXPDATE:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Expiration Date";
                            break;
                        case TERMINAL_COLUMN_NAME_SCALCULATIONDATE:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Trade Date";
                            break;
                        case TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Volatility %";
                            break;
                        case TERMINAL_COLUMN_NAME_NRATE_PERCENT:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Rate %";
                            break;
                        case TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Foreign Interest Rate/Dividend Yield %";
                            break;
                        case TERMINAL_COLUMN_NSTRIKE_PRICE:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Strike Price";
                            break;
                        case "sOptionType":
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_OPTION_TYPE;
                            break;
                        // This case is matched against a display-name constant while every other
                        // case uses a column-name constant. It fires only when the stored column
                        // name equals that value.
                        case TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = "Calculation Method";
                            break;
                        case TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_SETT_DATE;
                            break;
                        case TERMINAL_COLUMN_NAME_NFRHO:
                            m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_IDefaultCol].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_FRHO;
                            break;
                    }
                }
                // to add SExchange and nFrho if workspace drlr if loaded is of old version
                if (m_bCheckWorkSpaceLoad == true)
                {
                    //to add FRho
                    if (!m_dgvGridView_Call.Columns.Contains(TERMINAL_COLUMN_NAME_NFRHO))
                    {
                        // Appends at index m_nNoOfSelectedColumns, so the attribute array must
                        // have a free slot past the current count. Rho-f gets id 1706, right
                        // alignment, width 100.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_NFRHO);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1706;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_FRHO);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Records the index of the column being appended. The Exchange append
                        // below overwrites it when it also runs.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                        // The count is raised before the next block, so Exchange lands in the slot
                        // after Rho-f.
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;

                        // The grid column is built by hand with the same settings as the main
                        // loop. Any change to column setup must be made in both places.
                        m_dgvGridView_Call.Columns.Add(TERMINAL_COLUMN_NAME_NFRHO, TERMINAL_COLUMN_DISPLAY_NAME_FRHO);
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].DataPropertyName = TERMINAL_COLUMN_NAME_NFRHO;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].SortMode = DataGridViewColumnSortMode.NotSortable;

                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_FRHO;
                    }
                    //to add Exchange
                    if (false == m_dgvGridView_Call.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                    {
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SEXCHANGE);
                        // Exchange gets id 1339, left alignment and width 50.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1339;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_EXCH);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 50;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;

                        m_dgvGridView_Call.Columns.Add(TERMINAL_COLUMN_SEXCHANGE, TERMINAL_COLUMN_DISPLAY_NAME_EXCH);
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_SEXCHANGE].DataPropertyName = TERMINAL_COLUMN_SEXCHANGE;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_SEXCHANGE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_SEXCHANGE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_SEXCHANGE].SortMode = DataGridViewColumnSortMode.NotSortable;

                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_SEXCHANGE].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
                    }
                }//End of loaded workspace
            }
            catch (System.Exception e)
            {
                // Errors are logged under this form's name. The pricing methods below log under a
                // different class name.
                CErrorLog.WriteLog("CFrmOptionChainReq", "UpdateColumnProfileInGridView()", e.Message, 3);
            }
        }
        /// <summary>   Calculates the theoretical price. </summary>
        ///
        /// <param name="f_nSpotPrice">         The spot price. </param>
        /// <param name="f_nStrikePrice">       The strike price. </param>
        /// <param name="f_nDividendYield">     The dividend yield. </param>
        /// <param name="f_nExpirationTime">    The expiration time. </param>
        /// <param name="f_nInterestRate">      The interest rate. </param>
        /// <param name="f_nVolatility">        The volatility. </param>
        /// <param name="f_strOptionType">      Type of the f string option. </param>
        ///
        /// <returns>   . </returns>

        private double CalculateTheoreticalPrice(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            // Black-Scholes-Merton price with a continuous yield q, the same form used for
            // German-Kohlhagen. A spot of 0 returns 0, and so does any exception.
            try
            {
                // Guards the log of spot/strike inside d1. A strike of 0 is not guarded, and a
                // time or volatility of 0 makes d1 divide by zero.
                if (0 != f_nSpotPrice)
                {
                    double l_nDerivativeOne = 0.00, l_nDerivativeTwo = 0.00;
                    l_nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    // d2 = d1 - sigma*sqrt(T), computed inline rather than through
                    // CalculateDerivativeTwo. The result is the same.
                    l_nDerivativeTwo = l_nDerivativeOne - f_nVolatility * Math.Sqrt(f_nExpirationTime);

                    Double l_n_d1;
                    Double l_n_d2;

                    // Any type string that starts with "C" is priced as a call. Everything else,
                    // including null-free lower case "c", is priced as a put.
                    if (f_strOptionType.StartsWith("C"))
                    {
                        l_n_d1 = NormsDIST(l_nDerivativeOne);
                        l_n_d2 = NormsDIST(l_nDerivativeTwo);
                        // Call = S*e^(-qT)*N(d1) - K*e^(-rT)*N(d2). Example: S=K=100, r=q=0,
                        // sigma=0.2, T=1 gives d1=0.1, d2=-0.1, price about 7.97.
                        return (f_nSpotPrice * l_n_d1 * Math.Exp((-1) * f_nDividendYield * f_nExpirationTime) - f_nStrikePrice * l_n_d2 * Math.Exp((-1) * f_nInterestRate * f_nExpirationTime));
                    }
                    else
                    {
                        Double l_nn_d1, l_nn_d2;
                        l_nn_d1 = NormsDIST((-1) * l_nDerivativeOne);
                        l_nn_d2 = NormsDIST((-1) * l_nDerivativeTwo);
                        // Put = K*e^(-rT)*N(-d2) - S*e^(-qT)*N(-d1), the mirror of the call
                        // formula.
                        return (f_nStrikePrice * l_nn_d2 * Math.Exp((-1) * f_nInterestRate * f_nExpirationTime) - f_nSpotPrice * l_nn_d1 * Math.Exp((-1) * f_nDividendYield * f_nExpirationTime));
                    }
                }
                return 0;
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateTheoreticalPrice()", e.Message, 3);
                return 0;
            }
        }
        /// <summary>   Calculates the theoretical price for cr r. </summary>
        ///
        /// <param name="f_nSpotPrice">         The spot price. </param>
        /// <param name="f_nStrikePrice">       The strike price. </param>
        /// <param name="f_nDividendYield">     The dividend yield. </param>
        /// <param name="f_nExpirationTime">    The expiration time. </param>
        /// <param name="f_nInterestRate">      The interest rate. </param>
        /// <param name="f_nVolatility">        The volatility. </param>
        /// <param name="f_strOptionType">      Type of the f string option. </param>
        ///
        /// <returns>   . </returns>

        private double CalculateTheoreticalPriceForCRR(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            // Binomial tree with a fixed 10 steps. At every node the value is kept at least equal
            // to the immediate exercise value, so the price allows early exercise.
            try
            {
                // With T=1 each step is 0.1 years. With sigma=0.2, u=e^(0.2*sqrt(0.1)), about
                // 1.0653, and d is about 0.9387.
                int l_nNoOfIntervals = 10, l_nCheckCondition = 0;
                double l_nDelT = 0.00, l_nU = 0.00, l_nD = 0.00, l_qu = 0.00, l_qd = 0.00, l_nANT = 0.00, l_nANTD = 0.00;

                double[] l_nspots, l_nCT, l_nDCT;

                // Each array holds 11 entries, one per terminal node. The backward pass reuses the
                // same arrays in place and shrinks the active range by one at each level.
                l_nspots = new double[l_nNoOfIntervals + 1];
                l_nCT = new double[l_nNoOfIntervals + 1];
                l_nDCT = new double[l_nNoOfIntervals + 1];

                // A T of 0 makes u=d=1, so the division on the next line becomes 0/0 and qu
                // becomes NaN.
                l_nDelT = f_nExpirationTime / l_nNoOfIntervals;
                l_nU = Math.Exp(f_nVolatility * Math.Sqrt(l_nDelT));
                l_nD = 1.00 / l_nU;
                // Up probability qu = (e^((r-q)dt) - d)/(u - d). It lies in [0,1] only while d <=
                // e^((r-q)dt) <= u.
                l_qu = (Math.Exp((f_nInterestRate - f_nDividendYield) * l_nDelT) - l_nD) / (l_nU - l_nD);
                l_qd = 1.00 - l_qu;
                // Spots are rolled back by e^(-(r-q)dt), the same growth factor used for qu.
                // Option values are discounted by e^(-r*dt) at each step.
                l_nANT = Math.Exp((f_nInterestRate - f_nDividendYield) * l_nDelT);
                l_nANTD = 1.00 / l_nANT;
                double l_nRateDisc = Math.Exp((-1) * f_nInterestRate * l_nDelT);

                if (f_strOptionType.StartsWith("C"))
                {
                    for (l_nCheckCondition = 0; l_nCheckCondition <= l_nNoOfIntervals; l_nCheckCondition++)
                    {
                        // Node j at expiry has spot S*u^(10-j)*d^j. Index 0 is the highest spot.
                        l_nspots[l_nCheckCondition] = f_nSpotPrice * Math.Pow(l_nU, l_nNoOfIntervals - l_nCheckCondition) * Math.Pow(l_nD, l_nCheckCondition);
                        l_nDCT[l_nCheckCondition] = Math.Max(0.00, l_nspots[l_nCheckCondition] - f_nStrikePrice);
                    }
                    int l_nCheckConditionOne = 0, l_nCheckConditionTwo = 0;
                    // Each pass averages node j with node j+1 and writes into j, so j must run
                    // upward or j+1 would already be overwritten.
                    for (l_nCheckConditionOne = l_nNoOfIntervals; l_nCheckConditionOne > 0; l_nCheckConditionOne--)
                    {
                        for (l_nCheckConditionTwo = 0; l_nCheckConditionTwo < l_nCheckConditionOne; l_nCheckConditionTwo++)
                        {
                            // The spot is rolled back with the same weights and the (r-q) factor. Because
                            // qu*u + qd*d = e^((r-q)dt), this recovers the earlier level's spot,
                            // S*u^(n-j)*d^j, up to rounding.
                            l_nspots[l_nCheckConditionTwo] = (l_qu * l_nspots[l_nCheckConditionTwo] + l_qd * l_nspots[l_nCheckConditionTwo + 1]) * l_nANTD;
                            l_nDCT[l_nCheckConditionTwo] = (l_qu * l_nDCT[l_nCheckConditionTwo] + l_qd * l_nDCT[l_nCheckConditionTwo + 1]) * l_nRateDisc;
                            // The early exercise check uses the rolled-back spot, which is why
                            // spots are carried through the backward pass.
                            l_nDCT[l_nCheckConditionTwo] = Math.Max(l_nDCT[l_nCheckConditionTwo], l_nspots[l_nCheckConditionTwo] - f_nStrikePrice);
                        }
                    }
                    // Index 0 holds the root value. Math.Max only guards against a negative result
                    // from rounding.
                    return Math.Max(l_nDCT[0], 0);
                }
                else
                {
                    for (l_nCheckCondition = 0; l_nCheckCondition <= l_nNoOfIntervals; l_nCheckCondition++)
                    {
                        l_nspots[l_nCheckCondition] = f_nSpotPrice * Math.Pow(l_nU, l_nNoOfIntervals - l_nCheckCondition) * Math.Pow(l_nD, l_nCheckCondition);
                        l_nCT[l_nCheckCondition] = Math.Max(0.00, f_nStrikePrice - l_nspots[l_nCheckCondition]);
                    }
                    int l_nCheckConditionOne = 0, l_nCheckConditionTwo = 0;
                    for (l_nCheckConditionOne = l_nNoOfIntervals; l_nCheckConditionOne > 0; l_nCheckConditionOne--)
                    {
                        for (l_nCheckConditionTwo = 0; l_nCheckConditionTwo < l_nCheckConditionOne; l_nCheckConditionTwo++)
                        {
                            l_nspots[l_nCheckConditionTwo] = (l_qu * l_nspots[l_nCheckConditionTwo] + l_qd * l_nspots[l_nCheckConditionTwo + 1]) * l_nANTD;
                            l_nCT[l_nCheckConditionTwo] = (l_qu * l_nCT[l_nCheckConditionTwo] + l_qd * l_nCT[l_nCheckConditionTwo + 1]) * l_nRateDisc;
                            // Put branch: the exercise value is K - spot, otherwise the same as
                            // the call.
                            l_nCT[l_nCheckConditionTwo] = Math.Max(l_nCT[l_nCheckConditionTwo], f_nStrikePrice - l_nspots[l_nCheckConditionTwo]);
                        }
                    }
                    return Math.Max(l_nCT[0], 0);
                }
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateTheoreticalPriceForCRR()", e.Message, 3);
                return 0;
            }
        }
        /// <summary>   Calculates the delta described by f strike price. </summary>
        ///
        /// <param name="f_nSpotPrice">         The spot price. </param>
        /// <param name="f_nStrikePrice">       The strike price. </param>
        /// <param name="f_nDividendYield">     The dividend yield. </param>
        /// <param name="f_nExpirationTime">    The expiration time. </param>
        /// <param name="f_nInterestRate">      The interest rate. </param>
        /// <param name="f_nVolatility">        The volatility. </param>
        /// <param name="f_strOptionType">      Type of the f string option. </param>
        ///
        /// <returns>   . </returns>

        private double CalculateDelta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            // Delta = e^(-qT)*N(d1) for a call, and that value minus e^(-qT) for a put. Example:
            // d1=0.1 and q=0 give 0.540 for a call and -0.460 for a put.
            try
            {
                if (0 != f_nSpotPrice)
                {
                    double l_nDerivativeOne = 0.00;
                    l_nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);

                    double l_nDelta = Math.Exp((-1) * f_nDividendYield * f_nExpirationTime) * NormsDIST(l_nDerivativeOne);

                    if ((f_strOptionType.StartsWith("C")) == true)
                    {
                        return l_nDelta;
                    }
                    else
                    {
                        return (l_nDelta - Math.Exp((-1) * f_nDividendYield * f_nExpirationTime));
                    }
                }
                return 0;
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                            "CalculateDelta()", e.Message, 3);
                return 0;
            }

        }
        /// <summary>   Calculates the vega described by f_n spot price. </summary>
        ///
        /// <param name="f_nSpotPrice">         The spot price. </param>
        /// <param name="f_nStrikePrice">       The strike price. </param>
        /// <param name="f_nDividendYield">     The dividend yield. </param>
        /// <param name="f_nExpirationTime">    The expiration time. </param>
        /// <param name="f_nInterestRate">      The interest rate. </param>
        /// <param name="f_nVolatility">        The volatility. </param>
        /// <param name="f_strOptionType">      Type of the f string option. </param>
        ///
        /// <returns>   . </returns>

        private double CalculateVega(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            // Vega per one percentage point of volatility (the 0.01 factor). The option type is
            // not used. Example: S=100, T=1, d1=0.1, q=0 gives about 0.40.
            try
            {
                if (0 != f_nSpotPrice)
                {
                    double l_nDerivativeOne = 0.00;
                    l_nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);

                    return 0.01 * f_nSpotPrice * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * CalculateExponent(l_nDerivativeOne) * Math.Sqrt(f_nExpirationTime);
                }
                return 0;
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                            "CalculateVega()", e.Message, 3);
                return 0;
            }

        }
        /// <summary>   Calculates the theta described by f_n spot price. </summary>
        ///
        /// <param name="f_nSpotPrice">         The spot price. </param>
        /// <param name="f_nStrikePrice">       The strike price. </param>
        /// <param name="f_nDividendYield">     The dividend yield. </param>
        /// <param name="f_nExpirationTime">    The expiration time. </param>
        /// <param name="f_nInterestRate">      The interest rate. </param>
        /// <param name="f_nVolatility">        The volatility. </param>
        /// <param name="f_strOptionType">      Type of the f string option. </param>
        ///
        /// <returns>   . </returns>

        private double CalculateTheta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            // Theta is returned per calendar day (divided by 365). It stays 0 for a zero spot or
            // after an exception.
            double l_nTheta = 0.00;
            try
            {
                if (0 != f_nSpotPrice)
                {
                    double l_nDerivativeOne = 0.00, l_nDerivativeTwo = 0.00;
                    l_nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    l_nDerivativeTwo = CalculateDerivativeTwo(l_nDerivativeOne, f_nExpirationTime, f_nVolatility);

                    double l_nTermOne, l_nTermTwo, l_nTermThree;
                    // The decay term shared by calls and puts: S*e^(-qT)*n(d1)*sigma/(2*sqrt(T)).
                    l_nTermOne = Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * f_nSpotPrice * CalculateExponent(l_nDerivativeOne) * f_nVolatility / (2 * Math.Sqrt(f_nExpirationTime));

                    if (f_strOptionType.StartsWith("C"))
                    {
                        l_nTermTwo = f_nInterestRate * f_nStrikePrice * NormsDIST(l_nDerivativeTwo) * Math.Exp(-1 * f_nInterestRate * f_nExpirationTime);
                        l_nTermThree = f_nDividendYield * f_nSpotPrice * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * NormsDIST(l_nDerivativeOne);

                        // Call theta = (-decay - r*K*e^(-rT)*N(d2) + q*S*e^(-qT)*N(d1))/365.
                        l_nTheta = (-l_nTermOne - l_nTermTwo + l_nTermThree) / 365;
                    }
                    else
                    {
                        l_nTermTwo = f_nInterestRate * f_nStrikePrice * NormsDIST(-l_nDerivativeTwo) * Math.Exp(-1 * f_nInterestRate * f_nExpirationTime);
                        l_nTermThree = f_nDividendYield * f_nSpotPrice * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * NormsDIST(-l_nDerivativeOne);

                        // Put theta flips the signs of the two carry terms and uses N(-d2) and
                        // N(-d1).
                        l_nTheta = (-l_nTermOne + l_nTermTwo - l_nTermThree) / 365;
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateTheta()", e.Message, 3);
            }
            return l_nTheta;
        }
        /// <summary>   Calculates the gamma described by f_n spot price. </summary>
        ///
        /// <param name="f_nSpotPrice">         The spot price. </param>
        /// <param name="f_nStrikePrice">       The strike price. </param>
        /// <param name="f_nDividendYield">     The dividend yield. </param>
        /// <param name="f_nExpirationTime">    The expiration time. </param>
        /// <param name="f_nInterestRate">      The interest rate. </param>
        /// <param name="f_nVolatility">        The volatility. </param>
        /// <param name="f_strOptionType">      Type of the f string option. </param>
        ///
        /// <returns>   . </returns>

        private double CalculateGamma(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            // Gamma = e^(-qT)*n(d1)/(S*sigma*sqrt(T)). It is the same for calls and puts, so the
            // option type is ignored.
            double l_nGamma = 0.00;
            try
            {
                if (0 != f_nSpotPrice)
                {
                    double l_nDerivativeOne = 0.00;
                    l_nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);

                    l_nGamma = (Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * CalculateExponent(l_nDerivativeOne)) / (f_nSpotPrice * f_nVolatility * Math.Sqrt(f_nExpirationTime));
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateGamma()", e.Message, 3);
            }
            return l_nGamma;
        }
        /// <summary>   Calculates the rho described by f_n spot price. </summary>
        ///
        /// <param name="f_nSpotPrice">         The spot price. </param>
        /// <param name="f_nStrikePrice">       The strike price. </param>
        /// <param name="f_nDividendYield">     The dividend yield. </param>
        /// <param name="f_nExpirationTime">    The expiration time. </param>
        /// <param name="f_nInterestRate">      The interest rate. </param>
        /// <param name="f_nVolatility">        The volatility. </param>
        /// <param name="f_strOptionType">      Type of the f string option. </param>
        ///
        /// <returns>   . </returns>

        private double CalculateRho(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            // Rho per one percentage point of the domestic rate (the 0.01 factor). The call is
            // positive and the put is negative.
            double l_nRho = 0.00;
            try
            {
                if (0 != f_nSpotPrice)
                {
                    double l_nDerivativeTwo = 0.00;
                    double l_nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    l_nDerivativeTwo = CalculateDerivativeTwo(l_nDerivativeOne, f_nExpirationTime, f_nVolatility);

                    if (f_strOptionType.StartsWith("C"))
                    {
                        // Example: K=100, T=1, r=0, d2=-0.1 gives 100*1*N(-0.1)*0.01, about 0.46.
                        l_nRho = f_nStrikePrice * f_nExpirationTime * Math.Exp(-1 * f_nInterestRate * f_nExpirationTime) * NormsDIST(l_nDerivativeTwo) * 0.01;
                    }
                    else
                    {
                        l_nRho = -1 * f_nStrikePrice * f_nExpirationTime * Math.Exp(-1 * f_nInterestRate * f_nExpirationTime) * NormsDIST(-1 * l_nDerivativeTwo) * 0.01;
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                            "CalculateRho()", e.Message, 3);
            }
            return l_nRho;
        }
        /// <summary>   Calculates the fRho described by f_n spot price. </summary>
        ///
        /// <param name="f_nSpotPrice">         The spot price. </param>
        /// <param name="f_nStrikePrice">       The strike price. </param>
        /// <param name="f_nDividendYield">     The dividend yield. </param>
        /// <param name="f_nExpirationTime">    The expiration time. </param>
        /// <param name="f_nInterestRate">      The interest rate. </param>
        /// <param name="f_nVolatility">        The volatility. </param>
        /// <param name="f_strOptionType">      Type of the f string option. </param>
        ///
        /// <returns>   The calculated fRho. </returns>

        private double CalculateFRho(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            // Sensitivity to the foreign rate / yield q, scaled by 0.01. The call uses N(d1) and
            // the put uses N(-d1), each with S and e^(-qT).
            double l_nRho = 0.00;
            try
            {
                if (0 != f_nSpotPrice)
                {
                    double l_nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    double l_nDerivativeTwo = CalculateDerivativeTwo(l_nDerivativeOne, f_nExpirationTime, f_nVolatility);

                    if (f_strOptionType.StartsWith("C"))
                    {
                        l_nRho = f_nSpotPrice * 0.01 * -1 * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * f_nExpirationTime * NormsDIST(l_nDerivativeOne);
                    }
                    else
                    {
                        l_nRho = f_nSpotPrice * 0.01 * Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * f_nExpirationTime * NormsDIST(-1 * l_nDerivativeOne);
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "CalculateFRho()", e.Message, 3);
            }
            return l_nRho;
        }
        /// <summary>   Calculates the exponent described by f_n value. </summary>
        ///
        /// <param name="f_nValue"> The value. </param>
        ///
        /// <returns>   . </returns>

        private double CalculateExponent(double f_nValue)
        {
            try
            {
                // Returns exp(-x^2/2) divided by the square root of 2 pi, the normal density used
                // in vega, theta and gamma.
                return Math.Exp(-1 * f_nValue * f_nValue * 0.5) / Math.Sqrt(2 * Math.PI);
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                            "CalculateExponent()", e.Message, 3);
                return 0;
            }
        }
        /// <summary>   Calculates the derivative one described by f_n spot price. </summary>
        ///
        /// <param name="f_nSpotPrice">         The spot price. </param>
        /// <param name="f_nStrikePrice">       The strike price. </param>
        /// <param name="f_nDividendYield">     The dividend yield. </param>
        /// <param name="f_nExpirationTime">    The expiration time. </param>
        /// <param name="f_nInterestRate">      The interest rate. </param>
        /// <param name="f_nVolatility">        The volatility. </param>
        ///
        /// <returns>   . </returns>

        private double CalculateDerivativeOne(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nVolatility)
        {
            // d1 = (ln(S/K) + (r - q + sigma^2/2)*T)/(sigma*sqrt(T)). The log base is
            // INFOFEED_VALUE_EXPONENTIAL, and it must be e for this to be the standard d1.
            try
            {
                // l_nTerm is not read. The divisor recomputes sqrt(T) itself.
                double l_nTerm = Math.Sqrt(f_nExpirationTime);
                // Double division does not throw, so a zero sigma or T yields Infinity or NaN
                // instead of reaching the catch block.
                return (Math.Log(f_nSpotPrice / f_nStrikePrice, INFOFEED_VALUE_EXPONENTIAL) + (f_nInterestRate - f_nDividendYield + 0.5 * f_nVolatility * f_nVolatility) * f_nExpirationTime) / (f_nVolatility * Math.Sqrt(f_nExpirationTime));
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                            "CalculateDerivativeOne()", e.Message, 3);
                return 0;
            }
        }
        /// <summary>   Calculates the derivative two described by f_n derivative one. </summary>
        ///
        /// <param name="f_nDerivativeOne">     . </param>
        /// <param name="f_nExpirationTime">    The expiration time. </param>
        /// <param name="f_nVolatility">        The volatility. </param>
        ///
        /// <returns>   . </returns>

        private double CalculateDerivativeTwo(double f_nDerivativeOne, double f_nExpirationTime, double f_nVolatility)
        {
            try
            {
                return f_nDerivativeOne - f_nVolatility * Math.Sqrt(f_nExpirationTime);
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                            "CalculateDerivativeTwo()", e.Message, 3);
                return 0;
            }
        }
        /// <summary>  Calculates the implied volatility described by f strHt method name. </summary>
        ///
        /// <param name="f_nSpotPrice">         The spot price. </param>
        /// <param name="f_nStrikePrice">       The strike price. </param>
        /// <param name="f_nDividendYield">     The dividend yield. </param>
        /// <param name="f_nExpirationTime">    The expiration time. </param>
        /// <param name="f_nInterestRate">      The interest rate. </param>
        /// <param name="f_nMarketPrice">       The market price. </param>
        /// <param name="f_strOptionType">      Type of the f string option. </param>
        /// <param name="f_strMethodName">      Name of the f string method. </param>
        ///
        /// <returns>   . </returns>

        private double CalculateImpliedVolatility(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime, double f_nInterestRate, double f_nMarketPrice, string f_strOptionType, string f_strMethodName)
        {
            // Implied volatility by bisection on volatility. This relies on the model price rising
            // with volatility. If the market price is never bracketed, the result drifts toward
            // the interval's end.
            double l_GreekValue = 0;
            try
            {
                // The search starts on [-0.0005, 5.0], so volatilities of up to 500% can be found.
                // The first trial is the midpoint, 2.49975.
                double l_nZeroNo = 5.0, l_nJump = -0.0005, l_nTheoreticalPrice = 0, l_balance = (l_nZeroNo + l_nJump) / 2.00;
                double l_Epsilon = (l_nZeroNo - l_nJump);
                int Index = 0;
                // The width halves each pass from 5.0005 down to 0.0001 or less, which takes 16
                // passes (5.0005/2^16 is about 0.000076).
                while (l_Epsilon > 0.0001)
                {
                    // The value returned is the last trial volatility, not the midpoint computed
                    // after the final narrowing.
                    l_GreekValue = l_balance;
                    // Both closed-form method names use the Black-Scholes formula. Any other name,
                    // including an unknown one, uses the 10-step tree.
                    if (f_strMethodName == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES
                       || f_strMethodName == INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN)
                    {
                        l_nTheoreticalPrice = CalculateTheoreticalPrice(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, l_balance,f_strOptionType);
                    }
                    else
                    {
                        l_nTheoreticalPrice = CalculateTheoreticalPriceForCRR(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, l_balance,f_strOptionType);
                    }

                    // A model price above the market means the volatility is too high, so the
                    // upper bound moves down. Otherwise the lower bound moves up.
                    if (l_nTheoreticalPrice > f_nMarketPrice)
                    {
                        l_nZeroNo = l_balance;
                    }
                    else
                    {
                        l_nJump = l_balance;
                    }
                    l_Epsilon = l_nZeroNo - l_nJump;
                    l_balance = (l_nZeroNo + l_nJump) / 2.00;
                    Index++;
                }
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator",
                                    "CalculateImpliedVolatility()", e.Message, 3);
            }

            // After an exception this returns whatever trial value was last set, or 0 if none was
            // set.
            return l_GreekValue;
        }
        #endregion
    }

}
