using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmBangladeshReport
    {
        /// <summary>
        /// Lays out the grid's column profile for the selected report (and T-Bill Auction's tenure): the grid is
        /// bound to the report's answer with AutoGenerateColumns off (UpdateColumnProfileInGridViewForStaticGridView
        /// makes each column's DataPropertyName its name), so the columns are the fields of the answer's first table,
        /// in its order, headed by their names (ShowColumnsInGridView renames the ones it knows: Bid/Ask, the current
        /// month or quarter, the SDR dates). The PDF bytes of the document reports are not a column. No file gives
        /// the reports' profiles; with no answer for a report yet (at Load, or after the selectors' info request,
        /// operation -1) the profile has no columns.
        /// </summary>
        private short InitializeListViewControlColumns(string f_strReport, string f_strSubReport, CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                int nColNo = 0;
                if (m_nOperationCode != -1 && m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    foreach (DataColumn l_objColumn in m_objDataSet.Tables[0].Columns)
                    {
                        if (l_objColumn.ColumnName == "xPDFData" || nColNo >= f_objColumnInfo.m_objColumnAttr.Length)
                        {
                            continue;
                        }
                        f_objColumnInfo.m_objColumnAttr[nColNo].m_btName = Encoding.ASCII.GetBytes(l_objColumn.ColumnName);
                        f_objColumnInfo.m_objColumnAttr[nColNo].m_nColoumnId = nColNo + 1;
                        f_objColumnInfo.m_objColumnAttr[nColNo].m_btDisplayName = Encoding.ASCII.GetBytes(l_objColumn.ColumnName);
                        f_objColumnInfo.m_objColumnAttr[nColNo].m_Alignment = (nColNo == 0) ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnAttr[nColNo].m_nWidth = (nColNo == 0) ? 160 : 90;
                        nColNo++;
                    }
                }
                f_objColumnInfo.ColumnProperites.m_nNoOfColumns = nColNo;
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColNo;
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "InitializeListViewControlColumns()", ex.Message, 1);
                return -1;
            }
        }

        /// <summary>
        /// UpdateColumnProfileInGridViewForStaticGridView lays out the columns of a grid already bound to the
        /// report's answer (ShowColumnsInGridView binds it first). .NET fills a column added to a bound grid from
        /// the field its DataPropertyName names; Mono's grid does not, and leaves its cells empty until the next
        /// binding: the grid is bound again to the same source, so the column shows its field on both.
        /// </summary>
        private void m_dgvGridView_ColumnDataPropertyNameChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                object l_objSource = m_dgvGridView.DataSource;
                if (l_objSource != null && e.Column.DataPropertyName != "")
                {
                    m_dgvGridView.DataSource = null;
                    m_dgvGridView.DataSource = l_objSource;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_dgvGridView_ColumnDataPropertyNameChanged()", ex.Message, 1);
            }
        }
    }
}
