/*
 * Runs a bond search dialog. Search packs the exchange, type, description, coupon rate,
 * maturity-year range and an optional exact ISIN into one pipe-delimited string. It passes that
 * string to the m_GetEventSybolSearchForBond subscribers, which fill the DataTable given by ref,
 * and binds the result to the grid. Choosing a row puts its hidden Key value into m_objKeyList,
 * sets m_IsConfirm and closes the form, so the caller reads those two fields after the dialog
 * returns. A subscriber must be attached before Search runs, because the delegate is invoked
 * without a check.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using FennoRel;
using TickerPlant_Common;


namespace TickerPlant_UI
{
    public partial class FrmBondViewSearch : Form
    {
        #region Public Variables
        /// <summary>
        /// Key values of the rows chosen in this dialog. Each search clears it, and the caller
        /// reads it once the form has closed.
        /// </summary>
        public ArrayList m_objKeyList = new ArrayList();
        /// <summary>
        /// Keys the caller already holds. The cell-click handler counts them toward the 20-item
        /// cap, and this form never adds to them.
        /// </summary>
        public ArrayList m_objExistKeyList = new ArrayList();
        #endregion

        #region Private Variables
        private DataTable m_dtTable;
        /// <summary>
        /// Backing delegate for the custom event accessors below. Search invokes it directly.
        /// </summary>
        private GetEventSybolSearchForBond m_hdlSymbolSearchForBond;
        #endregion

        #region Public Events
        /// <summary>
        /// The handler receives the filter string and may fill the table or replace it through the
        /// ref parameter. The grid binds to whatever m_dtTable refers to afterwards.
        /// </summary>
        public delegate void GetEventSybolSearchForBond(string f_strFilters, ref DataTable f_dtTable);

        public event GetEventSybolSearchForBond m_GetEventSybolSearchForBond
        {
            add { m_hdlSymbolSearchForBond += value; }
            remove { m_hdlSymbolSearchForBond -= value; }
        }
        #endregion
        
        /// <summary>
        /// Counts chosen keys that are not already in m_objExistKeyList. Each search resets it to
        /// zero.
        /// </summary>
        private int m_nCount;
        /// <summary>
        /// Only m_btnAdd_Click sets this to true, just before closing.
        /// </summary>
        public bool m_IsConfirm;

        /// <summary>
        /// Builds an empty table with the same six columns that Search uses. Binding it gives the
        /// grid real columns to size before any search runs, and the Key column stays hidden.
        /// </summary>
        public FrmBondViewSearch(int f_nCount)
        {
            InitializeComponent();
            m_dtTable = new DataTable();

            m_dtTable.Columns.Add("Exch.");
            m_dtTable.Columns.Add("ISIN");
            m_dtTable.Columns.Add("Desc.");
            m_dtTable.Columns.Add("CpnRate");
            m_dtTable.Columns.Add("Mat.Date", System.Type.GetType("System.DateTime"));
            m_dtTable.Columns.Add("Key");

            m_dgvGridView.AllowUserToAddRows = false;
            m_dgvGridView.AllowUserToDeleteRows = false;
            m_dgvGridView.RowHeadersVisible = false;
            m_dgvGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            m_dgvGridView.DataSource = m_dtTable;
           
            // With the designer width of 562, three columns get 562/6 = 93 and two get 562/4 =
            // 140, which totals 559.
            m_dgvGridView.Columns[0].Width = m_dgvGridView.Width / 6;
            m_dgvGridView.Columns[1].Width = m_dgvGridView.Width / 6;
            m_dgvGridView.Columns[2].Width = m_dgvGridView.Width / 4;
            m_dgvGridView.Columns[3].Width = m_dgvGridView.Width / 4;
            m_dgvGridView.Columns[4].Width = m_dgvGridView.Width / 6;
            m_dgvGridView.Columns[5].Visible = false;

            m_txtISIN.Enabled = false;

            m_dgvGridView.AllowUserToResizeRows = false;
            m_dgvGridView.MultiSelect = false;
            
            m_btnAdd.Enabled = false;
        }

        /// <summary>
        /// NSE is offered only when the privilege check returns 1. Setting SelectedIndex to 0 fires
        /// SelectedIndexChanged, which fills the type combo for "ALL".
        /// </summary>
        private void FrmBondSearch_Load(object sender, EventArgs e)
        {
            m_ComboExchange.Items.Add("ALL");
            m_ComboExchange.Items.Add("FIMMDA");
            m_ComboExchange.Items.Add("CCIL");

            if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 5))
            {
                m_ComboExchange.Items.Add("NSE");
            }

            m_ComboExchange.SelectedIndex = 0;
        }

        /// <summary>
        /// Toggles a row's selection through column 0 and tracks its Key in m_objKeyList. Once any
        /// key is held, it confirms and closes the dialog.
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (-1 != e.ColumnIndex)
                {
                    if (e.ColumnIndex == 0 && e.RowIndex > -1)
                    {
                        DataGridView dgv = (DataGridView)sender;
                        DataGridViewCheckBoxCell chkCell = (DataGridViewCheckBoxCell)dgv.CurrentCell;

                        if (chkCell != null)
                        {
                            // The cell is set to false and then to null, so the next click finds
                            // null and takes the select branch below.
                            if (m_dgvGridView.CurrentRow.Cells[0].Value != null && (bool)m_dgvGridView.CurrentRow.Cells[0].Value == true)
                            {
                                m_dgvGridView.CurrentRow.Cells[0].Value = false;
                                m_dgvGridView.CurrentRow.Cells[0].Value = null;
                                if (m_objKeyList.Contains(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString()))
                                {
                                     m_objKeyList.Remove(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString());
                                     if (!(m_objExistKeyList.Contains(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString())))
                                     {
                                         m_nCount--;
                                     }
                                }
                            }
                            else if (m_dgvGridView.CurrentRow.Cells[0].Value == null)
                            {
                                if(!m_objKeyList.Contains(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString()))
                                {
                                    // The cap covers new picks plus existing keys. For example, 15
                                    // new plus 5 existing equals 20, so the pick is refused.
                                    if ((m_nCount + m_objExistKeyList.Count) < 20)
                                    {
                                        if (!(m_objExistKeyList.Contains(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString())))
                                        {
                                            m_nCount++;
                                        }
                                        m_objKeyList.Add(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString());
                                        m_dgvGridView.CurrentRow.Cells[0].Value = true;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Cannot select more than 20.", "Search");
                                    }
                                }
                            }
                        }
                    }
                }
                // Confirms and closes as soon as at least one key is held, so a single successful
                // pick ends the dialog.
                if(m_objKeyList.Count > 0)
                {
                    m_btnAdd_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the error log; the user sees nothing.
                CErrorLog.WriteLog("FrmBondViewSearch", "m_dgvGridView_CellClick()", ex.Message, 3);
            }
        }

        private void m_btnSearch_Click(object sender, EventArgs e)
        {
            // Any filter the user leaves empty keeps the "%%" default. A description is
            // upper-cased and wrapped in "%" on both sides.
            string strFilters = "";
            string strDesc = "%%";
            string strCpnRate = "%%";
            string strYear = "%%";
            string strMinute = "%%";
            double dMatStartDate = 0;
            double dMatEndDate = 0;
            double dMatMinuteStartDate = 0;
            double dMatMinuteEndDate = 0;
            int nIsExact = 0;
            double nCpnRate = 0;
            int nMatYear = 0;

            // Each search starts from a new table, so no rows or columns from the previous result
            // remain.
            m_dtTable = new DataTable();
            m_dtTable.Columns.Add("Exch.");
            m_dtTable.Columns.Add("ISIN");
            m_dtTable.Columns.Add("Desc.");
            m_dtTable.Columns.Add("CpnRate");
            m_dtTable.Columns.Add("Mat.Date", System.Type.GetType("System.DateTime"));
            m_dtTable.Columns.Add("Key");

            if (m_txtDescription.Text != "")
            {
                // A one-character description is rejected and the search stops.
                if (m_txtDescription.Text.Length < 2)
                {
                    MessageBox.Show("Please enter atleast 2 characters.", "Description");
                    return;
                }
                else
                {
                    strDesc = "%" + m_txtDescription.Text.ToUpper() + "%";
                }
            }
            if (m_txtCoupunRate.Text != "")
            {
                if (!double.TryParse(m_txtCoupunRate.Text, out nCpnRate))
                {
                    MessageBox.Show("Only numeric vales are allowed.", "Coupon Rate");
                    return;
                }
                else
                {
                    strCpnRate = m_txtCoupunRate.Text;
                }
            }
            else
            {
                strCpnRate = "%%";
            }
            if (m_txtMatYear.Text != "")
            {
                // The year must be exactly four digits. The range runs from 1 January of that year
                // to 1 January of the next, in seconds via ConvertDateTimeToSeconds with "4" and
                // in minutes since 1980. For 2025 the minute start is 16437 days × 1440 =
                // 23669280.
                if (m_txtMatYear.Text.Length != 4 || !int.TryParse(m_txtMatYear.Text, out nMatYear))
                {
                    MessageBox.Show("Invalid value for Maturity Year.", "Maturity Year");
                    return;
                }
                else
                {
                    strYear = m_txtMatYear.Text;
                    DateTime dtST = new DateTime(Convert.ToInt32(strYear), 1, 1);

                    dMatStartDate = CCommonFunctions.ConvertDateTimeToSeconds(dtST, "4");
                    dMatEndDate = CCommonFunctions.ConvertDateTimeToSeconds(dtST.AddYears(1), "4");

                    dMatMinuteStartDate = ConvertDateTimeToMinute(dtST);
                    dMatMinuteEndDate = ConvertDateTimeToMinute(dtST.AddYears(1));
                }
            }
            // When no year is entered, both ranges stay "0~0".
            strYear = dMatStartDate.ToString() + "~" + dMatEndDate.ToString();
            strMinute = dMatMinuteStartDate.ToString() + "~" + dMatMinuteEndDate.ToString();

            // Checking the ISIN box switches to exact mode and requires a non-empty ISIN.
            if(m_ChkISIN.Checked)
            {
              if (m_txtISIN.Text == "")
              {
                  MessageBox.Show("ISIN cannot be blank.", "ISIN");
                  return;
              }
              else
              {
                  nIsExact = 1;
              }
            }

            // The field order is
            // Exchange|Type|Desc|CpnRate|secStart~secEnd|IsExact|ISIN|minStart~minEnd. A search on
            // description alone yields "ALL|ALL|%GOV%|%%|0~0|0||0~0".
            strFilters = m_ComboExchange.Text + "|" + m_ComboType.Text + "|" + strDesc + "|" + strCpnRate + "|" + strYear.ToString() + "|" + nIsExact.ToString() + "|" + m_txtISIN.Text + "|" + strMinute;

            // Earlier selections are dropped before new results arrive, so no stale key can refer
            // to a row that is gone.
            m_dtTable.Clear();
            m_objKeyList.Clear();
            m_nCount = 0;
            m_hdlSymbolSearchForBond(strFilters, ref m_dtTable);
            m_dgvGridView.AllowUserToAddRows = false;
            m_dgvGridView.AllowUserToDeleteRows = false;
            m_dgvGridView.RowHeadersVisible = false;
            m_dgvGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Rebinding regenerates the grid columns, so the Key column has to be hidden again.
            m_dgvGridView.DataSource = m_dtTable;
            m_dgvGridView.Columns[5].Visible = false;

            this.BringToFront();

            // When nothing is found the dialog stays open and the column widths are left as they
            // were.
            if (m_dgvGridView.Rows.Count < 1)
            {
                MessageBox.Show("No records found.", "Search");
                return;
            }
            
            m_dgvGridView.Columns[0].Width = m_dgvGridView.Width/6;
            m_dgvGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dgvGridView.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            m_dgvGridView.Columns[1].Width = m_dgvGridView.Width / 6;
            m_dgvGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dgvGridView.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
           
            m_dgvGridView.Columns[2].Width = m_dgvGridView.Width / 4;
            m_dgvGridView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            m_dgvGridView.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
           
            m_dgvGridView.Columns[3].Width = m_dgvGridView.Width / 4;
            m_dgvGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            m_dgvGridView.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
           
            m_dgvGridView.Columns[4].Width = m_dgvGridView.Width / 6;
            m_dgvGridView.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            m_dgvGridView.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Maturity dates show as day, abbreviated month and four-digit year.
            m_dgvGridView.Columns[4].DefaultCellStyle.Format = "dd MMM yyyy";
            
            m_dgvGridView.Columns[5].Width = m_dgvGridView.Width / 6;
            m_dgvGridView.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dgvGridView.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            m_dgvGridView.Rows[0].Cells[0].Selected = true;
        }

        /// <summary>
        /// ISIN mode disables the whole filter group and resets the exchange to ALL. The ISIN text
        /// is cleared on both transitions, so an old value is never sent.
        /// </summary>
        private void m_ChkISIN_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkISIN.Checked)
            {
                m_grpSearch.Enabled = false;
                m_txtISIN.Enabled = true;
                m_txtISIN.Text = "";
                m_ComboExchange.SelectedIndex = 0;
            }
            else
            {
                m_grpSearch.Enabled = true;
                m_txtISIN.Enabled = false;
                m_txtISIN.Text = "";
            }
        }

        /// <summary>
        /// The caller decides whether to use m_objKeyList by checking m_IsConfirm after the form
        /// closes.
        /// </summary>
        private void m_btnAdd_Click(object sender, EventArgs e)
        {
            m_IsConfirm = true;
            this.Close();
        }

        /// <summary>
        /// Resets the inputs. Setting the exchange index fires SelectedIndexChanged, which rebuilds
        /// the type list before its index is set. The grid gets an empty clone so its columns
        /// remain, while m_objKeyList and m_dtTable are left unchanged.
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            m_txtDescription.Text = "";
            m_txtMatYear.Text = "";
            m_txtCoupunRate.Text = "";
            m_txtISIN.Text = "";
            m_ComboExchange.SelectedIndex = 0;
            m_ComboType.SelectedIndex = 0;
            DataTable m_dtNew = m_dtTable.Clone();
            m_dgvGridView.DataSource = m_dtNew;
            m_dgvGridView.Columns[0].Width = m_dgvGridView.Width / 6;
            m_dgvGridView.Columns[1].Width = m_dgvGridView.Width / 6;
            m_dgvGridView.Columns[2].Width = m_dgvGridView.Width / 4;
            m_dgvGridView.Columns[3].Width = m_dgvGridView.Width / 4;
            m_dgvGridView.Columns[4].Width = m_dgvGridView.Width / 6;
        }
        
        /// <summary>
        /// Sorting reorders the rows, so this puts true back into column 0 for every row whose Key
        /// is still in m_objKeyList, then selects the first cell.
        /// </summary>
        private void m_dgvGridView_Sorted(object sender, EventArgs e)
        {
            if(m_dgvGridView.Rows.Count > 0)
            {
                for(int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    if(m_objKeyList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value.ToString()))
                    {
                        m_dgvGridView.Rows[i].Cells[0].Value = true;
                    }
                }
                m_dgvGridView.Rows[0].Cells[0].Selected = true;
            }
        }

        /// <summary>
        /// Enter in the description box runs the same search as the button; the other three text
        /// boxes below behave the same way.
        /// </summary>
        private void m_txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                m_btnSearch_Click(null, null);
            }
        }

        private void m_txtCoupunRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                m_btnSearch_Click(null, null);
            }
        }

        private void m_txtMatYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                m_btnSearch_Click(null, null);
            }
        }

        private void m_txtISIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                m_btnSearch_Click(null, null);
            }
        }

        /// <summary>
        /// Returns the minutes from 1 January 1980 to the given date, or 0 if the parse or
        /// conversion throws. For example, 1 January 1981 gives 366 × 1440 = 527040.
        /// </summary>
        double ConvertDateTimeToMinute(DateTime dtExpiry)
        {
            try
            {
                string strMinDateTime = "1/1/1980";
                DateTime dtStartDate = DateTime.Parse(strMinDateTime);
                TimeSpan elapsedTime = dtExpiry.Subtract(dtStartDate);

                return Convert.ToDouble(elapsedTime.TotalMinutes);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Replaces any earlier selection with the single double-clicked row and closes. Its index
        /// comes from SelectedRows, but its Key comes from CurrentRow. With no selected row the
        /// indexer throws, and the empty catch swallows it, so nothing happens.
        /// </summary>
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int nRowindex = m_dgvGridView.SelectedRows[0].Index;
                if (-1 != nRowindex )
                {
                    if (nRowindex > -1)
                    {
                        m_objKeyList.Clear();
                        DataGridView dgv = (DataGridView)sender;
                        m_objKeyList.Add(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString());
                    }
                }
                if (m_objKeyList.Count > 0)
                {
                    m_btnAdd_Click(null, null);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds the type choices for the chosen exchange and then selects "ALL". FIMMDA and ALL
        /// list four types and CCIL lists three. NSE adds Corp.Bonds only when the same privilege
        /// check used in Load returns 1.
        /// </summary>
        private void m_ComboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ComboExchange.SelectedItem.ToString() == "FIMMDA" || m_ComboExchange.SelectedItem.ToString() == "ALL")
            {
                m_ComboType.Items.Clear();
                m_ComboType.Items.Add("ALL");
                m_ComboType.Items.Add("CG");
                m_ComboType.Items.Add("SG");
                m_ComboType.Items.Add("Corp.Bonds");
            }
            if (m_ComboExchange.SelectedItem.ToString() == "CCIL")
            {
                m_ComboType.Items.Clear();
                m_ComboType.Items.Add("ALL");
                m_ComboType.Items.Add("CG");
                m_ComboType.Items.Add("SG");
            }
            if (m_ComboExchange.SelectedItem.ToString() == "NSE")
            {
                m_ComboType.Items.Clear();
                m_ComboType.Items.Add("ALL");

                if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 5))
                {
                    m_ComboType.Items.Add("Corp.Bonds");
                }
            }

            m_ComboType.SelectedIndex = 0;
        }
        
    }
}
