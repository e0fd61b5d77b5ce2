/*
 * Rebuilds the option calculator grid's columns from a column profile. The method clears the grid
 * and, for a profile of one particular size, copies it into a fresh CUIColumnInfo that gains a
 * settlement-date entry right after the calculation-date entry. It then adds one bound,
 * non-sortable column per profile entry, with width, alignment and a tooltip chosen by name. When
 * m_bCheckWorkSpaceLoad is set, it also appends the FRHO and exchange columns to both the profile
 * and the grid if the grid lacks them. Column names are stored as ASCII byte arrays and decoded
 * for every grid lookup, so those bytes decide binding, lookup and tooltip alike.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TorveZo;
using CTerminalKeys = TickerPlant_UI.frmUIBase;

namespace TickerPlant_UI
{
    public partial class CFrmOptionCalculator : frmUIBase, IGeneralUIWindow
    {
        /// <summary>
        /// Replaces every grid column with the entries of f_objColumnInfo, in profile order. It may
        /// add entries to the profile object it ends up using. Any exception is only logged, so a
        /// failure part way through leaves the grid with the columns added up to that point.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Clearing first makes the method a full rebuild, so calling it again with another
                // profile leaves none of the old columns behind.
                m_dgvGridView.Columns.Clear();

                // Without this, binding a data source could add columns of its own next to the
                // ones defined by the profile.
                m_dgvGridView.AutoGenerateColumns = false;
                // Target for the rewritten profile. It is only used when the size check below
                // passes; otherwise it is discarded.
                CUIColumnInfo objNewColumnInfo = new CUIColumnInfo();

                // nSelectedColumn is the write index into objNewColumnInfo and nCount is the read
                // index into the input. The two drift apart by one once a settlement-date entry
                // has been inserted.
                int nSelectedColumn = 0;
                int nCount = 0;
                // The settlement-date insertion happens only when the selected count equals the
                // OPTION_CALCULATOR_COLUMNS value. A profile of any other size is used exactly as
                // given.
                if (f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns == (short)TERMINAL_COLUMNS.OPTION_CALCULATOR_COLUMNS)
                {
                    for (nCount = 0; nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCount++)
                    {
                        // Copies the five attributes that the grid-building loop below reads. No
                        // other attribute of the entry is carried over.
                        objNewColumnInfo.m_objColumnAttr[nSelectedColumn].m_btName = f_objColumnInfo.m_objColumnAttr[nCount].m_btName;
                        objNewColumnInfo.m_objColumnAttr[nSelectedColumn].m_nColoumnId = f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId;
                        objNewColumnInfo.m_objColumnAttr[nSelectedColumn].m_btDisplayName = f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName;
                        objNewColumnInfo.m_objColumnAttr[nSelectedColumn].m_Alignment = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;
                        objNewColumnInfo.m_objColumnAttr[nSelectedColumn].m_nWidth = f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth;

                        // Compares the decoded name exactly. The bytes must decode to precisely
                        // the calculation-date key for the extra entry to be added.
                        if (ASCIIEncoding.ASCII.GetString(objNewColumnInfo.m_objColumnAttr[nSelectedColumn].m_btName) == CTerminalKeys.TERMINAL_COLUMN_NAME_SCALCULATIONDATE)
                        {
                            // The pre-increment puts the settlement-date entry in the slot right
                            // after the calculation date. The trailing nSelectedColumn++ then
                            // moves past it, so the next input entry lands one slot further on.
                            objNewColumnInfo.m_objColumnAttr[++nSelectedColumn].m_btName = ASCIIEncoding.ASCII.GetBytes(CTerminalKeys.TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE);
                            // Fixed column id and layout for the inserted settlement-date entry:
                            // centred, 100 wide.
                            objNewColumnInfo.m_objColumnAttr[nSelectedColumn].m_nColoumnId = 1505;
                            objNewColumnInfo.m_objColumnAttr[nSelectedColumn].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE);
                            objNewColumnInfo.m_objColumnAttr[nSelectedColumn].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                            objNewColumnInfo.m_objColumnAttr[nSelectedColumn].m_nWidth = 100;
                        }
                        // Example: 20 input entries with the calculation date at read index 5. The
                        // settlement date goes to write index 6, input entry 6 goes to 7, and so
                        // on up to 19 going to 20, giving 21 entries.
                        nSelectedColumn++;

                    }

                    // The new count includes the inserted entry. In the example above it becomes
                    // 21, so the loop below builds 21 grid columns.
                    objNewColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = ((short)nSelectedColumn);
                    // Only the local parameter is redirected. From here on, both the grid loop and
                    // the FRHO and exchange appends work on the new object, not on the caller's.
                    f_objColumnInfo = objNewColumnInfo;
                }
                // Builds one grid column per entry, in order, so the profile order becomes the
                // on-screen column order.
                for (nCount = 0; nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCount++)
                {
                    // The first argument is the column name used in every later lookup; the second
                    // is the header text the user sees.
                    m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName),
                      ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName));
                    // The data property is set to the column name, so a bound source must expose a
                    // member with exactly that name to fill the column.
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DataPropertyName
                        = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName);
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].Width
                        = f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth;
                    // The same alignment is applied to the cells and to the header, so both line
                    // up.
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DefaultCellStyle.Alignment
                        = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].HeaderCell.Style.Alignment
                        = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;
                    // Every profile column is made non-sortable; clicking a header does not
                    // reorder the rows.
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].SortMode
                        = DataGridViewColumnSortMode.NotSortable;
                    // Chooses the tooltip from the column name. Names with no case keep the
                    // default empty tooltip. C# needs constant case labels, so every key here is a
                    // compile-time string and no two can be equal.
                    switch (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName))
                    {
                        case CTerminalKeys.TERMINAL_COLUMN_SEXCHANGE: m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
                            break;
                        // These two cases are matched by literal strings rather than by terminal
                        // key constants.
                        case "sDescription":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Description";
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_COMMODITY_SPOT_PRICE:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Underlying Price";
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Theoretical Price";
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NMARKET_PRICE:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Market Price";
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_SAIO:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_AIO;
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NPAYOFF:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Payoff";
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Implied Volatility";
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NDELTA:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_DELTA;
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NGAMMA:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_GAMMA;
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NTHETA:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_THETA;
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NVEGA:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_VEGA;
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NRHO:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_RHO;
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NDAYS:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Days";
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_SEXPDATE:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Expiration Date";
                            break;
                        // The calculation-date column is labelled as the trade date in its
                        // tooltip.
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_SCALCULATIONDATE:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Trade Date";
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Volatility %";
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NRATE_PERCENT:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Rate %";
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Foreign Interest Rate/Dividend Yield %";
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NSTRIKE_PRICE:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Strike Price";
                            break;
                        case "sOptionType":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_TOOL_TIP_OPTION_TYPE;
                            break;
                        // This case matches on a display-name key, so a column only gets this
                        // tooltip if its stored name equals that key's value.
                        case CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = "Calculation Method";
                            break;
                        // Reached both for a settlement-date entry already in the profile and for
                        // one inserted by the copy step above.
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_TOOL_TIP_SETT_DATE;
                            break;
                        case CTerminalKeys.TERMINAL_COLUMN_NAME_NFRHO:
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_FRHO;
                            break;
                    }
                }
                #region TERMINAL COLUMN INSERTION

                // Only when this flag is set are the FRHO and exchange columns guaranteed to
                // exist. Without it, the grid shows exactly the profile's columns.
                if (m_bCheckWorkSpaceLoad)
                {
                    // The check is against the grid, not the profile, so a profile that already
                    // lists FRHO causes no duplicate.
                    if (!m_dgvGridView.Columns.Contains(CTerminalKeys.TERMINAL_COLUMN_NAME_NFRHO))
                    {
                        // Writes into the slot at the current count, which is the first free slot.
                        // It assumes the attribute array has room beyond the selected entries.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = ASCIIEncoding.ASCII.GetBytes(CTerminalKeys.TERMINAL_COLUMN_NAME_NFRHO);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1706;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_FRHO);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Records the appended column's position in TERMINAL_COLUMN_KEY. If the
                        // exchange column is appended as well, its position overwrites this value.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                        // Raising the count keeps the appended entry inside the profile's selected
                        // range and moves the free slot on for the exchange append. Example: with
                        // 21 entries, FRHO goes to index 21, the count becomes 22, and the
                        // exchange column, if needed, goes to 22.
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                        // Configured by hand to match the loop above: bound by name,
                        // right-aligned, non-sortable, with the display name as tooltip.
                        m_dgvGridView.Columns.Add(CTerminalKeys.TERMINAL_COLUMN_NAME_NFRHO,
                           CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_FRHO);
                        m_dgvGridView.Columns[CTerminalKeys.TERMINAL_COLUMN_NAME_NFRHO].DataPropertyName = CTerminalKeys.TERMINAL_COLUMN_NAME_NFRHO;
                        m_dgvGridView.Columns[CTerminalKeys.TERMINAL_COLUMN_NAME_NFRHO].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns[CTerminalKeys.TERMINAL_COLUMN_NAME_NFRHO].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns[CTerminalKeys.TERMINAL_COLUMN_NAME_NFRHO].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView.Columns[CTerminalKeys.TERMINAL_COLUMN_NAME_NFRHO].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_FRHO;

                    }
                    // Same pattern for the exchange column, checked after FRHO so it is placed
                    // after FRHO when both are missing.
                    if (!m_dgvGridView.Columns.Contains(CTerminalKeys.TERMINAL_COLUMN_SEXCHANGE))
                    {
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = ASCIIEncoding.ASCII.GetBytes(CTerminalKeys.TERMINAL_COLUMN_SEXCHANGE);
                        // The exchange column is narrower, at 50, and left-aligned, unlike the
                        // right-aligned FRHO column.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1339;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_EXCH);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        // Overwrites any position recorded for FRHO above, leaving the exchange
                        // column's index.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 50;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                        m_dgvGridView.Columns.Add(CTerminalKeys.TERMINAL_COLUMN_SEXCHANGE,
                       CTerminalKeys.TERMINAL_COLUMN_DISPLAY_NAME_EXCH);
                        m_dgvGridView.Columns[CTerminalKeys.TERMINAL_COLUMN_SEXCHANGE].DataPropertyName = CTerminalKeys.TERMINAL_COLUMN_SEXCHANGE;
                        m_dgvGridView.Columns[CTerminalKeys.TERMINAL_COLUMN_SEXCHANGE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_dgvGridView.Columns[CTerminalKeys.TERMINAL_COLUMN_SEXCHANGE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_dgvGridView.Columns[CTerminalKeys.TERMINAL_COLUMN_SEXCHANGE].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView.Columns[CTerminalKeys.TERMINAL_COLUMN_SEXCHANGE].ToolTipText = CTerminalKeys.TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;


                    }
                }
                #endregion TERMINAL COLUMN INSERTION
            }
            catch (Exception ex)
            {

                // Only the message is logged, under this class and method name. The caller gets no
                // sign of failure, and the grid keeps whatever columns were added before the
                // exception.
                CErrorLog.WriteLog("CFrmOptionCalculator", "UpdateColumnProfileInGridView()", ex.Message, (Int16)CCommonEnumeration.enumLOGTYPE.EXCEPTION);
            }
        }
    }
}
