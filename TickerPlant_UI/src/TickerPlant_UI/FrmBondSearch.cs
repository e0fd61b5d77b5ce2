/*
 * Runs a bond search dialog. The user either fills exchange, type, description, coupon rate and
 * maturity year, or ticks the ISIN box and types an ISIN. Search checks those inputs, joins them
 * into one pipe-delimited filter string and passes it, with the grid's table, to whatever handler
 * is attached through m_GetEventSybolSearchForBond. Clicking the checkbox column adds or removes
 * each row's Key in m_objKeyList, with a limit of 20 that also counts m_objExistKeyList. Add sets
 * m_IsConfirm and closes the form. A handler must be attached before any search, because the
 * delegate is invoked without a null check.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class FrmBondSearch : Form
    {
        #region Declarations
        /// <summary>
        /// Key column values of the rows currently checked; emptied at the start of every search
        /// and read again after sorting to restore the checks.
        /// </summary>
        public ArrayList m_objKeyList = new ArrayList();
        /// <summary>
        /// Keys counted toward the 20-row limit; checking or clearing a row whose key is here
        /// leaves m_nCount unchanged.
        /// </summary>
        public ArrayList m_objExistKeyList = new ArrayList();
        
        /// <summary>
        /// Table bound to the grid; replaced on each search, and the handler may swap it for
        /// another table through its ref parameter.
        /// </summary>
        DataTable m_dtTable;
        private GetEventSybolSearchForBond m_evtSymbolSearchForBond;
        /// <summary>
        /// Checked keys that are not in m_objExistKeyList; this plus m_objExistKeyList.Count is
        /// what the 20 limit is tested against.
        /// </summary>
        private int m_nCount = 0;
        /// <summary>
        /// Set to true only by the Add button, so any other way of closing the form leaves it
        /// false.
        /// </summary>
        public bool m_IsConfirm = false;
        #endregion Declarations

        /// <summary>
        /// The handler gets the eight-field filter string and fills, or replaces, the table it is
        /// given by ref.
        /// </summary>
        public delegate void GetEventSybolSearchForBond(string f_strFilters, ref DataTable f_dtTable);

        #region FrmBondSearch_Load

        /// <summary>
        /// Constructor.
        /// </summary>
        public FrmBondSearch(int f_nCount)
        {
            InitializeComponent();

            m_dtTable = new DataTable();
            // The unbound checkbox column is added before the table is bound, so it stays at index
            // 0 and the six table columns take indexes 1 to 6; Key therefore lands at 6.
            DataGridViewCheckBoxColumn objColumn = new DataGridViewCheckBoxColumn();
            m_dgvGridView.Columns.Add(objColumn);
            m_dtTable.Columns.Add("Exch.");
            m_dtTable.Columns.Add("ISIN");
            m_dtTable.Columns.Add("Desc.");
            m_dtTable.Columns.Add("CpnRate");
            m_dtTable.Columns.Add("Mat.Date", typeof(DateTime));
            m_dtTable.Columns.Add("Key");
            m_dgvGridView.Columns[0].Width = 40;
            m_dgvGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dgvGridView.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            m_dgvGridView.AllowUserToAddRows = false;
            m_dgvGridView.AllowUserToDeleteRows = false;
            m_dgvGridView.RowHeadersVisible = false;
            // Users cannot tick cells directly; CellClick sets the checkbox values itself so it
            // can keep the selection lists and the limit in step.
            m_dgvGridView.EditMode = DataGridViewEditMode.EditProgrammatically;

            m_dgvGridView.DataSource = m_dtTable;
            m_dgvGridView.Columns[6].Visible = false;

            // Enabled only while the ISIN checkbox is ticked.
            m_txtISIN.Enabled = false;

            m_dgvGridView.AllowUserToResizeRows = false;
            m_dgvGridView.MultiSelect = false;
            m_btnAdd.Enabled = false;
        }

        /// <summary>
        /// This event is fired on the form Load.
        /// </summary>
        private void FrmBondSearch_Load(object sender, EventArgs e)
        {
            m_ComboExchange.Items.Add("ALL");
            m_ComboExchange.Items.Add("FIMMDA");
            m_ComboExchange.Items.Add("CCIL");
            // NSE is offered only when the privilege check returns 1; the same check decides
            // whether NSE lists Corp.Bonds.
            if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 5))
            {
                m_ComboExchange.Items.Add("NSE");
            }
            // Setting the index raises SelectedIndexChanged, which fills the type combo and
            // selects its first entry.
            m_ComboExchange.SelectedIndex = 0;
        }

        #endregion FrmBondSearch_Load

        #region m_dgvGridView_CellClick
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only clicks on data rows of the checkbox column toggle anything; header clicks
                // have RowIndex -1.
                if (e.ColumnIndex != -1 && e.ColumnIndex == 0 && e.RowIndex > -1)
                {
                    DataGridView dv = (DataGridView)sender;
                    DataGridViewCheckBoxCell dc = (DataGridViewCheckBoxCell)dv.CurrentCell;
                    if (dc != null)
                    {
                        if (m_dgvGridView.CurrentRow.Cells[0].Value != null && (bool)m_dgvGridView.CurrentRow.Cells[0].Value == true)
                        {
                            // Unchecking writes false and then null, because null is the unchecked
                            // state: the else branch below checks a row only when its value is
                            // null.
                            m_dgvGridView.CurrentRow.Cells[0].Value = false;
                            m_dgvGridView.CurrentRow.Cells[0].Value = null;
                            if (m_objKeyList.Contains(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString()))
                            {
                                m_objKeyList.Remove(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString());
                                // Only keys outside the existing list were counted, so only those
                                // decrement the count.
                                if (m_objExistKeyList.Contains(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString()) == false)
                                {
                                    m_nCount--;
                                }
                            }
                        }
                        else
                        {
                            if (m_dgvGridView.CurrentRow.Cells[0].Value == null)
                            {
                                if (!m_objKeyList.Contains(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString()))
                                {
                                    // The test applies even to keys already in the existing list.
                                    // Example: 5 existing keys and 15 new checks give 15 + 5 = 20,
                                    // which fails the test, so a 16th new selection shows the
                                    // message.
                                    if (m_nCount + m_objExistKeyList.Count < 20)
                                    {
                                        if (m_objExistKeyList.Contains(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString()) == false)
                                        {
                                            m_nCount = m_nCount + 1;
                                        }
                                        m_objKeyList.Add(m_dgvGridView.CurrentRow.Cells["Key"].Value.ToString());
                                        m_dgvGridView.CurrentRow.Cells[0].Value = true;
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show("Cannot select more than 20.", "Search");
                                    }
                                }
                            }
                        }
                    }
                }

                // Runs after every click, header clicks included, so Add is enabled only while at
                // least one key is selected.
                if (m_objKeyList.Count > 0)
                {
                    m_btnAdd.Enabled = true;
                }
                else
                {
                    m_btnAdd.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion m_dgvGridView_CellClick

        #region m_btnSearch_Click

        /// <summary>
        /// This event is fired on the click of the Search button.
        /// </summary>
        private void m_btnSearch_Click(object sender, EventArgs e)
        {
            // Each filter field keeps its "%%" default when its input box is left empty.
            string strFilters = "";
            string strDesc = "%%";
            string strCpnRate = "%%";
            string strMatYear = "%%";
            string strMatDate = "%%"; 
            double nMatDateFrom = 0;
            double nMatDateTo = 0;
            double nCalculMatDateFrom = 0;
            double nCalculMatDateTo = 0;
            int nIsIn = 0;

            double dCouponRate = 0;
            int nMatYear = 0;

            // The fresh table is built before validation. If a check below returns early,
            // m_dtTable is empty while the grid still shows the previous results bound to the old
            // table.
            m_dtTable = new DataTable();
            m_dtTable.Columns.Add("Exch.");
            m_dtTable.Columns.Add("ISIN");
            m_dtTable.Columns.Add("Desc.");
            m_dtTable.Columns.Add("CpnRate");
            m_dtTable.Columns.Add("Mat.Date", typeof(DateTime));
            m_dtTable.Columns.Add("Key");

            if (m_txtDescription.Text != "")
            {
                // A single-character description is rejected. Longer text is uppercased and
                // wrapped in % on both sides.
                if (m_txtDescription.Text.Length < 2)
                {
                    MessageBox.Show("Please enter atleast 2 characters.", "Description");
                    return;
                }
                strDesc = "%" + m_txtDescription.Text.ToUpper() + "%";
            }

            if (m_txtCoupunRate.Text != "")
            {
                // Parsing only validates the input; the text is sent as typed, not the parsed
                // value.
                if (!double.TryParse(m_txtCoupunRate.Text, out dCouponRate))
                {
                    MessageBox.Show("Only numeric vales are allowed.", "Coupon Rate");
                    return;
                }
                strCpnRate = m_txtCoupunRate.Text;
            }
            else
            {
                strCpnRate = "%%";
            }

            if (m_txtMatYear.Text != "")
            {
                // The year must be exactly four digits. Example: 2025 gives a range from 1 Jan
                // 2025 to 1 Jan 2026.
                if (m_txtMatYear.Text.Length != 4 || !int.TryParse(m_txtMatYear.Text, out nMatYear))
                {
                    MessageBox.Show("Invalid value for Maturity Year.", "Maturity Year");
                    return;
                }

                strMatYear = m_txtMatYear.Text;

                DateTime dtFrom = new DateTime(Convert.ToInt32(strMatYear), 1, 1);
                // Each bound is computed twice: once in seconds by the common helper and once in
                // minutes by ConvertDateTimeToMinute, and the two ranges go into separate fields.
                nMatDateFrom = CCommonFunctions.ConvertDateTimeToSeconds(dtFrom, "4");
                nMatDateTo = CCommonFunctions.ConvertDateTimeToSeconds(dtFrom.AddYears(1), "4");
                nCalculMatDateFrom = ConvertDateTimeToMinute(dtFrom);
                nCalculMatDateTo = ConvertDateTimeToMinute(dtFrom.AddYears(1));
            }

            // With no year entered, both ranges become "0~0". Example for 1980, a leap year: the
            // minute range is 0~527040.
            strMatYear = nMatDateFrom.ToString() + "~" + nMatDateTo.ToString();
            strMatDate = nCalculMatDateFrom.ToString() + "~" + nCalculMatDateTo.ToString();


            if (m_ChkISIN.Checked == true)
            {
                if (m_txtISIN.Text == "")
                {
                    MessageBox.Show("ISIN cannot be blank.", "ISIN");
                    return;
                }
                // ISIN mode sends 1 in the sixth field; the other fields are still sent with
                // whatever they hold.
                nIsIn = 1;
            }

            // The handler receives fields in this order: exchange, type, description, coupon rate,
            // seconds range, ISIN flag, ISIN text, minutes range.
            strFilters = m_ComboExchange.Text + "|" + m_ComboType.Text + "|"
                + strDesc + "|" + strCpnRate + "|"
                + strMatYear.ToString() + "|" + nIsIn.ToString() + "|"
                + m_txtISIN.Text + "|" + strMatDate;

            m_dtTable.Clear();
            // Earlier selections and their count are discarded, because the old rows are no longer
            // shown.
            m_objKeyList.Clear();
            m_nCount = 0;
            // The handler may replace the table through ref, so the grid is bound afterwards to
            // whatever table comes back.
            m_evtSymbolSearchForBond(strFilters, ref m_dtTable);

            m_dgvGridView.AllowUserToAddRows = false;
            m_dgvGridView.AllowUserToDeleteRows = false;
            m_dgvGridView.RowHeadersVisible = false;
            m_dgvGridView.EditMode = DataGridViewEditMode.EditProgrammatically;

            m_dgvGridView.DataSource = m_dtTable;
            // The table columns are generated again when the grid is rebound, so Key is at index 6
            // and must be hidden again.
            m_dgvGridView.Columns[6].Visible = false;

            this.BringToFront();

            // With no rows, the method returns before the column widths and formats below are
            // applied.
            if (m_dgvGridView.Rows.Count < 1)
            {
                MessageBox.Show("No records found.", "Search");
                return;
            }
            m_dgvGridView.Columns[0].Width = 40;
            m_dgvGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dgvGridView.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Indexes 1 to 5 are Exch., ISIN, Desc., CpnRate and Mat.Date; only the date column
            // gets a display format.
            m_dgvGridView.Columns[1].Width = 60;
            m_dgvGridView.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dgvGridView.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            m_dgvGridView.Columns[2].Width = 90;
            m_dgvGridView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            m_dgvGridView.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            m_dgvGridView.Columns[3].Width = 200;
            m_dgvGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            m_dgvGridView.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            m_dgvGridView.Columns[4].Width = 80;
            m_dgvGridView.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            m_dgvGridView.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            m_dgvGridView.Columns[5].Width = 80;
            m_dgvGridView.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dgvGridView.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dgvGridView.Columns[5].DefaultCellStyle.Format = "dd MMM yyyy";
            m_dgvGridView.Rows[0].Cells[0].Selected = true;
        }

        #endregion m_btnSearch_Click

        #region m_ChkISIN_CheckedChanged

        /// <summary>
        /// This event is fired on the Check Changed of check box.
        /// </summary>
        private void m_ChkISIN_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkISIN.Checked == true)
            {
                // ISIN mode disables the filter group and resets the exchange to ALL, which
                // refills the type list through SelectedIndexChanged. The description, coupon and
                // year boxes keep their text.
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
        #endregion m_ChkISIN_CheckedChanged

        #region m_btnAdd_OnClick
        /// <summary>
        /// This event User to Add the selected Bond Symbol
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Click</param>
        private void m_btnAdd_Click(object sender, EventArgs e)
        {
            // Close follows the flag so that the flag is already set when the form is closed.
            m_IsConfirm = true;
            this.Close();
        }
        #endregion m_btnAdd_OnClick

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // Resets only the inputs; the grid, the selection lists and the ISIN checkbox are left
            // as they are.
            m_txtDescription.Text = "";
            m_txtMatYear.Text = "";
            m_txtCoupunRate.Text = "";
            m_txtISIN.Text = "";
            m_ComboExchange.SelectedIndex = 0;
            // Relies on the type combo already holding items, which every exchange change
            // guarantees.
            m_ComboType.SelectedIndex = 0;
        }

        /// <summary>
        /// Sorting redraws the rows in a new order, so check marks are set again from m_objKeyList
        /// by each row's Key. The loop only sets values to true and never clears any.
        /// </summary>
        private void m_dgvGridView_Sorted(object sender, EventArgs e)
        {
            //to manthain seelcted rows after sorting.
            if (m_dgvGridView.Rows.Count > 0)
            {
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    if (m_objKeyList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value.ToString()))
                    {
                        m_dgvGridView.Rows[i].Cells[0].Value = true;
                    }
                }
                m_dgvGridView.Rows[0].Cells[0].Selected = true;
            }
        }
        #region KeyPress
        /// <summary>
        /// Enter in any of the four text boxes runs the same search as the button; the null
        /// arguments are never read.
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
        #endregion KeyPress

        /// <summary>
        /// These accessors add handlers to, and remove them from, the private delegate that Search
        /// invokes.
        /// </summary>
        public event GetEventSybolSearchForBond m_GetEventSybolSearchForBond
        {
            add
            {
                m_evtSymbolSearchForBond += value;
            }
            remove
            {
                m_evtSymbolSearchForBond -= value;
            }
        }



        /// <summary>
        /// Returns the minutes from 1 Jan 1980 to the given date, for example 525600 for 1 Jan
        /// 1981. The base string reads as 1 January whichever order the culture uses for day and
        /// month.
        /// </summary>
        private double ConvertDateTimeToMinute(DateTime dtExpiry)
        {
            try
            {
                string sDate = "1/1/1980";
                DateTime dtForCalculation = System.DateTime.Parse(sDate);
                TimeSpan diff = dtExpiry.Subtract(dtForCalculation);
                return Convert.ToDouble(diff.TotalMinutes);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private void m_ComboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each exchange gets its own type list, and ALL is always at index 0: ALL and FIMMDA
            // get four entries, CCIL three, and NSE gets ALL plus Corp.Bonds only when the
            // privilege check returns 1.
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
