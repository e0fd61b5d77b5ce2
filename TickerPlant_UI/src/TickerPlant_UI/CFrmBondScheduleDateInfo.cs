/*
 * Lists the schedule rows of a bond as a read-only grid of schedule type and schedule date, and
 * lets the user pick one. The constructor copies the caller's DataSet, and the Load handler binds
 * the grid to that copy's first table. Double-clicking a row passes the row's date text through
 * SendEventScheduleDateEvnt and closes the form. Escape closes it without raising the event.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public class CFrmBondScheduleDateInfo : Form
    {
        #region Public Declarations
        /// <summary>
        /// These names must match the column names of the table passed in, since the grid columns
        /// bind to them through DataPropertyName.
        /// </summary>
        public const string BOND_SCHEDULE_INFO_COLUMN_NAME_SSCHEDULETYPE = "sScheduleType";
        public const string BOND_SCHEDULE_INFO_COLUMN_NAME_DTSCHEDULEDATE = "dtScheduleDate";
        public const string BOND_SCHEDULE_INFO_COLUMN_DISPLAY_NAME_SSCHEDULETYPE = "ScheduleType";
        public const string BOND_SCHEDULE_INFO_COLUMN_DISPLAY_NAME_DTSCHEDULEDATE = "ScheduleDate";
        #endregion

        #region Private Declarations
        /// <summary>
        /// Only one of these two owner fields is set, depending on which constructor built the
        /// form.
        /// </summary>
        private CFrmBondCalculator m_objfrmBondCalculator = null;
        private CFrmBondCalcView m_objfrmBondCalcview = null;
        private DataSet m_objDataSet;
        private IContainer components = null;
        private DataGridView m_dgvGridView;
        #endregion

        #region Public Delegate
        public delegate void SendEventScheduleDate(CFrmBondCalculator f_objfrmBondCalculator, string f_strScheduleDate);
        public event SendEventScheduleDate SendEventScheduleDateEvnt;
        #endregion

        #region Constructors
		 public CFrmBondScheduleDateInfo(CFrmBondCalculator f_objfrmBondCalculator, DataSet f_objDataSet)
		{
		    	InitializeComponent();
		    	m_objDataSet = new DataSet();
		    	// Copy takes both schema and rows, so the grid works on its own copy and does not
		    	// touch the caller's tables.
		    	m_objDataSet =  f_objDataSet.Copy();
		    	m_objfrmBondCalculator = f_objfrmBondCalculator;
		}

		public CFrmBondScheduleDateInfo(CFrmBondCalcView f_objfrmBondCalculator, DataSet f_objDataSet)
		{
		    	InitializeComponent();
		    	m_objDataSet = new DataSet();
		    	m_objDataSet =  f_objDataSet.Copy();
		    	m_objfrmBondCalcview = f_objfrmBondCalculator;
		}

        #endregion

        #region General Events
		private void FrmBondScheduleDateInfo_Load(object sender, EventArgs e)
		{
			m_dgvGridView.Columns.Clear();
			// Turning off auto-generation keeps the grid to these two columns, even if the table
			// has more.
			m_dgvGridView.AutoGenerateColumns = false;
			m_dgvGridView.Columns.Add(BOND_SCHEDULE_INFO_COLUMN_NAME_SSCHEDULETYPE, BOND_SCHEDULE_INFO_COLUMN_DISPLAY_NAME_SSCHEDULETYPE);
			m_dgvGridView.Columns[BOND_SCHEDULE_INFO_COLUMN_NAME_SSCHEDULETYPE].DataPropertyName = BOND_SCHEDULE_INFO_COLUMN_NAME_SSCHEDULETYPE;
			m_dgvGridView.Columns[BOND_SCHEDULE_INFO_COLUMN_NAME_SSCHEDULETYPE].Width = 110;
			m_dgvGridView.Columns[BOND_SCHEDULE_INFO_COLUMN_NAME_SSCHEDULETYPE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			m_dgvGridView.Columns[BOND_SCHEDULE_INFO_COLUMN_NAME_SSCHEDULETYPE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			m_dgvGridView.Columns[BOND_SCHEDULE_INFO_COLUMN_NAME_SSCHEDULETYPE].SortMode = DataGridViewColumnSortMode.NotSortable;

			m_dgvGridView.Columns.Add(BOND_SCHEDULE_INFO_COLUMN_NAME_DTSCHEDULEDATE, BOND_SCHEDULE_INFO_COLUMN_DISPLAY_NAME_DTSCHEDULEDATE);
			m_dgvGridView.Columns[BOND_SCHEDULE_INFO_COLUMN_NAME_DTSCHEDULEDATE].DataPropertyName = BOND_SCHEDULE_INFO_COLUMN_NAME_DTSCHEDULEDATE;
			m_dgvGridView.Columns[BOND_SCHEDULE_INFO_COLUMN_NAME_DTSCHEDULEDATE].Width = 130;
			m_dgvGridView.Columns[BOND_SCHEDULE_INFO_COLUMN_NAME_DTSCHEDULEDATE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			m_dgvGridView.Columns[BOND_SCHEDULE_INFO_COLUMN_NAME_DTSCHEDULEDATE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			m_dgvGridView.Columns[BOND_SCHEDULE_INFO_COLUMN_NAME_DTSCHEDULEDATE].SortMode = DataGridViewColumnSortMode.NotSortable;

			// With no tables the grid keeps its headers but shows no rows.
			if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
			{
			   m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
			}
		}

		private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// An index of -1 means the header row or header column was double-clicked, which holds
			// no date.
			if (e.RowIndex != -1 && e.ColumnIndex != -1)
			{
			    string strScheduleDate = Convert.ToString(m_dgvGridView[BOND_SCHEDULE_INFO_COLUMN_NAME_DTSCHEDULEDATE, e.RowIndex].Value);
			    // Without a subscriber the double-click does nothing and the form stays open.
			    if (SendEventScheduleDateEvnt != null)
			    {
				// This passes the calculator form given to the first constructor, which is null
				// when the form was built from a view.
				SendEventScheduleDateEvnt(m_objfrmBondCalculator, strScheduleDate);
				this.Close();
			    }
			}
	         }

		private void CFrmBondScheduleDateInfo_KeyDown(object sender, KeyEventArgs e)
	          {
			// This fires even when the grid has focus, because KeyPreview is set on the form.
			if (e.KeyCode == Keys.Escape)
			    this.Close(); 
		}

        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also wires the Load, KeyDown and CellDoubleClick handlers, so the form must be built
        /// through a constructor that calls this.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CFrmBondScheduleDateInfo));
            this.m_dgvGridView = new DataGridView();
            ((ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            this.m_dgvGridView.AllowUserToOrderColumns = true;
            this.m_dgvGridView.AllowUserToResizeRows = false;
            this.m_dgvGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new Point(0, 0);
            this.m_dgvGridView.MultiSelect = false;
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGridView.Size = new Size(252, 296);
            this.m_dgvGridView.BackgroundColor = Color.White;
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            // 
            // CFrmBondScheduleDateInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(252, 296);
            this.Controls.Add(this.m_dgvGridView);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(252, 296);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(252, 250);
            this.Name = "CFrmBondScheduleDateInfo";
            this.Text = "Bond Schedule Date Info";
            this.Load += new EventHandler(this.FrmBondScheduleDateInfo_Load);
            this.KeyDown += new KeyEventHandler(this.CFrmBondScheduleDateInfo_KeyDown);
            ((ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
