/*
 * Builds the option chain's touchline requests and lays out the put grid's columns.
 * CreateRequestForDataGridView locks m_objDataSetPutCallValues and walks the rows of its first
 * table. For each row it reads the series code, option type, strike and expiry, plus the
 * instrument name or underlying identifier, and raises one of three events chosen by the exchange
 * combo text. After the loop it binds the call and put grids to their merged tables.
 * UpdateColumnProfileInGridViewPut rebuilds the put grid's columns from a column profile and can
 * insert a settlement-date column or append columns during workspace load. Both methods log any
 * exception at level 3 and stop where it happened.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using System.Data;

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// For create request to data grid view
        /// </summary>
        public void CreateRequestForDataGridView()
        {
            // An exception in any row, such as a failed conversion, ends the whole pass. Rows
            // after it raise no event, and the grids are neither rebound nor have their strike
            // columns hidden.
            try
            {
                // The lock is held on the dataset object for the whole loop and the grid binding.
                // Other code that locks the same object waits until every row's event has been
                // raised and both grids are bound.
                lock (m_objDataSetPutCallValues)
                {
                    // j, a, nSeriesserNumber and nInstrumentType live outside the row loop. If a
                    // row has no usable value for one of them, it keeps the value from the
                    // previous row, except j, which is set to 0 when the expiry column is missing,
                    // and a, which is reset to 0 for each row.
                    int j = 0;
                    // Holds the strike price converted to an integer and is passed as the strike
                    // argument of each event.
                    int a = 0;
                    // Set only from the NFT code or WELNORIXCode column. With neither column it
                    // stays 0 for the first row and then repeats the last value read.
                    int nSeriesserNumber = 0;

                    // Depends only on the instrument combo text, not on the row. If the text
                    // matches none of the checked constants, it keeps its previous value, which is
                    // 0 on the first row.
                    int nInstrumentType = 0;
                    // Row index into Tables[0] and the loop counter.
                    int sValue = 0;
                    // When the table has no rows, no event is raised. The grids keep whatever
                    // DataSource and column visibility they already had.
                    if (m_objDataSetPutCallValues.Tables[0].Rows.Count > 0)
                    {
                        for (sValue = 0; sValue < m_objDataSetPutCallValues.Tables[0].Rows.Count; sValue++)
                        {
                            // Without this reset, a row with a DBNull strike would send the
                            // previous row's strike.
                            a = 0;
                            // The exchange is chosen by comparing combo text with constants. A row
                            // whose exchange text matches none of the three branches is skipped
                            // silently, with no event.
                            if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                            {
                                // The series number comes from the NFT code column when present,
                                // otherwise from WELNORIXCode. If neither column exists, the last
                                // value is reused.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                {
                                    // A DBNull or non-numeric code makes Convert.ToInt32 throw.
                                    // The catch then logs it, and the remaining rows are not sent.
                                    nSeriesserNumber = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NFTCODE]);
                                }
                                else if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("WELNORIXCode"))
                                {
                                    nSeriesserNumber = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue]["WELNORIXCode"]);
                                }
                                // These zero-filled defaults are sent only when the column is
                                // missing. When the column exists, the array takes the ASCII
                                // length of the value and is not padded to 7 or 3 bytes.
                                byte[] arrInstrumentName = new byte[7];
                                byte[] arrOptionType = new byte[3];
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("sOptionType"))
                                {
                                    // ASCII encoding turns any non-ASCII character into '?'. A
                                    // DBNull value becomes an empty string and so an empty array.
                                    // A two-character option type gives a two-byte array, not
                                    // three.
                                    arrOptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetPutCallValues.Tables[0].Rows[sValue]["sOptionType"].ToString());
                                }
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                                {
                                    // Same rule as the option type: the array length follows the
                                    // name's length, and the preset 7-byte array is thrown away.
                                    arrInstrumentName = System.Text.Encoding.ASCII.GetBytes(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                }
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                                {
                                    // A DBNull strike leaves a at 0.
                                    if (!Convert.IsDBNull(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                    {
                                        double Prize = Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        // If the stored value is a double, Convert.ToInt32 rounds
                                        // to the nearest integer and sends halves to the even
                                        // number. For example, 102.5 becomes 102, 103.5 becomes
                                        // 104, and 102.7 becomes 103. Fractional strikes therefore
                                        // reach the event rounded, not cut off.
                                        a = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    }
                                }
                                // The expiry is sent as an integer. A numeric string is parsed.
                                // Any other text or DBNull throws and ends the pass through the
                                // catch.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                                {
                                    #region For call Values
                                    j = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                    #endregion
                                }
                                else
                                {
                                    j = 0;
                                }

                                // The first instrument item maps to type 2 and the second to type
                                // 1. Any other text leaves the type from the previous row.
                                if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
                                {
                                    nInstrumentType = 2;
                                }
                                if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                                {
                                    nInstrumentType = 1;
                                }
                                // The event is invoked directly, so a handler must already be
                                // subscribed. With none attached the call throws
                                // NullReferenceException, which the catch logs. The arguments, in
                                // order, are series code, name bytes, expiry, strike, option-type
                                // bytes and instrument type.
                                m_eventOptionchaintouchlineData(this, nSeriesserNumber, arrInstrumentName, j, a, arrOptionType, nInstrumentType);
                            }
                            else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
                            {
                                // Same field extraction as the first exchange branch, including
                                // the WELNORIXCode fallback and the reuse of the last value when
                                // neither column exists.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                {
                                    nSeriesserNumber = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NFTCODE]);
                                }
                                else if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("WELNORIXCode"))
                                {
                                    nSeriesserNumber = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue]["WELNORIXCode"]);
                                }
                                byte[] arrInstrumentName = new byte[7];
                                byte[] arrOptionType = new byte[3];
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("sOptionType"))
                                {
                                    arrOptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetPutCallValues.Tables[0].Rows[sValue]["sOptionType"].ToString());
                                }
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                                {
                                    arrInstrumentName = System.Text.Encoding.ASCII.GetBytes(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                }
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                                {
                                    // As in the first branch, a DBNull strike leaves a at the 0
                                    // set at the top of the row.
                                    if (!Convert.IsDBNull(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                    {
                                        double Prize = Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        a = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    }
                                }
                                // A missing expiry column sends 0 rather than the previous row's
                                // expiry.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                                {
                                    #region For call Values
                                    j = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                    #endregion
                                }
                                else
                                {
                                    j = 0;
                                }

                                // This branch checks only one instrument value and sets type 1.
                                // Otherwise the type carries over from earlier rows, and it can
                                // even carry over from a row handled by another branch within the
                                // same pass.
                                if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                                {
                                    nInstrumentType = 1;
                                }
                                // Raised with the same argument order as the first branch, but on
                                // a separate event, so each exchange's subscribers receive only
                                // their own rows.
                                m_eventOptionChainNSECURTouchlineData(this, nSeriesserNumber, arrInstrumentName, j, a, arrOptionType, nInstrumentType);
                            }
                            else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE)
                            {

                                // This exchange sends the underlying identifier in place of an
                                // instrument name, and it has no WELNORIXCode fallback.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                {
                                    // Without an NFT code column, every row in this branch sends
                                    // the series code left by an earlier row, or 0.
                                    nSeriesserNumber = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NFTCODE]);
                                }
                                // Declared inside the row, so unlike the series code it goes back
                                // to 0 for each row that lacks the underlying column.
                                int Identifier = 0;
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING))
                                {
                                    Identifier = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                                }
                                // This branch builds no instrument-name bytes. The underlying
                                // identifier takes that place in the event.
                                byte[] arrOptionType = new byte[3];
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("sOptionType"))
                                {
                                    arrOptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetPutCallValues.Tables[0].Rows[sValue]["sOptionType"].ToString());
                                }
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                                {
                                    if (!Convert.IsDBNull(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                    {
                                        double Prize = Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        a = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    }
                                }
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                                {
                                    #region For Call values
                                    // Same integer conversion rule for the expiry as in the other
                                    // branches.
                                    j = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[sValue][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                    #endregion
                                }
                                else
                                {
                                    j = 0;
                                }
                                // Uses the same NCX instrument check as the third exchange. Any
                                // other instrument text leaves the type from an earlier row.
                                if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                                {
                                    nInstrumentType = 1;
                                }
                                // Sends the integer identifier where the other events send name
                                // bytes, and always sends an empty string as the last argument.
                                m_eventOptionChainMCXTouchlineData(this, nSeriesserNumber, Identifier, j, a, arrOptionType, nInstrumentType, "");
                            }
                        }

                        // Binding happens once, after every row's event has been raised, not once
                        // per row.
                        m_dgvGridView_Call.DataSource = m_dtOptionChainmergCall;
                        m_dgvGridView_Put.DataSource = m_dtOptionChainmergPut;
                        // The strike column is looked up by name and hidden in both grids. If
                        // either grid has no such column, the indexer throws, and the catch logs
                        // it after the DataSources have already been set.
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NSTRIKE_PRICE].Visible = false;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NSTRIKE_PRICE].Visible = false;

                    }



                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, with the class and method names and level
                // 3. The stack trace is not kept.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "CreateRequestForDataGridView()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Update Column Profile In Grid View Put
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridViewPut(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Every existing column is removed before the profile is applied. Turning off
                // AutoGenerateColumns stops a later DataSource binding from adding a grid column
                // for each table column, so only profile columns appear.
                m_dgvGridView_Put.Columns.Clear();
                m_dgvGridView_Put.AutoGenerateColumns = false;
                // Receives the copied profile only in the 21-column case below.
                CUIColumnInfo objColumnInfoTemp = new CUIColumnInfo();
                // Write index into the copy. After a calculation-date column it runs one ahead of
                // the read index i, because the settlement-date entry is slotted in after it.
                int intPutCall = 0;
                int i;
                // A profile with exactly 21 selected columns gets a settlement-date column
                // inserted. A profile with any other count is used as given.
                if (f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns == 21)
                {
                    for (i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        objColumnInfoTemp.m_objColumnAttr[intPutCall].m_btName = f_objColumnInfo.m_objColumnAttr[i].m_btName;
                        objColumnInfoTemp.m_objColumnAttr[intPutCall].m_nColoumnId = f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId;
                        objColumnInfoTemp.m_objColumnAttr[intPutCall].m_btDisplayName = f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName;
                        objColumnInfoTemp.m_objColumnAttr[intPutCall].m_Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        objColumnInfoTemp.m_objColumnAttr[intPutCall].m_nWidth = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        // Worked example: if the calculation date is at source index 5, it is
                        // copied to slot 5 and the settlement date goes to slot 6. Source index 6
                        // lands in slot 7, and the final count is 22. With no calculation-date
                        // column the count stays 21.
                        if (System.Text.Encoding.ASCII.GetString(objColumnInfoTemp.m_objColumnAttr[intPutCall].m_btName) == TERMINAL_COLUMN_NAME_SCALCULATIONDATE)
                        {
                            objColumnInfoTemp.m_objColumnAttr[++intPutCall].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE);
                            // The inserted entry uses fixed values: column id 1505, centred
                            // alignment and width 100.
                            objColumnInfoTemp.m_objColumnAttr[intPutCall].m_nColoumnId = 1505;
                            objColumnInfoTemp.m_objColumnAttr[intPutCall].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE);
                            objColumnInfoTemp.m_objColumnAttr[intPutCall].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                            objColumnInfoTemp.m_objColumnAttr[intPutCall].m_nWidth = 100;
                        }
                        intPutCall++;
                    }
                    // intPutCall now counts every written slot, including any inserted
                    // settlement-date entries.
                    objColumnInfoTemp.ColumnProperites.m_nNoOfSelectedColumns = intPutCall;
                    // From here on the method reads and changes the copied profile, not the object
                    // that was passed in.
                    f_objColumnInfo = objColumnInfoTemp;
                }

                // Columns are added in profile order, so that order sets the left-to-right layout
                // of the put grid.
                for (i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {

                    // The profile's name bytes become the column Name and its display-name bytes
                    // become the header text. The name is then used to look the column up for
                    // every later setting.
                    m_dgvGridView_Put.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                    // Setting DataPropertyName to the same name binds the column to the data-table
                    // column of that name. Because of this, profile names must match the columns
                    // of the table bound later.
                    m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;

                    m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    // Sorting is turned off for every profile column.
                    m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;


                    // The tooltip is picked by column name. A name that matches no case leaves the
                    // column with no tooltip.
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

                        // This case compares the column name with a display-name constant. It
                        // matches only when a profile column's name equals that constant.
                        case TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Calculation Method";
                            break;
                        // The settlement-date column inserted above gets its tooltip here, because
                        // it is now in the profile being looped over.
                        case TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_SETT_DATE;
                            break;
                        case TERMINAL_COLUMN_NAME_NFRHO:
                            m_dgvGridView_Put.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_FRHO;
                            break;
                    }

                }
                // Only during workspace load, the FRHO and exchange columns are added if the
                // profile lacks them. They are added to both the profile and the grid, always at
                // the end.
                if (m_bCheckWorkSpaceLoad == true)
                {
                    if (!m_dgvGridView_Put.Columns.Contains(TERMINAL_COLUMN_NAME_NFRHO))
                    {
                        // The new entry is written at index m_nNoOfSelectedColumns, the slot just
                        // past the last one. For example, with 22 columns, FRHO goes to slot 22
                        // and the count becomes 23.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_NFRHO);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1706;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_FRHO);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // TERMINAL_COLUMN_KEY records the slot just written. If the exchange
                        // column is also added below, its slot overwrites this value.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;

                        // The grid column is created by hand to match the profile entry, because
                        // the loop above has already run.
                        m_dgvGridView_Put.Columns.Add(TERMINAL_COLUMN_NAME_NFRHO, TERMINAL_COLUMN_DISPLAY_NAME_FRHO);
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].DataPropertyName = TERMINAL_COLUMN_NAME_NFRHO;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NAME_NFRHO].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_FRHO;
                    }
                    // Checked after FRHO, so with both missing and a starting count of 22,
                    // exchange lands in slot 23 and the count ends at 24.
                    if (!m_dgvGridView_Put.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                    {
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SEXCHANGE);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1339;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_EXCH);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        // The profile records width 50 for the exchange entry.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 50;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;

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
                // Any exception is logged at level 3. Columns added before the failure stay in the
                // grid.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "UpdateColumnProfileInGridView()", ex.Message, 3);
            }
        }
    }
}
