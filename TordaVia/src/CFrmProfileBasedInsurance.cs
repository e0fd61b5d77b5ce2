/*
 * Shows an insurance portfolio grid that refreshes itself from a web request. The user picks a
 * portfolio from a combo filled with the names of XML files in the user's Market Watch folder.
 * Apply clears the policy table and raises m_eventApplyProfile so a handler can fill
 * m_objHashTableInsurancePortfolio, then builds a pipe-delimited filter of policy codes and a
 * last-update value and starts the async fetch. ProcessFunctionAsync fills m_objDataSet under
 * m_objDataSetLock, and CallBackOnMainThread binds it, updates the title, keeps MaxTimeStamp and
 * restarts a 90-second timer. Context-menu handlers cover columns, visual settings, printing,
 * export, charting and window chrome.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using System.IO;
using System.Xml;

namespace TordaVia
{
    public partial class CFrmProfileBasedInsurance : frmUIBaseAsync
    {

        public const string TERMINAL_COLUMN_MESSAGE_CODE = "MessageCode";
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_BtnApply;
        private FennoRel.CTickerPlantComboBox m_ComboBoxProfiles;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        /// <summary>
        /// Rebuilt by each FormAndProcessRequest call and read again by ProcessFunctionAsync when
        /// it raises the fetch, so the async step uses the request built last.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;

        # region "private member variable(s)"

        /// <summary>
        /// Set by a header click and cleared by Apply. While true, each bind and each column change
        /// reapplies the sort held in m_strSortColName and m_objSortDirection.
        /// </summary>
        private bool m_bIsSortApply = false;
        /// <summary>
        /// Counts header clicks on the current sort column. Odd counts sort ascending and even
        /// counts sort descending, and the count restarts from zero when a different column is
        /// clicked.
        /// </summary>
        private double m_nClickCount = 0;
        private string m_strSortColName = "";
        private ListSortDirection m_objSortDirection = ListSortDirection.Ascending;
        private System.Drawing.Color m_UpTickColor;
        private System.Drawing.Color m_DownTickColor;
        private System.Drawing.Color m_RowBackColor;
        private System.Drawing.Color m_AlternatingBackColor;
        private System.Drawing.Color m_RowForeColor;
        /// <summary>
        /// Sent as the last-update value of the filter. SetAttributes and Apply set it to -1; after
        /// a fetch it takes MaxTimeStamp from table 1 when that cell is present, not DBNull and not
        /// blank, and otherwise keeps its value.
        /// </summary>
        private int m_nLastUpdateTime = -1;
        /// <summary>
        /// Tick colours captured when the visual settings dialog is filled, so GridColorChange can
        /// find sMessage cells still painted in the previous colours.
        /// </summary>
        private System.Drawing.Color m_UpTickOldColor;
        private System.Drawing.Color m_DownTickOldColor;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        private int m_nOperationCode = 0;
        /// <summary>
        /// Keys are pipe-separated strings, and GetPolicyCodes takes the fourth field of each key
        /// as a policy code. Apply clears it before raising m_eventApplyProfile, and it is public
        /// so a subscriber of that event can fill it.
        /// </summary>
        public System.Collections.Hashtable m_objHashTableInsurancePortfolio = new System.Collections.Hashtable();
        private int m_nCurrentFont = 0;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Suffix added to the window title, made of '   LUT : ' and the formatted data time; blank
        /// when no data time is known.
        /// </summary>
        private string m_strLastUpdateTime = "";
        ArrayList m_objKeyArrayList = new ArrayList();
        /// <summary>
        /// Filled by the async fetch and bound by the UI callback, both under m_objDataSetLock so
        /// binding does not run while the fetch is writing it.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private readonly object m_objDataSetLock = new object();
        /// <summary>
        /// Copy of the fetched set taken at each successful bind; the select-fields handler binds
        /// it when a sort is flagged but its column was removed.
        /// </summary>
        private DataSet m_objTempDataSet = new DataSet();
        private string m_strTitle = "Insurance - Portfolio";
        /// <summary>
        /// True while SetAttributes runs with column info already present (a workspace restore),
        /// which makes AddInInsuranceComboBox select Descr; SetAttributes sets it back to false at
        /// its end.
        /// </summary>
        public bool m_bIsComingFromWorkSpace = false;
        private ToolTip m_objToolTip = new System.Windows.Forms.ToolTip();
        private string m_strPortfolioName = "";

        #endregion
        # region "Public Delegate"
        /// <summary>
        /// Signature of the profile event: the selected profile name and the form that raised it.
        /// </summary>
        public delegate void m_objApplyProfile(string f_strProfileName, CFrmProfileBasedInsurance f_objFrmProfileBasedInsurance);
        # region "Applying Protfolio Delegate"

        /// <summary>
        /// Raised by RequestData before the request is built. Delegate calls run synchronously, so
        /// anything a subscriber adds to m_objHashTableInsurancePortfolio is in place when
        /// FormAndProcessRequest reads it.
        /// </summary>
        public event m_objApplyProfile m_eventApplyProfile;
        #endregion

        #endregion

        /// <summary>
        /// Name of the portfolio last chosen. The combo's selection change and RequestData set it,
        /// and AddInInsuranceComboBox uses it to reselect the entry after the list is rebuilt.
        /// </summary>
        public string PortfolioName
        {
            get
            {
                return m_strPortfolioName;
            }
            set
            {
                m_strPortfolioName = value;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer container, which owns the context menu strip, before the base form
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their handlers. The context menu is created here but
        /// attached to the form only in SetAttributes, and the Chart item carries the F6 shortcut
        /// that the grid's KeyDown also handles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmProfileBasedInsurance));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_ComboBoxProfiles = new FennoRel.CTickerPlantComboBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(786, 27);
            this.m_PanelLabel.TabIndex = 3;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(786, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(786, 212);
            this.m_PanelBody.TabIndex = 4;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(786, 180);
            this.m_PanelGridView.TabIndex = 1;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(786, 180);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.Move += new System.EventHandler(this.m_dgvGridView_Move);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_ComboBoxProfiles);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(786, 32);
            this.m_PanelHeader.TabIndex = 0;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.AutoSize = true;
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(253, 5);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(48, 23);
            this.m_BtnApply.TabIndex = 19;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_ComboBoxProfiles
            // 
            this.m_ComboBoxProfiles.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_ComboBoxProfiles.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboBoxProfiles.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxProfiles.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxProfiles.FormattingEnabled = true;
            this.m_ComboBoxProfiles.Location = new System.Drawing.Point(69, 6);
            this.m_ComboBoxProfiles.Name = "m_ComboBoxProfiles";
            this.m_ComboBoxProfiles.Size = new System.Drawing.Size(183, 21);
            this.m_ComboBoxProfiles.TabIndex = 18;
            this.m_ComboBoxProfiles.MouseEnter += new System.EventHandler(this.m_ComboBoxProfiles_MouseEnter);
            this.m_ComboBoxProfiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxProfiles_KeyDown);
            this.m_ComboBoxProfiles.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxProfiles_SelectedIndexChanged);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(34, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 7;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 6;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(156, 224);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckStateChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckStateChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckStateChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckStateChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToExcel_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // CFrmProfileBasedInsurance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(786, 239);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmProfileBasedInsurance";
            this.Text = "CFrmProfileBasedInsurance";
            this.Load += new System.EventHandler(this.CFrmProfileBasedInsurance_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmProfileBasedInsurance_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.CFrmProfileBasedInsurance_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmProfileBasedInsurance_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region "Constructor"

        /// <summary>
        /// Builds the controls, applies the base grid and window settings, then sizes the form from
        /// m_nWidth and m_nHeight. A failure is logged and leaves a partly set-up form rather than
        /// throwing.
        /// </summary>
        public CFrmProfileBasedInsurance()
        {
            try
            {
                InitializeComponent();

                SetGridProperties(m_dgvGridView, true);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                // The grid's top position and the current size are recorded after sizing; the size
                // is what the Title toggle later restores.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objWindowTitleSize = this.Size;

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "CFrmProfileBasedInsurance()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// Stops the refresh timer so no further tick can start a request once the form is closed.
        /// </summary>
        public void CFrmProfileBasedInsurance_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }

        private void CFrmProfileBasedInsurance_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these keys reach the form before child controls: Escape
                // closes, Ctrl with either plus key zooms in, and Ctrl with either minus key zooms
                // out.
                if (e.KeyCode == Keys.Escape)
                    this.Close();
                else if (e.Control && (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus))
                    m_btnZoomIn_Click(sender, e);
                else if (e.Control && (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus))
                    m_btnZoomOut_Click(sender, e);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "CFrmProfileBasedInsurance_KeyDown()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }

        private void CFrmProfileBasedInsurance_Load(object sender, EventArgs e)
        {
            try
            {
                // Records the size that the Title toggle restores.
                m_objWindowTitleSize = this.Size;
                // A normal open reads settings through SetAttributes. A workspace restore goes
                // straight to Apply, which clears state and requests data for the restored
                // portfolio, and a maximized window takes the default size and location as its
                // restore bounds.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    m_BtnApply_Click(null, null);
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Helper columns are hidden but stay in the grid, so
                // m_ToolStripMenuItemChart_Click can still read Key and SymbolForChart from the
                // selected row.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("VASMessageCode"))
                {
                    m_dgvGridView.Columns["VASMessageCode"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("IsIndexColumn"))
                {
                    m_dgvGridView.Columns["IsIndexColumn"].Visible = false;
                }
                // Cleared after one use, so only the first load can take the workspace path.
                CheckWorkSpaceLoad = false;

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "CFrmProfileBasedInsurance_Load()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }

        /// <summary>
        /// Keeps the grid, the form's ScrollBars property and the menu check marks in step.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // All four items are unchecked first, then only the one matching the value is
                // checked again.
                foreach (ToolStripMenuItem objItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                    objItem.Checked = false;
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

            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "SetScrollBars()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }

        /// <summary>
        /// Only subscribes and sets the interval, 1000 × 90 = 90,000 ms or 90 seconds; starting is
        /// left to CallBackOnMainThread and the visibility handler.
        /// </summary>
        private void StartRefreshTimer()
        {
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            m_objRefreshTimer.Interval = Convert.ToInt32(1000 * 90);
        }

        /// <summary>
        /// The timer stops before the request so no second tick fires while a fetch is in flight;
        /// CallBackOnMainThread starts it again after binding or after an error.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            m_objRefreshTimer.Stop();
            FormAndProcessRequest();
        }

        /// <summary>
        /// fires the apply profile event for the selected portfolio and stores it in the filter criteria.
        /// </summary>
        public void RequestData()
        {
            try
            {
                // A blank selection, such as the empty first combo entry, returns before the
                // event, so Apply still sends a request whose filter holds only the last-update
                // value.
                if (m_ComboBoxProfiles.Text == "")
                    return;
                if (m_eventApplyProfile != null)
                {
                    // The handler gets this form as well as the name, so it can write into the
                    // public policy table before the request is built.
                    m_eventApplyProfile(m_ComboBoxProfiles.Text, this);
                }
                m_stFilterCriteria.m_strDescr = m_ComboBoxProfiles.Text;
                this.PortfolioName = m_ComboBoxProfiles.Text;

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "RequestData()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// creates the request object for web request and then fires the request.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strFilter = "";
                // A fresh request is built on every call and stored in the field that
                // ProcessFunctionAsync reads.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // A fixed message code, the insurance segment and instrument type 1 identify the
                // request; user id and key stay null.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16((int)WebServiceConstant.MsgCode.TERMINAL_INSURANCE_PORTFOLIO);
                m_stRequestStructure.l_nSegmentId = (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE;
                m_stRequestStructure.l_nInstrumentType = 1;
                FillFilterCriteria(ref l_strFilter);
                // The filter is sent as ASCII bytes. A blank filter sends nothing and instead
                // clears the grid, the time suffix and the title.
                if (l_strFilter.Trim() != "")
                {
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilter);
                    ProcessWebRequest(this, m_stRequestStructure);
                }
                else
                {
                    // With no filter the grid is emptied and the title shows only m_strTitle when
                    // titles are visible.
                    m_dgvGridView.DataSource = null;
                    m_strLastUpdateTime = "";
                    if (IsTitleVisible)
                    {
                        this.Text = m_strTitle + m_strLastUpdateTime;
                    }
                    this.Tag = m_strTitle;
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "FormAndProcessRequest()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }

        }
        /// <summary>
        /// Runs under the same lock as CallBackOnMainThread. RaiseBaseEvent fills m_objDataSet by
        /// reference from m_stRequestStructure, and non-positive numbers are blanked before the UI
        /// sees the data.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSetLock)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        SetZeroToBlank();
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread after the fetch. It binds table 0, builds the last-update title
        /// from table 1, restarts the timer, records MaxTimeStamp for the next incremental request
        /// and reapplies any user sort. An exception is logged and the timer restarted, so a failed
        /// bind leaves the previous view in place until the next refresh.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSetLock)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // DataSource is cleared and then bound to table 0, and m_objTempDataSet
                        // gets a copy of the whole set for the select-fields handler.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        m_objTempDataSet = m_objDataSet.Copy();
                        // The title suffix is rebuilt only when table 0 has rows and table 1 has a
                        // row with a MaxDateTime column. A blank MaxDateTime clears the suffix,
                        // while a missing table, row or column keeps the previous one.
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                        {
                                            // The data time is shifted by
                                            // TICKERPLANT_TIME_ZONE_OFFSET seconds and written as
                                            // day, full month name, year, hours and minutes; with
                                            // a zero offset ' IST' is appended.
                                            m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString())).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime += " IST";
                                            }
                                        }
                                        else
                                        {
                                            m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (IsTitleVisible)
                    {
                        this.Text = m_strTitle + m_strLastUpdateTime;
                    }
                    this.Tag = m_strTitle;
                    // Key and SymbolForChart are hidden again after each bind.
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    // The timer restarts here only when binding got this far; the catch below
                    // restarts it otherwise.
                    m_objRefreshTimer.Start();
                }
                // Read after the lock: MaxTimeStamp, when present and not DBNull or blank, becomes
                // the last-update value for the next filter, and otherwise the previous value
                // stays.
                m_PanelFront.Visible = false;
                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                        {
                            if (m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != DBNull.Value)
                            {
                                if (Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "")
                                {
                                    m_nLastUpdateTime = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                }
                            }
                        }
                    }
                }
                // A newly bound table shows rows in source order, so a header-click sort is
                // applied again when its column still exists.
                if (m_bIsSortApply)
                {
                    if (m_dgvGridView.Columns.Count > 0)
                    {
                        if (m_strSortColName != "")
                        {
                            if (m_dgvGridView.Columns.Contains(m_strSortColName))
                            {
                                m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "CallBackOnMainThread()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
                // Restarting here keeps the periodic refresh running after a failed bind.
                m_objRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Builds the policy list for the IN filter from the hashtable keys, skipping keys with
        /// fewer than four fields. Keys 'a|b|c|P1' and 'd|e|f|P2' give ''P1''~''P2'' in the
        /// hashtable's enumeration order, and no usable key gives an empty string.
        /// </summary>
        private string GetPolicyCodes()
        {
            string l_strFilter = "";
            try
            {
                foreach (string strKey in m_objHashTableInsurancePortfolio.Keys)
                {
                    string strValue = strKey;
                    string[] strKeys = strValue.Split(new char[] { '|' });
                    if (strKeys.Length > 3)
                    {
                        if (l_strFilter.Trim() == "")
                        {
                            l_strFilter = strKeys[3];
                        }
                        else
                        {
                            l_strFilter = l_strFilter + "''~''" + strKeys[3];
                        }
                    }
                }
                // The outer doubled quotes are added once around the whole joined list, not around
                // each code.
                if (l_strFilter.Trim() != "")
                {
                    l_strFilter = "''" + l_strFilter + "''";
                }
                return l_strFilter;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "GetPolicyCodes()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
                return l_strFilter;
            }
        }
        /// <summary>
        /// fills the filter criteria object for  market watch window.
        /// </summary>
        /// <param name="f_strFilter"></param>
        /// <returns></returns>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                // With codes, the filter is '|', operation tag, '=', IN code, '|', policy tag,
                // '=', the code list and '|'; the last-update pair is appended in every case. With
                // no codes and m_nLastUpdateTime -1 only the last-update tag followed by '=-1|' is
                // sent.
                string l_strFilter = "";
                string l_strPolicyCodes = GetPolicyCodes();
                if (l_strPolicyCodes.Trim() != "")
                {
                    // The operation is set to IN whenever policy codes exist.
                    m_nOperationCode = (int)WebServiceConstant.FilterCriteriaOperationType.IN;
                    if (m_nOperationCode == (int)WebServiceConstant.FilterCriteriaOperationType.IN && l_strPolicyCodes != "")
                    {
                        l_strFilter = '|' + Convert.ToString((int)CINFOFEED_RESPONSE_TAGNAME.T_OPERATION_TYPE) + "=" + m_nOperationCode + '|' + Convert.ToString((int)CINFOFEED_RESPONSE_TAGNAME.T_POLICY_CODES) + '='
                            + l_strPolicyCodes + '|';
                    }

                }
                // The tag value is cast to int, so its number and not its name goes into the
                // string.
                l_strFilter = l_strFilter + (int)CINFOFEED_RESPONSE_TAGNAME.T_LAST_UPDATETIME + "=" + m_nLastUpdateTime + '|';
                f_strFilter = l_strFilter;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "FillFilterCriteria()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
            // Returns 0 in every case; on an exception f_strFilter keeps the caller's value, which
            // FormAndProcessRequest passes in as empty, so the grid is cleared instead of a
            // request being sent.
            return 0;
        }
        /// <summary>
        /// hides the front panel and starts the asynchronous request.
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Hides the front panel and starts the base async run; ProcessFunctionAsync then
                // reads the request from m_stRequestStructure.
                m_PanelFront.Visible = false;
                StartAsyncProcess();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "ProcessWebRequest()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// decide that  the attributes coming from the p[referneces file or 
        /// the attributes coming from the work space
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Resets the last-update value to -1, the same starting value Apply uses, and
                // shows the plain title.
                m_nLastUpdateTime = -1;
                this.Text = m_strTitle;
                this.Tag = m_strTitle;
                // No column info means a fresh open, so the profile is read from settings by form
                // name. Existing info came from a workspace, which is flagged so the combo
                // restores Descr.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bIsComingFromWorkSpace = true;
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // When VisualSettings is set, the workspace copy is applied; otherwise settings
                // are read by form name and also kept as the workspace copy, which the label's
                // LostFocus handler reads later.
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
                // StartRefreshTimer only configures the timer. AddInInsuranceComboBox must run
                // while m_bIsComingFromWorkSpace still holds its value, which is why the flag is
                // reset last.
                StartRefreshTimer();
                AddInInsuranceComboBox();
                if (Descr != null && Descr != "")
                {
                    this.Text = m_strTitle;
                    this.Tag = m_strTitle;
                    this.PortfolioName = Descr;
                    m_stFilterCriteria.m_strDescr = m_ComboBoxProfiles.Text;
                }
                // Assigning Checked raises each item's CheckStateChanged handler when the value
                // changes, which shows or hides the header, title and label and floats the window.
                // Assigning the label text also writes back to m_strLabel through TextChanged.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                m_bIsComingFromWorkSpace = false;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "SetAttributes()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }

        public void AddInInsuranceComboBox()
        {

            {
                int i = 0;
                // The list always starts with an empty entry at index 0, which is what
                // SelectedIndex = 0 selects below.
                m_ComboBoxProfiles.Items.Clear();
                m_ComboBoxProfiles.Items.Add("");
                XmlDocument doc = new XmlDocument();
                bool l_bIsLoadrequired = false;
                if (m_bIsComingFromWorkSpace == true)
                {
                    if (Descr != null && Descr != "")
                    {
                        m_ComboBoxProfiles.Text = Descr;

                    }
                }
                // Profiles are the files in the user's Portfolio\Market Watch folder under the
                // startup path; a missing folder leaves only the empty entry.
                string FolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + "\\Portfolio\\" + "Market Watch";
                if (Directory.Exists(FolderPath) == true)
                {
                    string[] MyFiles = Directory.GetFiles(Path.GetDirectoryName(FolderPath), Path.GetFileName(FolderPath) + "\\*");
                    for (int j = 0; j < MyFiles.Length; j++)
                    {
                        string l_strFilebaseName = MyFiles[j];
                        string[] l_strDirectory = null;
                        string directoryname = "";
                        l_strDirectory = l_strFilebaseName.Split(new char[] { '\\' });
                        // The profile name is the file name up to its first dot: 'Growth.xml'
                        // gives 'Growth' and 'a.b.xml' gives 'a'.
                        directoryname = l_strDirectory[l_strDirectory.Length - 1];

                        string[] directory = directoryname.Split(new char[] { '.' });
                        string directoruName = directory[0];
                        try
                        {
                            // Only files whose text parses as XML are listed; a parse failure is
                            // logged at info level and the file skipped. The same XmlDocument is
                            // reloaded for each file.
                            doc.LoadXml(File.ReadAllText(l_strFilebaseName));
                            l_bIsLoadrequired = true;
                        }
                        catch (Exception exp)
                        {
                            CErrorLog.WriteLog("CFrmProfileBasedInsurance", "AddInInsuranceComboBox()", exp.Message, (short)TTP_LOG_EXCEPTION.INFO_LOG);
                            l_bIsLoadrequired = false;
                        }
                        if (l_bIsLoadrequired == true)
                        {
                            // Each name is added once and counted in i, so two files cut to the
                            // same name count once.
                            if (!(m_ComboBoxProfiles.Items.Contains(directoruName)))
                            {
                                m_ComboBoxProfiles.Items.Add(directoruName);
                                i++;
                            }
                        }

                    }
                }

                // With nothing added the method returns without selecting, keeping any text set
                // from Descr above. Otherwise a workspace restore selects Descr and a normal open
                // reselects PortfolioName, each falling back to the empty entry.
                if (i == 0)
                {
                    return;
                }
                else
                {
                    if (m_bIsComingFromWorkSpace)
                    {
                        if (Descr != null && Descr != "")
                        {
                            m_ComboBoxProfiles.Text = Descr;
                        }
                        else
                        {
                            m_ComboBoxProfiles.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        if (PortfolioName != "")
                        {
                            m_ComboBoxProfiles.Text = PortfolioName;
                        }
                        else
                        {
                            m_ComboBoxProfiles.SelectedIndex = 0;
                        }
                    }
                }

            }
        }
        /// <summary>
        /// update the grid to create the columns according to the attributesomg from the preferences or from the last worksapce saved
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {

                // Columns are rebuilt from scratch with AutoGenerateColumns off, so only profile
                // columns appear even when the bound table has more.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // Each name is decoded from ASCII bytes and used as both column name and
                    // DataPropertyName, so it must match a column of table 0 to show data; the
                    // display name becomes the header text.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Programmatic mode keeps a header click from sorting by itself, leaving
                    // sorting to m_dgvGridView_CellClick and the rebind paths.
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    else
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
                // IsIndexColumn is appended after the profile columns unless the profile already
                // ends with it. With 5 profile columns it lands at index 5, which is why that
                // index gets its sort mode; with no profile columns nothing is appended.
                if (f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns != 0)
                {
                    if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns - 1].m_btName) != "IsIndexColumn")
                    {
                        m_dgvGridView.Columns.Add("IsIndexColumn", "IsIndexColumn");
                        m_dgvGridView.Columns["IsIndexColumn"].DataPropertyName = "IsIndexColumn";
                        m_dgvGridView.Columns["IsIndexColumn"].Width = 80;
                        m_dgvGridView.Columns["IsIndexColumn"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns["IsIndexColumn"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        if (m_bIsSortingAllowed == false)
                        {
                            m_dgvGridView.Columns[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        else
                        {
                            m_dgvGridView.Columns[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].SortMode = DataGridViewColumnSortMode.Programmatic;
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "UpdateColumnProfileInGridView()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// SHOW THE SELECT FIELDS DIALOG BOX DELETION/RENAMING OF SOME FIELDS.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {

                // The grid's current layout is captured into m_objColumnInfo first, so the dialog
                // starts from the columns, order and widths on screen next to the default profile
                // for this form name.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;

                CUIColumnInfo l_objDefultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objDefultColumnInfo, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);


                m_objFrmUISelectFields.TopMost = true;
                // Shown modally; the apply event is subscribed before showing, and the dialog is
                // disposed once it closes.
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();


            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_MenuItemSelectFields_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// Runs inside the data lock from ProcessFunctionAsync. For each non-blank cell in a column
        /// that is neither String nor DateTime, a value that converts to a decimal of 0 or less
        /// becomes DBNull, so 0 and -5 show as empty cells while 12.5 stays. A cell that cannot be
        /// converted throws, and the empty catch moves on to the next cell.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                {
                    try
                    {
                        if (m_objDataSet.Tables[0].Rows[i][j].ToString().Trim() != "")
                        {
                            if (m_objDataSet.Tables[0].Columns[j].DataType.Name != "String")
                            {
                                if (m_objDataSet.Tables[0].Columns[j].DataType.Name != "DateTime")
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) <= 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[i][j] = System.DBNull.Value;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }


        /// <summary>
        /// update the columns on clicking the apply button of the selectss fields dialgo boc.
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Takes the dialog's column info, rebuilds the columns, and forgets the sort
                // column when the new layout no longer has it.
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_dgvGridView.Columns.Contains(m_strSortColName) == false)
                {
                    m_strSortColName = "";
                }
                lock (m_objDataSetLock)
                {
                    // Under the lock, the shared set is replaced by a copy and its first table
                    // bound, so the rebuilt columns fill through their DataPropertyName; with no
                    // tables nothing is bound.
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        m_objDataSet = m_objDataSet.Copy();
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                }
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                // The rebuild creates IsIndexColumn visible, so it is hidden again here together
                // with the other helper columns.
                if (m_dgvGridView.Columns.Contains("IsIndexColumn"))
                {
                    m_dgvGridView.Columns["IsIndexColumn"].Visible = false;
                }
                // When a sort is flagged and its column survived, it is reapplied with a matching
                // header glyph. When the column was dropped, and its name was therefore cleared
                // above, the unsorted copy from the last fetch in m_objTempDataSet is bound
                // instead.
                if (m_bIsSortApply)
                {
                    if (m_dgvGridView.Columns.Count > 0)
                    {
                        if (m_strSortColName != "")
                        {
                            if (m_dgvGridView.Columns.Contains(m_strSortColName))
                            {
                                m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
                                if (m_objSortDirection == ListSortDirection.Ascending)
                                {
                                    m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                                }
                                else if (m_objSortDirection == ListSortDirection.Descending)
                                {
                                    m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                                }
                            }
                        }
                        else
                        {
                            if (m_objTempDataSet != null)
                            {
                                if (m_objTempDataSet.Tables.Count != 0)
                                {
                                    m_dgvGridView.DataSource = null;
                                    m_dgvGridView.DataSource = m_objTempDataSet.Tables[0];
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_objFrmUISelectFields_m_eventApplySelectFields()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }

        private void m_ToolStripMenuItemExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The window Tag holds the title; the heading passed on adds '>>' and the
                // last-update suffix.
                OpenExcelForCsvvString(m_dgvGridView, this, this.Tag.ToString(), this.Tag.ToString() + ">>" + m_strLastUpdateTime, "");
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "exportToExcelToolStripMenuItem_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// call the print preview method to display the grid in print review format
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is repainted before the preview; both print paths use Tag as title,
                // which SetAttributes, FormAndProcessRequest and each bind set to m_strTitle.
                this.Refresh();
                string l_strTitle = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strTitle);
                PrintPreview();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemPrintPreview_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// call the print method to print the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {

                string l_strTitle = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strTitle);
                Print();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemPrint_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }

        /// <summary>
        /// creates the visual settings dialog box to change some of the attributes 
        /// of the grid like font name, size , i.e. etc.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // The dialog starts from the grid's current look and calls back into
                    // m_objVisualSettings_SetNewVisualSettings, which also closes it.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemVisualSettings_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.INFO_LOG);
            }
        }

        /// <summary>
        /// set the attributes on chnage of t he visual settings from the dialog box
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows and the grid background share the even colour, and both row styles
                // share one fore colour. The colours are also kept in fields that GridColorChange
                // uses.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName,
                                       f_objVisualSettings.m_nFontSize,
                                       f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                // Empty label colours fall back to the market watch defaults from CUIConstants.
                if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                else
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;

                if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                else
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                // A missing label font name or a zero size falls back to Tahoma 12 bold, since
                // FontStyle value 1 is Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_LblFont = new Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_LblFont;
                }
                else
                {
                    Font l_LblFont = new Font(f_objVisualSettings.m_strLblFontName,
                                          f_objVisualSettings.m_nLblFontSize,
                                          f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_LblFont;
                }
                // Header colours change only when set, so an empty value keeps the current header
                // style.
                if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel is resized to the text box, whose height follows the label font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "SetVisualSetting()", exp.Message, (short)TTP_LOG_EXCEPTION.INFO_LOG);
            }
        }
        /// <summary>
        /// fill the structure for visual settings from the market watch grid to the visual settings dialog box
        /// </summary>
        /// <returns>visual settings structure</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();
            try
            {
                l_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                // The size comes from the default cell style, while name and style come from the
                // grid font.
                l_objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSetting.m_stColorDownTick = m_DownTickColor;
                l_objVisualSetting.m_stColorUpTick = m_UpTickColor;
                // The current tick colours are saved as the old colours, so GridColorChange can
                // map cells to whatever colours the dialog applies.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                l_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "FillSettingStructure()", exp.Message, (short)TTP_LOG_EXCEPTION.INFO_LOG);
            }
            return l_objVisualSetting;
        }
        /// <summary>
        /// Apply button to set the visual formatting of the grid
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Unlike SetVisualSetting, this applies the dialog's values as given, with no
                // fallback for empty colours or fonts.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName,
                                       f_objVisualSettings.m_nFontSize,
                                       f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // Recolours sMessage cells, makes these settings the workspace copy, closes the
                // dialog, and writes them to the XML settings for this form name only when f_bSave
                // is set.
                GridColorChange();
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_objVisualSettings_SetNewVisualSettings()", exp.Message, (short)TTP_LOG_EXCEPTION.INFO_LOG);
            }
        }

        /// <summary>
        /// Each row's sMessage cell whose fore colour equals the old up-tick colour takes the new
        /// up-tick colour, one equal to the old down-tick colour takes the new down-tick colour,
        /// and any other takes the row fore colour. With old up green and new up blue, a green cell
        /// turns blue; without an sMessage column nothing changes.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    if (m_dgvGridView.Columns.Contains("sMessage"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["sMessage"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["sMessage"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["sMessage"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["sMessage"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["sMessage"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "GridColorChange()", exp.Message, (short)TTP_LOG_EXCEPTION.INFO_LOG);
            }
        }

        private void m_dgvGridView_Move(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// to create the chart for the required instrument
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F6 in the grid opens the chart the same way as the Chart menu item.
                if (e.KeyCode == Keys.F6)
                {
                    if (m_ToolStripMenuItemChart != null)
                        m_ToolStripMenuItemChart_Click(sender, e);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_dgvGridView_KeyDown()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Forwarded to the base grid handler only while the left button is held and some
                // cell is selected.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                    {
                        base.m_DgvControl_MouseMove(sender, e);
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_dgvGridView_MouseMove()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// on right click, updates the context menu items and selects the clicked cell.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Menu item states are refreshed before the menu shows, with null arguments,
                    // so the Opening handler must not use sender or e. The cell under the pointer
                    // is then selected; header and empty-area hits give a negative index and are
                    // skipped.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_objHitTestInfo;
                    l_objHitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);

                    if (l_objHitTestInfo.RowIndex >= 0 && l_objHitTestInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[l_objHitTestInfo.ColumnIndex, l_objHitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_dgvGridView_MouseDown()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// to save the changed display index for the columns so tht at the time of next load of the terminal ,
        /// the last order is saved
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Any column reorder captures the whole grid layout again into m_objColumnInfo.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_dgvGridView_ColumnDisplayIndexChanged()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// to save the changed width for the columns so that at the time of next load of the terminal,
        /// the last width is saved. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Stores the new width in the column-info entry at the column's display position.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_dgvGridView_ColumnWidthChanged()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// bring the form in the front
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                // A mouse-up in the grid, like one in the header panel, brings this window to the
                // front.
                this.BringToFront();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_dgvGridView_MouseUp()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_PanelHeader_MouseUp()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Leaving the label restores the workspace label colours, replacing the edit
                // colours set on mouse-down.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_TxtBoxLabel_LostFocus()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter sends focus to the body panel and returns before the placeholder check.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }
                // clears the default text on typing
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.Text = "";
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_TxtBoxLabel_KeyDown()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // selects the default text on click
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.SelectAll();
                // Clicking the label switches it to menu colours while it is edited; the text box
                // upper-cases input, so the placeholder is compared in upper case.
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_TxtBoxLabel_MouseDown()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// save the label to be chnaed at the time of next form reload.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Kept in m_strLabel, which SetAttributes writes back into the label on the next
                // setup.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_TxtBoxLabel_TextChanged()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// to chage teh size faof the grid view on the click of the zoom in button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size is read from the default cell style and rounded to an integer: 8.25
                // gives 8, so one click sets 10. Sizes up to 20 grow by 2, so 22 is the largest
                // reached, and the workspace copy keeps the new size.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_btnZoomIn_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// to chage the size of the grid view  on the click of the zoom out button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Sizes of 10 or more shrink by 2: 10 becomes 8, 11 becomes 9, and anything below
                // 10 is left as it is.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_btnZoomOut_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// to recall the market wacth at the click of the apply button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Full reset for a new profile: grid, title suffix, sort and last-update value
                // (-1) are cleared and the policy table emptied before RequestData raises the
                // profile event and the request is built.
                m_dgvGridView.DataSource = null;
                m_strLastUpdateTime = "";
                m_bIsSortApply = false;
                m_strSortColName = "";
                m_nLastUpdateTime = -1;
                //THIS THR REFRESH BECAUSE CHANGE IN PROFILE
                m_objHashTableInsurancePortfolio.Clear();
                RequestData();
                FormAndProcessRequest();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_BtnApply_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.INFO_LOG);
            }

        }
        /// <summary>
        /// to show in the float window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Floating remembers the docked location and detaches from the MDI parent;
                // unchecking puts the window back at that location.
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemFloat_CheckedChanged()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// to save the last size of the form on opening the menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Chart needs at least one row and more than four columns. Export is off when the
                // privilege check returns 0 or the grid is empty or has four columns or fewer, and
                // otherwise follows CUIFunctions.ExportToExcel.
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 4)
                {
                    m_ToolStripMenuItemChart.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemChart.Enabled = true;
                }
                if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.Privilege.EXPORT, (int)WebServiceConstant.Privilege.EXPORT_EXCEL))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 4)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    m_ToolStripMenuItemChart.Enabled = true;
                }
                // The size saved here is what the Title toggle restores.
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ContextMenuStrip_Opening()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// to show tohw the title control box of the window in the context menu form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Showing the title sets the text from Tag and shows the control box; hiding
                // clears both. The size saved when the menu opened is then reapplied so the window
                // keeps its size when the frame changes.
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                this.Size = m_objWindowTitleSize;

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemTitle_CheckedChanged()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// to show the header of the window in the context menu form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the header panel and keeps the state for SetAttributes to
                // restore.
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemHeader_CheckedChanged()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// to show the none scroll bar for the window in the context menu form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                // Each ScrollBars item goes through SetScrollBars, which also moves the check
                // mark.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemScrollBarNone_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }

        /// <summary>
        /// to show the horizontal scroll bar for the window in the context menu form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemScrollBarHorizontal_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// to show the vertical scroll bar for the window in the context menu form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemScrollBarVertical_Click()",
                exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }

        /// <summary>
        /// to show the both vertical and horizontal  scroll bar for the window in the context menu form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemScrollBarBoth_Click()",
                exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// to show the label for the window in the context menu form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the label panel and keeps the state for SetAttributes to restore.
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemLabel_CheckedChanged()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        /// <summary>
        /// fires the event to open the chart for the selected row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs at least one row and more than two columns. The first selected cell's row
                // supplies Key as token and SymbolForChart as title; with no selection or either
                // value blank nothing fires, and a grid without those columns throws on the
                // lookup, which is logged.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 2)
                {
                    return;
                }
                string l_strToken = "";
                string l_strTitlWithSeries = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    l_strToken = Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value);
                    l_strTitlWithSeries = Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value);
                }
                if (l_strToken.Trim() == "")
                {
                    return;
                }
                if (l_strTitlWithSeries.Trim() == "")
                {
                    return;
                }
                // The chart request carries the message type and view type held in m_nMsgType and
                // m_strViewType.
                fireApplychartevent(m_nMsgType, m_strViewType, l_strToken, l_strTitlWithSeries);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemChart_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Copy and Cut hand this form to the base object events.
                fireEventCopyObject(this);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemCopyObject_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmProfileBasedInsurance", "m_ToolStripMenuItemCutObject_Click()", exp.Message, (short)TTP_LOG_EXCEPTION.ERROR_LOG);
            }
        }
        private void m_ComboBoxProfiles_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the combo works like the Apply button.
            if (e.KeyCode == Keys.Return)
            {
                m_BtnApply_Click(null, null);
            }
        }

        private void m_ComboBoxProfiles_MouseEnter(object sender, EventArgs e)
        {
            // The profile list is rebuilt from the folder each time the pointer enters, so new
            // files show up without reopening the form.
            AddInInsuranceComboBox();
        }

        private void m_ComboBoxProfiles_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_ComboBoxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps PortfolioName in step so the rebuilt list can reselect it.
            this.PortfolioName = m_ComboBoxProfiles.Text;
        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Only header clicks, where the row index is -1, sort. The first click on a column
            // sorts ascending, the second descending, the third ascending again; moving to another
            // column restarts at ascending.
            if (e.ColumnIndex > -1 && e.RowIndex == -1)
            {
                m_objSortDirection = ListSortDirection.Ascending;
                if (m_strSortColName != m_dgvGridView.Columns[e.ColumnIndex].Name)
                {
                    m_nClickCount = 0;
                }
                m_strSortColName = m_dgvGridView.Columns[e.ColumnIndex].Name;
                m_nClickCount++;
                if (m_nClickCount % 2 == 0)
                {
                    m_objSortDirection = ListSortDirection.Descending;
                }
                m_dgvGridView.Sort(m_dgvGridView.Columns[e.ColumnIndex], m_objSortDirection);
                // Flags the sort so later binds and column changes reapply it.
                m_bIsSortApply = true;
            }
        }

        private void CFrmProfileBasedInsurance_VisibleChanged(object sender, EventArgs e)
        {
            // Becoming visible requests data and starts the timer unless m_bIsFormLoad is set, and
            // hiding stops the timer. The flag is cleared after every change, so only the first
            // visible change can skip the request.
            if (Visible == true)
            {
                if (m_bIsFormLoad == false)
                {
                    FormAndProcessRequest();
                    m_objRefreshTimer.Start();
                }
            }
            else
            {
                m_objRefreshTimer.Stop();

            }
            m_bIsFormLoad = false;
        }



        #endregion
    }
}
