/*
 * Builds the columns of the put-side option grid from a column profile and raises one touchline
 * request per option row of the chain. UpdateColumnProfileInGridViewPut clears and rebuilds
 * m_dgvGridView_Put. When the profile has exactly 11 columns, it inserts a settlement-date column
 * right after the calculation-date column. On workspace load it also appends FRho and exchange
 * columns if they are missing. Each grid column's DataPropertyName equals its name, so when
 * CreateRequestForDataGridView later binds the merged call and put tables, cells fill from table
 * columns of the same name. Both request methods read the first table of m_objDataSetPutCallValues
 * under a lock on that dataset and pass each row's token, instrument name, expiry, strike and
 * option type to a request event chosen by the exchange combo box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;


namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek :  frmUIBaseAsync , IGeneralUIWindow
    {
        #region Update Column Profile

        /// <summary>
        /// Function for putting the Specified Set of Columns(i.e ColumnProfile) and
        /// Formatting of the Columns to the Grid View.
        /// </summary>
        /// <param name="f_objColumnInfo">Column profile to apply to the put grid.</param>
        private void UpdateColumnProfileInGridViewPut(CUIColumnInfo f_objColumnInfo)
        {
            // Any exception is written to the error log at level 3 and swallowed, so a failure
            // part way through leaves the put grid with only the columns added before it.
            try
            {
                // The existing columns are removed first so that calling this again for a new
                // profile does not stack a second set of columns on the grid.
                m_dgvGridView_Put.Columns.Clear();
                // With auto-generation off, binding a DataTable later does not add a column for
                // every table column. The grid shows only the columns built here, and each fills
                // by DataPropertyName.
                m_dgvGridView_Put.AutoGenerateColumns = false;
                // A fresh profile object receives the copy, because the inserted settlement-date
                // column shifts every later entry by one slot. Its attribute array is written up
                // to index 11 when the insertion happens.
                CUIColumnInfo objColumnInfotmp = new CUIColumnInfo();
                // itmp is the write index into the copy and i is the read index into the source.
                // They stay equal until the calculation-date column is met, and from then on itmp
                // runs one ahead.
                int itmp = 0;
                int i = 0;
                // The insertion is done only for a profile of exactly 11 columns. Any other count
                // skips this block and uses the profile as given. Example: with calculation date
                // at source index 5, entries 0 to 5 keep their slots, settlement date goes to slot
                // 6, source entries 6 to 10 land in slots 7 to 11, and itmp ends at 12.
                if (f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns == 11)
                {
                    for (i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        // Only name, column id, display name, alignment and width are copied.
                        // Other parts of the source profile, such as m_objColumnPos, are not
                        // carried into the copy.
                        objColumnInfotmp.m_objColumnAttr[itmp].m_btName = f_objColumnInfo.m_objColumnAttr[i].m_btName;
                        objColumnInfotmp.m_objColumnAttr[itmp].m_nColoumnId = f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId;
                        objColumnInfotmp.m_objColumnAttr[itmp].m_btDisplayName = f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName;
                        objColumnInfotmp.m_objColumnAttr[itmp].m_Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        objColumnInfotmp.m_objColumnAttr[itmp].m_nWidth = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        // The check decodes the just-copied name bytes as ASCII and compares the
                        // result exactly with the calculation-date column name. Only on a match is
                        // an extra column written.
                        if (System.Text.Encoding.ASCII.GetString(objColumnInfotmp.m_objColumnAttr[itmp].m_btName) == TERMINAL_COLUMN_NAME_SCALCULATIONDATE)
                        {
                            // The write index is advanced before writing, so the settlement-date
                            // entry takes the slot directly after the calculation-date entry
                            // rather than overwriting it.
                            itmp++;
                            objColumnInfotmp.m_objColumnAttr[itmp].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE);
                            // The column id, display name, centre alignment and width of 100 are
                            // fixed here and do not come from the source profile.
                            objColumnInfotmp.m_objColumnAttr[itmp].m_nColoumnId = 1505;
                            objColumnInfotmp.m_objColumnAttr[itmp].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE);
                            objColumnInfotmp.m_objColumnAttr[itmp].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                            objColumnInfotmp.m_objColumnAttr[itmp].m_nWidth = 100;

                        }
                        // This advances past the entry just written, whether that was the copied
                        // column or the inserted settlement-date column.
                        itmp++;

                    }
                    // The copy's count becomes 12 when the calculation-date column was found once,
                    // and stays 11 when it was not.
                    objColumnInfotmp.ColumnProperites.m_nNoOfSelectedColumns = itmp;
                    // Reassigning the parameter changes only this method's reference. On this path
                    // the caller's profile object stays unchanged, and the FRho and exchange
                    // appends below go into the copy. When the count is not 11, those appends
                    // change the caller's own object.
                    f_objColumnInfo = objColumnInfotmp;
                }
                // One grid column is added per profile entry, in profile order, with its internal
                // name and header text decoded from the stored ASCII bytes.
                for (i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView_Put.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    // Setting DataPropertyName to the column's own name is what ties this column
                    // to the same-named column of the table bound in CreateRequestForDataGridView.
                    m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    // Width and alignment come from the profile, and the header uses the same
                    // alignment as the cells, so header text lines up with the values beneath it.
                    m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Header clicks do not re-sort rows, so each row keeps the order of the bound
                    // table.
                    m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // A tooltip is set by matching the decoded column name. A name that matches no
                    // case leaves the column with no tooltip. Some cases use constants and others
                    // use string literals for the name.
                    switch (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName))
                    {
                        case TERMINAL_COLUMN_SEXCHANGE:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
                            break;
                        case "sDescription":
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Description";
                            break;
                        case TERMINAL_COLUMN_COMMODITY_SPOT_PRICE:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Underlying Price";
                            break;
                        case TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Theoretical Price";
                            break;
                        case TERMINAL_COLUMN_NAME_NMARKET_PRICE:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Market Price";
                            break;
                        case TERMINAL_COLUMN_NAME_SAIO:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_AIO;
                            break;
                        case TERMINAL_COLUMN_NAME_NPAYOFF:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Payoff";
                            break;
                        case TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Implied Volatility";
                            break;
                        case TERMINAL_COLUMN_NAME_NDELTA:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_DELTA;
                            break;
                        case TERMINAL_COLUMN_NAME_NGAMMA:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_GAMMA;
                            break;
                        case TERMINAL_COLUMN_NAME_NTHETA:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_THETA;
                            break;
                        case TERMINAL_COLUMN_NAME_NVEGA:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_VEGA;
                            break;
                        case TERMINAL_COLUMN_NAME_NRHO:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_RHO;
                            break;
                        case TERMINAL_COLUMN_NAME_NDAYS:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Days";
                            break;
                        case TERMINAL_COLUMN_NAME_SEXPDATE:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Expiration Date";
                            break;
                        case TERMINAL_COLUMN_NAME_SCALCULATIONDATE:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Trade Date";
                            break;
                        case TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Volatility %";
                            break;
                        case TERMINAL_COLUMN_NAME_NRATE_PERCENT:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Rate %";
                            break;
                        case TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Foreign Interest Rate/Dividend Yield %";
                            break;
                        case TERMINAL_COLUMN_NSTRIKE_PRICE:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Strike Price";
                            break;
                        case "sOptionType":
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_OPTION_TYPE;
                            break;
                        case TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Calculation Method";
                            break;
                        case TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_SETT_DATE;
                            break;
                        case TERMINAL_COLUMN_NAME_NFRHO:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_FRHO;
                            break;

                    }
                }

                // On workspace load, a profile that lacks the FRho or exchange column gets it
                // appended. Each append writes the first free slot at the current count, records
                // that slot in m_objColumnPos.TERMINAL_COLUMN_KEY, raises the count by one, and
                // then adds a matching grid column directly.
                if (m_bCheckWorkSpaceLoad)
                {
                    if (m_dgvGridView_Put.Columns.Contains(TERMINAL_COLUMN_NAME_NFRHO) == false)
                    {
                        // The slot at index m_nNoOfSelectedColumns is the first unused one,
                        // because the count was not raised after the grid loop above.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_NFRHO);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1706;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_FRHO);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Example: with a count of 12, FRho takes slot 12, the key becomes 12 and
                        // the count 13. If the exchange column is then appended, it takes slot 13
                        // and overwrites the key with 13.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1;

                        // The grid column is added here directly, because the grid loop above has
                        // already run and will not pick up the new profile entry.
                        m_dgvGridView_Put.Columns.Add(TERMINAL_COLUMN_NAME_NFRHO, TERMINAL_COLUMN_DISPLAY_NAME_FRHO);
                        // As with the profile columns, the data property name matches the column
                        // name so binding fills it from the table's FRho column.
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].DataPropertyName = TERMINAL_COLUMN_NAME_NFRHO;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_FRHO;
                    }
                    // This check runs after the FRho append, so when both are missing, exchange
                    // comes after FRho in both the profile and the grid.
                    if (m_dgvGridView_Put.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE) == false)
                    {
                        // This follows the same pattern as FRho, but with left alignment and a
                        // width of 50 in the profile.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SEXCHANGE);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1339;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_EXCH);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 50;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1;

                        // The grid column uses left alignment and the exchange tooltip constant,
                        // matching the exchange case in the switch above.
                        m_dgvGridView_Put.Columns.Add(TERMINAL_COLUMN_SEXCHANGE, TERMINAL_COLUMN_DISPLAY_NAME_EXCH);
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_SEXCHANGE].DataPropertyName = TERMINAL_COLUMN_SEXCHANGE;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_SEXCHANGE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_SEXCHANGE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_SEXCHANGE].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_SEXCHANGE].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry names the method as UpdateColumnProfileInGridView with severity 3,
                // and the exception is not passed on to the caller.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionIVandGreek", "UpdateColumnProfileInGridView()", ex.Message, 3);

            }

        }

        #endregion

        #region Create Request
        /// <summary>
        /// Sends a touchline request for each option row of the chain.
        /// </summary>
        private void SendFAORequest()
        {
            // Every exception in this method is logged and not rethrown. A bad cell value stops the loop at that
            // row, and no request goes out for it or for any row after it.
            try
            {
                // These locals carry the request fields for one row. They are declared outside the
                // loop, which is why the token and expiry can carry over between rows.
                int iToken;
                int iStrikePrice;
                int iExpirydate;
                byte[] btIntrumentName;
                byte[] btOptionType;
                // Locking the dataset object serialises this walk with
                // CreateRequestForDataGridView, which locks the same object, and with any other
                // code that locks it.
                lock (m_objDataSetPutCallValues)
                {
                    // These are reset once before the loop; the strike is also reset for each row.
                    // A row without a usable token or expiry therefore passes on the value left
                    // from the previous row.
                    iToken = 0;
                    iStrikePrice = 0;
                    iExpirydate = 0;
                    // With an empty table no request is raised and the method returns without
                    // logging.
                    if (m_objDataSetPutCallValues.Tables[0].Rows.Count > 0)
                    {
                        for (int iCount = 0; iCount < m_objDataSetPutCallValues.Tables[0].Rows.Count; iCount++)
                        {
                            iStrikePrice = 0;

                            // Only the first exchange item sends requests here. For any other
                            // exchange text the loop still visits every row but raises nothing.
                            if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                            {
                                // The token comes from the NFTCODE column when the table has one,
                                // and from WELNORIXCode otherwise.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE) == true)
                                {
                                    // Convert.ToInt32 throws on DBNull or on text that is not a
                                    // whole number. That ends the loop through the catch below.
                                    iToken = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NFTCODE]);
                                }
                                else if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("WELNORIXCode") == true)
                                {
                                    iToken = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount]["WELNORIXCode"]);
                                }
                                // Zero-filled buffers of 7 and 3 bytes are sent when the table has
                                // no instrument-name or option-type column.
                                btIntrumentName = new byte[7]; 
                                btOptionType = new byte[3];
                                
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("sOptionType") == true)
                                {
                                    // When the column exists, the buffer is replaced by the ASCII
                                    // bytes of the cell text, so its length follows the text. A
                                    // DBNull cell gives an empty string and so an empty array.
                                    btOptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetPutCallValues.Tables[0].Rows[iCount]["sOptionType"].ToString());
                                }
                                
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME) == true)
                                {
                                    btIntrumentName = System.Text.Encoding.ASCII.GetBytes(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                }

                                // The strike is read only when its column exists and the cell is
                                // not DBNull. Otherwise the 0 set at the top of this row is sent.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) == true && Convert.IsDBNull(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NSTRIKE_PRICE]) == false)
                                {
                                    Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                   
                                    // For a double cell, Convert.ToInt32 rounds to the nearest
                                    // integer, sending halves to the even neighbour: 102.4 gives
                                    // 102, 102.5 gives 102, 103.5 gives 104. Any fractional part
                                    // of the strike is lost in the request.
                                    iStrikePrice = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                }


                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_) == true)
                                {
                                    // The expiry cell must convert to an int. When the table has
                                    // no expiry column, 0 is sent for every row.
                                    iExpirydate = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                }
                                else
                                {
                                    iExpirydate = 0;
                                }

                                // The final argument is always 0 here, while
                                // CreateRequestForDataGridView passes a type value worked out from
                                // the instrument combo box.
                                m_eventOptionchaintouchlineData(this, iToken, btIntrumentName, iExpirydate, iStrikePrice, btOptionType, 0);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionIVandGreek", "SendFAORequest()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Binds the merged call and put tables to the two grids, sets the visibility of the strike
        /// and FRho columns, and then raises a touchline request for each row of the first dataset
        /// table. The requests are skipped when that table is empty or
        /// m_bUnderLyingPriceTextBoxValue is true. All exceptions are logged at level 3 and
        /// swallowed.
        /// </summary>
        public void CreateRequestForDataGridView()
        {
            try
            {
                int iToken;
                int iStrikePrice;
                int iExpirydate;
                byte[] btIntrumentName;
                byte[] btOptionType;
                int iMarKetTypeInstType;
                // The lock covers the grid binding as well as the row walk, so the dataset stays
                // locked while the grids rebind.
                lock (m_objDataSetPutCallValues)
                {
                    iToken = 0;
                    iStrikePrice = 0;
                    iExpirydate = 0;
                    // The type value is set once per call and not per row. Within one call it
                    // depends only on the combo box text, so every row gets the same value.
                    iMarKetTypeInstType = 0;

                    // Binding happens on every call, before any row is read. The put grid fills
                    // only the profile columns set up earlier, since auto-generation is off there.
                    m_dgvGridView_Call.DataSource = m_dtOptionChainmergCall;
                    m_dgvGridView_Put.DataSource = m_dtOptionChainmergPut;

                    // The strike column is hidden in both grids whenever it is present, so it can
                    // still feed requests without being shown.
                    if (m_dgvGridView_Call.Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) == true)
                    {
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NSTRIKE_PRICE].Visible = false;
                    }
                    if (m_dgvGridView_Put.Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) == true)
                    {
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NSTRIKE_PRICE].Visible = false;
                    }
                    // FRho is hidden for the first exchange item and shown for every other
                    // exchange selection. Each grid is checked on its own, so a grid without the
                    // column is left alone.
                    if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                    {
                        if (m_dgvGridView_Call.Columns.Contains(TERMINAL_COLUMN_NAME_NFRHO) == true)
                        {
                            m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].Visible = false;
                        }
                        if (m_dgvGridView_Put.Columns.Contains(TERMINAL_COLUMN_NAME_NFRHO) == true)
                        {
                            m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].Visible = false;
                        }
                    }
                    else
                    {
                        if (m_dgvGridView_Call.Columns.Contains(TERMINAL_COLUMN_NAME_NFRHO) == true)
                        {
                            m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].Visible = true;
                        }
                        if (m_dgvGridView_Put.Columns.Contains(TERMINAL_COLUMN_NAME_NFRHO) == true)
                        {
                            m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].Visible = true;
                        }
                    }
                    // Binding and visibility changes above happen even when this check fails. Only
                    // the sending of requests depends on rows being present and the flag being
                    // false.
                    if (m_objDataSetPutCallValues.Tables[0].Rows.Count > 0 && m_bUnderLyingPriceTextBoxValue == false)
                    {
                        for (int iCount = 0; iCount < m_objDataSetPutCallValues.Tables[0].Rows.Count; iCount++)
                        {
                            // Only the strike is cleared for each row. A row with no strike or a
                            // DBNull strike therefore sends 0 rather than the previous row's
                            // strike.
                            iStrikePrice = 0;

                            if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                            {
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE) == true)
                                {
                                    iToken = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NFTCODE]);
                                }
                                else if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("WELNORIXCode") == true)
                                {
                                    iToken = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount]["WELNORIXCode"]);
                                }
                                // These are default buffers for tables without an instrument-name
                                // or option-type column, the same as in SendFAORequest.
                                btIntrumentName = new byte[7];
                                btOptionType = new byte[3];
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("sOptionType") == true)
                                {
                                    btOptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetPutCallValues.Tables[0].Rows[iCount]["sOptionType"].ToString());
                                }
                                
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME) == true)
                                {
                                    btIntrumentName = System.Text.Encoding.ASCII.GetBytes(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                }

                                // A DBNull strike leaves the 0 from the top of the row. The
                                // integer conversion rounds halves to the even neighbour, so 250.5
                                // becomes 250.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) == true && Convert.IsDBNull(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NSTRIKE_PRICE]) == false)
                                {
                                    Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    iStrikePrice = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    
                                }


                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_) == true)
                                {
                                    iExpirydate = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                }
                                else
                                {
                                    iExpirydate = 0;
                                }

                                // The first instrument item gives type 2 and the second gives type
                                // 1. Any other instrument text leaves the 0 set before the loop.
                                if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
                                {
                                    iMarKetTypeInstType = 2;
                                }
                                if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                                {
                                    iMarKetTypeInstType = 1;
                                }
                             // Requests for the first exchange go through m_eventOptionchaintouchlineData; requests for the
                             // third exchange go through m_eventOptionChainNSECURTouchlineData below. Any other exchange selection
                             // sends nothing.
                             m_eventOptionchaintouchlineData(this, iToken, btIntrumentName, iExpirydate, iStrikePrice, btOptionType, iMarKetTypeInstType);
                            }

                            else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
                            {
                                // This branch builds the fields exactly as the branch above and
                                // has the same carry-over of token and expiry from the
                                // previous row.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE) == true)
                                {
                                    // Here the token has the same column preference as the first
                                    // exchange branch: NFTCODE when present, otherwise
                                    // WELNORIXCode.
                                    iToken = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NFTCODE]);
                                }
                                else if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("WELNORIXCode") == true)
                                {
                                    iToken = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount]["WELNORIXCode"]);
                                }
                                btIntrumentName = new byte[7];
                                btOptionType = new byte[3];
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("sOptionType") == true)
                                {
                                    btOptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetPutCallValues.Tables[0].Rows[iCount]["sOptionType"].ToString());
                                }
                                
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME) == true)
                                {
                                    btIntrumentName = System.Text.Encoding.ASCII.GetBytes(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                }

                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) == true && Convert.IsDBNull(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NSTRIKE_PRICE]) == false)
                                {
                                    Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    iStrikePrice = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    
                                }

                                // When the table has no expiry column, 0 is sent for each row,
                                // just as in the first branch.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_) == true)
                                {
                                    iExpirydate = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[iCount][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                }
                                else
                                {
                                    iExpirydate = 0;
                                }
                                // For this exchange only the first NCX instrument item sets type
                                // 1. Any other instrument text sends 0.
                                if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                                {
                                    iMarKetTypeInstType = 1;
                                }
                                // This request goes through a separate event from the
                                // first-exchange branch, with the same argument order and the type
                                // value worked out just above.
                                m_eventOptionChainNSECURTouchlineData(this, iToken, btIntrumentName, iExpirydate, iStrikePrice, btOptionType, iMarKetTypeInstType);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A conversion failure on any row ends the walk here. Rows already sent stay sent
                // and the grids stay bound.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionIVandGreek", "CreateRequestForDataGridView()", ex.Message, 3);
            }

            #endregion


        }
    }
}
