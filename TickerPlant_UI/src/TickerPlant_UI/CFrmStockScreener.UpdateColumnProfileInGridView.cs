/*
 * Rebuilds the stock screener grid's columns from a column profile and then appends optional
 * holding and dividend-yield columns. UpdateColumnProfileInGridView clears the grid and adds one
 * bound column per selected profile entry, setting width, alignment and a tooltip for each. It
 * then adds two helper columns, Key and SymbolForChart, which stay bound but hidden. Next it may
 * rebuild m_objStockScreenerConfig from the form's flags and copy the same flags into
 * m_stFilterCriteria, and it adds a column for each flag that is set. Last, it enables the footer
 * panel only when the grid holds more than the two helper columns, and it logs any exception
 * instead of throwing it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using TickerPlant_TPContentsNews;
using TickerPlant_UI;
using System.Linq;
using TickerPlant_Common;
using TorveZo;


namespace TickerPlant_UI
{
    public partial class CFrmStockScreener : frmUIBaseAsync
    {
		
		/// <summary>
		/// Replaces every column in the inner grid with those described by f_objColumnInfo and by
		/// m_objStockScreenerConfig. Columns are defined by hand and bound through
		/// DataPropertyName, so each name must match a field of the data source that is attached
		/// later. The method returns nothing and does not rethrow. On failure the grid keeps
		/// whatever columns were added before the exception.
		/// </summary>
		private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Any exception here, including an index past the end of m_objColumnAttr or a null
            // f_objColumnInfo, goes to the catch at the end. The grid is then left part-built, not
            // restored.
            try
            {
                // Starting from an empty collection makes each call a full rebuild, so columns
                // from an earlier profile never survive. It also means the Contains checks further
                // down only find columns added during this same call.
                m_dgvGridView.m_dgvGridView.Columns.Clear();
                // With automatic generation off, binding a data source creates no extra columns.
                // Only the columns added in this method appear, and data fields without a matching
                // DataPropertyName are not shown.
                m_dgvGridView.m_dgvGridView.AutoGenerateColumns = false;

                int iIndex = 0;
                // Runs once per selected profile entry, reading m_objColumnAttr in order from
                // index 0. A count of zero adds no profile columns. A count larger than the
                // attribute array throws and ends in the catch block.
                for (iIndex = 0; iIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; iIndex++)
                {
                    // The byte-array name is decoded as ASCII and used as the column Name, the
                    // DataPropertyName and the switch value. The display name becomes the header
                    // text. Bytes above 127 decode as '?', so the stored bytes must match the data
                    // field name exactly.
                    m_dgvGridView.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[iIndex].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[iIndex].m_btDisplayName));
                    // Binding to a property with the same name as the column is what fills this
                    // column when a data source is set. A name that matches no field leaves the
                    // column empty without raising an error.
                    m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[iIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[iIndex].m_btName);
                    // Width comes directly from the profile entry, so each profile can keep its
                    // own layout.
                    m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[iIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[iIndex].m_nWidth;
                    // The same alignment is applied to the cells and to the header, so the header
                    // text lines up with the values below it.
                    m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[iIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[iIndex].m_Alignment;
                    m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[iIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[iIndex].m_Alignment;
					// This line uses the loop index rather than the name. That works because the
					// collection was cleared and columns are added in profile order: profile entry
					// 2 becomes grid column 2. Turning sorting off stops a header click from
					// reordering rows.
					m_dgvGridView.m_dgvGridView.Columns[iIndex].SortMode = DataGridViewColumnSortMode.NotSortable;

                    // Only names listed here get a header tooltip, and any other name falls to the
                    // default and gets none. Case labels must be compile-time constants, so the
                    // TERMINAL_ names are constant strings, and no two labels may hold the same
                    // text.
                    switch (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[iIndex].m_btName))
                    {
                        // The tooltip text comes from a constant, unlike most cases below, which
                        // use string literals.
                        case "CompanyName":
                            m_dgvGridView.m_dgvGridView.Columns["CompanyName"].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_STRIP_COMPANY_NAME;
                            break;
                        case "LastTradedPrice":
                            m_dgvGridView.m_dgvGridView.Columns["LastTradedPrice"].HeaderCell.ToolTipText = "LTP";
                            break;
                        // This column's tooltip is taken from TERMINAL_COLUMN_DISPLAY_NAME_GROUP,
                        // not from its own name constant.
                        case TERMINAL_COLUMN_SERIES:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_SERIES].HeaderCell.ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_GROUP;
                            break;
                        case TERMINAL_COLUMN_NAME_MARKET_CAP:
                            // The unit is given only in the tooltip. The value in the cell is
                            // whatever the bound data field holds.
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_NAME_MARKET_CAP].HeaderCell.ToolTipText = "Market Cap(Mln)";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_NET_SALES_TTM:
                            // The unit for this column also appears only in the tooltip text.
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_NET_SALES_TTM].HeaderCell.ToolTipText = "Net Sales(TTM) (Crs)";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_EPSTTM:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_EPSTTM].HeaderCell.ToolTipText = "Earnings Per Share";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_PE_RATIO:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_PE_RATIO].HeaderCell.ToolTipText = "P/E Ratio";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_PB_RATIO:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_PB_RATIO].HeaderCell.ToolTipText = "P/B Ratio";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_PS_RATIO:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_PS_RATIO].HeaderCell.ToolTipText = "P/S Ratio";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_FACE_VALUE:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_FACE_VALUE].HeaderCell.ToolTipText = "Face Value(Rs)";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_BOOK_VALUE:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_BOOK_VALUE].HeaderCell.ToolTipText = "Book Value(Rs)";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_DERATIO:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_DERATIO].HeaderCell.ToolTipText = "Debt Equity Ratio";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_OPMARGIN:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_OPMARGIN].HeaderCell.ToolTipText = "Operating Profit Margin";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_NPM:
                            // Like CompanyName, this tooltip comes from a constant rather than a
                            // literal.
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_NPM].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_STRIP_NPM;
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_RONW:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_RONW].HeaderCell.ToolTipText = "Return on Net Worth";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_NETSALESYOY:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_NETSALESYOY].HeaderCell.ToolTipText = "Net Sales(YOY)";
                            break;
                        case TERMINAL_COLUMN_STOCK_SCREENER_NAME_NPATYOY:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_STOCK_SCREENER_NAME_NPATYOY].HeaderCell.ToolTipText = "Net Profit After Tax(YOY)";
                            break;
                        // PercentChange, Symbol, CompanyName and LastTradedPrice are matched by
                        // literal strings rather than constants, so renaming the data field means
                        // editing these labels too.
                        case "PercentChange":
                            m_dgvGridView.m_dgvGridView.Columns["PercentChange"].HeaderCell.ToolTipText = "% Change";
                            break;
                        case TERMINAL_COLUMN_52_WEEK_HIGH:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_52_WEEK_HIGH].HeaderCell.ToolTipText = "52 Week High";
                            break;
                        case TERMINAL_COLUMN_52_WEEK_LOW:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_52_WEEK_LOW].HeaderCell.ToolTipText = "52 Week Low";
                            break;
                        case TERMINAL_COLUMN_NLT_HIGH:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_HIGH].HeaderCell.ToolTipText = "Lifetime High";
                            break;
                        case TERMINAL_COLUMN_NLT_LOW:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_NLT_LOW].HeaderCell.ToolTipText = "Lifetime Low";
                            break;
                        // The tooltip for Symbol is the same as its name.
                        case "Symbol":
                            m_dgvGridView.m_dgvGridView.Columns["Symbol"].HeaderCell.ToolTipText = "Symbol";
                            break;
                        case TERMINAL_COLUMN_NGROUP_SCHEME_SECTOR:
                            m_dgvGridView.m_dgvGridView.Columns[TERMINAL_COLUMN_NGROUP_SCHEME_SECTOR].HeaderCell.ToolTipText = "Sector Name";
                            break;
                        // Profile columns not listed above are kept and bound, just without a
                        // tooltip.
                        default:
                            break;
                    }
                }

                // Key is added only if the profile did not already supply a column with that name,
                // so the grid never holds it twice. It goes after all profile columns and is
                // hidden further down, so its bound value stays readable from each row without
                // being displayed.
                if (!m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.m_dgvGridView.Columns.Add("Key", "Key");
                    m_dgvGridView.m_dgvGridView.Columns["Key"].DataPropertyName = "Key";
                    // The width and alignment only matter if the column is ever shown, because it
                    // is hidden before the method returns.
                    m_dgvGridView.m_dgvGridView.Columns["Key"].Width = 10;
                    m_dgvGridView.m_dgvGridView.Columns["Key"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.m_dgvGridView.Columns["Key"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
					m_dgvGridView.m_dgvGridView.Columns["Key"].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // SymbolForChart uses the same add-if-missing rule as Key. Its header text is
                // ChartTitle, which differs from its name, and it is also hidden later.
                if (!m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.m_dgvGridView.Columns.Add("SymbolForChart", "ChartTitle");
                    m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].DataPropertyName = "SymbolForChart";
                    m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Width = 10;
                    m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
					m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                
                // When m_bCheckWorkSpaceLoad is set, a fresh config is built from nine form
                // members, and the same nine values are copied into m_stFilterCriteria so the two
                // agree. When it is not set, the existing m_objStockScreenerConfig is used as it
                // is, and it may be null.
                if (m_bCheckWorkSpaceLoad)
                {
                    m_objStockScreenerConfig = new CStockScreenerConfig();
                    // Each config flag takes the form member named on the right, in this exact
                    // pairing. The filter criteria below then read those same config flags, so
                    // changing one pairing here also changes the matching filter flag.
                    m_objStockScreenerConfig.m_bIndFrgnInvst = DayHigh;
                    m_objStockScreenerConfig.m_bInst = DayLow;
                    m_objStockScreenerConfig.m_bCorp = DownSideGap;
                    m_objStockScreenerConfig.m_bFrgn = LeftCollapsed;
                    m_objStockScreenerConfig.m_bGov = RightCollapsed;
                    m_objStockScreenerConfig.m_bPublic = Price;
                    m_objStockScreenerConfig.m_bCurrent = UpSideGap;
                    m_objStockScreenerConfig.m_b52WHigh = Week52High;
                    m_objStockScreenerConfig.m_b52WLow = Week52Low;


                    // These values are read back from the config object, not from the form
                    // members, so both objects hold the values chosen above.
                    m_stFilterCriteria.m_bDayHigh = m_objStockScreenerConfig.m_bIndFrgnInvst;
                    m_stFilterCriteria.m_bDayLow = m_objStockScreenerConfig.m_bInst;
                    m_stFilterCriteria.m_bDownSideGap = m_objStockScreenerConfig.m_bCorp;
                    m_stFilterCriteria.m_bIsLeftCollapsed = m_objStockScreenerConfig.m_bFrgn;
                    m_stFilterCriteria.m_bIsRightCollapsed = m_objStockScreenerConfig.m_bGov;
                    m_stFilterCriteria.m_bPrice = m_objStockScreenerConfig.m_bPublic;
                    m_stFilterCriteria.m_bUpSideGap = m_objStockScreenerConfig.m_bCurrent;
                    m_stFilterCriteria.m_bWeek52High = m_objStockScreenerConfig.m_b52WHigh;
                    m_stFilterCriteria.m_bWeek52Low = m_objStockScreenerConfig.m_b52WLow;

                }

                // With a null config, none of the nine optional columns are added and the grid
                // ends with only the profile columns plus Key and SymbolForChart.
                if (m_objStockScreenerConfig != null)
                {
                    // Every optional block follows the same pattern. A set flag adds a
                    // right-aligned, non-sortable bound column with a fixed width and a tooltip. A
                    // cleared flag removes a column of that name if one exists. The blocks run in
                    // a fixed order, so the optional columns always appear in this order after the
                    // helper columns.
                    if (m_objStockScreenerConfig.m_bIndFrgnInvst)
                    {
                        m_dgvGridView.m_dgvGridView.Columns.Add(STOCK_SCREENER_COLUMN_IND_FRGN_NAME, "Indian/Foreign(%)");
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_IND_FRGN_NAME].DataPropertyName = STOCK_SCREENER_COLUMN_IND_FRGN_NAME;
                        // Width 110 is the widest of the optional columns. The others use 90 or
                        // 80.
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_IND_FRGN_NAME].Width = 110;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_IND_FRGN_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_IND_FRGN_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
						m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_IND_FRGN_NAME].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_IND_FRGN_NAME].HeaderCell.ToolTipText = "Indian & Foreign Promoter Holding";
                    }
                    else
                    {
                        // The grid was cleared at the start, so this only finds a column if the
                        // profile itself supplied one under this name. Checking Contains first
                        // avoids calling Remove on a name that is not present.
                        if (m_dgvGridView.m_dgvGridView.Columns.Contains(STOCK_SCREENER_COLUMN_IND_FRGN_NAME))
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Remove(STOCK_SCREENER_COLUMN_IND_FRGN_NAME);
                        }
                    }

                    // Adds or removes the institutional holding column according to m_bInst, at
                    // width 90.
                    if (m_objStockScreenerConfig.m_bInst)
                    {
                        m_dgvGridView.m_dgvGridView.Columns.Add(STOCK_SCREENER_COLUMN_INST_NAME, "Institutional(%)");
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_INST_NAME].DataPropertyName = STOCK_SCREENER_COLUMN_INST_NAME;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_INST_NAME].Width = 90;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_INST_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_INST_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
						m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_INST_NAME].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_INST_NAME].HeaderCell.ToolTipText = "Institutional Holding";
                    }
                    else
                    {
                        if (m_dgvGridView.m_dgvGridView.Columns.Contains(STOCK_SCREENER_COLUMN_INST_NAME))
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Remove(STOCK_SCREENER_COLUMN_INST_NAME);
                        }
                    }

                    // Adds or removes the corporate holding column according to m_bCorp, at width
                    // 80.
                    if (m_objStockScreenerConfig.m_bCorp)
                    {
                        m_dgvGridView.m_dgvGridView.Columns.Add(STOCK_SCREENER_COLUMN_CORP_NAME, "Corporate(%)");
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CORP_NAME].DataPropertyName = STOCK_SCREENER_COLUMN_CORP_NAME;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CORP_NAME].Width = 80;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CORP_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CORP_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
						m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CORP_NAME].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CORP_NAME].HeaderCell.ToolTipText = "Corporate Holding";
                    }
                    else
                    {
                        if (m_dgvGridView.m_dgvGridView.Columns.Contains(STOCK_SCREENER_COLUMN_CORP_NAME))
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Remove(STOCK_SCREENER_COLUMN_CORP_NAME);
                        }
                    }

                    // Adds or removes the foreign holding column according to m_bFrgn, at width
                    // 80.
                    if (m_objStockScreenerConfig.m_bFrgn)
                    {
                        m_dgvGridView.m_dgvGridView.Columns.Add(STOCK_SCREENER_COLUMN_FRGN_NAME, "Foreign(%)");
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_FRGN_NAME].DataPropertyName = STOCK_SCREENER_COLUMN_FRGN_NAME;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_FRGN_NAME].Width = 80;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_FRGN_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_FRGN_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
						m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_FRGN_NAME].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_FRGN_NAME].HeaderCell.ToolTipText = "Foreign Holding";
                    }
                    else
                    {
                        if (m_dgvGridView.m_dgvGridView.Columns.Contains(STOCK_SCREENER_COLUMN_FRGN_NAME))
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Remove(STOCK_SCREENER_COLUMN_FRGN_NAME);
                        }
                    }

                    // Adds or removes the government holding column according to m_bGov, at width
                    // 80.
                    if (m_objStockScreenerConfig.m_bGov)
                    {
                        m_dgvGridView.m_dgvGridView.Columns.Add(STOCK_SCREENER_COLUMN_GOV_NAME, "Govt.(%)");
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_GOV_NAME].DataPropertyName = STOCK_SCREENER_COLUMN_GOV_NAME;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_GOV_NAME].Width = 80;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_GOV_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_GOV_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
						m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_GOV_NAME].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_GOV_NAME].HeaderCell.ToolTipText = "Government Holding";
                    }
                    else
                    {
                        if (m_dgvGridView.m_dgvGridView.Columns.Contains(STOCK_SCREENER_COLUMN_GOV_NAME))
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Remove(STOCK_SCREENER_COLUMN_GOV_NAME);
                        }
                    }

                    // Adds or removes the public holding column according to m_bPublic, at width
                    // 80.
                    if (m_objStockScreenerConfig.m_bPublic)
                    {
                        m_dgvGridView.m_dgvGridView.Columns.Add(STOCK_SCREENER_COLUMN_PUB_NAME, "Public(%)");
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_PUB_NAME].DataPropertyName = STOCK_SCREENER_COLUMN_PUB_NAME;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_PUB_NAME].Width = 80;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_PUB_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_PUB_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
						m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_PUB_NAME].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_PUB_NAME].HeaderCell.ToolTipText = "Public Holding";
                    }
                    else
                    {
                        if (m_dgvGridView.m_dgvGridView.Columns.Contains(STOCK_SCREENER_COLUMN_PUB_NAME))
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Remove(STOCK_SCREENER_COLUMN_PUB_NAME);
                        }
                    }

                    // Adds or removes the dividend-yield-at-current-price column according to
                    // m_bCurrent.
                    if (m_objStockScreenerConfig.m_bCurrent)
                    {
                        m_dgvGridView.m_dgvGridView.Columns.Add(STOCK_SCREENER_COLUMN_CURR_NAME, "DYCurrent(%)");
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CURR_NAME].DataPropertyName = STOCK_SCREENER_COLUMN_CURR_NAME;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CURR_NAME].Width = 80;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CURR_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CURR_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
						m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CURR_NAME].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_CURR_NAME].HeaderCell.ToolTipText = "Dividend Yield at Current Price";
                    }
                    else
                    {
                        if (m_dgvGridView.m_dgvGridView.Columns.Contains(STOCK_SCREENER_COLUMN_CURR_NAME))
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Remove(STOCK_SCREENER_COLUMN_CURR_NAME);
                        }
                    }

                    // Adds or removes the dividend-yield-at-52-week-high column according to
                    // m_b52WHigh, at width 90.
                    if (m_objStockScreenerConfig.m_b52WHigh)
                    {
                        m_dgvGridView.m_dgvGridView.Columns.Add(STOCK_SCREENER_COLUMN_52WKH_NAME, "DY52WkHigh(%)");
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKH_NAME].DataPropertyName = STOCK_SCREENER_COLUMN_52WKH_NAME;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKH_NAME].Width = 90;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKH_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKH_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
						m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKH_NAME].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKH_NAME].HeaderCell.ToolTipText = "Dividend Yield at 52 Week High Price";
                    }
                    else
                    {
                        if (m_dgvGridView.m_dgvGridView.Columns.Contains(STOCK_SCREENER_COLUMN_52WKH_NAME))
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Remove(STOCK_SCREENER_COLUMN_52WKH_NAME);
                        }
                    }

                    // Adds or removes the dividend-yield-at-52-week-low column according to
                    // m_b52WLow, at width 90. This is the last optional column, so it is always
                    // the rightmost one when present.
                    if (m_objStockScreenerConfig.m_b52WLow)
                    {
                        m_dgvGridView.m_dgvGridView.Columns.Add(STOCK_SCREENER_COLUMN_52WKL_NAME, "DY52WkLow(%)");
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKL_NAME].DataPropertyName = STOCK_SCREENER_COLUMN_52WKL_NAME;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKL_NAME].Width = 90;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKL_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKL_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
						m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKL_NAME].SortMode = DataGridViewColumnSortMode.NotSortable;
                        m_dgvGridView.m_dgvGridView.Columns[STOCK_SCREENER_COLUMN_52WKL_NAME].HeaderCell.ToolTipText = "Dividend Yield at 52 Week Low Price";
                    }
                    else
                    {
                        if (m_dgvGridView.m_dgvGridView.Columns.Contains(STOCK_SCREENER_COLUMN_52WKL_NAME))
                        {
                            m_dgvGridView.m_dgvGridView.Columns.Remove(STOCK_SCREENER_COLUMN_52WKL_NAME);
                        }
                    }
                }


                // Hiding happens after all columns are added, so it also covers a Key column that
                // came from the profile. Hidden columns still take their bound values.
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                }

                // SymbolForChart is hidden the same way. Its cell value stays available from each
                // row even though it is not displayed.
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }

                // ColumnCount includes hidden columns. For example, a profile with zero selected
                // columns and a null config leaves only Key and SymbolForChart, so the count is 2
                // and the footer is disabled. One profile column makes the count 3, and the footer
                // is enabled.
                if (m_dgvGridView.m_dgvGridView.ColumnCount == 2)
                {
                    m_dgvGridView.m_panelFooter.Enabled = false;
                }
                else
                {
                    m_dgvGridView.m_panelFooter.Enabled = true;
                }
            }
            catch (Exception e1)
            {
                // Only the exception message is logged, under this class and method name. The
                // caller gets no signal that the rebuild failed.
                CErrorLog.WriteLog("CFrmStockScreener", "UpdateColumnProfileInGridView()", e1.Message, enTraceType.TRACE_ERROR);
            }
        }
        
    }
}
