/*
 * Rebuilds the columns of the call grid from a column profile. A profile with exactly 11 selected
 * columns is first copied into a new profile, with a settlement-date column inserted right after
 * the calculation-date column, and that copy replaces the parameter for the rest of the method.
 * Each selected column is then added to the grid, bound to the data member of the same name, and
 * given its width, alignment, no sorting and, for names in the switch, a tooltip. When the
 * workspace-load flag is set, FRHO and exchange columns are appended to both the profile and the
 * grid if the grid lacks them. Any exception is logged, not rethrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Grid whose column set this method rebuilds from scratch on every call.
        /// </summary>
        private DataGridView m_dgvGridView_Call;
        
        /// <summary>
        /// Takes the column profile to show; its selected-column count limits which attribute
        /// entries are read, and the profile may gain entries during the call.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // A failure at any step leaves the grid with whatever columns were added before it,
            // and the error goes only to the log.
            try
            {
                // Clearing first means the grid ends up holding only the columns added below, so
                // lookups by name cannot hit a stale column from an earlier profile.
                m_dgvGridView_Call.Columns.Clear();
                // With auto-generation off, binding a data source cannot add columns beyond those
                // in the profile.
                m_dgvGridView_Call.AutoGenerateColumns = false;
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // l_nCount is the write index into the new profile and l_nCountJ the read index
                // into the given one; they differ by one once the settlement date has been
                // inserted.
                int l_nCount = 0, l_nCountJ = 0;
                // Only a profile of exactly 11 columns is rebuilt. Any other count is used as
                // given, with no settlement date added.
                if (f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns == 11)
                {
                    for (l_nCountJ = 0; l_nCountJ < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCountJ++)
                    {
                        l_objColumnInfo.m_objColumnAttr[l_nCount].m_btName = f_objColumnInfo.m_objColumnAttr[l_nCountJ].m_btName;
                        l_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = f_objColumnInfo.m_objColumnAttr[l_nCountJ].m_nColoumnId;
                        l_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = f_objColumnInfo.m_objColumnAttr[l_nCountJ].m_btDisplayName;
                        l_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = f_objColumnInfo.m_objColumnAttr[l_nCountJ].m_Alignment;
                        l_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = f_objColumnInfo.m_objColumnAttr[l_nCountJ].m_nWidth;
                        // The name bytes are decoded and compared as an exact string, so any extra
                        // bytes in the array would stop the match and no settlement date would be
                        // inserted.
                        if (Encoding.ASCII.GetString(l_objColumnInfo.m_objColumnAttr[l_nCount].m_btName) == TERMINAL_COLUMN_NAME_SCALCULATIONDATE)
                        {
                            // The write index is advanced before filling, so the settlement date
                            // takes the slot right after the calculation date. The increment below
                            // then steps past it. Example: with the calculation date at source
                            // index 4, entries 0 to 4 land at 0 to 4, the settlement date at 5,
                            // and source 5 to 10 at 6 to 11.
                            l_nCount++;
                            l_objColumnInfo.m_objColumnAttr[l_nCount].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE);
                            l_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId = 1505;
                            l_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE);
                            l_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                            // The settlement date gets a fixed id, centred text and width 100,
                            // since the given profile has no entry to copy these from.
                            l_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth = 100;
                        }
                        l_nCount++;
                    }
                    // The new count is the number of slots written: 12 when a calculation-date
                    // column was found, else 11. The loop below reads up to this count.
                    l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nCount;
                    // From here on the method works on the rebuilt profile, including the appends
                    // made under the workspace flag.
                    f_objColumnInfo = l_objColumnInfo;
                }

                // Each entry up to the selected count becomes one grid column, in profile order.
                for (l_nCount = 0; l_nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCount++)
                {
                    // The decoded name is both the column's key and the lookup used by every
                    // following line. The display name becomes the header text.
                    m_dgvGridView_Call.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName));
                    // Binding by the same name means the data source must expose a member with
                    // exactly that name, or the column stays empty.
                    m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName);
                    m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth;
                    m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
                    // Header and cells share one alignment, so the titles line up with the values
                    // beneath them.
                    m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
                    // Sorting is turned off for each column, so clicking a header does not reorder
                    // the rows.
                    m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    
                    // Sets a tooltip by column name. Names not listed in the switch get no
                    // tooltip.
                    switch (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName))
                    {
                        case TERMINAL_COLUMN_SEXCHANGE: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE; break;
                        case "sDescription": m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Description"; break;
                        case TERMINAL_COLUMN_COMMODITY_SPOT_PRICE: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Underlying Price"; break;
                        case TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Theoretical Price"; break;
                        case TERMINAL_COLUMN_NAME_NMARKET_PRICE: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Market Price"; break;
                        case TERMINAL_COLUMN_NAME_SAIO: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_AIO; break;
                        case TERMINAL_COLUMN_NAME_NPAYOFF: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Payoff"; break;
                        case TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Implied Volatility"; break;
                        case TERMINAL_COLUMN_NAME_NDELTA: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_DELTA; break;
                        case TERMINAL_COLUMN_NAME_NGAMMA: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_GAMMA; break;
                        case TERMINAL_COLUMN_NAME_NTHETA: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_THETA; break;
                        case TERMINAL_COLUMN_NAME_NVEGA: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_VEGA; break;
                        case TERMINAL_COLUMN_NAME_NRHO: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_RHO; break;
                        case TERMINAL_COLUMN_NAME_NDAYS: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Days"; break;
                        case TERMINAL_COLUMN_NAME_SEXPDATE: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Expiration Date"; break;
                        // The calculation-date column is shown with the tooltip "Trade Date".
                        case TERMINAL_COLUMN_NAME_SCALCULATIONDATE: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Trade Date"; break;
                        case TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Volatility %"; break;
                        case TERMINAL_COLUMN_NAME_NRATE_PERCENT: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Rate %"; break;
                        case TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Foreign Interest Rate/Dividend Yield %"; break;
                        case TERMINAL_COLUMN_NSTRIKE_PRICE: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Strike Price"; break;
                        case "sOptionType": m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_OPTION_TYPE; break;
                        case TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Calculation Method"; break;
                        case TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_SETT_DATE; break;
                        case TERMINAL_COLUMN_NAME_NFRHO: m_dgvGridView_Call.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_FRHO; break;
                    }
                }

                // Under the workspace-load flag, the FRHO and exchange columns are ensured even
                // when the profile does not select them.
                if (m_bCheckWorkSpaceLoad )
                {
                    // The check is by column name on the grid, so a profile that already lists
                    // FRHO adds nothing here.
                    if (!m_dgvGridView_Call.Columns.Contains(TERMINAL_COLUMN_NAME_NFRHO))
                    {
                        // The new entry is written at index equal to the current count, so the
                        // attribute array must have a free slot past the selected columns.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_NFRHO);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1706;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_FRHO);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Both append blocks assign this same key field. If both run, it ends up
                        // holding the exchange column's index.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                        // Raising the count after filling the slot makes the exchange block below
                        // write into the next slot, not over FRHO.
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                        // FRHO is added to the grid directly, right-aligned, not sortable, with
                        // its display name as tooltip, matching what the main loop would have set.
                        m_dgvGridView_Call.Columns.Add(TERMINAL_COLUMN_NAME_NFRHO, TERMINAL_COLUMN_DISPLAY_NAME_FRHO);
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].DataPropertyName = TERMINAL_COLUMN_NAME_NFRHO;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_NAME_NFRHO].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_FRHO;                        
                    }
                    // The exchange check runs after FRHO is appended, so when both are missing the
                    // exchange column comes last in both the profile and the grid.
                    if (!m_dgvGridView_Call.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                    {
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SEXCHANGE);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1339;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_EXCH);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        // The exchange entry is recorded left-aligned with width 50 in the
                        // profile.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 50;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                        // The exchange column is bound by its name and uses the same exchange
                        // tooltip that the switch above gives it.
                        m_dgvGridView_Call.Columns.Add(TERMINAL_COLUMN_SEXCHANGE, TERMINAL_COLUMN_DISPLAY_NAME_EXCH);
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_SEXCHANGE].DataPropertyName = TERMINAL_COLUMN_SEXCHANGE;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_SEXCHANGE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_SEXCHANGE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_SEXCHANGE].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView_Call.Columns[TERMINAL_COLUMN_SEXCHANGE].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;                        
                    }                   
                }
            }
            catch (Exception FaEx)
            { CErrorLog.WriteLog("CFrmOptionIVandGreek", "UpdateColumnProfileInGridView()", FaEx.Message, EIOSLogLevel.Error); }
        }
    }
}
