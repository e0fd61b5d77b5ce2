/*
 * Builds the list of keys to export to a market watch from the rows in the rates grid, and
 * refreshes the grid's data set in the background. The export handler picks which cells count as
 * keys from the selected currency text, removes duplicates, passes the list through InsertMsgCode
 * and raises the export event. ProcessFunctionAsync fills the shared data set under a lock and
 * then blanks zeros unless a price view is selected.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : TickerPlant_UI.frmUIBaseAsync
    {
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // For these eight curve selections every non-empty cell from the third column
                // onward is a key; the first two columns are skipped.
                if(m_ComboBoxCurrency.Text=="Yield-Curves-BANK-AN"||m_ComboBoxCurrency.Text=="Yield-Curves-CORP-AN"||m_ComboBoxCurrency.Text=="Yield-Curves-NBFC-AN"||
                    m_ComboBoxCurrency.Text=="Yield-Curves-PSU&FI-AN"||m_ComboBoxCurrency.Text=="ZCYC-Curves-BANK-AN"||m_ComboBoxCurrency.Text=="ZCYC-Curves-CORP-AN"||
                    m_ComboBoxCurrency.Text=="ZCYC-Curves-NBFC-AN"||m_ComboBoxCurrency.Text=="ZCYC-Curves-PSU&FI-AN")
                {
                    if (m_dgvGridView.RowCount <= 0) return;

                    m_objKeyArrayList.Clear();

                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        for (int j=2; j < m_dgvGridView.Columns.Count;j++)
                        {
                            if (this.m_dgvGridView.Rows[i].Cells[j].Value != null && this.m_dgvGridView.Rows[i].Cells[j].Value.ToString() !="")
                            {
                                // Contains compares with Equals, so a key that appears in several
                                // rows or tenor columns is added only once.
                                if (!(m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells[j].Value)))
                                {
                                    m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells[j].Value);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (m_dgvGridView.RowCount <= 0)
                        return;
                    m_objKeyArrayList.Clear();

                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        // A grid without a "Key" column adds nothing here, and only MIBID-MIBOR
                        // can still yield keys.
                        if (this.m_dgvGridView.Columns.Contains("Key"))
                        {
                            if (this.m_dgvGridView.Rows[i].Cells["Key"].Value != null && this.m_dgvGridView.Rows[i].Cells["Key"].Value.ToString() != "")
                            {
                                if (!(m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value)))
                                {
                                    m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                                }
                            }
                        }
                        // A MIBID-MIBOR row can carry a second key, so one row may add two
                        // entries.
                        if (m_ComboBoxCurrency.Text == "MIBID-MIBOR")
                        {
                            if (this.m_dgvGridView.Columns.Contains("MiborRTKey"))
                            {
                                  
                                if (this.m_dgvGridView.Rows[i].Cells["MiborRTKey"].Value != null && this.m_dgvGridView.Rows[i].Cells["MiborRTKey"].Value.ToString() != "")
                                {
                                    if (!(m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["MiborRTKey"].Value)))
                                    {
                                        m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["MiborRTKey"].Value);
                                    }
                                }
                            }
                        }
                    }
                }

                // With no non-empty keys, nothing is sent and no event fires.
                if (m_objKeyArrayList.Count == 0)
                    return;
                // The list is passed by ref, so the call may change or replace it before the event
                // uses it.
                TickerPlant_UI.CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception ex) //Catch Error
            {
                // Any exception while gathering or exporting is logged at medium level and
                // swallowed, so the click never throws into the UI.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmTopGainers", "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, TickerPlant_Common.ErrorLevel.Medium);
            }         
        }

        public override void ProcessFunctionAsync()
        {
            // The lock keeps the fill and the zero blanking together against other code that locks
            // the same data set.
            lock (m_objDataSet)
            {
                // The base event fills the data set by ref from the current request structure.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet.Tables.Count > 0)
                {
                    // The four daily or monthly price views keep their zeros, and only the first
                    // table is changed.
                    if (m_ComboBoxCurrency.Text != "SDL Prices-Daily" && m_ComboBoxCurrency.Text != "SPL Prices-Daily" && m_ComboBoxCurrency.Text != "SPL Prices-Monthly" && m_ComboBoxCurrency.Text != "SDL Prices-Monthly")
                        SetZeroToBlank(m_objDataSet.Tables[0]);
                }
                 
            }
        }
    }
}
