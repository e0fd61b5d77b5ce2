/*
 * Shows a child window that displays either a grid of corporate result rows or a read-only block
 * of footnote text; which one depends on whether the constructor received non-empty footnote text.
 * A constructor stores the dataset and request parameters, and the Load handler applies visual
 * settings, chooses the mode, binds the first table and hides helper columns by name. In grid
 * mode, each change of the Decimal UpTo or Units In combo builds a pipe-delimited key=value filter
 * string and encodes it as ASCII. It then raises m_objEventProcessRequest so a subscriber can fill
 * m_objDataSet by reference, and the result is rebound to the grid. The context menu exposes an
 * Excel export whose title reflects the current company and selections.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;

namespace SelveLor
{

    /// <summary>
    /// Both the grid and the footnote box are docked Fill in the same area below the header panel,
    /// so Load makes exactly one of them visible; of the context-menu items, only Export Excel is
    /// visible and has a click handler.
    /// </summary>
    public class CFrmCorporateInfoChildWindow : TickerPlant_UI.frmUIBase
    {
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Label m_LabelAUMSelectMutualFundName;
        private System.Windows.Forms.Label m_LabelSelectMutualFundRecords;
        private System.Windows.Forms.Label m_LabelDecimauptp;
        private FennoRel.CTickerPlantComboBox m_TPcomboBoxDecimalupto;
        private System.Windows.Forms.Label m_LabelUnitein;
        private FennoRel.CTickerPlantComboBox m_TPcomboBoxUnitsin;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.RichTextBox m_RichTxtBoxFootNotes;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        /// <summary>
        /// Parsed from parameter slot 4 with Convert.ToInt16 and sent as key 1019 in every filter
        /// string.
        /// </summary>
        private int m_nFTCode;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCorporateInfoChildWindow));
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_LabelAUMSelectMutualFundName = new System.Windows.Forms.Label();
            this.m_LabelSelectMutualFundRecords = new System.Windows.Forms.Label();
            this.m_LabelDecimauptp = new System.Windows.Forms.Label();
            this.m_TPcomboBoxDecimalupto = new FennoRel.CTickerPlantComboBox();
            this.m_LabelUnitein = new System.Windows.Forms.Label();
            this.m_TPcomboBoxUnitsin = new FennoRel.CTickerPlantComboBox();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_RichTxtBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 28);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(854, 288);
            this.m_dgvGridView.TabIndex = 26;
            this.m_dgvGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellContentClick);
            // 
            // m_LabelAUMSelectMutualFundName
            // 
            this.m_LabelAUMSelectMutualFundName.AutoSize = true;
            this.m_LabelAUMSelectMutualFundName.Location = new System.Drawing.Point(9, 8);
            this.m_LabelAUMSelectMutualFundName.Name = "m_LabelAUMSelectMutualFundName";
            this.m_LabelAUMSelectMutualFundName.Size = new System.Drawing.Size(0, 13);
            this.m_LabelAUMSelectMutualFundName.TabIndex = 0;
            // 
            // m_LabelSelectMutualFundRecords
            // 
            this.m_LabelSelectMutualFundRecords.AutoSize = true;
            this.m_LabelSelectMutualFundRecords.Location = new System.Drawing.Point(453, 7);
            this.m_LabelSelectMutualFundRecords.Name = "m_LabelSelectMutualFundRecords";
            this.m_LabelSelectMutualFundRecords.Size = new System.Drawing.Size(0, 13);
            this.m_LabelSelectMutualFundRecords.TabIndex = 1;
            // 
            // m_LabelDecimauptp
            // 
            this.m_LabelDecimauptp.AutoSize = true;
            this.m_LabelDecimauptp.Location = new System.Drawing.Point(8, 6);
            this.m_LabelDecimauptp.Name = "m_LabelDecimauptp";
            this.m_LabelDecimauptp.Size = new System.Drawing.Size(81, 13);
            this.m_LabelDecimauptp.TabIndex = 2;
            this.m_LabelDecimauptp.Text = "Decimal UpTo :";
            // 
            // m_TPcomboBoxDecimalupto
            // 
            this.m_TPcomboBoxDecimalupto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPcomboBoxDecimalupto.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPcomboBoxDecimalupto.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPcomboBoxDecimalupto.FormattingEnabled = true;
            this.m_TPcomboBoxDecimalupto.Location = new System.Drawing.Point(92, 3);
            this.m_TPcomboBoxDecimalupto.Name = "m_TPcomboBoxDecimalupto";
            this.m_TPcomboBoxDecimalupto.Size = new System.Drawing.Size(78, 21);
            this.m_TPcomboBoxDecimalupto.TabIndex = 3;
            this.m_TPcomboBoxDecimalupto.SelectedIndexChanged += new System.EventHandler(this.m_TPcomboBoxDecimalupto_SelectedIndexChanged);
            // 
            // m_LabelUnitein
            // 
            this.m_LabelUnitein.AutoSize = true;
            this.m_LabelUnitein.Location = new System.Drawing.Point(179, 7);
            this.m_LabelUnitein.Name = "m_LabelUnitein";
            this.m_LabelUnitein.Size = new System.Drawing.Size(49, 13);
            this.m_LabelUnitein.TabIndex = 4;
            this.m_LabelUnitein.Text = "Units In :";
            // 
            // m_TPcomboBoxUnitsin
            // 
            this.m_TPcomboBoxUnitsin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPcomboBoxUnitsin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPcomboBoxUnitsin.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPcomboBoxUnitsin.FormattingEnabled = true;
            this.m_TPcomboBoxUnitsin.Location = new System.Drawing.Point(229, 4);
            this.m_TPcomboBoxUnitsin.Name = "m_TPcomboBoxUnitsin";
            this.m_TPcomboBoxUnitsin.Size = new System.Drawing.Size(80, 21);
            this.m_TPcomboBoxUnitsin.TabIndex = 5;
            this.m_TPcomboBoxUnitsin.SelectedIndexChanged += new System.EventHandler(this.m_TPcomboBoxUnitsin_SelectedIndexChanged);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_TPcomboBoxUnitsin);
            this.m_PanelHeader.Controls.Add(this.m_LabelUnitein);
            this.m_PanelHeader.Controls.Add(this.m_TPcomboBoxDecimalupto);
            this.m_PanelHeader.Controls.Add(this.m_LabelDecimauptp);
            this.m_PanelHeader.Controls.Add(this.m_LabelSelectMutualFundRecords);
            this.m_PanelHeader.Controls.Add(this.m_LabelAUMSelectMutualFundName);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(854, 28);
            this.m_PanelHeader.TabIndex = 18;
            // 
            // m_RichTxtBoxFootNotes
            // 
            this.m_RichTxtBoxFootNotes.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_RichTxtBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTxtBoxFootNotes.Location = new System.Drawing.Point(0, 28);
            this.m_RichTxtBoxFootNotes.Name = "m_RichTxtBoxFootNotes";
            this.m_RichTxtBoxFootNotes.ReadOnly = true;
            this.m_RichTxtBoxFootNotes.Size = new System.Drawing.Size(854, 288);
            this.m_RichTxtBoxFootNotes.TabIndex = 27;
            this.m_RichTxtBoxFootNotes.Text = "";
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemScrollBars});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 224);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "PrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Visible = false;
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Visible = false;
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Visible = false;
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Visible = false;
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.Visible = false;
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.Visible = false;
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.Visible = false;
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Visible = false;
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            // 
            // CFrmCorporateInfoChildWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 316);
            this.Controls.Add(this.m_RichTxtBoxFootNotes);
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.Name = "CFrmCorporateInfoChildWindow";
            this.Text = "CorporateInfo Details";
            this.Load += new System.EventHandler(this.CFrmCorporateInfoChildWindow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCorporateInfoChildWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// The subscriber gets this window, the built request and the dataset by reference, so it
        /// may fill the passed dataset or replace it with another instance.
        /// </summary>
        public delegate void m_objProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet);
        /// <summary>
        /// With no subscriber attached, ProcessWebRequest still runs but only sees the emptied
        /// dataset.
        /// </summary>
        public event m_objProcessRequest m_objEventProcessRequest;

        #region Private Variables
        /// <summary>
        /// Receives the results of combo-triggered requests and is cleared before each one, unlike
        /// the constructor dataset below.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Dataset handed in by a constructor; Load shows its first table in grid mode, or reads
        /// the footnote from it in footnote mode.
        /// </summary>
        DataSet m_objCorporateInfoChildWindow = new DataSet();
        /// <summary>
        /// Items that FillCheckBoxFilterCriteria joins with "~" into key 1047 whenever the list is
        /// non-empty.
        /// </summary>
        ArrayList m_ArrlistItem = new ArrayList();
        private string m_strParentId = "";
        private string m_strDecimalUpto = "";
        private string m_strUnitsIn = "";
        private string m_strArrlistItem = "";
        /// <summary>
        /// Drives three choices: whether the combos are shown, which message code is sent, and
        /// which export title format is used.
        /// </summary>
        private string m_strQuarterly_FullYear = "";
        /// <summary>
        /// Only tested for emptiness; a non-empty value selects footnote mode, but the text shown
        /// comes from the dataset.
        /// </summary>
        private string m_strFootNotes = "";
        private string m_strRowIndexID = "";
        private string m_strCompanyName = "";
        private String m_strParentInfo = "";
        #endregion

        /// <summary>
        /// With every field left empty, Load takes grid mode with the combos hidden and binds
        /// nothing, because the default dataset has no tables.
        /// </summary>
        public CFrmCorporateInfoChildWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Footnote-mode constructor; it reads no visual settings here, so Load's own settings
        /// branch applies them.
        /// </summary>
        public CFrmCorporateInfoChildWindow(DataSet f_objCorporateInfoChildWindow, string f_strFootNotes, string f_strCompanyName)
        {
            InitializeComponent();
            m_objCorporateInfoChildWindow = f_objCorporateInfoChildWindow;
            m_strFootNotes = f_strFootNotes;
            m_strCompanyName = f_strCompanyName;
        }

        /// <summary>
        /// Expects at least eight parameters in fixed slots: parent id, decimal text, units text,
        /// result type, code, row index id, parent info and company name. Fewer slots throw
        /// ArgumentOutOfRangeException, and a slot 4 that is non-numeric or outside the Int16 range
        /// throws from Convert.ToInt16.
        /// </summary>
        public CFrmCorporateInfoChildWindow(DataSet f_objCorporateInfoChildWindow, ArrayList f_strArrlistItem, ArrayList l_objArrLstParameters)
        {
            InitializeComponent();
            m_objCorporateInfoChildWindow = f_objCorporateInfoChildWindow;
            m_ArrlistItem = f_strArrlistItem;
            m_strParentId = Convert.ToString(l_objArrLstParameters[0]);
            m_strDecimalUpto = Convert.ToString(l_objArrLstParameters[1]);
            m_strUnitsIn = Convert.ToString(l_objArrLstParameters[2]);
            m_strQuarterly_FullYear = Convert.ToString(l_objArrLstParameters[3]);
            m_nFTCode = Convert.ToInt16(l_objArrLstParameters[4]);
            m_strRowIndexID = Convert.ToString(l_objArrLstParameters[5]);
            m_strParentInfo = Convert.ToString(l_objArrLstParameters[6]);
            m_strCompanyName = Convert.ToString(l_objArrLstParameters[7]);

            // Settings are applied here and applied again in Load, so whatever Load picks takes
            // effect last.
            m_objVisualSetting = new CVisualSettingStructure();
            ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
            SetVisualSetting(m_objVisualSetting);
        }


        private void m_dgvGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }


        /// <summary>
        /// Copies a settings structure onto the grid: even color for normal rows and the
        /// background, odd color for alternating rows, one fore color for both. Header colors
        /// change only when the stored color is not Color.Empty, so an empty value keeps the grid's
        /// current header look.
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
            // Builds a new Font on every call from the stored name, size and style.
            Font l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize,
                f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objGridFont;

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
        /// Applies settings, then fills either the grid or the footnote box, then attaches the
        /// context menu and appends the company name to the caption.
        /// </summary>
        private void CFrmCorporateInfoChildWindow_Load(object sender, EventArgs e)
        {
            SetGridProperties(m_dgvGridView, false);

            // When VisualSettings is set, the workspace copy is applied; otherwise settings are
            // read by form name and also stored as the workspace copy.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSettingWorkSpace = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettingWorkSpace);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            CheckWorkSpaceLoad = false;

            // Grid mode. FillComboBox selects items, which can raise SelectedIndexChanged and send
            // a request before the binding below replaces the grid contents with the constructor
            // table.
            if (m_strFootNotes == "")
            {
                m_RichTxtBoxFootNotes.Visible = false;
                m_dgvGridView.Visible = true;
                FillComboBox();
                // Overrides the selection FillComboBox made with the values passed to the
                // constructor, which may again raise SelectedIndexChanged.
                m_TPcomboBoxDecimalupto.Text = m_strDecimalUpto;
                m_TPcomboBoxUnitsin.Text = m_strUnitsIn;
                if (m_objCorporateInfoChildWindow.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objCorporateInfoChildWindow.Tables[0];
                    DisableSorting();
                    // Grid columns are assumed to line up by index with the bound table's columns;
                    // names are compared upper-cased and trimmed, so "xBold " is hidden the same
                    // as "XBOLD".
                    for (int l_nCount = 0; l_nCount < m_dgvGridView.Columns.Count; l_nCount++)
                    {
                        switch (m_objCorporateInfoChildWindow.Tables[0].Columns[l_nCount].ColumnName.ToUpper().Trim())
                        {
                            case "SALLOWVARIANCE":
                                m_dgvGridView.Columns[l_nCount].Visible = false;
                                break;
                            case "XBOLD":
                                m_dgvGridView.Columns[l_nCount].Visible = false;
                                break;
                            case "HIDDENDIVTAGFIELD":
                                m_dgvGridView.Columns[l_nCount].Visible = false;
                                break;
                            case "NCOLUMNID":
                                m_dgvGridView.Columns[l_nCount].Visible = false;
                                break;
                            case "XALLOWCHILD":
                                m_dgvGridView.Columns[l_nCount].Visible = false;
                                break;
                            case "SDISPLAYTEXT":
                                m_dgvGridView.Columns[l_nCount].Visible = false;
                                break;
                            case "XALLOWVARIANCE":
                                m_dgvGridView.Columns[l_nCount].Visible = false;
                                break;
                            default:
                                m_dgvGridView.Columns[l_nCount].Visible = true;
                                break;

                        }

                    }
                }
            }
            else if (m_strFootNotes != "")
            {
                // Footnote mode: combos are emptied and hidden along with their labels, and only
                // the read-only text box remains visible.
                m_TPcomboBoxDecimalupto.Items.Clear();
                m_TPcomboBoxUnitsin.Items.Clear();
                m_TPcomboBoxDecimalupto.Visible = false;
                m_TPcomboBoxUnitsin.Visible = false;
                m_LabelDecimauptp.Visible = false;
                m_LabelUnitein.Visible = false;
                m_dgvGridView.Visible = false;
                m_RichTxtBoxFootNotes.Visible = true;
                m_RichTxtBoxFootNotes.Text = "";
                if (m_objCorporateInfoChildWindow.Tables.Count > 0)
                {
                    if (m_objCorporateInfoChildWindow.Tables[0].Rows.Count > 0)
                    {
                        // Column 1 of the first row holds the text; each "</br>" becomes a
                        // newline, so "A</br>B" shows on two lines. An empty result shows "No
                        // FootNotes Available.", while a table with no rows leaves the box blank.
                        if (m_objCorporateInfoChildWindow.Tables[0].Rows[0][1].ToString().Replace("</br>", "\n") != "")
                            m_RichTxtBoxFootNotes.Text = m_objCorporateInfoChildWindow.Tables[0].Rows[0][1].ToString().Replace("</br>", "\n");
                        else
                            m_RichTxtBoxFootNotes.Text = "No FootNotes Available.";
                    }
                }
            }
            this.ContextMenuStrip = m_ContextMenuStrip;

            // For a company name "ABC" the caption becomes "CorporateInfo Details-ABC"; with an
            // empty name it ends in a bare "-".
            this.Text = this.Text + "-" + m_strCompanyName;
        }

        /// <summary>
        /// The combos appear only when a result type was supplied. Items are added before any
        /// selection, so SelectedIndex 0 picks "Two" and "Crores" when Decimal or Units is empty.
        /// </summary>
        private void FillComboBox()
        {
            if (m_strQuarterly_FullYear != "")
            {
                m_TPcomboBoxDecimalupto.Visible = true;
                m_TPcomboBoxUnitsin.Visible = true;
                m_LabelDecimauptp.Visible = true;
                m_LabelUnitein.Visible = true;
                m_TPcomboBoxDecimalupto.Items.Clear();
                m_TPcomboBoxUnitsin.Items.Clear();
                m_TPcomboBoxDecimalupto.Items.Add("Two");
                m_TPcomboBoxDecimalupto.Items.Add("Four");
                m_TPcomboBoxUnitsin.Items.Add("Crores");
                m_TPcomboBoxUnitsin.Items.Add("Million");
                m_TPcomboBoxUnitsin.Items.Add("Lacs");
                if (Decimal != "" && Decimal != null)
                    m_TPcomboBoxDecimalupto.Text = Decimal;
                else
                    m_TPcomboBoxDecimalupto.SelectedIndex = 0;
                if (Units != "" && Units != null)
                    m_TPcomboBoxUnitsin.Text = Units;
                else
                    m_TPcomboBoxUnitsin.SelectedIndex = 0;
            }
            else if (m_strQuarterly_FullYear == "")
            {
                m_TPcomboBoxDecimalupto.Items.Clear();
                m_TPcomboBoxUnitsin.Items.Clear();
                m_TPcomboBoxDecimalupto.Visible = false;
                m_TPcomboBoxUnitsin.Visible = false;
                m_LabelDecimauptp.Visible = false;
                m_LabelUnitein.Visible = false;
            }
        }

        /// <summary>
        /// Builds the request from the current combo texts and stored parameters, then sends it
        /// through ProcessWebRequest.
        /// </summary>
        private void FormAndProcessRequest()
        {
            string l_strFilterCriteria = "";
            tagInfoFeedRequestStructure l_stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
            l_stInfoFeedRequestStructure.l_btUserId = null;
            l_stInfoFeedRequestStructure.l_btUserKey = null;

            const int CL_NTYPE1 = 1;
            const int CL_NTYPE2 = 2;
            const int CL_NTYPE3TEST = 3;
            const int CL_NTYPE4 = 4;

            // Only these two exact strings set a message code; any other value leaves l_nMsgCode
            // at its default.
            if (m_strQuarterly_FullYear == "Working Results - Quarterly")
                l_stInfoFeedRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MESG_CODE_CORPINFO_WORKINGQTR);
            else if (m_strQuarterly_FullYear == "Working Results - FullYear")
                l_stInfoFeedRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MESG_CODE_CORPINFO_WORKINGFY);
            l_stInfoFeedRequestStructure.l_nSegmentId = 14;
            l_stInfoFeedRequestStructure.l_nInstrumentType = 1;
            // Key 1017 encodes the case: 1 with no parent and no items, 2 with no parent and
            // items, 3 (CL_NTYPE3TEST) with a parent and no items, 4 with a parent and items. For
            // code 5, "Two", "Crores", no parent and no items the string is
            // "|1019=5|1045=Two|1046=Crores|1017=1|".
            if (m_strParentId == "")
            {
                if (m_ArrlistItem.Count > 0)
                {
                    FillCheckBoxFilterCriteria();
                    l_strFilterCriteria = "|" + 1019 + "=" + m_nFTCode + "|" +
                        1045 + "=" + m_TPcomboBoxDecimalupto.Text + "|" +
                        1046 + "=" + m_TPcomboBoxUnitsin.Text + "|" +
                        1017 + "=" + CL_NTYPE2 + "|" +
                        1047 + "=" + m_strArrlistItem + "|";
                }
                else
                {
                    l_strFilterCriteria = "|" + 1019 + "=" + m_nFTCode + "|" +
                        1045 + "=" + m_TPcomboBoxDecimalupto.Text + "|" +
                        1046 + "=" + m_TPcomboBoxUnitsin.Text + "|" +
                        1017 + "=" + CL_NTYPE1 + "|";
                }
            }
            else if (m_strParentId != "")
            {
                // Parent requests also carry the parent id as key 1010 and the row index id as key
                // 1064, after the item list when there is one.
                if (m_ArrlistItem.Count > 0)
                {
                    FillCheckBoxFilterCriteria();
                    l_strFilterCriteria = "|" + 1019 + "=" + m_nFTCode + "|" +
                        1045 + "=" + m_TPcomboBoxDecimalupto.Text + "|" +
                        1046 + "=" + m_TPcomboBoxUnitsin.Text + "|" +
                        1017 + "=" + CL_NTYPE4 + "|" +
                        1047 + "=" + m_strArrlistItem + "|" +
                        1010 + "=" + m_strParentId + "|" +
                        1064 + "=" + m_strRowIndexID + "|";
                }
                else
                {
                    l_strFilterCriteria = "|" + 1019 + "=" + m_nFTCode + "|" +
                        1045 + "=" + m_TPcomboBoxDecimalupto.Text + "|" +
                        1046 + "=" + m_TPcomboBoxUnitsin.Text + "|" +
                        1017 + "=" + CL_NTYPE3TEST + "|" +
                        1010 + "=" + m_strParentId + "|" +
                        1064 + "=" + m_strRowIndexID + "|";
                }
            }

            // Encoding.ASCII replaces any non-ASCII character, such as one in a combo text or
            // item, with '?'.
            l_stInfoFeedRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);

            ProcessWebRequest(this, l_stInfoFeedRequestStructure);
        }

        /// <summary>
        /// Joins the item list with "~" into m_strArrlistItem: ["A","B","C"] gives "A~B~C". A null
        /// first entry is skipped, so [null,"B","C"] gives "B~C". Callers only invoke it for a
        /// non-empty list; when the first entry is null, a second entry must exist, and entries
        /// after the first must be non-null for ToString to succeed.
        /// </summary>
        private void FillCheckBoxFilterCriteria()
        {
            m_strArrlistItem = "";
            if (m_ArrlistItem[0] != null)
            {

                m_strArrlistItem = m_ArrlistItem[0].ToString();
                for (int counter = 1; counter < m_ArrlistItem.Count; counter++)
                {
                    m_strArrlistItem = m_strArrlistItem + "~" + m_ArrlistItem[counter].ToString();
                }
            }
            else
            {
                m_strArrlistItem = m_ArrlistItem[1].ToString();
                for (int counter = 2; counter < m_ArrlistItem.Count; counter++)
                {
                    m_strArrlistItem = m_strArrlistItem + "~" + m_ArrlistItem[counter].ToString();
                }
            }
        }

        /// <summary>
        /// DataSet.Clear removes rows but keeps tables, so without a subscriber an earlier result's
        /// table may still exist and is rebound empty.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            m_objDataSet.Clear();
            if (m_objEventProcessRequest != null)
            {
                this.m_objEventProcessRequest(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
            }
            // Dropping the old binding first means the grid is left empty when no table comes
            // back.
            m_dgvGridView.DataSource = null;
            if (m_objDataSet.Tables.Count > 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                // Rebinding generates fresh columns, so sorting is switched off again after every
                // bind.
                DisableSorting();
                for (int l_nCount = 0; l_nCount < m_dgvGridView.Columns.Count; l_nCount++)
                {
                    // Columns are matched by position against the names in the fresh result.
                    switch (m_objDataSet.Tables[0].Columns[l_nCount].ColumnName.ToUpper().Trim())
                    {
                        case "SALLOWVARIANCE":
                            m_dgvGridView.Columns[l_nCount].Visible = false;
                            break;
                        case "XBOLD":
                            m_dgvGridView.Columns[l_nCount].Visible = false;
                            break;
                        case "HIDDENDIVTAGFIELD":
                            m_dgvGridView.Columns[l_nCount].Visible = false;
                            break;
                        case "NCOLUMNID":
                            m_dgvGridView.Columns[l_nCount].Visible = false;
                            break;
                        case "XALLOWCHILD":
                            m_dgvGridView.Columns[l_nCount].Visible = false;
                            break;
                        case "SDISPLAYTEXT":
                            m_dgvGridView.Columns[l_nCount].Visible = false;
                            break;
                        case "XALLOWVARIANCE":
                            m_dgvGridView.Columns[l_nCount].Visible = false;
                            break;
                        default:
                            m_dgvGridView.Columns[l_nCount].Visible = true;
                            break;

                    }

                }

            }
        }

        /// <summary>
        /// Every change resends the request with both current combo values, not only the one that
        /// changed.
        /// </summary>
        private void m_TPcomboBoxDecimalupto_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        private void m_TPcomboBoxUnitsin_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormAndProcessRequest();
        }

        /// <summary>
        /// Marks every current column NotSortable so header clicks keep rows in the order they
        /// arrived.
        /// </summary>
        private void DisableSorting()
        {
            for (int counter = 0; counter < m_dgvGridView.Columns.Count; counter++)
            {
                this.m_dgvGridView.Columns[counter].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// KeyPreview is enabled in InitializeComponent, so Escape closes the form even while a
        /// child control has focus.
        /// </summary>
        private void CFrmCorporateInfoChildWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// In results mode, the title reads "Corporate Info &gt;&gt;ABC&gt;&gt;Working Results -
        /// Quarterly&gt;&gt;Decimal Upto: Two &gt;&gt;Units In: Crores"; otherwise, it names the
        /// share holding pattern and the parent info. The report name passed alongside is the same
        /// fixed string in both cases.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string l_strTitle = "";
            if (m_strQuarterly_FullYear != "")
            {
                l_strTitle = "Corporate Info >>" + m_strCompanyName + ">>" + m_strQuarterly_FullYear + ">>Decimal Upto: "
                    + m_TPcomboBoxDecimalupto.Text +
                     " >>Units In: " + m_TPcomboBoxUnitsin.Text;
            }
            else
            {
                l_strTitle = "Corporate Info >>" + m_strCompanyName + ">>Share Holding Patterns >>" + m_strParentInfo;
            }
            SetExcelDataForProcess(m_dgvGridView, "Commodities -Ware House Report", l_strTitle);
        }
    }
}
