/*
 * Turns the event-tracker limits into a single filter mode and colours the bulk-deal grid by trade
 * side. The configuration-apply handler and FilterData both convert four limits (volume, LTP more
 * than, LTP less than, contract price) into member fields. They then clear all sixteen mode flags
 * and set exactly one, chosen by which limits are non-zero. The apply handler also empties the
 * first data table, and it logs failures. SetGridColor either paints rows by their buy/sell
 * indicator or restores the plain row colour, depending on the fore-colour check box, whose change
 * handler calls it and records the box's state.
 */
using System;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmOnlineBulkDeal : frmUIBase
    {

        #region event tracker configuration
        /// <summary>
        /// Runs when the tracker configuration is applied. It empties table 0 and resets
        /// l_strFilter. It then parses the four limits into locals, copies them into the filter
        /// fields, and uses an else-if chain to pick one mode flag from the sixteen.
        /// </summary>
        public void m_objEventTrackerConfiguration_m_EventConfApply(CEventTrackerConfiguration f_objEventTrackerConfiguration)
        {
            // Any failure here is logged rather than shown. If a limit cannot be parsed, the
            // previous limits and mode flags are all kept, because no limit is stored until all
            // four conversions have succeeded.
            try
            {
                

                // Table 0 is emptied before any limit is parsed, so its rows are dropped even when
                // a conversion below then throws. The Count > 0 test only skips Clear when there
                // is nothing to clear.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    m_objDataSet.Tables[0].Rows.Clear();
                }
                // l_strFilter is not declared in this method, so this empties a member shared with
                // the rest of the form, not a local.
                l_strFilter = "";
                // The four values are converted into locals first. The filter fields are written
                // only after every conversion has returned.
                int l_nVolume = Convert.ToInt32(f_objEventTrackerConfiguration.m_strVolume);
                double l_dLTPMoreThan = Convert.ToDouble(f_objEventTrackerConfiguration.m_strLTPMoreThan);
                double l_dLTPLessThan = Convert.ToDouble(f_objEventTrackerConfiguration.m_strLTPLessThan);
                int l_nContractPrice = Convert.ToInt32(f_objEventTrackerConfiguration.m_nFilterContractPriceMoreThan);
                // The four limits are stored in members, so FilterData, this handler and any other
                // code in the form that reads them all see the same values.
                m_nFilterVolume = l_nVolume;
                m_dFilterLTPMoreThan = l_dLTPMoreThan;
                m_dFilterLTPLessThan = l_dLTPLessThan;
                m_nFilterContractPrice = l_nContractPrice;
             

                // Every one of the sixteen flags is cleared before the chain runs. Without this, a
                // flag left true by an earlier apply would stay on beside the newly chosen one.
                // Because the flags start false, the "!= true" guards in the conditions below
                // always hold.
                m_bAll = false;
                m_bOnlyLTPGreater = false;
                m_bOnlyLTPLesser = false;
                m_bOnlyVolGreater = false;
                m_bVolLTPGreater = false;
                m_bVolLTPLesser = false;
                m_bBothLTP = false;
                m_bNone = false;
                m_bBothVolContractTraded = false;
                m_bVolBothLTP = false;
                m_bOnlyContractTradedGreater = false;
                m_bContractTradedLTPGreater = false;
                m_bContractTradedLTPLesser = false;
                m_bContractTradedBothLTP = false;
                m_bvolContractTradedLTPGreater = false;
                m_bvolContractTradedLTPLesser = false;

                // A limit counts as set when it is non-zero, negatives included; zero turns it
                // off. The branches run from four set limits down to one, so the first match names
                // exactly the set of non-zero limits, one flag for each of the fifteen
                // combinations. For example, volume 500, LTP more than 100, LTP less than 0 and
                // contract 0 fail every earlier test and end in m_bVolLTPGreater.
                if (m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0 && m_nFilterContractPrice != 0)
                {
                    m_bAll = true;

                }
                else if (m_bAll != true && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                {
                    // Reached when volume and both LTP bounds are set and contract price is zero;
                    // with contract set too, m_bAll would have matched. Example: 500, 100, 200, 0.
                    m_bVolBothLTP = true;

                }
                else if (m_bAll != true && m_nFilterContractPrice != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                {
                    // Contract price and both LTP bounds are set and volume is zero; a non-zero
                    // volume would have gone to one of the two branches above.
                    m_bContractTradedBothLTP = true;

                }
                else if (m_bAll != true && m_nFilterContractPrice != 0 && m_nFilterVolume != 0 && m_dFilterLTPLessThan != 0)
                {
                    // Contract price, volume and LTP-less-than are set. LTP-more-than must be zero
                    // here, since all four set would have chosen m_bAll.
                    m_bvolContractTradedLTPLesser = true;

                }
                else if (m_bAll != true && m_nFilterContractPrice != 0 && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0)
                {
                    // Contract price, volume and LTP-more-than are set, with LTP-less-than zero.
                    m_bvolContractTradedLTPGreater = true;

                }
                else if (m_bAll != true && m_nFilterVolume != 0 && m_nFilterContractPrice != 0)
                {
                    // Only volume and contract price are set. Either LTP bound being non-zero
                    // would have matched one of the three-limit branches above.
                    m_bBothVolContractTraded = true;

                }
                else if (m_bAll != true && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                {
                    // Only both LTP bounds are set; volume and contract price are both zero.
                    // Example: 0, 100, 200, 0.
                    m_bBothLTP = true;

                }
                else if (m_bAll != true && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0)
                {
                    // Volume and LTP-more-than only; contract price and LTP-less-than are zero.
                    m_bVolLTPGreater = true;

                }
                else if (m_bAll != true && m_nFilterVolume != 0 && m_dFilterLTPLessThan != 0)
                {
                    // Volume and LTP-less-than only; contract price and LTP-more-than are zero.
                    m_bVolLTPLesser = true;

                }
                else if (m_bAll != true && m_nFilterContractPrice != 0 && m_dFilterLTPMoreThan != 0)
                {
                    // Contract price and LTP-more-than only; volume and LTP-less-than are zero.
                    m_bContractTradedLTPGreater = true;

                }
                else if (m_bAll != true && m_nFilterContractPrice != 0 && m_dFilterLTPLessThan != 0)
                {
                    // Contract price and LTP-less-than only; volume and LTP-more-than are zero.
                    m_bContractTradedLTPLesser = true;

                }
                else if (m_bAll != true && m_bBothLTP != true && m_dFilterLTPMoreThan != 0)
                {
                    // Only LTP-more-than is non-zero. Example: 0, 100, 0, 0 fails every earlier
                    // test because each of those needs two or more limits.
                    m_bOnlyLTPGreater = true;

                }
                else if (m_bAll != true && m_bBothLTP != true && m_dFilterLTPLessThan != 0)
                {
                    // Only LTP-less-than is non-zero. The m_bBothLTP guard always holds, as that
                    // flag is still false at this point.
                    m_bOnlyLTPLesser = true;

                }
                else if (m_bAll != true && m_bVolLTPGreater != true && m_bVolLTPLesser != true && m_nFilterVolume != 0)
                {
                    // Only volume is non-zero. Every branch pairing volume with another limit has
                    // already failed, and the extra flag guards are always true here.
                    m_bOnlyVolGreater = true;

                }
                else if (m_bAll != true && m_bBothLTP != true && m_nFilterContractPrice != 0)
                {
                    // Only contract price is non-zero; volume is zero because the volume-only
                    // branch above would otherwise have matched.
                    m_bOnlyContractTradedGreater = true;

                }
                else
                {
                    // All four limits are zero, so no filter limit is active.
                    m_bNone = true;
                }
            }
            catch (Exception x)
            {
                // The error is written to the log with the form name and method name and is not
                // rethrown. The caller therefore carries on with the table already emptied.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objEventTrackerConfiguration_m_EventConfApply()", x.Message, (short)47);
            }
        }

        /// <summary>
        /// This function is required to apply the new changes in the filter
        /// </summary>
        public void FilterData()
        {
            // These read the member m_objEventTrackerConfiguration, not a parameter, and write
            // straight into the filter fields with no try block. A conversion that throws reaches
            // the caller after the fields before it have already been overwritten. Unlike the
            // apply handler, this method leaves table 0 and l_strFilter untouched.
            m_nFilterVolume = Convert.ToInt32(m_objEventTrackerConfiguration.m_strVolume);
            m_dFilterLTPMoreThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPMoreThan);
            m_dFilterLTPLessThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPLessThan);
            m_nFilterContractPrice = Convert.ToInt32(m_objEventTrackerConfiguration.m_nFilterContractPriceMoreThan);
         
            // The same sixteen flags are cleared so that only the one set below is true when the
            // method returns.
            m_bAll = false;
            m_bOnlyLTPGreater = false;
            m_bOnlyLTPLesser = false;
            m_bOnlyVolGreater = false;
            m_bVolLTPGreater = false;
            m_bVolLTPLesser = false;
            m_bBothLTP = false;
            m_bNone = false;
            m_bBothVolContractTraded = false;
            m_bVolBothLTP = false;
            m_bOnlyContractTradedGreater = false;
            m_bContractTradedLTPGreater = false;
            m_bContractTradedLTPLesser = false;
            m_bContractTradedBothLTP = false;
            m_bvolContractTradedLTPGreater = false;
            m_bvolContractTradedLTPLesser = false;


            // This works like the else-if chain in the apply handler, but uses early returns. The
            // same four limits give the same flag in both methods, so a new mode has to be added
            // at the same position in both.
            if (m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0 && m_nFilterContractPrice != 0)
            {
                m_bAll = true;
                return;

            }
            // Volume and both LTP bounds are set, with contract price zero.
            if (m_bAll != true && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
            {
                m_bVolBothLTP = true;
                return;

            }
            if (m_bAll != true && m_nFilterContractPrice != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
            {
                m_bContractTradedBothLTP = true;
                return;

            }
            // Contract, volume and LTP-less-than are set. Example: contract 10, volume 500,
            // LTP-less-than 200, LTP-more-than 0.
            if (m_bAll != true && m_nFilterContractPrice != 0 && m_nFilterVolume != 0 && m_dFilterLTPLessThan != 0)
            {
                m_bvolContractTradedLTPLesser = true;
                return;

            }
            if (m_bAll != true && m_nFilterContractPrice != 0 && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0)
            {
                m_bvolContractTradedLTPGreater = true;
                return;

            }
            // Volume and contract price only; both LTP bounds are zero by this point.
            if (m_bAll != true && m_nFilterVolume != 0 && m_nFilterContractPrice != 0)
            {
                m_bBothVolContractTraded = true;
                return;

            }
            // Both LTP bounds only; volume and contract price are zero.
            if (m_bAll != true && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
            {
                m_bBothLTP = true;
                return;

            }
            if (m_bAll != true && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0)
            {
                m_bVolLTPGreater = true;
                return;

            }
            if (m_bAll != true && m_nFilterVolume != 0 && m_dFilterLTPLessThan != 0)
            {
                m_bVolLTPLesser = true;
                return;

            }
            if (m_bAll != true && m_nFilterContractPrice != 0 && m_dFilterLTPMoreThan != 0)
            {
                m_bContractTradedLTPGreater = true;
                return;

            }
            if (m_bAll != true && m_nFilterContractPrice != 0 && m_dFilterLTPLessThan != 0)
            {
                m_bContractTradedLTPLesser = true;
                return;

            }
            // Single-limit cases start here. Every branch that needs two or more limits has
            // returned already, so only one of the four can be non-zero.
            if (m_bAll != true && m_bBothLTP != true && m_dFilterLTPMoreThan != 0)
            {
                m_bOnlyLTPGreater = true;
                return;

            }
            if (m_bAll != true && m_bBothLTP != true && m_dFilterLTPLessThan != 0)
            {
                m_bOnlyLTPLesser = true;
                return;

            }
            // Volume alone; both LTP bounds and contract price are zero.
            if (m_bAll != true && m_bVolLTPGreater != true && m_bVolLTPLesser != true && m_nFilterVolume != 0)
            {
                m_bOnlyVolGreater = true;
                return;

            }
            // Contract price alone.
            if (m_bAll != true && m_bBothLTP != true && m_nFilterContractPrice != 0)
            {
                m_bOnlyContractTradedGreater = true;
                return;

            }
            // Reached only when all four limits are zero.
            m_bNone = true;
        }

        /// <summary>
        /// Recolouring happens first, then the box's state is copied into
        /// m_stFilterCriteria.m_bColor. SetGridColor reads the check box itself, so it does not
        /// depend on the order of these two steps.
        /// </summary>
        private void cTickerPlantCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            SetGridColor();
            m_stFilterCriteria.m_bColor = m_chkSetForeColor.Checked;
        }


        /// <summary>
        /// Sets the fore colour of a fixed list of columns in every grid row. When the check box is
        /// ticked, rows whose indicator is "B" get m_UpTickColor and rows with "S" get
        /// m_DownTickColor. When it is cleared, every row gets m_RowForeColor. Any exception is
        /// shown in a message box.
        /// </summary>
        private void SetGridColor()
        {
            try
            {

                if (m_chkSetForeColor.Checked == true)
                {
                    // Only the existence of a table is tested on this path. The loop itself runs
                    // over the grid's rows, so an empty grid simply does no work.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        for (int i = 0; m_dgvGridView.Rows.Count > i; i++)
                        {
                            if (m_dgvGridView.Rows.Count > 0)
                            {
                                // The indicator cell is read without a column or null check. A
                                // missing indicator column, or a cell whose Value is null, throws,
                                // and the catch at the end stops colouring the remaining rows. The
                                // comparison is exact, so only "B" and "S" are coloured.
                                if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Value.ToString() == "B")
                                {
                                    // Each column is painted only if the grid has it, so grids
                                    // with fewer columns skip those cells. Inside the loop,
                                    // Rows.Count > 0 is always true.
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL)))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") && (m_dgvGridView.Columns.Contains("sSymbol")))
                                    {
                                        m_dgvGridView["sSymbol", i].Style.ForeColor = m_UpTickColor;

                                    }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO)))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, i].Style.ForeColor = m_UpTickColor;
                                    }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR)))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLastTradedPrice") && (m_dgvGridView.Columns.Contains("nLastTradedPrice")))
                                    {
                                        m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change") && (m_dgvGridView.Columns.Contains("%Change")))
                                    {
                                        m_dgvGridView["%Change", i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME)))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE)))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, i].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nAverage") && (m_dgvGridView.Columns.Contains("nAverage")))
                                    {
                                        m_dgvGridView["nAverage", i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nContractsTraded"))
                                    {
                                        m_dgvGridView["nContractsTraded", i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Key") && (m_dgvGridView.Columns.Contains("Key")))
                                    {
                                        m_dgvGridView["Key", i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SymbolForChart") && (m_dgvGridView.Columns.Contains("SymbolForChart")))
                                    {
                                        m_dgvGridView["SymbolForChart", i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SeriesForChart") && (m_dgvGridView.Columns.Contains("SeriesForChart")))
                                    {
                                        m_dgvGridView["SeriesForChart", i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") && (m_dgvGridView.Columns.Contains("dtDateTime")))
                                    {
                                        m_dgvGridView["dtDateTime", i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nHighPrice") && (m_dgvGridView.Columns.Contains("nHighPrice")))
                                    {
                                        m_dgvGridView["nHighPrice", i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLowPrice") && (m_dgvGridView.Columns.Contains("nLowPrice")))
                                    {
                                        m_dgvGridView["nLowPrice", i].Style.ForeColor = m_UpTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") && (m_dgvGridView.Columns.Contains("Volume")))
                                    {
                                        m_dgvGridView["Volume", i].Style.ForeColor = m_UpTickColor;
                                    }

                                }
                                else if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Value.ToString() == "S")
                                {
                                    // Sell rows get m_DownTickColor across the same column list as
                                    // buy rows. A row whose indicator is neither "B" nor "S" keeps
                                    // whatever colour it already had.
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL)))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") && (m_dgvGridView.Columns.Contains("sSymbol")))
                                    {
                                        m_dgvGridView["sSymbol", i].Style.ForeColor = m_DownTickColor;

                                    }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO)))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, i].Style.ForeColor = m_DownTickColor;
                                    }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR)))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLastTradedPrice") && (m_dgvGridView.Columns.Contains("nLastTradedPrice")))
                                    {
                                        m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change") && (m_dgvGridView.Columns.Contains("%Change")))
                                    {
                                        m_dgvGridView["%Change", i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME)))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE)))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, i].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nAverage") && (m_dgvGridView.Columns.Contains("nAverage")))
                                    {
                                        m_dgvGridView["nAverage", i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nContractsTraded") && (m_dgvGridView.Columns.Contains("nContractsTraded")))
                                    {
                                        m_dgvGridView["nContractsTraded", i].Style.ForeColor = m_DownTickColor;

                                    }
                                    
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Key") && (m_dgvGridView.Columns.Contains("Key")))
                                    {
                                        m_dgvGridView["Key", i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SymbolForChart") && (m_dgvGridView.Columns.Contains("SymbolForChart")))
                                    {
                                        m_dgvGridView["SymbolForChart", i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SeriesForChart") && (m_dgvGridView.Columns.Contains("SeriesForChart")))
                                    {
                                        m_dgvGridView["SeriesForChart", i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") && (m_dgvGridView.Columns.Contains("dtDateTime")))
                                    {
                                        m_dgvGridView["dtDateTime", i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nHighPrice") && (m_dgvGridView.Columns.Contains("nHighPrice")))
                                    {
                                        m_dgvGridView["nHighPrice", i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLowPrice") && (m_dgvGridView.Columns.Contains("nLowPrice")))
                                    {
                                        m_dgvGridView["nLowPrice", i].Style.ForeColor = m_DownTickColor;

                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") && (m_dgvGridView.Columns.Contains("Volume")))
                                    {
                                        m_dgvGridView["Volume", i].Style.ForeColor = m_DownTickColor;
                                    }

                                }
                            }
                        }

                    }
                }
                else
                {
                    // Clearing the box restores m_RowForeColor to every row, whatever its
                    // indicator. This path, unlike the ticked one, also needs table 0 to hold at
                    // least one row.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; m_dgvGridView.Rows.Count > i; i++)
                        {

                            // Each column goes through the same Contains test as on the ticked
                            // path, so the reset touches the same cells that the buy/sell
                            // colouring may have changed.
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL)))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, i].Style.ForeColor = m_RowForeColor;

                            }

                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") && (m_dgvGridView.Columns.Contains("sSymbol")))
                            {
                                m_dgvGridView["sSymbol", i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO)))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, i].Style.ForeColor = m_RowForeColor;
                                
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR) && (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR)))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLastTradedPrice") && (m_dgvGridView.Columns.Contains("nLastTradedPrice")))
                            {
                                m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change") && (m_dgvGridView.Columns.Contains("%Change")))
                            {
                                m_dgvGridView["%Change", i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, i].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nAverage") && (m_dgvGridView.Columns.Contains("nAverage")))
                            {
                                m_dgvGridView["nAverage", i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nContractsTraded") && (m_dgvGridView.Columns.Contains("nContractsTraded")))
                            {
                                m_dgvGridView["nContractsTraded", i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Key") && (m_dgvGridView.Columns.Contains("Key")))
                            {
                                m_dgvGridView["Key", i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SymbolForChart") && (m_dgvGridView.Columns.Contains("SymbolForChart")))
                            {
                                m_dgvGridView["SymbolForChart", i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SeriesForChart") && (m_dgvGridView.Columns.Contains("SeriesForChart")))
                            {
                                m_dgvGridView["SeriesForChart", i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") && (m_dgvGridView.Columns.Contains("dtDateTime")))
                            {
                                m_dgvGridView["dtDateTime", i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nHighPrice") && (m_dgvGridView.Columns.Contains("nHighPrice")))
                            {
                                m_dgvGridView["nHighPrice", i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLowPrice") && (m_dgvGridView.Columns.Contains("nLowPrice")))
                            {
                                m_dgvGridView["nLowPrice", i].Style.ForeColor = m_RowForeColor;

                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") && (m_dgvGridView.Columns.Contains("Volume")))
                            {
                                m_dgvGridView["Volume", i].Style.ForeColor = m_RowForeColor;
                            }
                        }
                    }

                }
            }


            catch (Exception ex)
            {
                // The exception text is shown in a message box, whereas the apply handler writes
                // its failures to the error log.
                MessageBox.Show("show error" + ex);
            }
        }
        #endregion
    }
}
