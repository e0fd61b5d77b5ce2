/*
 * Shows new fund offer rows from a DataSet in a grid inside a fixed-size window, with print, print
 * preview, Excel export and grid styling. The constructor loads the saved column and visual
 * settings for this window's name, applies them, and records the grid's starting position. Each
 * time the data is shown, the first table of the DataSet is bound to the grid and zero values are
 * cleared so they display as blank cells. For styling, the grid's current look is copied into a
 * settings structure, a modal dialog edits it, and a callback applies the result and saves it only
 * when asked. Whether Excel export is enabled is decided again each time the context menu opens.
 */
#region Using
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TickerPlant_Common;
using TickerPlant_UI;


#endregion
namespace TorveZo
{
    public partial class CFrmNewFundOfferDetails : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Only Tables[0] is ever bound; when the set has no tables, the grid is left as it was.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// This differs from this.Name, which is the key the settings reads and writes use.
        /// </summary>
        public string m_strFormName = "CFrmNewFundOffer";
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Owns the context menu, which is created with it; Dispose releases it.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private Panel m_PanelGridView;
        public DataGridView m_dgvGridView;
     
        public CFrmNewFundOfferDetails()
        {
            InitializeComponent();
            // Both objects are created here because the reads below fill them by ref under this
            // window's name.
            m_objColumnInfo = new CUIColumnInfo();
            m_objVisualSetting = new CVisualSettingStructure();
            ReadWebUISettings(this.Name, ref m_objColumnInfo);

            ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
            this.Size = new Size(m_nWidth, m_nHeight);
          
            SetGridProperties(m_dgvGridView, false);
            // Applies the visual settings just read, before the form is first shown.
            SetVisualSetting(m_objVisualSetting);
            // The grid fills its panel at (0, 0), so this Y is normally 0.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
        }

        /// <summary>
        /// Matches the Name set in InitializeComponent.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmNewFundOfferDetails";
        }

        /// <summary>
        /// Neither parameter is used; the method only rebinds Tables[0] and clears zeros. Any
        /// exception is swallowed, so a failed bind leaves the grid as it was.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    SetZeroToBlank();
                }
            }
            catch (Exception) { }
        }

        private void m_dgvGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (m_bIsSortingAllowed == false)
            {
            }
        }

        /// <summary>
        /// Visits every cell, converting its value to decimal; a cell equal to zero becomes DBNull
        /// and displays blank. For example, "0.00" converts to 0 and is cleared, while "2.5" stays.
        /// A value that cannot convert, such as text or DBNull, throws; the exception is caught for
        /// that cell alone, so the loop continues. Since the grid is bound, the write also reaches
        /// the underlying table row.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int nRowCount = 0; nRowCount < m_dgvGridView.Rows.Count; nRowCount++)
            {
                for (int nColumnCount = 0; nColumnCount < m_dgvGridView.Columns.Count; nColumnCount++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_dgvGridView.Rows[nRowCount].Cells[nColumnCount].Value) == 0.0m)
                        {
                            m_dgvGridView.Rows[nRowCount].Cells[nColumnCount].Value = System.DBNull.Value;
                        }
                    }
                    catch (Exception) { }

                }
            }
        }
        /// <summary>
        /// Clears sOptionType cells whose text is exactly "XX" or "xx"; mixed case such as "Xx" is
        /// kept. The column must exist and every value must be non-null, or ToString throws.
        /// </summary>
        private void RemoveOptionType()
        {
            for (int nRowCount = 0; nRowCount < m_dgvGridView.Rows.Count; nRowCount++)
            {
                if (m_dgvGridView.Rows[nRowCount].Cells["sOptionType"].Value.ToString() == "XX" ||
                    m_dgvGridView.Rows[nRowCount].Cells["sOptionType"].Value.ToString() == "xx")
                {
                    m_dgvGridView.Rows[nRowCount].Cells["sOptionType"].Value = System.DBNull.Value;
                }
            }
        }
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Unbinding first makes the grid rebuild its columns when the table is bound again.
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;

            if (m_objDataSet.Tables.Count > 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                // Rebinding produces fresh cells from the table, so zeros have to be cleared
                // again.
                SetZeroToBlank();
            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The third argument adds a section path to the window caption for the exported sheet.
            SetExcelDataForProcess(m_dgvGridView, this.Text, this.Text + " >>Mutual Funds >>New Fund Offer");
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView != null)
            {
                // The dialog is seeded with the grid's current look, and its callback below
                // applies any change. It is disposed once ShowDialog returns.
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }

        /// <summary>
        /// The even-row colour is also used as the grid background, so the empty area below the
        /// rows matches it. Even and odd rows share one foreground colour.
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
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objFont;
        }

        /// <summary>
        /// Reads back the same properties that SetVisualSetting writes, so opening the dialog shows
        /// the current state.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objSettingStructure = new CVisualSettingStructure();
            objSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
            objSettingStructure.m_nFontSize = m_dgvGridView.Font.Size;
            objSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
            objSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            objSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
            return objSettingStructure;
        }

        /// <summary>
        /// Does the same as SetVisualSetting, and also sets the default cell font and the header
        /// font. It then closes the open dialog, so it must only be raised while that dialog is
        /// shown. The settings are written under this.Name only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objFont;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_objVisualSettings.Close();
            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            
            this.Refresh();
            string strtitleBar = this.Text + " >>Mutual Funds >>New Fund Offer >>";
            // The preview takes its title from Tag, while Print below uses Text.
            SetPrinterParameters(m_dgvGridView, Convert.ToString(this.Tag), strtitleBar);
            PrintPreview();
        }

        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            string strtitleBar = this.Text + " >>Mutual Funds >>New Fund Offer >>";
            SetPrinterParameters(m_dgvGridView, this.Text, strtitleBar);
            Print();
        }

        private void CFrmNewFundOffer_Load(object sender, EventArgs e)
        {
            // Attaches the menu at run time and copies the base class's title and float flags onto
            // their items.
            this.ContextMenuStrip = m_ContextMenuStrip;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
        }

        private void CFrmNewFundOffer_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches the form even while the
            // grid has focus.
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        private void m_dgvGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to double-clicks in the first column, and only when every other cell in
            // the row is empty. It then opens a second window of this type as a modal dialog; that
            // window has its own new, empty DataSet and is disposed when the using block ends.
            if (e.ColumnIndex == 0)
            {
                if (IsAllCellEmpty(e.RowIndex))
                {
                    using (CFrmNewFundOfferDetails objCFrmNewFundOffer = new CFrmNewFundOfferDetails())
                    {
                        objCFrmNewFundOffer.TopMost = true;
                        objCFrmNewFundOffer.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Starts at column 1 because column 0 is the one that was clicked. Cells holding only
        /// spaces count as empty, so a row of ("Equity", " ", "") gives true. A null cell value
        /// throws on ToString.
        /// </summary>
        private bool IsAllCellEmpty(int f_nRowIndex)
        {
            for (int nColIndex = 1; nColIndex < m_dgvGridView.Columns.Count; nColIndex++)
            {
                if (m_dgvGridView[nColIndex, f_nRowIndex].Value.ToString().Trim() != string.Empty)
                {
                    return false;
                }
            }
            return true;
        }

        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // A result of 0 disables export; any other result enables it. The check runs on every
            // opening, so a change in privilege takes effect the next time the menu opens.
            if (CUIFunctions.IsUserPrivilegesAllowed(GI_PRIVILEGE_OPERATION.Molecule_19, GI_PRIVILEGE_OPERATION.enmExportExcel) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                m_ToolStripMenuItemExportExcel.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the context menu, which was registered with
            // it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills a panel, and the panel fills the form. The menu holds only Print, Print
        /// Preview and Export Excel. The window cannot grow beyond 600x400.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmNewFundOfferDetails));
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.Size = new System.Drawing.Size(592, 275);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_ColumnHeaderMouseClick);
            this.m_dgvGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(m_dgvGridView_CellContentDoubleClick);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemExportExcel});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(153, 92);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(32, 19);
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 0);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(592, 275);
            this.m_PanelGridView.TabIndex = 10;
            // 
            // CFrmNewFundOfferDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 275);
            this.Controls.Add(this.m_PanelGridView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.MaximumSize = new System.Drawing.Size(600, 400);
            this.MinimizeBox = false;
            this.Name = "CFrmNewFundOfferDetails";
            this.Text = "Mutual Funds - New Fund Offer";
            this.Load += new System.EventHandler(this.CFrmNewFundOffer_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmNewFundOffer_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
