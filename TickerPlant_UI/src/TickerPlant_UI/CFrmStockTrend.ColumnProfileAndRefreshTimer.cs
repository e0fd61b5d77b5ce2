/*
 * Rebuilds the stock trend grid's columns from a column profile and prepares a refresh timer.
 * UpdateColumnProfileInGridView clears the grid and adds one bound column per selected profile
 * entry. It then appends a run of fixed columns, each only when the grid lacks that name, and
 * records each one in the profile's attribute slots and position map so later code can reach it by
 * index. It ends by writing the new selected-column count back to the profile. StartRefreshTimer
 * hooks the tick handler and sets the interval, and the tick handler stops the timer before
 * calling FormAndProcessRequest, so one tick leads to at most one request until the timer is
 * started again.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmStockTrend : frmUIBaseAsync
    {
        /// <summary>
        /// Rebuilds every grid column from f_objColumnInfo and extends the profile in place.
        /// nColIndex is the next free attribute slot: after the loop it equals the selected count,
        /// and each fixed entry recorded moves it on by one. Example: with 5 selected columns, the
        /// workspace flag set and no ScripCode entry, the loop adds grid columns 0 to 4, ScripCode
        /// takes slot 5, and the low-by-X and high-by-X entries take slots 6 and 7.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Clearing first makes grid indexes start at 0 and line up with loop positions. It
                // also means the Contains checks below see only the columns added during this
                // call.
                m_dgvGridView.Columns.Clear();
                //Clear any previous columns. To co-relate columns shown on grid with columnInfo          
                m_dgvGridView.AutoGenerateColumns = false;//Do not generate columns automatically from the DataTable        
                int nColIndex = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                nColIndex = 0;
                // Runs once per selected profile entry, and each pass adds exactly one grid
                // column, so inside the loop the grid index and nColIndex stay equal. With a count
                // of zero no profile columns are added and the fixed run starts at slot 0.
                for (; nColIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColIndex++)
                {
                    // The stored name bytes are decoded as ASCII and compared with the series
                    // column name. Only this column has an exchange-dependent variant.
                    if (TERMINAL_COLUMN_SERIES == Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName))
                    {
                        // When the exchange box shows the BSE equity value, the series slot is
                        // shown as the group column instead. That column binds to the group field,
                        // takes the profile width and is forced to left alignment rather than the
                        // profile alignment. Any other exchange keeps the series column as stored.
                        if (LORVADEX_EXCHANGE_BSE_EQUITY == m_TPExchangeComboBox.Text)
                        {
                            m_dgvGridView.Columns.Add(TERMINAL_COLUMN_GROUP_NAME, TERMINAL_COLUMN_DISPLAY_NAME_GROUP);
                            m_dgvGridView.Columns[TERMINAL_COLUMN_GROUP_NAME].DataPropertyName = TERMINAL_COLUMN_GROUP_NAME;
                            m_dgvGridView.Columns[TERMINAL_COLUMN_GROUP_NAME].Width = f_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth;
                            m_dgvGridView.Columns[TERMINAL_COLUMN_GROUP_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            m_dgvGridView.Columns[TERMINAL_COLUMN_GROUP_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        }
                        else
                        {
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName));
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName);
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment;
                        }
                    }
                    else
                    {
                        // The decoded name serves as both the column key and DataPropertyName, so
                        // the bound table needs a column of exactly that name for these cells to
                        // fill. The header text comes from the display-name bytes.
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName));
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName);
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment;
                    }
                    // Indexing by nColIndex relies on the one-column-per-pass rule, so it reaches
                    // the column just added whichever branch named it. Programmatic mode stops a
                    // header click from sorting the column by itself and leaves ordering to code.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[nColIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
                //Add now some columns for Scrip code, today's low and today's high
                if (m_bCheckWorkSpaceLoad)
                {
                    // The grid was cleared at the start, so this is true only when a profile entry
                    // already carried the name ScripCode.
                    if (!m_dgvGridView.Columns.Contains("ScripCode"))
                    {
                        // The entry goes in the slot right after the selected ones. Unlike the
                        // entries below, it also raises the profile's selected count at once.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("ScripCode");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = TPColumn.SCRIPCODE;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("ScripCode");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The slot number is stored in the map's SSECTOR field. Here it equals the
                        // grid index ScripCode receives just below, because the loop added exactly
                        // that many columns.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                        // The count and nColIndex move together, so later slots start after
                        // ScripCode.
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                        nColIndex++;
                        m_dgvGridView.Columns.Add("ScripCode", "ScripCode");
                        m_dgvGridView.Columns["ScripCode"].DataPropertyName = "ScripCode";
                        m_dgvGridView.Columns["ScripCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns["ScripCode"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // ScripCode is made unsortable whatever m_bIsSortingAllowed holds.
                        m_dgvGridView.Columns["ScripCode"].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    //Today's Low By X 
                    if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_TODAY_LOW_BY_X))
                    {
                        // Only the profile slot is filled here. This block adds no grid column, so
                        // the grid column count does not change and the positions recorded from
                        // the count below are unaffected.
                        f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_TODAY_LOW_BY_X);
                        f_objColumnInfo.m_objColumnAttr[nColIndex].m_nColoumnId = TPColumn.TODAYS_LOW_BY_X;
                        f_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_TODAY_LOW_BY_X);
                        f_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The stored position is nColIndex, the slot of this entry.
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_TODAY_LOW_BY_X = nColIndex;
                        f_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 140;
                        // Moving on here puts the high-by-X entry, and each fixed entry after it,
                        // one slot further along.
                        nColIndex++;
                    }
                    //Today's High By X
                    if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_TODAY_HIGH_BY_X))
                    {
                        // Same shape as the low-by-X entry, one slot later and with width 120
                        // instead of 140.
                        f_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_TODAY_HIGH_BY_X);
                        f_objColumnInfo.m_objColumnAttr[nColIndex].m_nColoumnId = TPColumn.TODAYS_HIGH_BY_X;
                        f_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_TODAY_HIGH_BY_X);
                        f_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_TODAY_HIGH_BY_X = nColIndex;
                        f_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 120;
                        nColIndex++;
                    }
                }
                // OPEN GAP COLUMN
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPEN_GAP))
                {
                    // From here the entries go to m_objColumnInfo at slot nColIndex, but their
                    // positions come from the grid's column count rather than the slot. In the
                    // example the open gap entry takes slot 8 and position 6, because only grid
                    // columns 0 to 5 exist at this point.
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NOPEN_GAP);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nColoumnId = TPColumn.OPEN_GAP;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    // The position map lets cell formatting code find this column by index, so the
                    // position must be set before the grid column is added.
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NOPEN_GAP = m_dgvGridView.Columns.Count;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 80;
                    nColIndex++;
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_NOPEN_GAP, TERMINAL_COLUMN_DISPLAY_NAME_OPEN_GAP);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].DataPropertyName = TERMINAL_COLUMN_NOPEN_GAP;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].Width = 80;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN_GAP].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }

                // Open price follows the same pattern. It fills the slot, records the grid count
                // as its position, steps nColIndex and then adds the bound column. Because each
                // block steps only when it adds, positions stay consecutive: 7 in the example.
                if (!m_dgvGridView.Columns.Contains("OpenPrice"))
                {
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = Encoding.ASCII.GetBytes("OpenPrice");
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nColoumnId = TPColumn.OPEN_PRICE;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName = Encoding.ASCII.GetBytes("OpenPrice");
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPEN_PRICE = m_dgvGridView.Columns.Count;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 80;
                    nColIndex++;
                    m_dgvGridView.Columns.Add("OpenPrice", "OpenPrice");
                    m_dgvGridView.Columns["OpenPrice"].DataPropertyName = "OpenPrice";
                    m_dgvGridView.Columns["OpenPrice"].Width = 80;
                    m_dgvGridView.Columns["OpenPrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["OpenPrice"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns["OpenPrice"].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
                 // Previous Close COLUMN
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CLOSE_PRICE))
                {
                    // The column key is the close price name, while the id and header text name
                    // the previous close.
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_CLOSE_PRICE);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nColoumnId = TPColumn.PREVIOUS_CLOSE;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_PREV_CLOSE);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    // The run continues: in the example previous close gets position 8 and slot
                    // 10, upper circuit gets 9 and 11, and lower circuit gets 10 and 12.
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CLOSE_PRICE = m_dgvGridView.Columns.Count;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 80;
                    nColIndex++;
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_CLOSE_PRICE, TERMINAL_COLUMN_DISPLAY_NAME_PREV_CLOSE);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_CLOSE_PRICE].DataPropertyName = TERMINAL_COLUMN_CLOSE_PRICE;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_CLOSE_PRICE].Width = 80;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_CLOSE_PRICE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_CLOSE_PRICE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_CLOSE_PRICE].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
                // UCL COLUMN
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NAME_UPPER_CIRCUIT_LIMIT))
                {
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_UPPER_CIRCUIT_LIMIT);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nColoumnId = TPColumn.UPPER_CIRCUIT_LIMIT;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_UPPER_CIRCUIT_LIMIT);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    // The position goes into the NUPPER_CIRCUIT field of the map, the field that
                    // holds this column's index.
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NUPPER_CIRCUIT = m_dgvGridView.Columns.Count;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 120;
                    nColIndex++;
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_NAME_UPPER_CIRCUIT_LIMIT, TERMINAL_COLUMN_DISPLAY_NAME_UPPER_CIRCUIT_LIMIT);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NAME_UPPER_CIRCUIT_LIMIT].DataPropertyName = TERMINAL_COLUMN_NAME_UPPER_CIRCUIT_LIMIT;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NAME_UPPER_CIRCUIT_LIMIT].Width = 120;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NAME_UPPER_CIRCUIT_LIMIT].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NAME_UPPER_CIRCUIT_LIMIT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NAME_UPPER_CIRCUIT_LIMIT].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
                // LCL
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NAME_LOWER_CIRCUIT_LIMIT))
                {
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_LOWER_CIRCUIT_LIMIT);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nColoumnId = TPColumn.LOWER_CIRCUIT_LIMIT;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_LOWER_CIRCUIT_LIMIT);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    // The lower circuit position goes into the NLOWER_CIRCUIT field, one index
                    // after the upper circuit column when both are added here.
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NLOWER_CIRCUIT = m_dgvGridView.Columns.Count;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 120;
                    nColIndex++;
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_NAME_LOWER_CIRCUIT_LIMIT, TERMINAL_COLUMN_DISPLAY_NAME_LOWER_CIRCUIT_LIMIT);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NAME_LOWER_CIRCUIT_LIMIT].DataPropertyName = TERMINAL_COLUMN_NAME_LOWER_CIRCUIT_LIMIT;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NAME_LOWER_CIRCUIT_LIMIT].Width = 120;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NAME_LOWER_CIRCUIT_LIMIT].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_NAME_LOWER_CIRCUIT_LIMIT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NAME_LOWER_CIRCUIT_LIMIT].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
               //Volume is added only while a workspace is being loaded
               if (CheckWorkSpaceLoad)
                {
                    // This block tests CheckWorkSpaceLoad, while the ScripCode block tests
                    // m_bCheckWorkSpaceLoad. When Volume is skipped, the timestamp and
                    // previous-day columns each sit one grid index lower.
                    if (!m_dgvGridView.Columns.Contains("Volume"))
                    {
                        m_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = Encoding.ASCII.GetBytes("Volume");
                        m_objColumnInfo.m_objColumnAttr[nColIndex].m_nColoumnId = TPColumn.VOLUME;
                        m_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Volume");
                        m_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // In the example Volume gets slot 13 and position 11.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_VOLUME = m_dgvGridView.Columns.Count;
                        m_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 80;
                        nColIndex++;
                        m_dgvGridView.Columns.Add("Volume", "Volume");
                        m_dgvGridView.Columns["Volume"].DataPropertyName = "Volume";
                        m_dgvGridView.Columns["Volume"].Width = 80;
                        m_dgvGridView.Columns["Volume"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns["Volume"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                        if (!m_bIsSortingAllowed)
                        {
                            m_dgvGridView.Columns["Volume"].SortMode = DataGridViewColumnSortMode.Programmatic;
                        }
                    }
                }
                //Add now local timestamp from here
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_DATE_TIME))
                {
                    // The timestamp column gets a grid column but no profile slot and no nColIndex
                    // step. It still counts toward the grid positions recorded for the previous
                    // high and low below. Its header text is its key name.
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_N_DATE_TIME, TERMINAL_COLUMN_N_DATE_TIME);
                    // Declaring the cell type as Int64 makes the grid treat these values as 64-bit
                    // integers when it formats and parses them, rather than as text.
                    m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME].ValueType = System.Type.GetType("System.Int64");
                    m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME].DataPropertyName = TERMINAL_COLUMN_N_DATE_TIME;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME].Width = 80;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
                //Added Previous Day"s High and Low
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_PREVIOUS_HIGH))
                {
                    // Previous high uses its key name as the header too. In the example it takes
                    // slot 14 and position 13, because the timestamp column holds index 12.
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_PREVIOUS_HIGH);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nColoumnId = TPColumn.PREVIOUS_HIGH;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_PREVIOUS_HIGH);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PREVIOUS_HIGH = m_dgvGridView.Columns.Count;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 80;
                    nColIndex++;
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_PREVIOUS_HIGH, TERMINAL_COLUMN_PREVIOUS_HIGH);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_PREVIOUS_HIGH].DataPropertyName = TERMINAL_COLUMN_PREVIOUS_HIGH;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_PREVIOUS_HIGH].Width = 80;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_PREVIOUS_HIGH].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_PREVIOUS_HIGH].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_PREVIOUS_HIGH].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
                // Previous low lands one slot and one position after previous high: slot 15 and
                // position 14 in the example.
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_PREVIOUS_LOW))
                {
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_PREVIOUS_LOW);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nColoumnId = TPColumn.PREVIOUS_LOW;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_PREVIOUS_LOW);
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PREVIOUS_LOW = m_dgvGridView.Columns.Count;
                    m_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 80;
                    nColIndex++;
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_PREVIOUS_LOW, TERMINAL_COLUMN_PREVIOUS_LOW);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_PREVIOUS_LOW].DataPropertyName = TERMINAL_COLUMN_PREVIOUS_LOW;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_PREVIOUS_LOW].Width = 80;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_PREVIOUS_LOW].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_PREVIOUS_LOW].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_PREVIOUS_LOW].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
                // Hiding the column rather than removing it keeps its index and binding, so the
                // positions recorded after it still point at the right grid columns.
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_N_DATE_TIME))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_N_DATE_TIME].Visible = false;
                }
                // The final count covers the loop's columns plus every fixed column recorded at
                // nColIndex. It leaves out the timestamp column.
                m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColIndex;
            }

            catch (Exception objException)
            {
                // Any exception, such as a slot index beyond the attribute storage, stops the
                // rebuild at that point. Columns added so far remain, the final count is not
                // written, and only the message is logged.
                CErrorLog.WriteLog("CFrmStockTrend", "UpdateColumnProfileInGridView()", objException.Message, 1);
            }
        }       
        /// <summary>
        /// Prepares the refresh timer without starting it. It hooks the tick handler, sets the
        /// interval and then marks the timer as set up.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                this.m_objRefreshTimer.Tick += new System.EventHandler(m_objRefreshTimer_Tick);
                // Convert.ToInt32 turns the frequency constant into milliseconds. A value that
                // cannot convert, or an interval the timer rejects, throws into the catch below,
                // which leaves m_bRefreshTimer unset.
                this.m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
                // The flag is set only after both the hook and the interval have succeeded.
                m_bRefreshTimer = true;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmStockTrend", "StartRefreshTimer()", objException.Message, 1);
            }
        }
        private void m_objRefreshTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // Stopping first keeps the timer idle while the request is formed and processed,
                // so ticks do not pile up. The timer runs again only when other code starts it.
                this.m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception objException)
            {
                // A failed request is logged, and the timer stays stopped because Stop has already
                // run.
                CErrorLog.WriteLog("CFrmStockTrend", "m_objRefreshTimer_Tick()", objException.Message, 1);
            }
        }
    }
}
