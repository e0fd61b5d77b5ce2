/*
 * Post-processes the time-and-sales grid of this form after data arrives. The request handlers
 * show the front panel, clear the data set and start the form's asynchronous load. SetZeroToBlank
 * then reads the cumulative traded volume to work out each tick's volume difference. It drops or
 * zeroes ticks below the volume threshold, records the top row's volume, blanks zero-valued cells
 * and rebinds the grid to a filtered view of the first table. The filtered rows are also copied
 * into a separate data set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using TickerPlant_UI;
using System.Web;

namespace TickerPlant_UI
{
    public partial class CFrmTimeSales : frmUIBaseAsync, IGeneralUIWindow
    {

        #region Filter Logic For Time Sales
        /// <summary>
        /// Always hands back an empty filter and returns 0; whatever the ref argument held is
        /// overwritten, never read.
        /// </summary>
        private Int16 FillFilterCriteria(ref String f_strFilter)
        {
            String l_strFilter = "";
            f_strFilter = l_strFilter;
            return 0;
        }
        #endregion

        #region GetDataFor EQ / EQ Derivatives / MCX / MCX Derivatives / NCDEX / NCDEX Derivatives
        /// <summary>
        /// Neither parameter is read; the data set is cleared before StartAsyncProcess is called,
        /// and any exception on the way is caught and ignored.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_PanelFront.Visible = true;
                m_objDataSet.Clear();
                StartAsyncProcess();
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region GetDataFor EQ / EQ Derivatives / MCX / MCX Derivatives / NCDEX / NCDEX Derivatives
        /// <summary>
        /// Same body as ProcessWebRequest, so CME requests take exactly the same path.
        /// </summary>
        private void ProcessWebRequestForCME(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_PanelFront.Visible = true;
                m_objDataSet.Clear();
                StartAsyncProcess();
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region To Make Empty Cells From Cells Having Zero (0) As Value
        private void SetZeroToBlank()
        {
            try
            {
                Double l_dbOLDTradedQuantity = 0, l_dbCurrentTradedQuantity = 0, l_dbDIFFTradedQuantity = 0;

                if (m_dgvGridView.Columns.Contains("nTradedVolume"))
                {
                    l_dbOLDTradedQuantity = 0;
                    l_dbCurrentTradedQuantity = 0;
                    l_dbDIFFTradedQuantity = 0;
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_IN_VOLUME))
                    {
                        // Walks rows from the bottom up, so each row's difference is its
                        // cumulative volume minus the volume of the row below it.
                        for (int l = m_dgvGridView.Rows.Count; l > 0; l--)
                        {
                            // For the bottom row, current and old get the same value, so its
                            // difference is always 0.
                            if (l == m_dgvGridView.Rows.Count)
                            {
                                l_dbCurrentTradedQuantity = Convert.ToDouble(Convert.ToDouble(m_dgvGridView["nTradedVolume", l - 1].Value));
                                l_dbOLDTradedQuantity = Convert.ToDouble(Convert.ToDouble(m_dgvGridView["nTradedVolume", l - 1].Value));
                            }
                            else
                            {
                                l_dbCurrentTradedQuantity = Convert.ToDouble(Convert.ToDouble(m_dgvGridView["nTradedVolume", l - 1].Value));
                            }
                            l_dbDIFFTradedQuantity = l_dbCurrentTradedQuantity - l_dbOLDTradedQuantity;
                            // Worked example with volumes 150, 120, 100 from top to bottom and
                            // threshold 25: the bottom row gets 0 (below threshold), the middle 20
                            // (below, so 0), and the top 30, which is written.
                            if (l_dbDIFFTradedQuantity >= m_nTickVolumeValue)
                            {
                                if (l == m_dgvGridView.Rows.Count)
                                {
                                    // When the first '|'-separated field of m_strKeyInfo is 24,
                                    // the difference is stored as text with four decimals instead
                                    // of a number.
                                    if (Convert.ToInt32(m_strKeyInfo.Split('|')[0]) == 24)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NDIFF_IN_VOLUME, l - 1].Value = l_dbDIFFTradedQuantity.ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NDIFF_IN_VOLUME, l - 1].Value = l_dbDIFFTradedQuantity;
                                    }
                                }
                                else if (Convert.ToInt32(l_dbDIFFTradedQuantity) == 0 && m_objDataSet.Tables[0].Rows.Count > 1)
                                {
                                    // Reached only when the difference is at least the threshold
                                    // yet rounds to 0, such as threshold 0 with unchanged volume,
                                    // and the table has more than one row; segment 7 keeps such
                                    // rows instead of deleting them.
                                    if (m_stRequestStructure.l_nSegmentId != 7)
                                    {
                                        ((DataRowView)m_dgvGridView.Rows[l - 1].DataBoundItem).Row.Delete();
                                    }
                                }
                                else
                                {
                                    if (Convert.ToInt32(m_strKeyInfo.Split('|')[0]) == 24)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NDIFF_IN_VOLUME, l - 1].Value = l_dbDIFFTradedQuantity.ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NDIFF_IN_VOLUME, l - 1].Value = l_dbDIFFTradedQuantity;
                                    }
                                }
                            }
                            else
                            {
                                // Ticks under the threshold get 0 here, which the blanking pass
                                // below then clears.
                                m_dgvGridView[TERMINAL_COLUMN_NDIFF_IN_VOLUME, l - 1].Value = 0;
                            }
                            // Carries this row's volume up as the baseline for the row above.
                            l_dbOLDTradedQuantity = l_dbCurrentTradedQuantity;
                        }

                    }
                }

                if (m_dgvGridView.Columns.Contains("nTradedVolume"))
                {
                    // Row 0 is the top row, so the last volume tick is the volume of the first row
                    // shown.
                    if (m_dgvGridView["nTradedVolume", 0].Value.ToString() != "")
                    {
                        m_nLastVolumeTick = Convert.ToInt32(Convert.ToDouble(m_dgvGridView["nTradedVolume", 0].Value));
                    }
                    else
                    {
                        m_nLastVolumeTick = 0;
                    }
                }
                for (int i = 0; i < m_dgvGridView.Rows.Count; ++i)
                {
                    for (int j = 0; j < m_dgvGridView.Columns.Count; ++j)
                    {
                        // A cell whose Value is null throws on ToString; the catch skips that cell
                        // and the pass goes on.
                        try
                        {
                            // For key 24 only the text "0.0000" is blanked, matching the
                            // four-decimal format written above.
                            if (Convert.ToInt32(m_strKeyInfo.Split('|')[0]) == 24)
                            {
                                if ((m_dgvGridView.Rows[i].Cells[j].Value.ToString() == "0.0000"))
                                {
                                    m_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                }
                            }
                            else if ((m_dgvGridView.Rows[i].Cells[j].Value.ToString() == "0") || (m_dgvGridView.Rows[i].Cells[j].Value.ToString() == "0.00") || (m_dgvGridView.Rows[i].Cells[j].Value.ToString() == "0.0000"))
                            {
                                m_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                // The grid is unbound before the view's filter changes and bound again afterwards.
                m_dgvGridView.DataSource = null;
                DataView dv = m_objDataSet.Tables[0].DefaultView;
                // A threshold of 0 or less clears the filter, so every remaining tick is shown.
                if (m_nTickVolumeValue > 0)
                {
                    String strVolumeValue = "nDiffInVolume >=" + m_nTickVolumeValue;
                    dv.RowFilter = strVolumeValue;
                }
                else
                {
                    dv.RowFilter = "";
                }
                m_dgvGridView.DataSource = dv;
                // ToTable copies the filtered rows, so m_objDataSetTemp holds only ticks that
                // passed the volume filter.
                m_objDataSetTemp = new System.Data.DataSet();
                m_objDataSetTemp.Tables.Add(dv.ToTable());
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

    }
}
