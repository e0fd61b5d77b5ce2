/*
 * Builds and restyles the bond calculator's result grid from column profiles and visual settings.
 * UpdateColumnProfileInGridView rebuilds the grid's columns from a CUIColumnInfo profile, giving
 * each a bound data name, width, alignment, number or date format and header tooltip. The
 * select-fields and save menu handlers both first read the grid's current layout into
 * m_objColumnInfo through FillColumnProfile. The select-fields dialog then raises an apply event
 * whose handler rebuilds the columns and binds a copy of m_objDataTable, while save writes the
 * profile to XML under the form's Name. The visual-settings handler opens a dialog seeded from
 * FillSettingStructure, and SetVisualSetting applies a settings structure to the grid's colors and
 * fonts, the label and its panel, and the tick color fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_GeneralFeed;
using System.Drawing.Printing;
using System.Data.OleDb;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region GRID, COLUMN RELATED FUNCTIONS

        /*Update column profile in grid view*/

        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Clearing first means the grid holds only the profile's columns afterwards, so
            // calling this again with the same profile gives the same layout instead of appending
            // a second set of columns.
            m_dgvGridView.Columns.Clear();

            // With auto-generation off, binding a DataTable later adds no columns of its own, so
            // table columns that the profile does not list never appear in the grid.
            m_dgvGridView.AutoGenerateColumns = false;

            // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are used, in array
            // order, which becomes the left-to-right display order; the array must hold at least
            // that many entries or indexing throws. With a count of zero the grid is left with no
            // columns.
            for (int nIndex = 0; nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
            {
                // The ASCII-decoded m_btName serves as both the column's name and the key every
                // following line uses to look the column up, while m_btDisplayName becomes the
                // header text.
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName));
                // Setting DataPropertyName to the same name binds the column to the data source
                // column of that name, so profile names have to match the DataTable column names
                // for the cells to get values.
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                // Cells and header share the profile's alignment, so a right-aligned numeric
                // column also has a right-aligned header.
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                // NotSortable turns off header-click sorting for every profile column, so rows
                // keep the order of the bound table.
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;

                // The switch keys on the decoded column name: each known name gets a header
                // tooltip, and numeric and date columns also get a display format; a name that
                // matches no case falls to the default branch.
                switch (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))
                {
                    case TERMINAL_COLUMN_SEXCHANGE:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
                            break;
                        }
                    case TERMINAL_COLUMN_BOND_DESC:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = "Description";
                            break;
                        }
                    case TERMINAL_COLUMN_SETT_DATE:
                        {
                            // Settlement date uses TERMINAL_BOND_CALC_DATE_COL_FORMAT, as do the
                            // other date columns below, so changing that constant changes every
                            // date column at once. A format takes effect only when the bound cell
                            // value is formattable, such as a DateTime; a string value is shown as
                            // stored.
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = TERMINAL_BOND_CALC_DATE_COL_FORMAT;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_SETT_DATE;
                            break;
                        }
                    case TERMINAL_COLUMN_NPRICE:
                        {
                            // "N6" shows six decimal places with group separators, so a price of
                            // 101.5 appears as 101.500000 and 1234.5 as 1,234.500000 under a
                            // culture that uses a comma for groups and a point for decimals.
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = "Price";
                            break;
                        }
                    case TERMINAL_COLUMN_CUR_YLD:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_CUR_YLD;
                            break;
                        }
                    case TERMINAL_COLUMN_NYTM:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_YTM;
                            break;
                        }
                    case TERMINAL_COLUMN_ANN_EQ_YLD:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_ANN_EQ_YLD;
                            break;
                        }
                    case TERMINAL_COLUMN_DURATION:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            // Duration, convexity, risk and principal use their own column-name
                            // constants as tooltip text instead of a separate tooltip constant.
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_DURATION;
                            break;
                        }
                    case TERMINAL_COLUMN_M_DURATION:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = "Modified Duration";
                            break;
                        }
                    case TERMINAL_COLUMN_CONVEXITY:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_CONVEXITY;
                            break;
                        }
                    case TERMINAL_COLUMN_RISK:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_RISK;
                            break;
                        }
                    case TERMINAL_COLUMN_PVPB:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_PVPB;
                            break;
                        }
                    case TERMINAL_COLUMN_PVPB_UP:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_PVPB_UP;
                            break;
                        }
                    case TERMINAL_COLUMN_PVPB_DN:
                        {

                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_PVPB_DN;
                            break;
                        }
                    case TERMINAL_COLUMN_ACC_DAYS:
                        {
                            // "N0" rounds to a whole number with group separators, so 182 shows as
                            // 182 and 1234 as 1,234, which suits a count of days.
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N0";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_ACC_DAYS;
                            break;
                        }
                    case TERMINAL_COLUMN_ACC_AMT:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_ACC_AMT;
                            break;
                        }
                    case TERMINAL_COLUMN_PRINCIPAL:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_PRINCIPAL;
                            break;
                        }
                    case TERMINAL_COLUMN_TOT_PRINCIPAL:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_TOT_PRINCIPAL;
                            break;
                        }
                    case TERMINAL_COLUMN_NXT_CPN_PAY:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_NXT_CPN_PAY;
                            break;
                        }
                    case TERMINAL_COLUMN_TOT_CPN_PAY:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_TOT_CPN_PAY;
                            break;
                        }
                    case TERMINAL_COLUMN_REDEM_AMT:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_REDEM_AMT;
                            break;
                        }
                    // This case, like "sISIN" and "sOptionType" below, matches a literal name
                    // instead of a constant, so the decoded profile name must equal that text
                    // exactly, including case and punctuation.
                    case "Reinvest.Int.":
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_REINVEST_INT;
                            break;
                        }
                    case TERMINAL_COLUMN_TOT_RECEV:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_TOT_RECEV;
                            break;
                        }
                    case TERMINAL_COLUMN_INCOME:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_INCOME;
                            break;
                        }
                    case TERMINAL_COLUMN_LC_DT:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = TERMINAL_BOND_CALC_DATE_COL_FORMAT;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_LC_DT;
                            break;
                        }
                    case TERMINAL_COLUMN_NC_DT:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = TERMINAL_BOND_CALC_DATE_COL_FORMAT;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_NC_DT;
                            break;
                        }
                    // The ISIN column gets only a tooltip and no format, so its value is shown as
                    // bound.
                    case "sISIN":
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = "ISIN";
                            break;
                        }
                    case TERMINAL_COLUMN_ISS_DT:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = TERMINAL_BOND_CALC_DATE_COL_FORMAT;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_ISS_DT;
                            break;
                        }
                    case TERMINAL_COLUMN_ISS_TYPE:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_ISS_TYPE;
                            break;
                        }
                    case TERMINAL_COLUMN_FACE_VAL:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_FACE_VAL;
                            break;
                        }
                    case TERMINAL_COLUMN_REDEM_DT:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = TERMINAL_BOND_CALC_DATE_COL_FORMAT;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_REDEM_DT;
                            break;
                        }
                    case TERMINAL_COLUMN_REDEM_TYPE:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_REDEM_TYPE;
                            break;
                        }
                    case TERMINAL_COLUMN_CPN_TYPE:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_CPN_TYPE;
                            break;
                        }
                    case TERMINAL_COLUMN_CPN_FREQ:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_CPN_FREQ;
                            break;
                        }
                    case TERMINAL_COLUMN_CPN_RATE:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_CPN_RATE;
                            break;
                        }
                    case TERMINAL_COLUMN_DAY_CONV:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_DAY_CONV;
                            break;
                        }
                    case TERMINAL_COLUMN_STEP_RATE:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = "N6";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_STEP_RATE;
                            break;
                        }
                    case TERMINAL_COLUMN_STEP_DATE:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Format = TERMINAL_BOND_CALC_DATE_COL_FORMAT;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_STEP_DATE;
                            break;
                        }
                    case "sOptionType":
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_OPTION_TYPE;
                            break;
                        }
                    case TERMINAL_COLUMN_CUSTOM:
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_CUSTOM;
                            break;
                        }
                    default:
                        {
                            // Any name not matched above gets empty tooltip text and no format of
                            // its own, so it shows with the grid's default cell style.
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.ToolTipText = "";
                            break;
                        }
                }
            }
        }

        /*Select fields click event*/
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // The grid's current columns are read into a fresh profile through FillColumnProfile
            // and stored in m_objColumnInfo, so the dialog is given the layout as it stands now
            // rather than an older one.
            CUIColumnInfo objColumInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref objColumInfo);
            m_objColumnInfo = objColumInfo;
            CUIColumnInfo objColumInfoSelectedColumnInfo = new CUIColumnInfo();
            // A second profile is filled by ReturnDefaultProfile for this form's Name; the dialog
            // receives this default profile together with the current one.
            ReturnDefaultProfile(ref objColumInfoSelectedColumnInfo, this.Name);

            m_objFrmUISelectFields = new CFrmUISelectFields(objColumInfoSelectedColumnInfo, m_objColumnInfo, this);
            // Applying in the dialog raises m_eventApplySelectFields, handled by
            // m_objFrmUISelectFields_m_eventApplySelectFields below, which rebuilds this form's
            // grid from the chosen profile.
            m_objFrmUISelectFields.m_eventApplySelectFields += m_objFrmUISelectFields_m_eventApplySelectFields;
            m_objFrmUISelectFields.TopMost = true;
            // ShowDialog blocks until the dialog closes; the dialog is disposed right after, so
            // each click creates a new one.
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /*Save column profile click event*/
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo objColumInfo = new CUIColumnInfo();
            // Saving stores the layout as the grid shows it at this moment, not the last applied
            // profile, and refreshes m_objColumnInfo with it as well.
            FillColumnProfile(m_dgvGridView, ref objColumInfo);
            m_objColumnInfo = objColumInfo;
            // The profile is written under this.Name, the same key passed to ReturnDefaultProfile
            // when fields are selected; the confirmation box appears only after the write call
            // returns.
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            TickerPlant_Common.CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /*column select fields event*/
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {

            // Unbinding first means the columns are rebuilt on an unbound grid, and data is bound
            // again only once the new columns are in place.
            m_dgvGridView.DataSource = null;

            // The applied profile replaces m_objColumnInfo, so later reads of that field see the
            // chosen columns.
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);

            DataTable dtResult = new DataTable();
            // The grid is bound to a Copy of m_objDataTable, carrying its structure and rows, so
            // edits made through the grid do not reach m_objDataTable, and later changes to
            // m_objDataTable do not show until the grid is bound again.
            dtResult = m_objDataTable.Copy();
            m_dgvGridView.DataSource = dtResult;

            // Because auto-generation is off, Key and KeyForIndex exist in the grid only when the
            // profile lists them; then they are kept but hidden, and the Contains checks avoid an
            // exception when they are absent.
            if (m_dgvGridView.Columns.Contains("Key"))
            {
                m_dgvGridView.Columns["Key"].Visible = false;
            }

            if (m_dgvGridView.Columns.Contains("KeyForIndex"))
            {
                m_dgvGridView.Columns["KeyForIndex"].Visible = false;
            }
        }

        /* Export data to excel*/
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // m_strExportToExcelTitle is a static field on frmUIBase, so one value is shared by
            // every form using it; it is set just before the export call so that it names this
            // form at that moment.
            frmUIBase.m_strExportToExcelTitle = "CFrmBondCalculator";
            // The grid is passed as displayed, with the same text given for both string arguments.
            SetExcelDataForProcess(m_dgvGridView, "Bond Sensitivity Analysis", "Bond Sensitivity Analysis");

        }

        /*Visual Settings*/
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // With no grid there is nothing to restyle, so the dialog is not opened at all.
            if (m_dgvGridView != null)
            {
                // A new settings dialog is created on each click and owned by this form, then
                // seeded with the current values from FillSettingStructure.
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                // When the dialog applies new settings it calls
                // m_objVisualSettings_SetNewVisualSettings through IntializeNewVisualSettings.
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
            }
        }

        /*Set visual settings*/
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // The even color goes to ordinary rows and the odd color to alternating rows;
            // DataGridView applies the alternating style to rows at index 1, 3, 5 and so on, so
            // rows 0, 2, 4 use the even color. Both row styles take the same fore color.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            // The empty background area below the last row also uses the even color, so it blends
            // with the ordinary rows.
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            // One Font object is built and shared by the grid, its cells, column headers and row
            // headers, so all grid text has the same face, size and style.
            Font objLocalFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objLocalFont;
            m_dgvGridView.DefaultCellStyle.Font = objLocalFont;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = objLocalFont;
            m_dgvGridView.RowHeadersDefaultCellStyle.Font = objLocalFont;
            // Tick and row colors are kept in fields rather than applied to the grid here, for use
            // by other code in the class.
            m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
            m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
            m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
            m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
            // Color.IsEmpty is true only for an unset Color.Empty, so the CUIConstants default is
            // used when the settings carry no label color; a set color, even black, is still
            // applied.
            if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }

            // The label falls back to Tahoma 12 when the name is null or the size is 0, which
            // keeps a zero size from reaching the Font constructor, since it rejects sizes of zero
            // or less.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                // The style string "1" converts to FontStyle.Bold, so the fallback label font is
                // bold Tahoma at 12 points.
                Font objLocalLabelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = objLocalLabelFont;
            }
            else
            {
                Font objLocalLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objLocalLabelFont;
            }

            //Column back ground color
            if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
            {
                // The header back color is changed only when a color is set; with an empty color
                // the headers keep whatever back color they already had.
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            //Column fore color
            if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
            {
                // The header fore color follows the same rule, leaving the current fore color in
                // place when the setting is empty.
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // This runs after the label font is set because a new font can change the label's
            // height; the panel is then sized to match, and doing it earlier would size the panel
            // to the old font.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;

        }

        #endregion
    }
}
