/*
 * Builds and adjusts six report grids on this form (AvgATMVol, MidATMVol, CalculateUSD,
 * FEDAIFixingRate, IndicativeRate, VarRateRate) and handles the form's exchange, zoom,
 * print-preview and Excel-export actions. UpdateColumnProfileInGridView picks one grid by name and
 * rebuilds its columns from a column-profile object. It honours the shared m_bIsSortingAllowed
 * flag. The zoom handlers read each grid's current cell font size into the m_nCurrentFont* fields
 * and step it by two points within fixed limits. They copy the new size into
 * m_objVisualSettingWorkSpace when that object exists. Most handlers catch exceptions and write
 * them to CErrorLog instead of letting them reach the caller.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using System.Drawing;



using System.Drawing.Printing;


using ExcelApp = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmFEDAIReport : TickerPlant_UI.frmUIBaseAsync
    {
        
        #region Functions

        /// <summary>
        /// Rebuilds the column set of the grid named by f_strGridName from f_objColumnInfo. The
        /// first m_nNoOfSelectedColumns entries of m_objColumnAttr each become one column, in array
        /// order. A name that matches no case changes nothing. Any exception, such as
        /// m_objColumnAttr holding fewer entries than the count, is logged. In that case the grid
        /// keeps whatever columns were added before the failure.
        /// </summary>
        private void UpdateColumnProfileInGridView(string f_strGridName, CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The six cases run the same steps and differ only in which grid field they touch.
                // A change to one case's column setup has to be repeated in the others to keep the
                // grids consistent.
                switch (f_strGridName)
                {
                    // The grid-name strings are matched exactly and case-sensitively, so a caller
                    // passing "avgatmvol" falls through the switch and leaves the grid untouched.
                    case "AvgATMVol":    
                        {
                            // Clearing first means the loop below starts from index 0. Because of
                            // that, the position nColCount used for SortMode always refers to the
                            // column added in the same pass.
                            m_dgvGridViewAvgATMVol.Columns.Clear();

                            // With auto-generation off, binding a data source later adds no extra
                            // columns. Only the columns named in the profile appear.
                            m_dgvGridViewAvgATMVol.AutoGenerateColumns = false;

                            // A count of zero leaves the grid with no columns at all after the
                            // Clear above.
                            for (int nColCount = 0; nColCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColCount++)
                            {
                                // Add(name, headerText) creates a text-box column. The
                                // ASCII-decoded m_btName becomes the column's Name, and
                                // m_btDisplayName becomes the header text the user sees. Each byte
                                // is decoded as one character.
                                m_dgvGridViewAvgATMVol.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName),
                                                                                             Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName));


                                // Setting DataPropertyName to the same string as the column Name
                                // binds each column to the data-source field of that name. The
                                // profile's internal name therefore has to match the field name in
                                // the bound data.
                                m_dgvGridViewAvgATMVol.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName);
                                // The width is taken straight from the profile. For example, an
                                // m_nWidth of 80 gives an 80-pixel column.
                                m_dgvGridViewAvgATMVol.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColCount].m_nWidth;
                                // The same alignment is applied to the cells here and to the
                                // header on the next line, so a column's header lines up with its
                                // values.
                                m_dgvGridViewAvgATMVol.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                                m_dgvGridViewAvgATMVol.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;

                                // When sorting is disabled for the form, each new column is made
                                // non-sortable. Clicking its header then does not reorder rows.
                                // When sorting is allowed, the column keeps the default SortMode
                                // of a newly added column.
                                if (!m_bIsSortingAllowed)
                                {
                                    // Indexing by position works here only because of the Clear
                                    // above: after k passes the grid holds exactly k columns, and
                                    // the one just added sits at index k-1 of the pre-increment
                                    // counter.
                                    m_dgvGridViewAvgATMVol.Columns[nColCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                            break;
                        }
                    // Same rebuild as the AvgATMVol case, applied to the MidATMVol grid.
                    case "MidATMVol":                       
                        {
                            m_dgvGridViewMidATMVol.Columns.Clear();
                            m_dgvGridViewMidATMVol.AutoGenerateColumns = false;

                            for (int nColCount = 0; nColCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColCount++)
                            {
                                m_dgvGridViewMidATMVol.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName),
                                                                                               Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName));


                                m_dgvGridViewMidATMVol.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName);
                                m_dgvGridViewMidATMVol.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColCount].m_nWidth;
                                m_dgvGridViewMidATMVol.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                                m_dgvGridViewMidATMVol.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;

                                if (!m_bIsSortingAllowed)
                                {
                                    m_dgvGridViewMidATMVol.Columns[nColCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                            break;
                        }

                    // Same rebuild as the AvgATMVol case, applied to the CalculateUSD grid.
                    case "CalculateUSD":
                        {
                            m_dgvGridViewCalculateUSD.Columns.Clear();
                            m_dgvGridViewCalculateUSD.AutoGenerateColumns = false;

                            for (int nColCount = 0; nColCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColCount++)
                            {
                                m_dgvGridViewCalculateUSD.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName),
                                                                                                    Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName));


                                m_dgvGridViewCalculateUSD.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName);
                                m_dgvGridViewCalculateUSD.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColCount].m_nWidth;
                                m_dgvGridViewCalculateUSD.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                                m_dgvGridViewCalculateUSD.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;

                                if (!m_bIsSortingAllowed)
                                {
                                    m_dgvGridViewCalculateUSD.Columns[nColCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                            break;
                        }

                    // Same rebuild as the AvgATMVol case, applied to the FEDAIFixingRate grid.
                    case "FEDAIFixingRate":
                        {
                            m_dgvGridViewFEDAIFixingRate.Columns.Clear();
                            m_dgvGridViewFEDAIFixingRate.AutoGenerateColumns = false;

                            for (int nColCount = 0; nColCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColCount++)
                            {
                                m_dgvGridViewFEDAIFixingRate.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName),
                                                                                               Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName));


                                m_dgvGridViewFEDAIFixingRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName);
                                m_dgvGridViewFEDAIFixingRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColCount].m_nWidth;
                                m_dgvGridViewFEDAIFixingRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                                m_dgvGridViewFEDAIFixingRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;

                                if (!m_bIsSortingAllowed)
                                {
                                    m_dgvGridViewFEDAIFixingRate.Columns[nColCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                            break;

                        }

                    // Same rebuild as the AvgATMVol case, applied to the IndicativeRate grid.
                    case "IndicativeRate":
                        {
                            m_dgvGridViewIndicativeRate.Columns.Clear();
                            m_dgvGridViewIndicativeRate.AutoGenerateColumns = false;

                            for (int nColCount = 0; nColCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColCount++)
                            {
                                m_dgvGridViewIndicativeRate.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName),
                                                                                               Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName));


                                m_dgvGridViewIndicativeRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName);
                                m_dgvGridViewIndicativeRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColCount].m_nWidth;
                                m_dgvGridViewIndicativeRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                                m_dgvGridViewIndicativeRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;

                                if (!m_bIsSortingAllowed)
                                {
                                    m_dgvGridViewIndicativeRate.Columns[nColCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                            break;
                        }

                    // Same rebuild as the AvgATMVol case, applied to the VarRateRate grid.
                    case "VarRateRate":
                        {
                            m_dgvGridViewVarRateRate.Columns.Clear();

                            m_dgvGridViewVarRateRate.AutoGenerateColumns = false;

                            for (int nColCount = 0; nColCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColCount++)
                            {
                                m_dgvGridViewVarRateRate.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName),
                                                                                               Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName));


                                m_dgvGridViewVarRateRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName);
                                m_dgvGridViewVarRateRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColCount].m_nWidth;
                                m_dgvGridViewVarRateRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                                m_dgvGridViewVarRateRate.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;

                                if (!m_bIsSortingAllowed)
                                {
                                    m_dgvGridViewVarRateRate.Columns[nColCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                            break;
                        }

                        
                }
            }
            catch (Exception exp)
            {
                // Only the exception message is logged, at major severity, tagged with the form
                // name and method name. The caller gets no signal that the rebuild failed.
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", exp.Message, (short)ENUM_ERROR_SEVERITY.ENUM_ERROR_MAJOR);
            }
        }



        #endregion

        #region Events

        /// <summary>
        /// Keeps the filter's segment name in step with the exchange combo box and issues a new
        /// request when a real item is selected.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The text is stored before the index check, so
                // m_stFilterCriteria.m_strSegmentName is updated even when the request below is
                // skipped.
                m_stFilterCriteria.m_strSegmentName = m_TPComboBoxExchange.Text;
                // SelectedIndex is -1 when no list item is selected, for example after the
                // selection is cleared. No request is formed in that case.
                if (m_TPComboBoxExchange.SelectedIndex != -1)
                {
                    FormAndProcessRequest();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", exp.Message, (short)ENUM_ERROR_SEVERITY.ENUM_ERROR_MAJOR);
            }
        }

        /// <summary>
        /// Enlarges the cell and header fonts of all six grids by two points each. Each grid is
        /// checked on its own, so grids at different sizes step independently.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the form above other windows before the fonts change, so the resize is
                // visible to the user.
                this.BringToFront();
                // Convert.ToInt32 rounds the float point size to the nearest whole number, with
                // halves going to the even neighbour. For example, 8.25 becomes 8 and 9.5 becomes
                // 10. The step below starts from that rounded value.
                m_nCurrentFontCalculateUSD = Convert.ToInt32(m_dgvGridViewCalculateUSD.DefaultCellStyle.Font.Size);
                m_nCurrentFontFEDAIFixingRate = Convert.ToInt32(m_dgvGridViewFEDAIFixingRate.DefaultCellStyle.Font.Size);
                m_nCurrentFontIndicativeRate = Convert.ToInt32(m_dgvGridViewIndicativeRate.DefaultCellStyle.Font.Size);
                m_nCurrentFontVarRateRate = Convert.ToInt32(m_dgvGridViewVarRateRate.DefaultCellStyle.Font.Size);
                m_nCurrentFontAvgATMVol = Convert.ToInt32(m_dgvGridViewAvgATMVol.DefaultCellStyle.Font.Size);
                m_nCurrentFontMidATMVol = Convert.ToInt32(m_dgvGridViewMidATMVol.DefaultCellStyle.Font.Size);

                // A grid grows only while its size is at most 20. Starting from 8, repeated clicks
                // give 10, 12 … 20, 22 and then stop. Starting from an odd 9, they stop at 21. The
                // largest reachable size is therefore 22.
                if (m_nCurrentFontCalculateUSD <= 20)
                {
                    m_nCurrentFontCalculateUSD = m_nCurrentFontCalculateUSD + 2;
                    // The new font reuses the grid's own Font name and style, not the cell
                    // style's, and only the size changes. The cell and header styles each get
                    // their own Font instance.
                    m_dgvGridViewCalculateUSD.DefaultCellStyle.Font = new Font(m_dgvGridViewCalculateUSD.Font.Name,
                                                                                m_nCurrentFontCalculateUSD, m_dgvGridViewCalculateUSD.Font.Style);

                    // Headers are resized with the cells so the column titles scale together with
                    // the data.
                    m_dgvGridViewCalculateUSD.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewCalculateUSD.Font.Name,
                                                                                              m_nCurrentFontCalculateUSD, m_dgvGridViewCalculateUSD.Font.Style);
                    // The workspace setting holds one size for all grids. Each block overwrites
                    // it, so after this handler it holds the size of the last grid that grew, in
                    // the order CalculateUSD, IndicativeRate, FEDAIFixingRate, VarRateRate,
                    // AvgATMVol, MidATMVol.
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontCalculateUSD;
                }

                // Same two-point step and limit of 20 as the CalculateUSD block, applied to the
                // IndicativeRate grid.
                if (m_nCurrentFontIndicativeRate <= 20)
                {
                    m_nCurrentFontIndicativeRate = m_nCurrentFontIndicativeRate + 2;
                    m_dgvGridViewIndicativeRate.DefaultCellStyle.Font = new Font(m_dgvGridViewIndicativeRate.Font.Name,
                                                                                m_nCurrentFontIndicativeRate, m_dgvGridViewIndicativeRate.Font.Style);

                    m_dgvGridViewIndicativeRate.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewIndicativeRate.Font.Name,
                                                                                              m_nCurrentFontIndicativeRate, m_dgvGridViewIndicativeRate.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontIndicativeRate;
                }

                // Same two-point step and limit of 20, applied to the FEDAIFixingRate grid.
                if (m_nCurrentFontFEDAIFixingRate <= 20)
                {
                    m_nCurrentFontFEDAIFixingRate = m_nCurrentFontFEDAIFixingRate + 2;
                    m_dgvGridViewFEDAIFixingRate.DefaultCellStyle.Font = new Font(m_dgvGridViewFEDAIFixingRate.Font.Name,
                                                                                m_nCurrentFontFEDAIFixingRate, m_dgvGridViewFEDAIFixingRate.Font.Style);

                    m_dgvGridViewFEDAIFixingRate.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewFEDAIFixingRate.Font.Name,
                                                                                              m_nCurrentFontFEDAIFixingRate, m_dgvGridViewFEDAIFixingRate.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontFEDAIFixingRate;
                }

                // Same two-point step and limit of 20, applied to the VarRateRate grid.
                if (m_nCurrentFontVarRateRate <= 20)
                {
                    m_nCurrentFontVarRateRate = m_nCurrentFontVarRateRate + 2;
                    m_dgvGridViewVarRateRate.DefaultCellStyle.Font = new Font(m_dgvGridViewVarRateRate.Font.Name,
                                                                                m_nCurrentFontVarRateRate, m_dgvGridViewVarRateRate.Font.Style);

                    m_dgvGridViewVarRateRate.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewVarRateRate.Font.Name,
                                                                                              m_nCurrentFontVarRateRate, m_dgvGridViewVarRateRate.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontVarRateRate;
                }

                // Same two-point step and limit of 20, applied to the AvgATMVol grid.
                if (m_nCurrentFontAvgATMVol <= 20)
                {
                    m_nCurrentFontAvgATMVol = m_nCurrentFontAvgATMVol + 2;
                    m_dgvGridViewAvgATMVol.DefaultCellStyle.Font = new Font(m_dgvGridViewAvgATMVol.Font.Name,
                                                                                m_nCurrentFontAvgATMVol, m_dgvGridViewAvgATMVol.Font.Style);

                    m_dgvGridViewAvgATMVol.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewAvgATMVol.Font.Name,
                                                                                              m_nCurrentFontAvgATMVol, m_dgvGridViewAvgATMVol.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontAvgATMVol;
                }

                // Same two-point step and limit of 20, applied to the MidATMVol grid. If it runs,
                // its size is the last value written to the workspace setting.
                if (m_nCurrentFontMidATMVol <= 20)
                {
                    m_nCurrentFontMidATMVol = m_nCurrentFontMidATMVol + 2;
                    m_dgvGridViewMidATMVol.DefaultCellStyle.Font = new Font(m_dgvGridViewMidATMVol.Font.Name,
                                                                                m_nCurrentFontMidATMVol, m_dgvGridViewMidATMVol.Font.Style);

                    m_dgvGridViewMidATMVol.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewMidATMVol.Font.Name,
                                                                                              m_nCurrentFontMidATMVol, m_dgvGridViewMidATMVol.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontMidATMVol;
                }


            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", exp.Message, (short)ENUM_ERROR_SEVERITY.ENUM_ERROR_MAJOR);
            }
        }

        /// <summary>
        /// Shrinks the cell and header fonts of all six grids by two points each, the mirror of the
        /// zoom-in handler. Each grid is checked on its own.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The sizes are re-read from the grids on every click rather than trusted from the
                // fields. The fields therefore only ever hold the size read or set during the
                // latest zoom action.
                m_nCurrentFontCalculateUSD = Convert.ToInt32(m_dgvGridViewCalculateUSD.DefaultCellStyle.Font.Size);
                m_nCurrentFontFEDAIFixingRate = Convert.ToInt32(m_dgvGridViewFEDAIFixingRate.DefaultCellStyle.Font.Size);
                m_nCurrentFontIndicativeRate = Convert.ToInt32(m_dgvGridViewIndicativeRate.DefaultCellStyle.Font.Size);
                m_nCurrentFontVarRateRate = Convert.ToInt32(m_dgvGridViewVarRateRate.DefaultCellStyle.Font.Size);
                m_nCurrentFontAvgATMVol = Convert.ToInt32(m_dgvGridViewAvgATMVol.DefaultCellStyle.Font.Size);
                m_nCurrentFontMidATMVol = Convert.ToInt32(m_dgvGridViewMidATMVol.DefaultCellStyle.Font.Size);

                // A grid shrinks only while its size is at least 10. From 16, clicks give 14, 12,
                // 10, 8 and then stop. From 11, they give 9 and stop. The smallest reachable size
                // is therefore 8.
                if (m_nCurrentFontCalculateUSD >= 10)
                {
                    // The subtraction comes after the lower-bound check, so the smallest value
                    // that gets reduced is 10, which becomes 8.
                    m_nCurrentFontCalculateUSD = m_nCurrentFontCalculateUSD - 2;
                    m_dgvGridViewCalculateUSD.DefaultCellStyle.Font = new Font(m_dgvGridViewCalculateUSD.Font.Name,
                                                                                m_nCurrentFontCalculateUSD, m_dgvGridViewCalculateUSD.Font.Style);

                    m_dgvGridViewCalculateUSD.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewCalculateUSD.Font.Name,
                                                                                              m_nCurrentFontCalculateUSD, m_dgvGridViewCalculateUSD.Font.Style);
                    // As in zoom-in, the shared workspace size is overwritten by each grid that
                    // shrinks. The last grid to change decides the stored value. In this handler
                    // the order is CalculateUSD, FEDAIFixingRate, IndicativeRate, VarRateRate,
                    // AvgATMVol, MidATMVol.
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontCalculateUSD;

                }

                // Same two-point step and lower limit of 10, applied to the FEDAIFixingRate grid.
                if (m_nCurrentFontFEDAIFixingRate >= 10)
                {
                    m_nCurrentFontFEDAIFixingRate = m_nCurrentFontFEDAIFixingRate - 2;
                    m_dgvGridViewFEDAIFixingRate.DefaultCellStyle.Font = new Font(m_dgvGridViewFEDAIFixingRate.Font.Name,
                                                                                m_nCurrentFontFEDAIFixingRate, m_dgvGridViewFEDAIFixingRate.Font.Style);

                    m_dgvGridViewFEDAIFixingRate.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewFEDAIFixingRate.Font.Name,
                                                                                              m_nCurrentFontFEDAIFixingRate, m_dgvGridViewFEDAIFixingRate.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontFEDAIFixingRate;
                }

                // Same two-point step and lower limit of 10, applied to the IndicativeRate grid.
                if (m_nCurrentFontIndicativeRate >= 10)
                {
                    m_nCurrentFontIndicativeRate = m_nCurrentFontIndicativeRate - 2;
                    m_dgvGridViewIndicativeRate.DefaultCellStyle.Font = new Font(m_dgvGridViewIndicativeRate.Font.Name,
                                                                                m_nCurrentFontIndicativeRate, m_dgvGridViewIndicativeRate.Font.Style);

                    m_dgvGridViewIndicativeRate.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewIndicativeRate.Font.Name,
                                                                                              m_nCurrentFontIndicativeRate, m_dgvGridViewIndicativeRate.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontIndicativeRate;
                }

                // Same two-point step and lower limit of 10, applied to the VarRateRate grid.
                if (m_nCurrentFontVarRateRate >= 10)
                {
                    m_nCurrentFontVarRateRate = m_nCurrentFontVarRateRate - 2;
                    m_dgvGridViewVarRateRate.DefaultCellStyle.Font = new Font(m_dgvGridViewVarRateRate.Font.Name,
                                                                                m_nCurrentFontVarRateRate, m_dgvGridViewVarRateRate.Font.Style);

                    m_dgvGridViewVarRateRate.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewVarRateRate.Font.Name,
                                                                                              m_nCurrentFontVarRateRate, m_dgvGridViewVarRateRate.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontVarRateRate;
                }

                // Same two-point step and lower limit of 10, applied to the AvgATMVol grid.
                if (m_nCurrentFontAvgATMVol >= 10)
                {
                    m_nCurrentFontAvgATMVol = m_nCurrentFontAvgATMVol - 2;
                    m_dgvGridViewAvgATMVol.DefaultCellStyle.Font = new Font(m_dgvGridViewAvgATMVol.Font.Name,
                                                                                m_nCurrentFontAvgATMVol, m_dgvGridViewAvgATMVol.Font.Style);

                    m_dgvGridViewAvgATMVol.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewAvgATMVol.Font.Name,
                                                                                              m_nCurrentFontAvgATMVol, m_dgvGridViewAvgATMVol.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontAvgATMVol;
                }

                // Same two-point step and lower limit of 10, applied to the MidATMVol grid.
                if (m_nCurrentFontMidATMVol >= 10)
                {
                    m_nCurrentFontMidATMVol = m_nCurrentFontMidATMVol - 2;
                    m_dgvGridViewMidATMVol.DefaultCellStyle.Font = new Font(m_dgvGridViewMidATMVol.Font.Name,
                                                                                m_nCurrentFontMidATMVol, m_dgvGridViewMidATMVol.Font.Style);

                    m_dgvGridViewMidATMVol.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewMidATMVol.Font.Name,
                                                                                              m_nCurrentFontMidATMVol, m_dgvGridViewMidATMVol.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFontMidATMVol;
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", exp.Message, (short)ENUM_ERROR_SEVERITY.ENUM_ERROR_MAJOR);
            }
        }

        /// <summary>
        /// Opens the print preview for the form's report.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh forces the form to repaint at once, so the screen is current, for
                // example after a zoom, before the preview is built.
                this.Refresh();
                string strHeader = this.Tag + " >> " + m_TPComboBoxExchange.Text;
                // Any exception raised while preparing the preview is caught below and logged. It
                // does not reach the menu click.
                PrintPreview();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", exp.Message, (short)ENUM_ERROR_SEVERITY.ENUM_ERROR_MAJOR);
            }
        }

        /// <summary>
        /// Sends all six grids to the Excel export routine, with the form's Tag text passed as the
        /// last argument.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            // ToString is called on Tag directly, so a null Tag raises an exception here. This
            // handler has no try/catch, so such an exception is not written to CErrorLog.
            String strHeader = this.Tag.ToString() + " >> " + m_TPComboBoxExchange.Text;

            // The grids are passed positionally in the order AvgATMVol, MidATMVol,
            // FEDAIFixingRate, VarRateRate, IndicativeRate, CalculateUSD. Reordering these
            // arguments changes which grid lands in which parameter of the export routine.
            OpenExcelForCsvvString(m_dgvGridViewAvgATMVol, m_dgvGridViewMidATMVol, m_dgvGridViewFEDAIFixingRate, m_dgvGridViewVarRateRate, m_dgvGridViewIndicativeRate, m_dgvGridViewCalculateUSD, this.Tag.ToString());
        }
        #endregion
    }
}
