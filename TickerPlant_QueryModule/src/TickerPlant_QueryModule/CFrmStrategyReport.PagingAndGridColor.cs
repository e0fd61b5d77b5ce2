/*
 * Shows a backed-up report DataSet in the grid one 100-row page at a time, with a "current Of
 * total" counter text box and four navigation buttons. Each navigation handler changes
 * CurrentPage, then rebuilds the page from m_objDataSetBkp, rewrites the counter and sets the
 * buttons, in that order, because EnableDisableButton reads the counter text written just before
 * it. SetGridViewColor separately tints the sMessage column using each row's Color cell. Failures
 * are written to CErrorLog under the CLocalReport file id instead of being thrown, and the two
 * helpers that return short give 0 on success and -1 after logging.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using TickerPlant_Common;
using System.Drawing;
using FennoRel;
using System.Xml.XPath;

namespace TickerPlant_QueryModule
{
    /// <summary>
    /// Summary description for CFrmStrategyReport.
    /// </summary>
    public partial class CFrmStrategyReport : TickerPlant_UI.frmUIBaseAsync
    {
        /// <summary>
        /// This method is used to set color in datagrid
        /// </summary>
        /// <returns>No return type</returns>
        private void SetGridViewColor()
        {
            try
            {
                // Coloring needs the sMessage column; when it is absent the grid is left as it is.
                if (m_dgvGridView.Columns.Contains("sMessage"))
                {

                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        // A null Color cell converts to an empty string, so rows without a color
                        // keep the default fore color.
                        if (Convert.ToString(m_dgvGridView.Rows[i].Cells["Color"].Value) != "")
                        {
                            m_dgvGridView["sMessage", i].Style.ForeColor = GetColor(Convert.ToString(m_dgvGridView.Rows[i].Cells["Color"].Value));
                        }

                    }
                }
            }
            catch (Exception exception)
            {
                // One bad color string ends the loop, so rows after it keep their default color.
                CErrorLog.WriteLog(m_strFormName, "SetGridViewColor()", exception.Message, (short)EnumFileNames.CLocalReport);
            }
        }

        private void m_BtnFirstPosition_Click(object sender, EventArgs e)

        {
            try
            {
                // Nothing is rebuilt when page 1 is already showing.
                if (this.CurrentPage > 1)
                {
                    this.CurrentPage = 1;
                    this.FillGridViewFromDataSet(m_objDataSetBkp);
                    this.ChangeCounterInfo();
                    this.EnableDisableButton();
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnFirstPosition_Click()", exception.Message,
                    (short)Enum.Parse(typeof(EnumFileNames), EnumFileNames.CLocalReport.ToString()));
            }
        }

        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CurrentPage > 1)
                {
                    // Both branches rebuild the grid and counter; reaching page 1 also refreshes
                    // the buttons and returns, and the other path refreshes them below.
                    this.CurrentPage--;
                    if (this.CurrentPage == 1)
                    {
                        this.FillGridViewFromDataSet(m_objDataSetBkp);
                        this.ChangeCounterInfo();
                        this.EnableDisableButton();
                        return;
                    }
                    else
                    {
                        this.FillGridViewFromDataSet(m_objDataSetBkp);
                        this.ChangeCounterInfo();
                    }
                }
                // Also runs when already on page 1, so the buttons are brought back in line with
                // the counter.
                this.EnableDisableButton();
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnPrevious_Click()", exception.Message,
                    (short)Enum.Parse(typeof(EnumFileNames), EnumFileNames.CLocalReport.ToString()));
            }
        }
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving forward stops at TotalPage; on the last page only the buttons are
                // refreshed.
                if (this.CurrentPage < TotalPage)
                {
                    this.CurrentPage++;
                    FillGridViewFromDataSet(m_objDataSetBkp);
                    ChangeCounterInfo();
                }
                this.EnableDisableButton();
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnNext_Click()", exception.Message,
                    (short)Enum.Parse(typeof(EnumFileNames), EnumFileNames.CLocalReport.ToString()));
            }
        }
        
        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CurrentPage < TotalPage)
                {
                    // Jumps straight to the last page, which may hold fewer than 100 rows.
                    this.CurrentPage = this.TotalPage;
                    this.FillGridViewFromDataSet(m_objDataSetBkp);
                    this.ChangeCounterInfo();
                }
                this.EnableDisableButton();
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnLastPosition_Click()", exception.Message,
                    (short)Enum.Parse(typeof(EnumFileNames), EnumFileNames.CLocalReport.ToString()));
            }
        }
        /// <summary>
        /// Fills data into gridview from dataset.
        /// </summary>
        /// <returns>fills the grid and return short </returns>
        /// 
        private short FillGridViewFromDataSet(DataSet f_DataSetBkp)
        {
            try
            {
                // The page is built from a copy so the backup set is never changed by paging.
                DataSet objDataSet = f_DataSetBkp.Copy();
                int nTotalRows = objDataSet.Tables[0].Rows.Count;
                // The page window is 100 rows wide: for page 3, end is 3*100-1 = 299 and start is
                // 200.
                int nEndPosition = this.CurrentPage * 100 - 1;
                int nStartPosition = nEndPosition - 100 + 1;
                // Clamps a short last page: with 250 rows, page 3 ends at 249, so rows 200 to 249
                // are shown.
                if (nEndPosition >= nTotalRows)
                {
                    nEndPosition = nTotalRows - 1;
                }
                if (objDataSet.Tables.Count > 0)
                {
                    // Clone copies only the schema, so the new table starts empty and receives
                    // just this page's rows through ImportRow.
                    DataSet objDataSetCloned = objDataSet.Clone();
                    if (nTotalRows > 0)
                    {
                        for (int i = nStartPosition; i <= nEndPosition; i++)
                        {
                            objDataSetCloned.Tables[0].ImportRow(objDataSet.Tables[0].Rows[i]);
                        }
                        // The previous binding is cleared before the page table is bound.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = objDataSetCloned.Tables[0];
                    }

                    else
                    {
                        // With no rows the grid is bound to the empty cloned table, so the columns
                        // still show.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = objDataSetCloned.Tables[0];
                    }
                }
                return 0;
            }

            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, " FillGridViewFromDataSet()", exception.Message,
                    (short)Enum.Parse(typeof(EnumFileNames), EnumFileNames.CLocalReport.ToString()));
                return -1;
            }
        }

        /// <summary>
        /// This method is used to get color 
        /// </summary>
        /// <param name="f_strColor"></param>
        /// <returns>returns Color</returns>
        private Color GetColor(string f_strColor)
        {
            // A comma marks the A, R, G, B form, for example "A=255,R=10,G=20,B=30"; any other
            // text is treated as a color name.
            if (f_strColor.Contains(Convert.ToString(',')))
            {
                // Stripping the letters and '=' leaves "255,10,20,30", and the values are then
                // read by position in A, R, G, B order.
                f_strColor = f_strColor.Replace("A", "").Replace("B", "").Replace("R", "").Replace("G", "").Replace("=", "");
                string[] arrStrColor = f_strColor.Split(',');
                int A = Convert.ToInt32(arrStrColor.GetValue(0));
                int R = Convert.ToInt32(arrStrColor.GetValue(1));
                int G = Convert.ToInt32(arrStrColor.GetValue(2));
                int B = Convert.ToInt32(arrStrColor.GetValue(3));
                // Color.FromArgb throws when a part lies outside 0 to 255, and the exception
                // reaches the caller.
                return Color.FromArgb(A, R, G, B);
            }
            else
            {
                return Color.FromName(f_strColor);
            }
        }

        /// <summary>
        /// Changes Counter Information 
        /// </summary>
        /// <returns>returns short</returns>
        private short ChangeCounterInfo()
        {
            try
            {
                // Keeps the shown page from passing the total, so the counter never reads, for
                // example, "6 Of 5".
                if (this.CurrentPage > this.TotalPage)
                {
                    this.CurrentPage = this.TotalPage;
                }
                // With page 3 of 5 the text becomes "3 Of 5"; EnableDisableButton relies on this
                // text being non-empty.
                string strCounterValue = Convert.ToString(this.CurrentPage) + " Of " + Convert.ToString(this.TotalPage);
                m_TextBoxCounter.Text = strCounterValue;
                return 0;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "ChangeCounterInfo()", exception.Message,
                    (short)Enum.Parse(typeof(EnumFileNames), EnumFileNames.CLocalReport.ToString()));
                return -1;
            }
        }

        /// <summary>
        /// Enables Disables Button
        /// </summary>
        /// <returns>No return type</returns>
        /// 
        private void EnableDisableButton()
        {
            try
            {
                // An empty counter means no page has been shown yet, so both page numbers go back
                // to 1 and every navigation button is turned off.
                if (m_TextBoxCounter.Text == "")
                {
                    m_nTotalPage = 1;
                    m_nCurrentPage = 1;
                    this.m_BtnNext.Enabled = false;
                    this.m_BtnLastPosition.Enabled = false;
                    this.m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                    return;
                }
                // On the last page Next and Last are off; with a single page this and the check
                // below turn all four buttons off.
                if (CurrentPage == TotalPage)
                {
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                }
                else
                {
                    m_BtnNext.Enabled = true;
                    m_BtnLastPosition.Enabled = true;
                }
                // On the first page there is nothing earlier, so Previous and First are off.
                if (CurrentPage == 1)
                {
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                }
                else
                {
                    m_BtnPrevious.Enabled = true;
                    m_BtnFirstPosition.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, " EnableDisableButton()", exception.Message,
                    (short)Enum.Parse(typeof(EnumFileNames), EnumFileNames.CLocalReport.ToString()));
            }
        }
    }
}
