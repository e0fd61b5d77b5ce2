using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;

namespace DalvaRix
{
    // Members of this window.
    public partial class CFrmDebtMoneyBenchMarkRates
    {
        private string m_strPreferredExchange = "";
        private CFrmUIVisualSettings m_objVisualSettings;
        private Size m_objWindowTitleSize;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();

        // The chart pieces ask the main window (046) for a chart's title under the names below; 046 hands its answers
        // through the two events it attaches before Show (m_EventGetChartTitle for a rate's chart, the spread chart's
        // m_EventGetFIMMDASpreadChartTitle for the FIMMDA spreads and curves).
        private delegate void RicSymbolLookup(string f_strSymbol, out string f_strSymbolInfo);

        private GetChartTitle m_dfuncGetAttributeDataFromManagedFunction
        {
            get { return m_EventGetChartTitle; }
        }

        private GetFIMMDASpreadChartTitle d
        {
            get { return m_EventGetFIMMDASpreadChartTitle; }
        }

        private RicSymbolLookup GetRealtimeRicSymbol
        {
            get
            {
                GetFIMMDASpreadChartTitle l_dfuncTitle = m_EventGetFIMMDASpreadChartTitle;
                if (l_dfuncTitle == null)
                    return null;
                return delegate (string f_strSymbol, out string f_strSymbolInfo)
                {
                    f_strSymbolInfo = "";
                    l_dfuncTitle(f_strSymbol, ref f_strSymbolInfo);
                };
            }
        }

        /// <summary>
        /// Binds the main grid to the first table of the last answer, as CallBackOnMainThread does after a request.
        /// </summary>
        private void BindGridView()
        {
            m_dgvGridView.DataSource = null;
            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
        }

        // The traded-spread reports' filter panel (company, from and to date, Apply): the designer attaches these.

        private void m_TPComboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The report type (Daily, Fortnightly, Monthly) the next request and the workspace take.
            ReportType = m_TPComboBoxType.Text;
        }

        private void m_CompanyFilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_strFilterCompany = m_CompanyFilterComboBox.Text;
        }

        private void m_CompanyFilterComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            m_strFilterCompany = m_CompanyFilterComboBox.Text;
        }

        private void m_CompanyFilterComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                m_BtnApplyFilter_Click(sender, e);
        }

        private void cTickerPlantTextBoxCaps1_TextChanged(object sender, EventArgs e)
        {
            m_strToFilterDate = cTickerPlantTextBoxCaps1.Text;
        }

        private void m_BtnFromDateFilter_Click(object sender, EventArgs e)
        {
            PickFilterDate(m_TextBoxFromFilter);
        }

        private void cTickerPlantButton1_Click(object sender, EventArgs e)
        {
            PickFilterDate(cTickerPlantTextBoxCaps1);
        }

        /// <summary>
        /// Asks the traded-spread reports again for the company and the date range of the filter panel.
        /// </summary>
        private void m_BtnApplyFilter_Click(object sender, EventArgs e)
        {
            try
            {
                m_strFilterCompany = m_CompanyFilterComboBox.Text;
                m_strFilterDate = m_TextBoxFromFilter.Text;
                m_strToFilterDate = cTickerPlantTextBoxCaps1.Text;
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApplyFilter_Click()", ex.Message, 3);
            }
        }

        // The calendar opened at the pointer, as the window's other date buttons open it; a pick goes to f_objTextBox.
        private void PickFilterDate(TextBox f_objTextBox)
        {
            try
            {
                CFrmCalender l_objCalender = f_objTextBox.Text != "" ? new CFrmCalender(Convert.ToDateTime(f_objTextBox.Text)) : new CFrmCalender();
                l_objCalender.StartPosition = FormStartPosition.Manual;
                l_objCalender.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                l_objCalender.TopMost = true;
                l_objCalender.ShowDialog();
                l_objCalender.Dispose();
                if (frmUIBase.m_bCalenderDate)
                {
                    if (CUIFunctions.CalenderDate != null)
                        f_objTextBox.Text = CUIFunctions.CalenderDate;
                    frmUIBase.m_bCalenderDate = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "PickFilterDate()", ex.Message, 3);
            }
        }
    }
}
