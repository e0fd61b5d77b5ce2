using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    /// <summary>
    /// The expert profile dialog of the Ticker commentary window (FrmTICommentry.btnExpertProfile_Click): shows the
    /// profile table of the last commentary reply, one row a profile, read-only. No file of the first commit holds
    /// it; written from its one caller.
    /// </summary>
    public class FrmTIExpertProfile : Form
    {
        private DataGridView m_dgvProfile;

        public FrmTIExpertProfile(DataTable f_objProfileDetail)
        {
            this.Text = "Expert Profile";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(600, 300);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            m_dgvProfile = new DataGridView();
            m_dgvProfile.Dock = DockStyle.Fill;
            m_dgvProfile.ReadOnly = true;
            m_dgvProfile.AllowUserToAddRows = false;
            m_dgvProfile.AllowUserToDeleteRows = false;
            m_dgvProfile.RowHeadersVisible = false;
            m_dgvProfile.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            m_dgvProfile.DataSource = f_objProfileDetail;
            this.Controls.Add(m_dgvProfile);
        }
    }
}
