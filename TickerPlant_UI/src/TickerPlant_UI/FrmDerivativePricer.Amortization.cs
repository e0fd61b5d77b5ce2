using System;
using System.Data;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    /// <summary>
    /// The amortization schedule dialog of the derivative pricer (no file of the first commit holds
    /// it; written from its callers in FrmDerivativePricer). The user lists, for each leg, the
    /// redemption dates and amounts of the notional; OK hands them to the pricer in
    /// m_dtAmmortization, in the columns the risk library reads (sProductionCode, bIsPay,
    /// dRedemptionDate, dRedemptionEndDate, nRedemptionAmt).
    /// </summary>
    public class FrmDerivativePricer_Amortization : Form
    {
        public DataTable m_dtAmmortization;
        public DataTable m_dtGridViewAmmortization;

        private DataGridView m_dgvAmortization;
        private Label m_lblDeal;
        private Button m_btnOK;
        private String m_strDealID = String.Empty;

        public FrmDerivativePricer_Amortization()
        {
            m_dtAmmortization = new DataTable("dtAmortization");
            m_dtAmmortization.Columns.Add("sProductionCode");
            m_dtAmmortization.Columns.Add("bIsPay", typeof(bool));
            m_dtAmmortization.Columns.Add("dRedemptionDate", typeof(DateTime));
            m_dtAmmortization.Columns.Add("dRedemptionEndDate");
            m_dtAmmortization.Columns.Add("nRedemptionAmt", typeof(double));

            m_dtGridViewAmmortization = new DataTable("dtGridViewAmortization");
            m_dtGridViewAmmortization.Columns.Add("Pay", typeof(bool));
            m_dtGridViewAmmortization.Columns.Add("Redemption Date", typeof(DateTime));
            m_dtGridViewAmmortization.Columns.Add("Redemption End Date", typeof(DateTime));
            m_dtGridViewAmmortization.Columns.Add("Amount", typeof(double));

            m_lblDeal = new Label { Dock = DockStyle.Top, Height = 20 };
            m_dgvAmortization = new DataGridView { Dock = DockStyle.Fill, DataSource = m_dtGridViewAmmortization };
            m_btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            m_btnOK.Click += m_btnOK_Click;
            Controls.Add(m_dgvAmortization);
            Controls.Add(m_lblDeal);
            Controls.Add(m_btnOK);
            AcceptButton = m_btnOK;
            Text = "Amortization";
            Width = 520;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Loads the dialog with the deal it amortizes before the pricer shows it.
        /// </summary>
        public void ShowDerivativePricer_Amortization(DateTime f_dtRefDate, String f_strDealID, double f_dblReceivingNotionalAmt,
            double f_dblPayingNotionalAmt, DateTime f_dtMaturityDate)
        {
            m_strDealID = f_strDealID ?? String.Empty;
            m_lblDeal.Text = m_strDealID + "  " + f_dtRefDate.ToString("dd/MMM/yyyy") + " - " + f_dtMaturityDate.ToString("dd/MMM/yyyy") +
                "  Paying " + f_dblPayingNotionalAmt + "  Receiving " + f_dblReceivingNotionalAmt;
        }

        /// <summary>
        /// Copies the schedule rows the user entered into m_dtAmmortization and keeps each leg's
        /// total in the pricer's static totals.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            m_dtAmmortization.Clear();
            FrmDerivativePricer.m_CalTotalPayingAmt = 0;
            FrmDerivativePricer.m_CalTotalReceivingAmt = 0;
            foreach (DataRow l_drRow in m_dtGridViewAmmortization.Rows)
            {
                if (l_drRow["Redemption Date"] == DBNull.Value || l_drRow["Amount"] == DBNull.Value)
                {
                    continue;
                }
                bool l_bIsPay = l_drRow["Pay"] != DBNull.Value && (bool)l_drRow["Pay"];
                double l_dblAmount = (double)l_drRow["Amount"];
                m_dtAmmortization.Rows.Add(m_strDealID, l_bIsPay, l_drRow["Redemption Date"],
                    l_drRow["Redemption End Date"] == DBNull.Value ? "" : ((DateTime)l_drRow["Redemption End Date"]).ToString(), l_dblAmount);
                if (l_bIsPay)
                {
                    FrmDerivativePricer.m_CalTotalPayingAmt += l_dblAmount;
                }
                else
                {
                    FrmDerivativePricer.m_CalTotalReceivingAmt += l_dblAmount;
                }
            }
            FrmDerivativePricer.m_bIsAmmortization = m_dtAmmortization.Rows.Count > 0;
        }
    }
}
