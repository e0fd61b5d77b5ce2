/*
 * Narrows two report grids to the vehicle segments picked in a segment list, and handles a few
 * form events. FillSegmentFilter takes the default views of the dataset's first two tables and
 * turns each segment name into an nRowOrder code inside an "in" filter. It then binds the filtered
 * views to the TDLI and NSA grids; a first entry of "ALL" binds unfiltered copies instead. When
 * the month combo shows APR, the NSA table's rows are cleared and its grid headers blanked rather
 * than filtered. The area combo handlers toggle the area-type controls and refill the report-type
 * combos, and Dispose releases designer components.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region

        /// <summary>
        /// Needs the dataset to hold at least two tables and the month combo to have a selection;
        /// if either is missing, the exception ends in the catch below and is only logged.
        /// </summary>
        private void FillSegmentFilter()
        {
            try
            {
                m_objDataViewSIAMTDLI = m_objDataSet.Tables[0].DefaultView;
                m_objDataViewSIAMNSA = m_objDataSet.Tables[1].DefaultView;

                string strFilter = "";

                // An empty segment list shows a message and leaves both grids as they were.
                if (m_ArraylistSegment.Count > 0)
                {
                    // Only the first entry is checked for ALL, so ALL in any later position is
                    // treated as an ordinary name that matches no code.
                    if (m_ArraylistSegment[0].ToString() != "ALL")
                    {

                        strFilter = "nRowOrder in (";

                        for (int i = 0; i < m_ArraylistSegment.Count; i++)
                        {
                            
                            // Names map to codes 1, 2, 4 and 3 in this order, and unmatched names
                            // add nothing. For Passenger vehicles plus Two wheelers the loop
                            // yields "nRowOrder in ('1','4'," and the lines after it turn that
                            // into "nRowOrder in ('1','4')".
                            if (m_ArraylistSegment[i].ToString()==("Passenger vehicles"))
                            {
                                strFilter = strFilter + "'" + 1 + "',";
                            }
                            else if (m_ArraylistSegment[i].ToString() == ("Commercial vehicles"))
                            {
                                strFilter = strFilter + "'" + 2 + "',";
                            }
                            else if (m_ArraylistSegment[i].ToString() == ("Two wheelers"))
                            {
                                strFilter = strFilter + "'" + 4 + "',";
                            }
                            else if (m_ArraylistSegment[i].ToString() == ("Three wheelers"))
                            {
                                strFilter = strFilter + "'" + 3 + "',";
                            }
                        }

                        // Drops the trailing comma left by the last matched segment.
                        strFilter = strFilter.Substring(0, strFilter.Length - 1);
                        strFilter = strFilter + ")";
                        m_objDataViewSIAMTDLI.RowFilter = strFilter;

                        // Clearing the source before rebinding makes the grid rebuild even if the
                        // same view was already bound.
                        m_dgvGridViewTDLI.DataSource = null;
                        m_dgvGridViewTDLI.DataSource = m_objDataViewSIAMTDLI;
                        if (m_TPComboboxSIAMMonth.SelectedItem.ToString().ToUpper() == "APR")
                        {
                            // The view's Table is Tables[1] itself, so this empties the NSA data
                            // in the dataset, not only in this view.
                            m_objDataViewSIAMNSA.Table.Rows.Clear();
                            for (int j = 0; j < m_dgvGridViewNSA.Columns.Count; j++)
                            {
                                m_dgvGridViewNSA.Columns[j].HeaderText = "";
                            }
                            m_dgvGridViewNSA.DataSource = null;
                            m_dgvGridViewNSA.DataSource = m_objDataViewSIAMNSA;
                        }
                        else
                        {
                            // The NSA view gets the same filter as TDLI, so both grids show the
                            // same segments.
                            m_objDataViewSIAMNSA.RowFilter = strFilter;
                            m_dgvGridViewNSA.DataSource = m_objDataViewSIAMNSA;
                        }
                    }
                    else
                    {
                        m_dgvGridViewTDLI.DataSource = null;
                        m_dgvGridViewNSA.DataSource = null;
                        // Copies bind fresh tables, so any row filter set earlier on the default
                        // views does not apply here.
                        m_dgvGridViewTDLI.DataSource = m_objDataSet.Tables[0].Copy();
                        if (m_TPComboboxSIAMMonth.SelectedItem.ToString().ToUpper() == "APR")
                        {
                            // Empties the dataset's NSA table before copying, so the bound copy
                            // has the column layout but no rows.
                            m_objDataSet.Tables[1].Rows.Clear();
                            for (int j = 0; j < m_dgvGridViewNSA.Columns.Count; j++)
                            {
                                m_dgvGridViewNSA.Columns[j].HeaderText = "";
                            }
                            m_dgvGridViewNSA.DataSource = null;
                            m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1].Copy();
                        }
                        else
                        {
                            m_dgvGridViewNSA.DataSource = m_objDataSet.Tables[1].Copy();
                        }
                    }
                }
                else
                {
                    CTopMostMessageBox.Show("Select atleast one segment","Ticker MVT™");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the form and method name and are not shown to the user.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillSegmentFilter()",ex.Message, (short)ENUM_INFOTYPE.ERROR);
            }
        }

        #endregion

        private void CFrmWPIReport_VisibleChanged(object sender, EventArgs e)
        {
            // Both flags are reset to true on every visibility change, whether the form is being
            // shown or hidden.
            this.m_bAutoIndustryOutputCellPaintTDLI = true;
            this.m_bAutoIndustryOutputCellPaintNSA = true;
        }

        private void m_TPComboBoxAreawise_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // The area-type combo and label are shown, and the area-type list filled, only while
            // Areawise is chosen.
            if (m_TPComboBoxAreawise.Text == "Areawise")
            {
                m_TPComboBoxAreawiseType.Visible = true;
                m_TPLabelAreawiseType.Visible = true;
                FillComboBoxAreaType();
            }
            else
            {
                m_TPComboBoxAreawiseType.Visible = false;
                m_TPLabelAreawiseType.Visible = false;
            }

             // Runs in both cases, so the report-type combos follow the current areawise choice.
             FillReportTypeComboBoxes(m_TPReportTypeCombo.Text);
        }

        private void m_TPComboBoxAreawiseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillReportTypeComboBoxes(m_TPReportTypeCombo.Text);
        }

        /// <summary>
        /// Frees designer-created components only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
