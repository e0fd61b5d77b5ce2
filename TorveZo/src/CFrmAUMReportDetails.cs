/*
 * Shows one mutual fund's scheme-wise AUM figures from a DataSet passed in by the caller, in a
 * grid below a header that names the fund and the period. The data constructor stores the DataSet,
 * period and fund name, then applies the saved visual settings. Load calls StartAsyncProcess.
 * ProcessFunctionAsync adds a GrandTotal row at the top of Tables[0] from the totals in Tables[1]
 * and blanks cells that are zero or less. CallBackOnMainThread binds Tables[0] to the grid, labels
 * its columns and hides m_PanelFront, so it must come after ProcessFunctionAsync for the total row
 * to appear. The Paint handler tints row 0, and a context menu switches scroll bars.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;

namespace TorveZo
{
    public class CFrmAUMReportDetails : frmUIBaseAsync
    {
        
        private Panel m_PanelHeader;
        private DataGridView m_dgvGridView;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        /// <summary>
        /// Holds detail rows in Tables[0] and totals in Tables[1]; both ProcessFunctionAsync and
        /// CallBackOnMainThread index these tables directly.
        /// </summary>
        private DataSet m_objAUMReportDetails = new DataSet();
        /// <summary>
        /// Whether this contains a hyphen decides between quarter and month wording in the column
        /// headers and the period label.
        /// </summary>
        private string m_strMonthYear = "";
        private string m_strMutualFundName = "";
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private Label m_LabelAUMSelectMutualFundName;
        private Label m_LabelSelectMutualFundRecords;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the designer layout, keeping the empty DataSet and blank strings from the
        /// field initialisers.
        /// </summary>
        public CFrmAUMReportDetails()
        {
            this.InitializeComponent();
        }

        
        /// <summary>
        /// Settings are read into m_objVisualSetting before the size, grid properties and colours
        /// are applied, so all three use the loaded values. The grid's Y position is recorded last,
        /// after those steps have run.
        /// </summary>
        public CFrmAUMReportDetails(DataSet f_objAUMReportDetails, string f_strMonthYear,string f_strMutualFundName)
        {
            this.InitializeComponent();
            m_objAUMReportDetails = f_objAUMReportDetails;
            m_strMonthYear = f_strMonthYear;
            m_strMutualFundName = f_strMutualFundName;
            m_objVisualSetting = new CVisualSettingStructure();
            ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
            this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView, false);
            SetVisualSetting(m_objVisualSetting);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void CFrmAUMReportDetails_Load(object sender, EventArgs e)
        {
            StartAsyncProcess();
        }

        /// <summary>
        /// Even-row colour also fills the empty grid background, so the area below the last row
        /// matches the rows. Header colours change only when the setting is a non-empty Color;
        /// otherwise the headers keep their current style.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            var m_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = m_Font;

            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
        }
        /// <summary>
        /// Walks every cell of Tables[0]. Convert.ToDecimal turns 0 or -3.5 into DBNull but keeps
        /// 12.5. Text such as "GrandTotal" and existing DBNull cells throw on conversion and are
        /// skipped by the catch. The same catch also skips a cell whose column rejects DBNull.
        /// Because the total row is inserted first, its zero totals are blanked too.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int i = 0; i < m_objAUMReportDetails.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < m_objAUMReportDetails.Tables[0].Columns.Count; j++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_objAUMReportDetails.Tables[0].Rows[i][j]) <= 0)
                        {
                            m_objAUMReportDetails.Tables[0].Rows[i][j] = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
            }
        }
        /// <summary>
        /// Detaches the data source first, so that clearing and re-adding columns does not act on
        /// bound data.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
        }
        /// <summary>
        /// Rebuilds the grid from the first m_nNoOfSelectedColumns attributes, decoding each name
        /// and display name from ASCII bytes. DataPropertyName is set to the name, so a column
        /// fills only when the bound table has a column of that exact name. Columns[i] is the
        /// column just added, because the collection was cleared before the loop.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                if (!m_bIsSortingAllowed)
                {
                    m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        /// <summary>
        /// Runs on every repaint. It tints only when there are at least three columns, because
        /// indexes 1 and 2 are used.
        /// </summary>
        private void m_dgvGridView_Paint(object sender, PaintEventArgs e)
        {
            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Count > 2)
            {
                m_dgvGridView[0, 0].Style.BackColor = Color.PeachPuff;
                m_dgvGridView[1, 0].Style.BackColor = Color.PeachPuff;
                m_dgvGridView[2, 0].Style.BackColor = Color.PeachPuff;
            }
        }

        /// <summary>
        /// The grid is added before the header panel, so the Top-docked panel takes its 32 pixels
        /// first and the Fill-docked grid gets the rest. KeyPreview lets the form's KeyDown see
        /// Escape even while the grid has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CFrmAUMReportDetails));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelSelectMutualFundRecords = new System.Windows.Forms.Label();
            this.m_LabelAUMSelectMutualFundName = new System.Windows.Forms.Label();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // m_PanelHeader
            //
            this.m_PanelHeader.Controls.Add(this.m_LabelSelectMutualFundRecords);
            this.m_PanelHeader.Controls.Add(this.m_LabelAUMSelectMutualFundName);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(854, 32);
            this.m_PanelHeader.TabIndex = 17;
            this.m_LabelSelectMutualFundRecords.AutoSize = true;
            this.m_LabelSelectMutualFundRecords.Location = new System.Drawing.Point(453, 7);
            this.m_LabelSelectMutualFundRecords.Name = "m_LabelSelectMutualFundRecords";
            this.m_LabelSelectMutualFundRecords.Size = new System.Drawing.Size(0, 13);
            this.m_LabelSelectMutualFundRecords.TabIndex = 1;
            this.m_LabelAUMSelectMutualFundName.AutoSize = true;
            this.m_LabelAUMSelectMutualFundName.Location = new System.Drawing.Point(9, 8);
            this.m_LabelAUMSelectMutualFundName.Name = "m_LabelAUMSelectMutualFundName";
            this.m_LabelAUMSelectMutualFundName.Size = new System.Drawing.Size(0, 13);
            this.m_LabelAUMSelectMutualFundName.TabIndex = 0;
            //
            // m_dgvGridView
            //
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 32);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(854, 284);
            this.m_dgvGridView.TabIndex = 25;
            this.m_dgvGridView.Paint += m_dgvGridView_Paint;
            this.m_dgvGridView.ContextMenuStrip = this.m_ContextMenuStrip;

            //
            // m_ContextMenuStrip
            //
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { m_ToolStripMenuItemPint, m_ToolStripMenuItemPrintPreview, m_ToolStripMenuItemSelectField, m_ToolStripMenuItemSaveColumnProfile, m_ToolStripMenuItemScrollBars ,m_ToolStripMenuItemVisualSettings, m_ToolStripMenuItemExportExcel, m_ToolStripMenuItemHeader, m_ToolStripMenuItemTitle, m_ToolStripMenuItemFloat });
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 246);
            //
            // m_ToolStripMenuItemPint
            //
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            //
            // m_ToolStripMenuItemPrintPreview
            //
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";

            //
            // m_ToolStripMenuItemSelectField
            //
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            //
            // m_ToolStripMenuItemSaveColumnProfile
            //
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            //
            // m_ToolStripMenuItemScrollBars
            //
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { m_ToolStripMenuItemScrollBarNone, m_ToolStripMenuItemScrollBarHorizontal, m_ToolStripMenuItemScrollBarVertical, m_ToolStripMenuItemScrollBarBoth });
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            
            //
            // m_ToolStripMenuItemScrollBarNone
            //
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);

            //
            // m_ToolStripMenuItemScrollBarHorizontal
            //
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);

            //
            // m_ToolStripMenuItemScrollBarVertical
            //
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            
            //
            // m_ToolStripMenuItemScrollBarBoth
            //
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);

            //
            // m_ToolStripMenuItemVisualSettings
            //
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            //
            // m_ToolStripMenuItemExportExcel
            //
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            //
            // m_ToolStripMenuItemHeader
            //
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            //
            // m_ToolStripMenuItemTitle
            //
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            //
            // m_ToolStripMenuItemFloat
            //
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            //
            // CFrmAUMReportDetails
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 316);
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.Name = "CFrmAUMReportDetails";
            this.Text = "Mutual Funds - Scheme-Wise AUM";
            this.Load += new System.EventHandler(this.CFrmAUMReportDetails_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmAUMReportDetails_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Keeps the grid, the form's ScrollBars value and the menu check marks in step. All four
        /// items are unchecked before one is checked, so at most one item shows as checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem ScrollBarItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                ScrollBarItem.Checked = false;
            }
            this.ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case ScrollBars.Both:
                    m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;
                case ScrollBars.None:
                    m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;
                case ScrollBars.Horizontal:
                    m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;
                case ScrollBars.Vertical:
                    m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Opening the submenu does nothing itself; its four items carry the handlers.
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// Escape closes the form from any child control, because KeyPreview routes keys here
        /// first.
        /// </summary>
        private void CFrmAUMReportDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }




        /// <summary>
        /// Tables[1] needs at least one row with four or more columns; its columns 2 and 3 fill the
        /// two average columns of the new row. Other fields keep their column defaults. Inserting
        /// at index 0 places the total first, where the Paint handler tints it. The blanking pass
        /// runs afterwards, so it covers the new row too.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            DataRow objDataRow = m_objAUMReportDetails.Tables[0].NewRow();
            objDataRow["sSchemeName"] = "GrandTotal";
            objDataRow["nAvgExcludingFundofFunds"] = m_objAUMReportDetails.Tables[1].Rows[0][2];
            objDataRow["nAvgFundofFunds"] = m_objAUMReportDetails.Tables[1].Rows[0][3];
            m_objAUMReportDetails.Tables[0].Rows.InsertAt(objDataRow, 0);
            SetZeroToBlank();
        }
        public override void CallBackOnMainThread()
        {
            try
            {
                // Holds the DataSet's monitor while binding, which excludes only other code that
                // locks the same object.
                lock (m_objAUMReportDetails)
                {
                    string strExcludingFundofFunds = "";
                    string strFundofFunds = "";
                    // Any hyphen selects the quarter wording with "Avg." headers; otherwise the
                    // month-end wording with "MonthAvg." headers is used.
                    if (m_strMonthYear.Contains("-"))
                    {
                        strExcludingFundofFunds = "Avg.AUM(Ex.FundOfFunds)";
                        strFundofFunds = "Avg.AUM(FundOfFunds)";
                        m_LabelSelectMutualFundRecords.Text = "Average Assets Under Management(AUM) for the quarter of " + m_strMonthYear + " (in Lakhs)";
                    }
                    else
                    {
                        strExcludingFundofFunds = "MonthAvg.AUM(Ex.FundOfFunds)";
                        strFundofFunds = "MonthAvg.AUM(FundOfFunds)";
                        m_LabelSelectMutualFundRecords.Text = "Assets Under Management(AUM) as at the end of " + m_strMonthYear + " (in Lakhs)";
                    }
                    // Setting DataSource to null first forces the grid to regenerate its columns
                    // from Tables[0] even if the same table was bound before.
                    m_dgvGridView.DataSource = null;
                    m_dgvGridView.DataSource = m_objAUMReportDetails.Tables[0];
                    // These names must match the columns of Tables[0]. A missing one gives a null
                    // column here, and the exception is reported below, while the loading panel
                    // stays visible.
                    m_dgvGridView.Columns["nMutualFundId"].Visible = false;
                    m_dgvGridView.Columns["sMutualFundName"].Visible = false;
                    m_dgvGridView.Columns["sSchemeType"].Visible = false;
                    m_dgvGridView.Columns["sAUMMonth"].Visible = false;
                    m_dgvGridView.Columns["sSchemeName"].HeaderText = "SchemeNAVName";
                    m_dgvGridView.Columns["sSchemeName"].Width = 400;
                    m_dgvGridView.Columns["nAvgExcludingFundofFunds"].HeaderText = strExcludingFundofFunds;
                    m_dgvGridView.Columns["nAvgExcludingFundofFunds"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["nAvgExcludingFundofFunds"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["nAvgExcludingFundofFunds"].Width = 180;
                    m_dgvGridView.Columns["nAvgFundofFunds"].HeaderText = strFundofFunds;
                    m_dgvGridView.Columns["nAvgFundofFunds"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["nAvgFundofFunds"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["nAvgFundofFunds"].Width = 180;
                    m_LabelAUMSelectMutualFundName.Text = m_strMutualFundName;
                    // Reapplies the stored scroll-bar choice to the newly bound grid and refreshes
                    // the check marks.
                    SetScrollBars(this.ScrollBars);
                    m_PanelFront.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box titled with the form's caption, and the
                // method returns without further changes.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
    }
}
