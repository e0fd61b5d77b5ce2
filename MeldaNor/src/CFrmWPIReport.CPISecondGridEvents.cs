/*
 * Handles user actions on the second CPI grid. Double-clicking an index, year-on-year or
 * month-on-month value cell raises a chart request, keyed by a hidden key column of that row.
 * Painting gives those value columns an underlined cell font. Column reorders and resizes are
 * written back into the m_objColumnInfoDefaultINCPI profile, which the third grid also writes. A
 * right-click selects the clicked cell and marks this grid as the active one among four flags, and
 * MouseUp brings the form to front only while m_bFlag is set, which a double-click clears. Every
 * event handler except MouseUp catches exceptions and logs them through CErrorLog.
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

        #region "Second Grid Events"

        /// <summary>
        /// Picks the chart by which value column was double-clicked: nIndexValue uses the row's
        /// KeyForIndex, nPercentChange uses Key and %ChngM uses KeyForMonth. The title is the row's
        /// sDescription plus a suffix, so a description "A" on a year-on-year cell gives "A -
        /// ChgYoY(%)". When the grid has no sDescription column, a fixed TERMINAL_CHART_TITLE_
        /// constant is used instead.
        /// </summary>
        private void m_dgvCPISecondGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Cleared on every double-click, so the following MouseUp does not call
                // BringToFront unless m_bFlag is set again elsewhere.
                m_bFlag = false;
                string strTitle = "";

                // RowIndex is -1 for the column header row, which never raises a chart.
                if (e.RowIndex != -1)
                {
                    // Convert.ToString turns a null cell value into an empty string, so both null
                    // and empty cells stop here before any chart event.
                    if (Convert.ToString(m_dgvCPISecondGridView[e.ColumnIndex, e.RowIndex].Value) == "")
                    {
                        return;
                    }

                    // Each column is checked with Contains before its Index is read, because the
                    // grid may be built without this column.
                    if (m_dgvCPISecondGridView.Columns.Contains("nIndexValue"))
                    {
                        if (e.ColumnIndex == m_dgvCPISecondGridView.Columns["nIndexValue"].Index)
                        {
                            if (m_dgvCPISecondGridView.Columns.Contains("sDescription"))
                            {
                                strTitle = Convert.ToString(m_dgvCPISecondGridView["sDescription", e.RowIndex].Value) + " - IndexValue";
                            }
                            else
                            {
                                strTitle = TERMINAL_CHART_TITLE_INDEX;
                            }
                            // Reading KeyForIndex throws if the grid lacks that column; the catch
                            // below then logs the message and no chart is raised.
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPISecondGridView["KeyForIndex", e.RowIndex].Value), strTitle);
                        }
                    }

                    // A cell belongs to one column only, so at most one of these three blocks
                    // raises a chart per double-click.
                    if (m_dgvCPISecondGridView.Columns.Contains("nPercentChange"))
                    {
                        if (e.ColumnIndex == m_dgvCPISecondGridView.Columns["nPercentChange"].Index)
                        {
                            if (m_dgvCPISecondGridView.Columns.Contains("sDescription"))
                            {
                                strTitle = Convert.ToString(m_dgvCPISecondGridView["sDescription", e.RowIndex].Value) + " - ChgYoY(%)";
                            }
                            else
                            {
                                strTitle = TERMINAL_CHART_TITLE_PERCENT;
                            }

                            // Year-on-year cells are charted by the plain Key column rather than a
                            // column-specific key.
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPISecondGridView["Key", e.RowIndex].Value), strTitle);
                        }
                    }
                    if (m_dgvCPISecondGridView.Columns.Contains("%ChngM"))
                    {
                        if (e.ColumnIndex == m_dgvCPISecondGridView.Columns["%ChngM"].Index)
                        {

                            if (m_dgvCPISecondGridView.Columns.Contains("sDescription"))
                            {
                                strTitle = Convert.ToString(m_dgvCPISecondGridView["sDescription", e.RowIndex].Value) + " - ChgMoM(%)";
                            }
                            else
                            {
                                strTitle = TERMINAL_CHART_TITLE_MONTH;
                            }

                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvCPISecondGridView["KeyForMonth", e.RowIndex].Value), strTitle);
                        }
                    }
                }//End If
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the handler then returns normally.
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPISecondGridView_CellDoubleClick()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Runs on every cell paint and reassigns fonts to the value columns. Headers keep the
        /// grid's own font style and data cells get that style plus Underline. For a Bold grid
        /// font, headers stay Bold and cells become Bold, Underline, both at
        /// m_nFontSizePaintingMulti.
        /// </summary>
        private void m_dgvCPISecondGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                FontStyle RolloverFontStyle = m_dgvCPISecondGridView.Font.Style;
                // Convert.ToString on a FontStyle gives the set flag names, e.g. "Bold,
                // Underline", so Contains tests whether Underline is already present before OR-ing
                // it in.
                if (!(Convert.ToString(RolloverFontStyle).Contains("Underline")))
                {
                    RolloverFontStyle = m_dgvCPISecondGridView.Font.Style | System.Drawing.FontStyle.Underline;
                }

                FontStyle OriginalFontStyle = m_dgvCPISecondGridView.Font.Style;
                if (!(Convert.ToString(OriginalFontStyle).Contains("Regular")))
                {
                    OriginalFontStyle = m_dgvCPISecondGridView.Font.Style;
                }

                // The paint size is taken from the grid font only while it is still zero. The
                // third grid's painter shares this field, so whichever grid paints first fixes the
                // size for both.
                if (m_nFontSizePaintingMulti == 0)
                {
                    m_nFontSizePaintingMulti = m_dgvCPISecondGridView.Font.Size;
                }
               
                // GetPaintFont hands back the current font when it already matches, so repeat
                // paints keep the same Font object instead of replacing it each time.
                if (m_dgvCPISecondGridView.Columns.Contains("nIndexValue"))
                {
                    m_dgvCPISecondGridView.Columns["nIndexValue"].HeaderCell.Style.Font = GetPaintFont(m_dgvCPISecondGridView.Columns["nIndexValue"].HeaderCell.Style.Font, OriginalFontStyle);
                    m_dgvCPISecondGridView.Columns["nIndexValue"].DefaultCellStyle.Font = GetPaintFont(m_dgvCPISecondGridView.Columns["nIndexValue"].DefaultCellStyle.Font, RolloverFontStyle);
                }

                if (m_dgvCPISecondGridView.Columns.Contains("nPercentChange"))
                {
                    m_dgvCPISecondGridView.Columns["nPercentChange"].HeaderCell.Style.Font = GetPaintFont(m_dgvCPISecondGridView.Columns["nPercentChange"].HeaderCell.Style.Font, OriginalFontStyle);
                    m_dgvCPISecondGridView.Columns["nPercentChange"].DefaultCellStyle.Font = GetPaintFont(m_dgvCPISecondGridView.Columns["nPercentChange"].DefaultCellStyle.Font, RolloverFontStyle);
                }
                if (m_dgvCPISecondGridView.Columns.Contains("%ChngM"))
                {
                    m_dgvCPISecondGridView.Columns["%ChngM"].HeaderCell.Style.Font = GetPaintFont(m_dgvCPISecondGridView.Columns["%ChngM"].HeaderCell.Style.Font, OriginalFontStyle);
                    m_dgvCPISecondGridView.Columns["%ChngM"].DefaultCellStyle.Font = GetPaintFont(m_dgvCPISecondGridView.Columns["%ChngM"].DefaultCellStyle.Font, RolloverFontStyle);
                }
                // For the IIP report this handler also sets fonts on the %ChngW column of the
                // first grid, not of this grid.
                if (m_strReportType == "India's Index of Industrial Production(IIP)")
                {
                    if (m_dgvCPIFirstGridView.Columns.Contains("%ChngW"))
                    {
                        m_dgvCPIFirstGridView.Columns["%ChngW"].HeaderCell.Style.Font = GetPaintFont(m_dgvCPIFirstGridView.Columns["%ChngW"].HeaderCell.Style.Font, OriginalFontStyle);
                        m_dgvCPIFirstGridView.Columns["%ChngW"].DefaultCellStyle.Font = GetPaintFont(m_dgvCPIFirstGridView.Columns["%ChngW"].DefaultCellStyle.Font, RolloverFontStyle);
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPISecondGridView_CellPainting()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Returns objCurrent unchanged when it matches the second grid's font family name,
        /// m_nFontSizePaintingMulti and the requested style. Otherwise, including when objCurrent
        /// is null, it builds a new Font from those three values.
        /// </summary>
        private Font GetPaintFont(Font objCurrent, FontStyle objStyle)
        {
            if (objCurrent != null && objCurrent.Name == m_dgvCPISecondGridView.Font.FontFamily.Name && objCurrent.Size == m_nFontSizePaintingMulti && objCurrent.Style == objStyle)
            {
                return objCurrent;
            }
            return new Font(m_dgvCPISecondGridView.Font.FontFamily.Name, m_nFontSizePaintingMulti, objStyle);
        }

        private void m_dgvCPISecondGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                // The current profile is copied into m_objColumnInfo before FillColumnProfile
                // builds a fresh profile from the grid's present column order; that profile then
                // replaces the stored default. The third grid writes the same field, so the grid
                // reordered last determines its content.
                m_objColumnInfo = m_objColumnInfoDefaultINCPI;
                base.FillColumnProfile(m_dgvCPISecondGridView, ref objColumnInfo);
                m_objColumnInfoDefaultINCPI = objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPISecondGridView_ColumnDisplayIndexChanged()", ex.Message, enmErrorLevel.Failure);
            }
        }

        private void m_dgvCPISecondGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Widths are stored by DisplayIndex, so m_objColumnAttr must be in display order;
                // an index past its end throws, and the exception is only logged.
                m_objColumnInfoDefaultINCPI.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPISecondGridView_ColumnWidthChanged()", ex.Message, enmErrorLevel.Failure);
            }
        }

        /// <summary>
        /// Has an empty body, so keys pressed on this grid take no action here.
        /// </summary>
        private void m_dgvCPISecondGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPISecondGridView_KeyDown()", ex.Message, enmErrorLevel.Failure);
            }
        }

        private void m_dgvCPISecondGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button is handled here; other buttons leave the selection and the
                // active-grid flags untouched.
                if (e.Button == MouseButtons.Right)
                {
                    // Runs the context menu's Opening handler with null arguments before the
                    // active-grid flags below are updated.
                    m_ContextMenuStrip_Opening(null, null);
                   
                    DataGridView.HitTestInfo objHitTestInfo;
                    objHitTestInfo = m_dgvCPISecondGridView.HitTest(e.X, e.Y);
                    // HitTest returns -1 for the row or column over headers and empty space, and
                    // then no cell is selected.
                    if (objHitTestInfo.RowIndex >= 0 && objHitTestInfo.ColumnIndex >= 0)
                    {
                        m_dgvCPISecondGridView[objHitTestInfo.ColumnIndex, objHitTestInfo.RowIndex].Selected = true;
                    }

                    // Afterwards exactly one of the four flags is true, marking the second grid as
                    // the grid last right-clicked.
                    m_bIsFirstGrid = false;
                    m_bIsSecondGrid = true;
                    m_bIsThirdGrid = false;
                    m_bIsFourthGrid = false;
                }

               
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvCPISecondGridView_MouseDown()", ex.Message, enmErrorLevel.Failure);
            }
        }

        private void m_dgvCPISecondGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // After a double-click has cleared m_bFlag, MouseUp leaves the form's z-order
            // unchanged.
            if (m_bFlag == true)
            {
                BringToFront();
            }
        }

        #endregion // Second Grid Events
    }
}
