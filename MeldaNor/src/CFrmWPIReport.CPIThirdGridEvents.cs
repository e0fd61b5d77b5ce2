/*
 * Handles user actions on the third CPI grid in the same way as on the second. Double-clicking a
 * value cell raises a chart request with a key taken from that row, painting underlines the value
 * columns, and column reorders and resizes update the m_objColumnInfoDefaultINCPI profile. It
 * differs in three ways: the index title becomes an industry title for the IIP Core Industry
 * Output report, and the IIP report adds a %ChngW column that charts with the month key. Painting
 * also reuses two cached Font fields rather than comparing each column's current font. A
 * right-click marks this grid as active, and MouseUp brings the form to front only while m_bFlag
 * is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using MeldaNor;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {

        /// <summary>
        /// Cached header font for the third grid's value columns. CellPainting rebuilds it only
        /// when its family, size or style no longer match.
        /// </summary>
        private Font m_fntThirdGridHeader;
        /// <summary>
        /// Cached underlined font for the data cells of those same columns, rebuilt under the same
        /// rule as m_fntThirdGridHeader.
        /// </summary>
        private Font m_fntThirdGridValue;

        #region "Third Grid Events"

        /// <summary>
        /// Maps the double-clicked column to a key column of the row and a chart title, then raises
        /// fireApplychartevent with the form's m_nMsgType and m_strViewType.
        /// </summary>
        private void m_dgvCPIThirdGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Cleared on every double-click, so a later MouseUp skips BringToFront unless the
                // flag is set again elsewhere.
                m_bFlag = false;
                string strTitle = "";

                // Header cells have RowIndex -1 and never raise a chart.
                if (e.RowIndex != -1)
                {
                    // Null values convert to an empty string, so both null and empty cells return
                    // here without a chart event.
                    if (Convert.ToString(m_dgvCPIThirdGridView[e.ColumnIndex, e.RowIndex].Value) == "")
                    {
                        return;
                    }

                    if (m_dgvCPIThirdGridView.Columns.Contains("nIndexValue"))
                    {
                        if (e.ColumnIndex == m_dgvCPIThirdGridView.Columns["nIndexValue"].Index)
                        {
                            // Only the title depends on the report type; both branches chart by
                            // KeyForIndex. A description "A" gives "A - IndustryValue" for IIP
                            // Core Industry Output and "A - IndexValue" for any other report.
                            if (m_strReportType == "IIP Core Industry Output")
                            {

                                if (m_dgvCPIThirdGridView.Columns.Contains("sDescription"))
                                {
                                    strTitle = Convert.ToString(m_dgvCPIThirdGridView["sDescription", e.RowIndex].Value) + " - IndustryValue";
                                }
                                else
                                {
                                    strTitle = TERMINAL_CHART_TITLE_INDUSTRY;
                                }
                            }
                            else
                            {
                                if (m_dgvCPIThirdGridView.Columns.Contains("sDescription"))
                                {
                                    strTitle = Convert.ToString(m_dgvCPIThirdGridView["sDescription", e.RowIndex].Value) + " - IndexValue";
                                }
                                else
                                {
                                    strTitle = TERMINAL_CHART_TITLE_INDEX;
                                }
                            }
                          
                            // Throws if KeyForIndex is not a column of this grid; the catch below
                            // logs it and no chart is raised.
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIThirdGridView["KeyForIndex", e.RowIndex].Value), strTitle);
                        }
                    }

                    // Year-on-year cells chart by the row's plain Key column.
                    if (m_dgvCPIThirdGridView.Columns.Contains("nPercentChange"))
                    {
                        if (e.ColumnIndex == m_dgvCPIThirdGridView.Columns["nPercentChange"].Index)
                        {
                            if (m_dgvCPIThirdGridView.Columns.Contains("sDescription"))
                            {
                                strTitle = Convert.ToString(m_dgvCPIThirdGridView["sDescription", e.RowIndex].Value) + " - ChgYoY(%)";
                            }
                            else
                            {
                                strTitle = TERMINAL_CHART_TITLE_PERCENT;
                            }

                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIThirdGridView["Key", e.RowIndex].Value), strTitle);
                           
                        }
                    }

                    // %ChngM here and the IIP-only %ChngW block below both use KeyForMonth and the
                    // same ChgMoM(%) title, so for a given row they request the same chart.
                    if (m_dgvCPIThirdGridView.Columns.Contains("%ChngM"))
                    {
                        if (e.ColumnIndex == m_dgvCPIThirdGridView.Columns["%ChngM"].Index)
                        {
                            if (m_dgvCPIThirdGridView.Columns.Contains("sDescription"))
                            {
                                strTitle = Convert.ToString(m_dgvCPIThirdGridView["sDescription", e.RowIndex].Value) + " - ChgMoM(%)";
                            }
                            else
                            {
                                strTitle = TERMINAL_CHART_TITLE_MONTH;
                            }

                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIThirdGridView["KeyForMonth", e.RowIndex].Value), strTitle);
                        }
                    }
                    // The report type is compared as an exact string, so any difference in
                    // spelling, case or spacing skips the %ChngW case.
                    if (m_strReportType == "India's Index of Industrial Production(IIP)")
                    {
                        if (m_dgvCPIThirdGridView.Columns.Contains("%ChngW"))
                        {
                            if (e.ColumnIndex == m_dgvCPIThirdGridView.Columns["%ChngW"].Index)
                            {
                                if (m_dgvCPIThirdGridView.Columns.Contains("sDescription"))
                                {
                                    strTitle = Convert.ToString(m_dgvCPIThirdGridView["sDescription", e.RowIndex].Value) + " - ChgMoM(%)";
                                }
                                else
                                {
                                    strTitle = TERMINAL_CHART_TITLE_MONTH;
                                }

                                fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPIThirdGridView["KeyForMonth", e.RowIndex].Value), strTitle);
                            }
                        }
                    }
                }//End If
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the handler then returns normally.
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIThirdGridView_CellDoubleClick()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Rebuilds the profile from this grid's current column order and stores it in
        /// m_objColumnInfoDefaultINCPI, which the second grid also writes, so the grid reordered
        /// last determines its content.
        /// </summary>
        private void m_dgvCPIThirdGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                m_objColumnInfo = m_objColumnInfoDefaultINCPI;
                base.FillColumnProfile(m_dgvCPIThirdGridView, ref objColumnInfo);
                m_objColumnInfoDefaultINCPI = objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIThirdGridView_ColumnDisplayIndexChanged()", ex.Message, enmErrorLevel.Failure);
            }
        }

        private void m_dgvCPIThirdGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Widths are stored by DisplayIndex, so m_objColumnAttr must be in display order;
                // an out-of-range index throws and is only logged.
                m_objColumnInfoDefaultINCPI.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIThirdGridView_ColumnWidthChanged()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Has an empty body, so key presses on this grid take no action here.
        /// </summary>
        private void m_dgvCPIThirdGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIThirdGridView_KeyDown()", ex.Message, enmErrorLevel.Failure);
            }
        }

        private void m_dgvCPIThirdGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only right clicks change the selection and the active-grid flags.
                if (e.Button == MouseButtons.Right)
                {
                    // The context menu's Opening handler runs with null arguments before this
                    // grid's flags are set below.
                    m_ContextMenuStrip_Opening(null, null);
                    
                    DataGridView.HitTestInfo objHitTestInfo;
                    // HitTest maps the mouse position from the event to a grid row and column.
                    objHitTestInfo = m_dgvCPIThirdGridView.HitTest(e.X, e.Y);
                    
                    // Header or empty-area hits give a negative row or column and select nothing.
                    if (objHitTestInfo.RowIndex >= 0 && objHitTestInfo.ColumnIndex >= 0)
                    {
                        m_dgvCPIThirdGridView[objHitTestInfo.ColumnIndex, objHitTestInfo.RowIndex].Selected = true;
                    }

                    // Afterwards only the third-grid flag is true, marking this grid as the one
                    // last right-clicked.
                    m_bIsFirstGrid = false;
                    m_bIsSecondGrid = false;
                    m_bIsThirdGrid = true;
                    m_bIsFourthGrid = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIThirdGridView_MouseDown()", ex.Message, enmErrorLevel.Failure);
            }
        }

        private void m_dgvCPIThirdGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // A double-click clears m_bFlag, so the MouseUp that follows leaves the form's z-order
            // alone.
            if (m_bFlag==true)
            {
                BringToFront();
            }
        }


        /// <summary>
        /// Reassigns fonts to the value columns on every cell paint. Headers get the grid's own
        /// font style and data cells get that style plus Underline, both at
        /// m_nFontSizePaintingMulti.
        /// </summary>
        private void m_dgvCPIThirdGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                FontStyle RolloverFontStyle = m_dgvCPIThirdGridView.Font.Style;
                // Convert.ToString on a FontStyle lists the set flag names, such as "Bold,
                // Underline", so this tests for the Underline flag before adding it.
                if (!(Convert.ToString(RolloverFontStyle).Contains("Underline")))
                {
                    RolloverFontStyle = m_dgvCPIThirdGridView.Font.Style | System.Drawing.FontStyle.Underline;
                }

                FontStyle OriginalFontStyle = m_dgvCPIThirdGridView.Font.Style;
                if (!(Convert.ToString(OriginalFontStyle).Contains("Regular")))
                {
                    OriginalFontStyle = m_dgvCPIThirdGridView.Font.Style;
                }

                // Taken from the grid font only while zero. The second grid's painter shares this
                // field, so whichever grid paints first fixes the size for both.
                if (m_nFontSizePaintingMulti == 0)
                {
                    m_nFontSizePaintingMulti = m_dgvCPIThirdGridView.Font.Size;
                }

                // A new header font is built only when the cache is empty or its family, size or
                // style differ. If m_nFontSizePaintingMulti goes from 9 to 10, both cached fonts
                // are rebuilt on the next paint and reused afterwards.
                if (m_fntThirdGridHeader == null || m_fntThirdGridHeader.Name != m_dgvCPIThirdGridView.Font.FontFamily.Name || m_fntThirdGridHeader.Size != m_nFontSizePaintingMulti || m_fntThirdGridHeader.Style != OriginalFontStyle)
                {
                    m_fntThirdGridHeader = new Font(m_dgvCPIThirdGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, OriginalFontStyle);
                }
                if (m_fntThirdGridValue == null || m_fntThirdGridValue.Name != m_dgvCPIThirdGridView.Font.FontFamily.Name || m_fntThirdGridValue.Size != m_nFontSizePaintingMulti || m_fntThirdGridValue.Style != RolloverFontStyle)
                {
                    m_fntThirdGridValue = new Font(m_dgvCPIThirdGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, RolloverFontStyle);
                }

                // The same two Font objects go to every matching column, so all value columns here
                // share one header font and one cell font.
                if (m_dgvCPIThirdGridView.Columns.Contains("nIndexValue"))
                {
                    m_dgvCPIThirdGridView.Columns["nIndexValue"].HeaderCell.Style.Font = m_fntThirdGridHeader;
                    m_dgvCPIThirdGridView.Columns["nIndexValue"].DefaultCellStyle.Font = m_fntThirdGridValue;

                }
                if (m_dgvCPIThirdGridView.Columns.Contains("nPercentChange"))
                {
                    m_dgvCPIThirdGridView.Columns["nPercentChange"].HeaderCell.Style.Font = m_fntThirdGridHeader;
                    m_dgvCPIThirdGridView.Columns["nPercentChange"].DefaultCellStyle.Font = m_fntThirdGridValue;
                }
                if (m_dgvCPIThirdGridView.Columns.Contains("%ChngM"))
                {
                    m_dgvCPIThirdGridView.Columns["%ChngM"].HeaderCell.Style.Font = m_fntThirdGridHeader;
                    m_dgvCPIThirdGridView.Columns["%ChngM"].DefaultCellStyle.Font = m_fntThirdGridValue;

                }
                // %ChngW is styled only for the IIP report, matching the IIP-only %ChngW case in
                // the double-click handler.
                if (m_strReportType == "India's Index of Industrial Production(IIP)")
                {
                    if (m_dgvCPIThirdGridView.Columns.Contains("%ChngW"))
                    {
                        m_dgvCPIThirdGridView.Columns["%ChngW"].HeaderCell.Style.Font = m_fntThirdGridHeader;
                        m_dgvCPIThirdGridView.Columns["%ChngW"].DefaultCellStyle.Font = m_fntThirdGridValue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors during painting are logged, and painting of the cell goes on.
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPIThirdGridView_CellPainting()", ex.Message, enmErrorLevel.Failure);
            }
        }

        #endregion // Third Grid Events
    }
}
